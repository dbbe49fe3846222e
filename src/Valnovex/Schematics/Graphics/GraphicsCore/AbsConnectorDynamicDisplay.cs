/*
 * Shared base for connector previews. It accepts only connector definitions and resets the shared
 * display helper. It keeps the side-one graphic and the connection info, which subclasses refresh
 * from the helper's vertices after each change to the preview.
 */
#region

using System;
using System.Collections.Generic;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal abstract class AbsConnectorDynamicDisplay : AbsDynamicDisplay
    {
        private IConnectionInfo _connectorInfo;
        protected IGraphic _graphicSide1;

        public IConnectionInfo ConnectorInfo
        {
            get
            {
                return _connectorInfo;
            }
        }

        protected AbsConnectorDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper, ISymbolDefinition symbolDefinition)
            : base(dynamicDisplayHelper, symbolDefinition)
        {
            // Label and symbol definitions throw InvalidOperationException here, so only connector
            // definitions reach the helper initialisation below.
            if (symbolDefinition.SymbolDefinitionType != SymbolDefinitionType.ConnectorDefinition)
            {
                throw new InvalidOperationException();
            }

            DynamicDisplayHelper.Init();
            _graphicSide1 = null;
            _connectorInfo = null;
        }

        public static bool IsGraphicConnectable(IGraphic graphic)
        {
            if (graphic == null)
            {
                return false;
            }

            // A label can never be a connector end; any other non-null graphic can.
            return !(graphic is ILabel);
        }

        protected void UpdateConnectorInfo(IGraphic graphicSide1, IGraphic graphicSide2, IList<IVertexPoint> vertices)
        {
            // With no vertices there is no connector to describe, so the info is dropped and
            // ConnectorInfo reads null.
            if (vertices == null || vertices.Count == 0)
            {
                _connectorInfo = null;
                return;
            }

            // The first call that has vertices creates the info object; later calls update that
            // same instance in place instead of replacing it.
            if (_connectorInfo == null)
            {
                _connectorInfo = new ConnectionInfo(graphicSide1, graphicSide2, vertices);
                return;
            }

            _connectorInfo.Update(graphicSide1, graphicSide2, vertices);
        }
    }
}
