/*
 * Resolves the symbol file for a drag-and-drop onto the drawing. When file names are dragged in,
 * the first one is used, following a .lnk shortcut to its target, and it becomes SymbolFilePath
 * only if the file exists. When nothing is dragged, the graphic client looks up the symbol of the
 * single selected item for the active document's type. That result tells the action whether to use
 * a specific file, the default style or nothing. Resolve is empty, so all the work happens in the
 * drag handler.
 */
using System.Linq;
using ActionParameterDDSymbolDefinition = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterDDSymbolDefinition;

using WshShell = IWshRuntimeLibrary.WshShell;

using FileInfo = System.IO.FileInfo;
using CompManager = Valnovex.Spel.ApplicationManager.Factory;
using SpelUtilities;
using ispDocumentType = InteropISPGraphicLib.ispDocumentType;
using ispSymbologyType = InteropISPGraphicLib.ispSymbologyType;
using SPELItem = Valnovex.Spel.SpelItems.ISPELItem;
using ISPELItemsCollection = Valnovex.Spel.SpelItems.ISPELItemsCollection;
using IWshShortcut = IWshRuntimeLibrary.IWshShortcut;
using GraphicClientClass = InteropSPELGraphicClient.GraphicClientClass;
using IGraphics = Valnovex.Schematics.Graphics.IGraphicsCore.IGraphics;
using ISPSymbologyProperties = InteropISPGraphicLib.ISPSymbologyProperties;
using Marshal = System.Runtime.InteropServices.Marshal;
using SPELSymbologyPropsClass = InteropSPELGraphicClient.SPELSymbologyPropsClass;
using ICompositeDocument = SpelCgfInterfaces.ICompositeDocument;
namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// resolve the dd application item for graphics.associateto dd.
    /// this class can handle AssociateDragDrop and AssociateStyles actions.
    /// </summary>
    public class AssociateDragDropSymbolParameter : ActionParameterDDSymbolDefinition
    {
        /// <summary>
        /// get the symbol type
        /// </summary>
        public ispSymbologyType SymbolType { get; set; }

        /// <summary>
        /// Override the drag base to resolve the symbol path or default symbol path.
        /// </summary>
        /// <param name="objCollection">objCollection</param>
        /// <param name="text">The file explored from OS Explorer <remarks>Only one file supported.</remarks></param>
        /// <param name="x">x</param>
        /// <param name="y">y</param>
        /// <param name="keyState">keyState</param>
        /// <param name="bCancel">Returns if the action should be cancelled.</param>
        public override void DoDragEnter(IGraphics objCollection, string[] text, double x, double y, int keyState, out bool bCancel)
        {
            // bCancel is always set to false, so the check below always passes and this handler
            // never cancels the drag.
            bCancel = false;

            if (!bCancel)
            {
                // When the waarning message is not popup up	
                if (text != null && text.Length > 0)
                {
                    // The file is explored from the OS Explorer.
                    string file = text[0];
                    // EndsWith here ignores case, so both "Item.lnk" and "Item.LNK" are followed
                    // to their target.
                    if (file.EndsWith(".lnk", System.StringComparison.OrdinalIgnoreCase))
                    {
                        WshShell shell = new WshShell();
                        IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(file);
                        file = shortcut.TargetPath;
                    }

                    // check the file exists
                    FileInfo info = new FileInfo(file);
                    // A missing file leaves SymbolFilePath unchanged. Only text[0] is examined, so
                    // any other dragged files are ignored.
                    if (info.Exists)
                    {
                        SymbolFilePath = file;
                    }
                }
                else
                {
                    // Get the symbol path from the selected item, using SPELGraphicService.
                    ISPSymbologyProperties symProps = new SPELSymbologyPropsClass();
                    ispDocumentType docType = DocumentType();
                    GraphicClientClass gcClass = new GraphicClientClass();
                    ISPELItemsCollection selectedItems = CompManager.GetAppMgr().SelectedItems;
                    // With zero or several selected items nothing is looked up and SymbolFilePath
                    // keeps its previous value, yet Done is still called.
                    if (selectedItems.Count() == 1)
                    {
                        SPELItem selectedItem = selectedItems[0];

                        object itemId = selectedItem.ID;
                        gcClass.GetItemSymbol(ref symProps, docType, ref itemId, selectedItem.ItemTypeName, string.Empty, string.Empty);
                        // SymbolType is recorded from the lookup even when the item type turns out
                        // not to be relevant below.
                        SymbolType = symProps.SymbologyType;

                        // filter the types: not dialog if the object type is not relevant.
                        if (!IsRelevantType(selectedItem.ItemTypeName))
                        {
                            SymbolFilePath = null;
                        }
                        else
                        {
                            // The path is lowercased before the test, so "...\Default.sym" and
                            // "...\DEFAULT.SYM" both become an empty string. The three outcomes
                            // are null for an irrelevant type, empty for the default symbol, and
                            // the looked-up path otherwise.
                            if (symProps.SymbolPath.ToLower().EndsWith("\\default.sym"))
                            {
                                // means using default style.
                                SymbolFilePath = string.Empty;
                            }
                            else
                            {
                                SymbolFilePath = symProps.SymbolPath;
                            }
                        }
                    }
                }

                Done();
            }
        }

        /// <summary>
        /// not implement Resolve
        /// </summary>
        public override void Resolve()
        {
        }

        #region private

        /// <summary>
        /// check the type for nested items.
        /// it's identical to IStatusValidation.IsRelevantType.
        /// </summary>
        private bool IsRelevantType(string typeName)
        {
            return CgfManager.Manager.StatusValidation.IsRelevantType(typeName);
        }

        /// <summary>
        /// get the document type
        /// </summary>
        private ispDocumentType DocumentType()
        {
            // Falls back to ispCmptDocument_SLD when there is no active document or when its
            // ItemType matches none of the four cases. For example, "WiringDrawing" gives
            // ispCmptDocument_WD, while an unlisted "PanelDrawing" stays at SLD.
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

        #endregion private
    }
}
