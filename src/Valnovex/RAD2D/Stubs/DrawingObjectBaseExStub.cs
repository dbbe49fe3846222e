//This is a stub for auto generated interop code.
namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Internal class with no members beyond an empty public constructor.
    /// </summary>
    class DrawingObjectBaseExStub
    {

        public DrawingObjectBaseExStub()
        {
            
        }
    }
}
