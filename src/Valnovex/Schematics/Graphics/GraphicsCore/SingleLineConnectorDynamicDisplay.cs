/*
 * Previews a connector as one line segment that follows the cursor, rebuilt on every Update. Over
 * a connectable graphic, the line is attached there and rotated by the tracker's straightening
 * angle around the closest point on that graphic, and a connect point is marked. The connection
 * info is then refreshed with that graphic as side one and no side two.
 */
#region

using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class SingleLineConnectorDynamicDisplay : AbsConnectorDynamicDisplay
    {
        private ConnectorDynamicDisplayUpdateTracker _tracker;

        internal SingleLineConnectorDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper, ISymbolDefinition symbolDefinition)
            : base(dynamicDisplayHelper, symbolDefinition)
        {
            _tracker = new ConnectorDynamicDisplayUpdateTracker();
        }

        public override void Update(double x, double y, IGraphic hoveredGraphic)
        {
            try
            {
                // The tracker is updated first so that the rotation below uses the angle for the
                // graphic that is hovered now.
                _tracker.Update(x, y, hoveredGraphic);

                // The previous preview is torn down so that each move draws one fresh line rather
                // than adding another.
                DynamicDisplayHelper.TerminateDynamicDisplay();
                DynamicDisplayHelper.Add(x, y, TransientGeometryType.Line);

                if (IsGraphicConnectable(hoveredGraphic))
                {
                    _graphicSide1 = hoveredGraphic;
                    DynamicDisplayHelper.Move(x, y, hoveredGraphic);

                    double nearbyPointX;
                    double nearbyPointY;
                    GraphicServices.GetClosestPoint(hoveredGraphic, x, y, out nearbyPointX, out nearbyPointY);
                    DynamicDisplayHelper.Rotate(this._tracker.ApproachAngleAtLastUpdate, nearbyPointX, nearbyPointY, true, true);
                    DynamicDisplayHelper.AddConnectPoint(x, y, hoveredGraphic);
                }
                else
                {
                    // Moving off a graphic clears side one, so the connection info no longer names
                    // that graphic.
                    _graphicSide1 = null;
                    DynamicDisplayHelper.Move(x, y);
                }

                this.UpdateConnectorInfo(_graphicSide1, null, DynamicDisplayHelper.Vertices);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }
    }
}
