/*
 * Takes the associable graphics from the selection and stores them in Graphics. For each compound
 * 2D graphic among them that is also nested, it calls InternalGraphics, and then it calls Done.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Linq;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterSelectedCompoundGraphics : ActionParameterSelectedGraphics
    {
        public ActionParameterSelectedCompoundGraphics()
        {
            ParameterID = ParameterNames.ActionParameterSelectedCompoundGraphics;
        }

        public override void Resolve()
        {
            IGraphicsCore.IApplication app = GraphicsSingleton.GetInstance().Application;
            var graphics = app.ActiveDocument.SelectSet.Graphics().AssociableGraphics();
            Graphics = graphics;
            var compoundGraphics = graphics.OfType<Graphic2D>().Where(g => g.IsCompound);
            // Only Graphic2D items with IsCompound set that also implement INestedGraphic reach
            // this call.
            foreach (INestedGraphic graphic in compoundGraphics.OfType<INestedGraphic>())
            {
                graphic.InternalGraphics();
            }

            Done();
        }
    }
}
