/*
 * Declares the COM interface, with fixed dispatch IDs, through which the drawing application calls
 * the template manager.
 */
using System.Runtime.InteropServices;
namespace Valnovex.Spel.DrawingTemplateManager
{
    /// <summary>
    /// This interface contains methods related to the template manager.
    /// </summary>
    [Guid("2BA4926B-1FAD-42F2-B6C7-97824F6FF815"),
     ComVisible(true),
     InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITemplateManager
    {
        /// <summary>
        /// Creates a new document storage when a new document is created from templates.
        /// </summary>
        [DispId(1)]
        void CreateDocumentStorage();         

        /// <summary>
        /// Resolve the enterprise network path  in the SmartSketch file with the actual path.
        /// </summary>
        [DispId(2)]
        void ResolveEnterpriseMacro(string documentId);

        /// <summary>
        /// Update pagination - sheet number, sheet quantity and sheet name of the sheet.
        /// </summary> 
        [DispId(3)]
        void UpdatePagination();

        /// <summary>
        /// Writes the sheet number, sheet quantity and active sheet name into the background
        /// sheet's title block text boxes; TemplateManager implements it.
        /// </summary>
        [DispId(4)]
        void UpdateConventionalTitleBlockPagination();
    }
}
