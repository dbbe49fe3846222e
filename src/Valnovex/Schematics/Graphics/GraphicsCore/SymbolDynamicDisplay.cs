/*
 * Previews the placing of a symbol. The shared helper is loaded with the symbol definition once,
 * and each cursor move only moves the preview, with no snapping to the hovered graphic.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region



    using System;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    #endregion

    internal class SymbolDynamicDisplay : AbsDynamicDisplay
    {
        internal SymbolDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper, ISymbolDefinition symbolDefinition)
            : base(dynamicDisplayHelper, symbolDefinition)
        {
            // Only symbol definitions are accepted; label and connector definitions throw here.
            if (symbolDefinition.SymbolDefinitionType != SymbolDefinitionType.Symbol)
            {
                throw new InvalidOperationException();
            }

            DynamicDisplayHelper.Init(symbolDefinition);
        }

        public override void Update(double x, double y, IGraphic hoveredGraphic)
        {
            DynamicDisplayHelper.Move(x, y);
        }
    }
}
