/*
 * Chooses the connector preview class for the requested style; both classes share the same display
 * helper. A null definition gives the no-access preview, and an unknown style throws
 * InvalidOperationException.
 */
#region

using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public static class ConnectorDynamicDisplayFactory
    {
        public static IDynamicDisplay Create(ConnectorDynamicDisplayStyle style, ISymbolDefinition symbolDefinition)
        {
            // The connector constructors read the definition type, so a null definition has to be
            // routed away before it reaches them.
            if (symbolDefinition == null)
            {
                return new NoAccessDynamicDisplay(DynamicDisplayFactory.GetDynamicDisplayHelper(), symbolDefinition);
            }

            // The helper is taken straight from the shared instance, without the application-type
            // check used in the null case.
            IDynamicDisplayHelper dynamicDisplayHelper = RadDynamicDisplayHelper.Instance;
            switch (style)
            {
                case ConnectorDynamicDisplayStyle.SingleLine:
                    return new SingleLineConnectorDynamicDisplay(dynamicDisplayHelper, symbolDefinition);

                case ConnectorDynamicDisplayStyle.MultiVertex:
                    return new MultiVertexConnectorDynamicDisplay(dynamicDisplayHelper, symbolDefinition);

                default:
                    throw new InvalidOperationException();
            }
        }
    }
}
