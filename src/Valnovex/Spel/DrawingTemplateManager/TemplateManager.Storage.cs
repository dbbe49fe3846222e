/*
 * The template manager's methods that work through the drawing manager's graphics application:
 * the active drawing's document storage, its title-block label and its sheet information.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Spel.Logging;

namespace Valnovex.Spel.DrawingTemplateManager
{
    public partial class TemplateManager
    {
        #region Public methods
        /// <summary>
        /// Writes the enterprise label of the drawing just made from its template into the
        /// drawing's document storage.
        /// </summary>
        public void CreateDocumentStorage()
        {
            try
            {
                IGraphicDocument document = CgfManager.CgfApplication.ActiveDocument;
                if (document != null)
                {
                    document.UpdateDocumentStorage();
                }
            }
            catch (Exception ex)
            {
                QuickLog.Write(ex);
            }
        }

        /// <summary>
        /// Fills the title-block label stored in the open drawing with the given id from the
        /// drawing's plant item and writes it back.
        /// </summary>
        public void ResolveEnterpriseMacro(string documentId)
        {
            try
            {
                foreach (IGraphic document in CgfManager.CgfApplication.Childs)
                {
                    if (document.SPID == documentId)
                    {
                        document.ApplicationItem.GetProperties(document, true);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                QuickLog.Write(ex);
            }
        }

        /// <summary>
        /// Writes the active sheet's number, the sheet count and the sheet's name into the active
        /// drawing's sheet label.
        /// </summary>
        public void UpdatePagination()
        {
            try
            {
                IGraphicDocument document = CgfManager.CgfApplication.ActiveDocument;
                if (document != null)
                {
                    document.UpdateSheetInformation(GetActiveDocument().ActiveSheet.Name);
                }
            }
            catch (Exception ex)
            {
                QuickLog.Write(ex);
            }
        }
        #endregion
    }
}
