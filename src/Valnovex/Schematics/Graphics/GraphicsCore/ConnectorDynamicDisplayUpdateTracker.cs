/*
 * Remembers where the cursor was and which graphic it hovered at the last connector preview
 * update. When the hovered graphic changes, it derives a straightening angle from the direction of
 * movement. The single-line connector preview calls Update once per cursor move and reads
 * ApproachAngleAtLastUpdate to rotate its line toward the graphic it snaps to.
 */
#region

using System;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class ConnectorDynamicDisplayUpdateTracker : IConnectorDynamicDisplayUpdateTracker
    {
        public IPosition PositionAtLastUpdate { get; private set; }

        public IGraphic GraphicAtLastUpdate { get; private set; }

        public double ApproachAngleAtLastUpdate { get; private set; }

        public ConnectorDynamicDisplayUpdateTracker()
        {
            PositionAtLastUpdate = Position.Default;
        }

        public void Update(double x, double y, IGraphic graphic)
        {
            try
            {
                // The angle is recomputed only when the hovered graphic changes. It therefore
                // reflects the movement that first reached the new graphic and stays fixed while
                // the cursor moves over that same graphic.
                if (GraphicAtLastUpdate != graphic)
                {
                    // This must run before the stored position is overwritten below, because the
                    // angle is measured between the new point and the previous one.
                    ApproachAngleAtLastUpdate = CalculateConnectorApproachAngle(x, y);
                }

                PositionAtLastUpdate.X = x;
                PositionAtLastUpdate.Y = y;
                GraphicAtLastUpdate = graphic;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        private double CalculateConnectorApproachAngle(double x, double y)
        {
            GeometryServices geometryServices = null;
            LineGeometry2d lineGeometry = null;

            try
            {
                geometryServices = RadServices.GetRadApplication().GetGeometryServices();
                if (geometryServices == null)
                {
                    // Without geometry services the angle falls back to zero, which leaves the
                    // line unrotated.
                    return 0.0;
                }

                lineGeometry = geometryServices.CreateLineGeometry2d();

                lineGeometry.DefineBy2Points(x, y, PositionAtLastUpdate.X, PositionAtLastUpdate.Y);
                // Dividing by a quarter of pi and truncating toward zero sorts the angle into 45
                // degree bands. For example, an angle of 1.0 gives 1.27, which is band 1, and -2.0
                // gives -2.55, which is band -2.
                int quadrant = (int)(lineGeometry.Angle / (Math.PI / 4.0));

                return this.GetStraighteningAngle(quadrant);
            }
            finally
            {
                RadServices.Dispose(lineGeometry);
            }
        }

        private double GetStraighteningAngle(int quadrant)
        {
            // Each band maps to one of four axis directions. Band 0 gives zero, bands 1 and 2 give
            // half pi, bands -1 and -2 give minus half pi, and bands 3, 4 and -3 give pi; any
            // other band throws.
            switch (quadrant)
            {
                case 0:
                    return 0.0;
                case 1:
                case 2:
                    return Math.PI / 2.0;
                case -1:
                case -2:
                    return -Math.PI / 2.0;
                case 3:
                case 4:
                case -3:
                    return Math.PI;
                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
