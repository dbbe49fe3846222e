/*
 * Defines an empty internal stub class with only a parameterless constructor, holding no state and
 * calling nothing.
 */
using X=Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Stub object class for wrapper for RAD COM object Backdrop
    /// </summary>
    internal class BackdropStub
    {
        #region constructors and destructors
        public BackdropStub()
        {

        }
        #endregion // constructors and destructors
    }
}
