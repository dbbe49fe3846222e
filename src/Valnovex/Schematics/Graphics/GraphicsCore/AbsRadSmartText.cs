/*
 * Fixes the application type of all Rad smart text graphics to the default, and leaves the graphic
 * type for each subclass to supply.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using IGraphicsCore;

    /// <summary>
    /// Abstract base class for the Rad <see cref="GraphicSmartText"/> graphic. 
    /// </summary>
    internal abstract class AbsRadSmartText : AbsSmartText
    {
        protected AbsRadSmartText()
        {
        }

        public abstract override GraphicTypes GraphicType { get; }

        public override IApplicationTypes ApplicationType
        {
            get { return IApplicationTypes.DefaultApplicationType; }
        }
    }
}
