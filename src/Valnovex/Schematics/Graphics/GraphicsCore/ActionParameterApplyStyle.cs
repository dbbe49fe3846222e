/*
 * Abstract base that holds the GraphicStyle to apply. It fixes the parameter ID and leaves Resolve
 * to subclasses, and its Initialize does nothing.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class ActionParameterApplyStyle : BaseActionParameter
    {
        public GraphicStyle GraphicStyle
        {
            get;
            set;
        }

        protected ActionParameterApplyStyle()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterApplyStyle;
        }

        public override void Initialize()
        {
        }
    }
}
