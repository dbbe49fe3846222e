/*
 * Copies the active document's whole current selection into Graphics and calls Done. Initialize
 * does nothing, and Resolve shows no message even when the selection is empty.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterSelectedGraphics : ActionParameterGraphic
    {
        public ActionParameterSelectedGraphics()
        {
            ParameterID = ParameterNames.ActionParameterSelectedGraphics;
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
            IGraphicsCore.IApplication app = GraphicsSingleton.GetInstance().Application;
            Graphics = app.ActiveDocument.SelectSet.Graphics();
            Done();
        }
    }
}
