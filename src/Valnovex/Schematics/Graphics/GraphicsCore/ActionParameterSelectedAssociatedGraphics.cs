/*
 * Takes the linked graphics from the active document's current selection and completes at once,
 * with no user input. Graphics is replaced by the selection's collection rather than added to, so
 * earlier entries are dropped.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterSelectedAssociatedGraphics : ActionParameterGraphic
    {
        public ActionParameterSelectedAssociatedGraphics()
        {
            ParameterID = ParameterNames.SelectedAssociatedGraphics;
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
            var application = GraphicsSingleton.GetInstance().Application;
            Graphics = application.ActiveDocument.SelectSet.AssociatedGraphics();
            Done();
        }
    }
}
