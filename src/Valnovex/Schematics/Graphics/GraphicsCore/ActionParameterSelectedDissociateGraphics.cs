/*
 * Gathers the associated graphics and the associated internal graphics of the active selection
 * into the inherited Graphics collection, then calls Done.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterSelectedDissociateGraphics : ActionParameterGraphic
    {
        public ActionParameterSelectedDissociateGraphics()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterSelectedDissociateGraphics;
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
            IGraphicsCore.IApplication app = GraphicsSingleton.GetInstance().Application;

            // The base getter supplies an empty collection on first read. The cast to the concrete
            // Graphics type gives access to AddRange, and the internal graphics are appended after
            // the associated ones.
            IGraphicsCore.IGraphics graphics = app.ActiveDocument.SelectSet.AssociatedGraphics();

            (Graphics as Graphics).AddRange(graphics);

            IGraphicsCore.IGraphics internalgraphics = app.ActiveDocument.SelectSet.AssociatedInternalGraphics();

            (Graphics as Graphics).AddRange(internalgraphics);
            
            Done();
        }
    }
}
