/*
 * Stand-in for the native 2D drawing engine: the point of a line's or circle's geometry closest to
 * a given point, as the graphics core asks for where a label or a connector attaches. The parameter
 * of a point on a line runs from 0 at its start to 1 at its end; on a circle it is the point's
 * angle about the centre.
 */
using System;

namespace Valnovex.RAD2D.Interop.RAD2D.StandIns
{
    public partial class EngineCircle2d
    {
        /// <summary>A copy of the circle as a geometry.</summary>
        public CircleGeometry2d GetGeometry()
        {
            CircleGeometry2d geometry = new EngineCircleGeometry2d();
            geometry.DefineByCenterRadius(X, Y, Radius);
            return geometry;
        }
    }

    public partial class EngineLineGeometry2d
    {
        /// <summary>How far (x, y) is from the line's closest point, whose parameter goes to param.</summary>
        public double MinDistanceFromPoint(double x, double y, ref double param)
        {
            double dx = X2 - X1, dy = Y2 - Y1, d = dx * dx + dy * dy;
            param = d == 0 ? 0 : Math.Max(0, Math.Min(1, ((x - X1) * dx + (y - Y1) * dy) / d));
            return Math.Sqrt(Math.Pow(X1 + param * dx - x, 2) + Math.Pow(Y1 + param * dy - y, 2));
        }

        public void GetPointFromParameter(double param, ref double x, ref double y)
        {
            x = X1 + param * (X2 - X1);
            y = Y1 + param * (Y2 - Y1);
        }
    }

    public partial class EngineCircleGeometry2d
    {
        /// <summary>How far (x, y) is from the circle, the angle of its closest point going to param.</summary>
        public double MinDistanceFromPoint(double x, double y, ref double param)
        {
            param = Math.Atan2(y - Y, x - X);
            return Math.Abs(Math.Sqrt(Math.Pow(x - X, 2) + Math.Pow(y - Y, 2)) - Radius);
        }

        public void GetPointFromParameter(double param, ref double x, ref double y)
        {
            x = X + Radius * Math.Cos(param);
            y = Y + Radius * Math.Sin(param);
        }
    }
}
