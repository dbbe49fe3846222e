/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace Valnovex.RAD2D.Stubs
{
    class CSmartTextFieldStub
    {
        public CSmartTextFieldStub() 
        {
            
        }
    }
}
