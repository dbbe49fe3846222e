/*
 * Supplies the style for graphics that have no associated plant item. Resolve asks the graphic
 * client for the symbology of the fixed item type "DumbGraphic" in a cable-drawing document with
 * no item ID. It turns the returned color, width and line pattern into a drawing-engine style,
 * stores it in NonAssociatedStyle and calls Done so the action can continue.
 */
using ActionParameterNonAssociatedStyle = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterNonAssociatedStyle;
using InteropISPGraphicLib;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// parameter for action "NonAssociatedStyle"
    /// </summary>
    public class NonAssociatedStyleParameter : ActionParameterNonAssociatedStyle
    {
        /// <summary>
        /// resolve the parameter
        /// </summary>
        /// <remarks>
        /// This should not be set as a Overridable method.
        /// </remarks>
        public override void Resolve()
        {
            // get the symbologyProperties, the symbologyProperties.SymbolPath is *.sym, but it's a dumb graphic.
            // so we get the properties from it
            ISPSymbologyProperties symbologyProperties = new InteropSPELGraphicClient.SPELSymbologyPropsClass();
            var graphicClient = new InteropSPELGraphicClient.GraphicClientClass();
            object itemId = null;
            // The document type and item type are fixed, so the result never depends on the active
            // document or the selection; itemId goes in as null by reference.
            graphicClient.GetItemSymbol(ref symbologyProperties, ispDocumentType.ispCmptDocument_CableDrawing, ref itemId, "DumbGraphic", null, null);

            // apply style
            var style = new Valnovex.Schematics.Graphics.GraphicsCore.GraphicStyle();
            if (symbologyProperties.Color == -1) // SPELService returns -1 when symbol path is empty
            {
                style.Color = System.Drawing.Color.Black;
            }
            else
            {
                // FromOle reads the integer as an OLE color with red in the low byte, so 255 gives
                // pure red and 0xFF0000 gives pure blue.
                style.Color = System.Drawing.ColorTranslator.FromOle(symbologyProperties.Color);
            }

            style.Width = symbologyProperties.Width;
            style.Pattern = symbologyProperties.LinearPattern;

            // done the action and apply the style
            NonAssociatedStyle = style;
            Done();
        }
    }
}
