/*
 * Shortcuts to the running application that the actions, factories and graphics share: the
 * application the graphics server created, the mouse cursor of its action manager's mouse control,
 * and the outermost graphic that holds a graphic.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal static class General
    {
        internal static IApplication GetApplication()
        {
            return GraphicsSingleton.GetInstance().Application;
        }

        internal static void SetMouseCursor(MouseCursorContants mouseCursor)
        {
            ActionManager actionManager = GetApplication().ActionManager as ActionManager;
            if (actionManager != null)
            {
                actionManager.MouseControl.SetMouseCursor(mouseCursor);
            }
        }

        internal static IGraphic GetRootGraphic(IGraphic2D graphic2D)
        {
            IGraphic root = graphic2D;
            while (root is IGraphic2D && ((IGraphic2D)root).Parent is IGraphic2D)
            {
                root = ((IGraphic2D)root).Parent;
            }
            return root;
        }
    }
}
