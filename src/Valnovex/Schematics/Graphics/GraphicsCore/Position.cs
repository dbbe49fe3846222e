/*
 * A mutable X/Y point on the drawing. Only this assembly can create one, either from coordinates
 * or through Default.
 */
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class Position : IPosition
    {
        public double X { get; set; }
        public double Y { get; set; }

        /// <summary>
        /// Builds a new origin on every access, so changing one Default result never affects
        /// another.
        /// </summary>
        internal static Position Default =>
            new Position(0, 0);

        internal Position(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
