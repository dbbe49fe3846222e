/*
 * Base for parameters that carry a collection of graphics. The getter creates an empty collection
 * whenever the field is null, so reading Graphics never returns null. Code inside the assembly can
 * still assign a collection directly.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterGraphic : BaseActionParameter
    {
        IGraphics _graphics;

        public IGraphics Graphics
        {
            get
            {
                if (_graphics == null)
                {
                    _graphics = new Graphics();
                }
                return _graphics;

            }
            internal set
            {
                _graphics = value;
            }
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
        }
    }
}
