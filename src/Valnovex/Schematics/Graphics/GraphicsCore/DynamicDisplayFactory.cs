/*
 * Picks the preview object for what the user is placing or moving. A symbol definition is routed
 * by its type to a label, symbol or single-line connector preview, and a null definition gives the
 * no-access preview. An existing label gets a repositioning preview. Helpers come from the shared
 * RadDynamicDisplayHelper instance, which is returned only when the running application type is
 * Rad. Repositioning a label replaces that shared instance.
 */
#region

using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal static class DynamicDisplayFactory
    {
        public static IDynamicDisplay Create(ISymbolDefinition symbolDefinition)
        {
            if (symbolDefinition == null)
            {
                return new NoAccessDynamicDisplay(GetDynamicDisplayHelper(), symbolDefinition);
            }

            switch (symbolDefinition.SymbolDefinitionType)
            {
                case SymbolDefinitionType.LabelDefinition:
                    return new LabelDynamicDisplay(GetDynamicDisplayHelper(), symbolDefinition);

                case SymbolDefinitionType.Symbol:
                    return new SymbolDynamicDisplay(GetDynamicDisplayHelper(), symbolDefinition);

                case SymbolDefinitionType.ConnectorDefinition:
                    return ConnectorDynamicDisplayFactory.Create(ConnectorDynamicDisplayStyle.SingleLine, symbolDefinition);

                // Definition types without a preview here throw InvalidOperationException.
                default:
                    throw new InvalidOperationException();
            }
        }

        public static IDynamicDisplay Create(IGraphic graphic)
        {
            // Only labels can be repositioned; any other graphic, including null, throws.
            ILabel label = graphic as ILabel;
            if (label != null)
            {
                return new LabelRepositioningDynamicDisplay(GetDynamicDisplayHelper(graphic));
            }

            throw new InvalidOperationException();
        }

        internal static IDynamicDisplayHelper GetDynamicDisplayHelper()
        {
            IApplicationTypes applicationType = General.GetApplication().Type;

            if (applicationType == IApplicationTypes.Rad)
            {
                return RadDynamicDisplayHelper.Instance;
            }

            throw new InvalidOperationException();
        }

        internal static IDynamicDisplayHelper GetDynamicDisplayHelper(IGraphic graphic)
        {
            IApplicationTypes applicationType = General.GetApplication().Type;

            if (applicationType == IApplicationTypes.Rad)
            {
                // For a label, the current shared helper is torn down and replaced by one bound to
                // that label. Every later read of Instance then returns the repositioning helper.
                var displayHelper = graphic as ILabel;
                if (displayHelper != null)
                {
                    ResetRadDynamicDisplayHelper();
                    RadDynamicDisplayHelper.Instance = new RadLabelRepositioningDynamicDisplayHelper(displayHelper);
                }

                return RadDynamicDisplayHelper.Instance;
            }

            throw new InvalidOperationException();
        }

        private static void ResetRadDynamicDisplayHelper()
        {
            // The old helper's preview is terminated and the helper disposed before Instance is
            // cleared, so the replaced helper is not left with an active preview.
            RadDynamicDisplayHelper instance = RadDynamicDisplayHelper.Instance;
            instance.TerminateDynamicDisplay();

            instance.Dispose();
            RadDynamicDisplayHelper.Instance = null;
        }
    }
}
