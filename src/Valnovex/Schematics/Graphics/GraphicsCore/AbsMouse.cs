/*
 * Base for mouse helpers: holds the control to act on in MouseControl, and leaves SetMouseCursor
 * for subclasses to apply a cursor to it.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class AbsMouse : IMouse
    {        
        #region Implement IMouse

        public abstract void SetMouseCursor(MouseCursorContants mousePointer);

        /// <summary>
        /// IgComponent
        /// </summary>
        public object MouseControl { get; set; }

        #endregion

        protected AbsMouse() { }
    }
}
