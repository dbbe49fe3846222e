/*
 * A pair of double coordinates. ToString joins x and y with a space, so (1.5, 2) prints as "1.5
 * 2".
 */
namespace Valnovex.RAD2D
{
    public struct Coord2d
    {
        public double x;
        public double y;

        /// <summary>
        /// x, y are in spWorldUnits.
        /// </summary>
        /// <param name="x1"></param>
        /// <param name="y1"></param>
        public Coord2d(double x1, double y1)
        {
            x = x1;
            y = y1;
        }

        public override string ToString()
        {
            return x + " " + y;
        }
    }
}
