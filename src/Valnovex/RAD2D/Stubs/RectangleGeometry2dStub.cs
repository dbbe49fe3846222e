/*
 * Holds one empty rectangle type, internal by default since no access modifier is given.
 */
namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Minimal rectangle geometry stub.
    /// </summary>
    class RectangleGeometry2dStub
    {
        /// <summary>
        /// Does nothing; instances carry no data.
        /// </summary>
        public RectangleGeometry2dStub()
        {
        }
    }
}
