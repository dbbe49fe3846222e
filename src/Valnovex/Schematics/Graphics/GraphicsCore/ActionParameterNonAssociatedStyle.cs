/*
 * Supplies the style for graphics that are not associated. Resolve fills NonAssociatedStyle from
 * DefaultStyleForNonAssociated and then calls Done.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Drawing;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterNonAssociatedStyle : BaseActionParameter
    {
        public IGraphicStyle NonAssociatedStyle
        {
            get;
            set;
        }

        public ActionParameterNonAssociatedStyle()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterNonAssociatedStyle;
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
            NonAssociatedStyle = DefaultStyleForNonAssociated();
            Done();
        }

        /// <summary>
        /// Virtual, so the default can be replaced. Each call builds a new gray style with an empty
        /// pattern and a fixed width of 0.00035.
        /// </summary>
        protected virtual GraphicStyle DefaultStyleForNonAssociated()
        {
            return new GraphicStyle()
            {
                Color = Color.Gray,
                Pattern = string.Empty,
                Width = 0.00035
            };
        }
    }
}
