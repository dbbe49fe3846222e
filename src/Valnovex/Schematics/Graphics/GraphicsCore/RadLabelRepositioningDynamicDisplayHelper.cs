/*
 * The preview while a placed label is dragged to a new place: it starts from the label's own
 * geometry, and each pointer move clears the last frame before the moved geometry is drawn again
 * (LabelRepositioningDynamicDisplay stretches, then moves). The connector routing that the shared
 * helper does on a stretch has no part in it.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    internal class RadLabelRepositioningDynamicDisplayHelper : RadDynamicDisplayHelper
    {
        internal RadLabelRepositioningDynamicDisplayHelper(ILabel label)
        {
            Init(label);
        }

        public override void StretchTo(double x, double y, IGraphic graphicToConnectTo)
        {
            Clear();
        }
    }
}
