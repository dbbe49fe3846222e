/*
 * Holds an X and Y coordinate pair for subclasses that fill it from mouse input. Initialize and
 * Resolve do nothing, so both values stay at zero until something sets them.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterCoordinates : BaseActionParameter
    {
        public double coordX
        {
            get;
            set;
        }

        public double coordY
        {
            get;
            set;
        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
        }
    }
}
