/*
 * SpelCgfInterfaces: the interfaces through which the host, the commands and the COM factory reach
 * the drawing manager of SpelCgfAdapter; declares the drawing menu commands (SpelCgfAdapter.CgfActions).
 */
using System.Runtime.InteropServices;

namespace SpelCgfInterfaces
{
    [ComVisible(true)]
    [Guid("6CB04DAB-8E74-4188-809D-609FC05A6F2D")]
    public interface ICgfActions
    {
        void SmartSelection();
        void DifferentiateGraphics();
        void FindInDrawingAction();
        void RefreshAction();
        void BatchSaveAsAction();
        void SaveAsAction();
        void LegacyDocumentSaveAsAction();
        void DeleteSheetsAction();
        void RemoveSelectedItems();
        void AssociateSelectedItems();
        void DissociateSelectedItems();
        bool DissociateWithNestedItems();
        bool GroupAction();
        void GroupSelectedItems();
        bool UngroupSelectedItems();
        bool BatchPrint();
        bool SymbolMultiplePlacement(string symbolPath);
        void CutAction();
        void CopyAction();
        void PasteAction();
        void PasteSpecialAction();
        void ExplodeNonSmartSymbol();
    }
}
