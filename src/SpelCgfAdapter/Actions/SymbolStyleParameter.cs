/*
 * Resolves the style to apply from the symbol of the single selected item. Resolve picks the
 * document type from the active document and asks the graphic client for the item's symbology. It
 * then builds a drawing-engine style from the named style, color, width and line pattern.
 */
using ActionParameterApplyStyle = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterApplyStyle;
using InteropISPGraphicLib;
using ItemsManagerFactory = Valnovex.Spel.ApplicationManager.Factory;
using SPELItem = Valnovex.Spel.SpelItems.ISPELItem;
using GraphicClientClass = InteropSPELGraphicClient.GraphicClientClass;
using SPELSymbologyPropsClass = InteropSPELGraphicClient.SPELSymbologyPropsClass;
using ICompositeDocument = SpelCgfInterfaces.ICompositeDocument;
using System.Linq;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// Parameter of SymbolStyle
    /// </summary>
    public class SymbolStyleParameter : ActionParameterApplyStyle
    {
        /// <summary>
        /// Resolve the parameter
        /// </summary>
        public override void Resolve()
        {
            ISPSymbologyProperties symProps = new SPELSymbologyPropsClass();
            ispDocumentType docType = DocumentType();
            GraphicClientClass gcClass = new GraphicClientClass();

            Valnovex.Spel.SpelItems.ISPELItemsCollection selectedItems = ItemsManagerFactory.GetAppMgr().SelectedItems;
            // With no selection or several selected items, GraphicStyle is left unset, yet Done is
            // still called below, so the action goes on without a new style.
            if (selectedItems.Count() == 1)
            {
                SPELItem selectedItem = selectedItems[0];

                object itemId = selectedItem.ID;
                gcClass.GetItemSymbol(ref symProps, docType, ref itemId, selectedItem.ItemTypeName, string.Empty, string.Empty);
                string style = symProps.Style;
                if (string.IsNullOrEmpty(style))
                {
                    // A null or empty style name from the lookup becomes "Normal" before the style
                    // object is built, so the constructor never receives an empty name.
                    style = "Normal";
                }
                Valnovex.Schematics.Graphics.GraphicsCore.GraphicStyle gcStyle = new Valnovex.Schematics.Graphics.GraphicsCore.GraphicStyle(style);
                if (symProps.Color == -1) // SPELService returns -1 when symbol path is empty
                {
                    gcStyle.Color = System.Drawing.Color.Black;
                }
                else
                {
                    // FromOle treats the value as an OLE color with red in the low byte, so
                    // 0x0000FF becomes red.
                    gcStyle.Color = System.Drawing.ColorTranslator.FromOle(symProps.Color);
                }
                gcStyle.Width = symProps.Width;
                gcStyle.Pattern = symProps.LinearPattern;

                GraphicStyle = gcStyle;
            }

            Done();

        }

        /// <summary>
        /// Gets the document type from the active document
        /// </summary>
        /// <returns>Document type</returns>
        private ispDocumentType DocumentType()
        {
            // Uses the same mapping as AssociateDragDropSymbolParameter: the four known ItemType
            // strings pick their type, and anything else, including no active document, leaves
            // ispCmptDocument_SLD. A "CBDDrawing" document, for instance, gives
            // ispCmptDocument_CableDrawing.
            ispDocumentType dt = ispDocumentType.ispCmptDocument_SLD;
            ICompositeDocument cd = CgfManager.Manager.GetActiveDocument();
            if (cd != null)
            {
                string docType = cd.ItemType;

                switch (docType)
                {
                    case "SLDDrawing":
                        dt = ispDocumentType.ispCmptDocument_SLD;
                        break;
                    case "WiringDrawing":
                        dt = ispDocumentType.ispCmptDocument_WD;
                        break;
                    case "CBDDrawing":
                        dt = ispDocumentType.ispCmptDocument_CableDrawing;
                        break;
                    case "PDBLayoutDrawing":
                        dt = ispDocumentType.ispCmptDocument_PDBLayout;
                        break;
                }
            }
            return dt;
        }
    }
}
