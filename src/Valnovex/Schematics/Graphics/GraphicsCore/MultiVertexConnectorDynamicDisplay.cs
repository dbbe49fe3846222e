/*
 * Previews a connector drawn as a chain of clicked vertices. Before the first click, Update only
 * shows a connect point over a connectable graphic. The first Freeze records that graphic as side
 * one and starts drawing. After that, Update stretches the rubber-band segment to the cursor, and
 * each Freeze fixes a vertex and refreshes the connection info, with the connectable graphic under
 * the latest click as side two.
 */
#region

using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class MultiVertexConnectorDynamicDisplay : AbsConnectorDynamicDisplay
    {
        /// <summary>
        /// Stays false until the first Freeze, and switches Update from connect-point hinting to
        /// stretching.
        /// </summary>
        private bool _startedToDraw;

        internal MultiVertexConnectorDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper, ISymbolDefinition symbolDefinition)
            : base(dynamicDisplayHelper, symbolDefinition)
        {
            _startedToDraw = false;
        }

        public override void Update(double x, double y, IGraphic hoveredGraphic)
        {
            try
            {
                if (!_startedToDraw)
                {
                    // Clearing first keeps only the latest connect point on screen as the cursor
                    // moves.
                    DynamicDisplayHelper.Clear();
                    if (IsGraphicConnectable(hoveredGraphic))
                    {
                        DynamicDisplayHelper.AddConnectPoint(x, y, hoveredGraphic);
                    }

                    return;
                }

                // Labels and empty space both leave this null, so the stretched end is not
                // attached to anything.
                IGraphic graphic = null;
                if (IsGraphicConnectable(hoveredGraphic))
                {
                    graphic = hoveredGraphic;
                }

                DynamicDisplayHelper.StretchTo(x, y, graphic);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public override void Freeze(double x, double y, IGraphic hoveredGraphic)
        {
            // Stays null on the first click, so the info built then has no second side. On later
            // clicks it is the connectable graphic under the cursor, or null.
            IGraphic graphicSide2 = null;

            try
            {
                if (!_startedToDraw)
                {
                    if (IsGraphicConnectable(hoveredGraphic))
                    {
                        _graphicSide1 = hoveredGraphic;
                    }

                    _startedToDraw = true;
                }
                else if (IsGraphicConnectable(hoveredGraphic))
                {
                    graphicSide2 = hoveredGraphic;
                }

                // The helper receives the raw hovered graphic, labels included, unlike side one
                // and side two, which skip labels.
                DynamicDisplayHelper.FixVertices(x, y, hoveredGraphic);
                this.UpdateConnectorInfo(_graphicSide1, graphicSide2, DynamicDisplayHelper.Vertices);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }
    }
}
