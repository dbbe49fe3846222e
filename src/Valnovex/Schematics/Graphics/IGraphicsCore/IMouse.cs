/*
 * Sets the cursor from a MouseCursorContants value; MouseControl is typed object, so callers must
 * cast it.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IMouse
    {
        void SetMouseCursor(MouseCursorContants mousePointer);
        object MouseControl { get; set; }
    }
}
