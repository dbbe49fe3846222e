/*
 * SpelCgfInterfaces: the interfaces through which the host, the commands and the COM factory reach
 * the drawing manager of SpelCgfAdapter; declares the drawing manager (SpelCgfAdapter.CgfManager).
 */
using System.Runtime.InteropServices;
using SpelComMediators;
using Valnovex.BELTEVIK;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace SpelCgfInterfaces
{
    /// <summary>
    /// COM clients find this interface by its Guid, so the Guid and the member order are part of
    /// the contract with them.
    /// </summary>
    [ComVisible(true)]
    [Guid("E6D16DD4-0E04-4CE3-A92C-E6FF82A40E8D")]
    public interface ICgfManager
    {
        /// <summary>
        /// Read by the application-exit event handler as its veto: true keeps the application from
        /// exiting.
        /// </summary>
        bool CancelApplicationExit { get; set; }
        IStatusValidation StatusValidation { get; set; }
        ICgfActions CgfActions { get; set; }
        /// <summary>
        /// Hidden from COM, so only .NET callers reach the graphics application.
        /// </summary>
        [ComVisible(false)]
        IApplication CgfApplication { get; }
        /// <summary>
        /// The event listener calls both notifications once per plant item, passing the active
        /// drawing's id, or an empty string when none is active.
        /// </summary>
        void ItemAssociatedNotify(ICompositeItem item, string documentId);
        void ItemDissociatedNotify(ICompositeItem item, string documentId);
        void Close();
        void Close(bool isSilentMode);
        bool Create(ISPItem item);
        string Open(string id, bool isVisible);
        string Open(string id);
        void Save();
        void RefreshDocument(bool fullRefresh);
        void Delete(string id);
        ICompositeDocument GetActiveDocument();
        List GetPlantItems(string documentId);
        List GetSelectedPlantItems(string documentId);
        /// <summary>
        /// Omitting documentId passes an empty string.
        /// </summary>
        ISelectSet GetSelectSet(string documentId = "");
        IGraphic PlaceSymbol(string documentName, string symbolPath, double x, double y);
        IGraphics Paste();
        IGroup GroupSelectedItems();
        void AssociateItem(IGraphic graphic, string plantItemId);
        IGraphic BindGraphic(string documentName, object graphic);
        IGraphic FindChild(IGraphic parent, string childName);
        void CopySelectSet();
        void CutSelectSet();
        void RemoveSelectSet();
        void DifferentiateGraphics();
        bool SymbolMultiplePlacement(string symbolPath);
        void CreatePlantItemsXml(string documentId, string xmlTargetPath);
        string GetDocumentPlantItemsXml(string documentId, int connection);
        /// <summary>
        /// The event listener calls this after each differentiate of the graphics.
        /// </summary>
        void ToggleDifferentiateButton();
    }
}
