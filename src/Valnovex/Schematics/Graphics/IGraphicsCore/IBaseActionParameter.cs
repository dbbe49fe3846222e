/*
 * One input step of an action: it points back to its action, receives mouse, key and drag-and-drop
 * callbacks, and carries a Finished flag. Input uses Windows Forms Keys for buttons and modifier
 * keys and double coordinates.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IBaseActionParameter
    {
        IBaseAction ActualAction { get; set; }
        bool HasMouseClick { get; set; }
        bool Finished { get; set; }
        ParameterNames ParameterID { get; set; }
        void Initialize();
        void Resolve();
        void GraphicHover(IGraphic DrawingObject);
        void Done();
        /// <summary>
        /// Each drag callback hands back bCancel as an out value, so every implementation must
        /// assign it before returning.
        /// </summary>
        void DoDragOver(IGraphics objCollection, string[] buffer, double x, double y, int keyState, out bool bCancel);
        void DoDrop(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel);
        void DoDropFinished(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel);
        void DoDragEnter(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel);
        void DoDragLeave(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel);
        void KeyUp(object sender, Keys keyCode, Keys shift);
        /// <summary>
        /// Mouse callbacks add a z coordinate, a key point type and the window; MouseDrag also
        /// takes a state.
        /// </summary>
        void MouseMove(object sender, Keys button, IGraphic graphic,int keyPointType, Keys shift, object window, double x, double y, double z);
        void MouseDrag(object sender, Keys button, IGraphic graphic,int keyPointType, Keys shift, Int16 state, object window, double x, double y, double z);
        void MouseClick(object sender, Keys button, IGraphic graphic, int keyPointType, Keys shift, object window, double x, double y, double z);
        void ActionInitialize(IMouse mouseControl);
        void ActionTerminate();
    }
}
