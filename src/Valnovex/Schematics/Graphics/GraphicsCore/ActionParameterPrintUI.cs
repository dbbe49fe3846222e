/*
 * Opens the print dialog for the drawings whose SPIDs are in DocumentsId. One drawing is printed
 * in single mode with its document. That document is taken from the open documents, or loaded into
 * a new document when it is not open. Two or more drawings use batch mode with no document.
 * Initialize must run first and rejects an empty list, and accepting the dialog completes the
 * parameter while cancelling stops the action.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Class containing the selected documents to be printed
    /// </summary>
    public class ActionParameterPrintUI : BaseActionParameter
    {
        /// <summary>
        /// SPIDs of graphics document are stored in DocumentsId
        /// </summary>
        public Collection<string> DocumentsId { get; set; }

        public ActionParameterPrintUI()
        {
            ParameterID = ParameterNames.PrintUI;
        }

        public override void Initialize()
        {
            if (DocumentsId.Count == 0)
            {
                ActualAction.Stop();
                throw new ActionParamMissingException("SelectedDocuments");
            }
        }

        public override void Resolve()
        {
            FrmPrintDialogBox printDialog = null;
            try
            {
                IDocument graphicDoc = null;
                var isDocAlreadyOpen = true;
                var count = DocumentsId.Count;
                // Count 0 falls through to the single path with a null document, since no ID is
                // looked up.
                switch (count)
                {
                    case 0:
                    case 1:
                        var application = GraphicsSingleton.GetInstance().Application;

                        if (count > 0)
                        {
                            graphicDoc = application.GetChild(DocumentsId[0]) as IDocument;
                            if (null == graphicDoc)
                            {
                                // The flag records that this method loaded the document itself, so
                                // it is closed again after the dialog.
                                isDocAlreadyOpen = false;
                                //Since we don't get a reference to the document from App level window,we are creating a document
                                //so that it will be opened & passed to the print UI. 
                                graphicDoc =
                                    application.NewChild(GraphicDocumentType.Active) as IDocument;
                                if (null == graphicDoc)
                                {
                                    throw new InvalidParameterException("document is null");
                                }
                                // Get is called only after the SPID is set, so it works on the
                                // requested drawing.
                                graphicDoc.SPID = DocumentsId[0];
                                graphicDoc.Get();
                            }
                        }
                        printDialog = new FrmPrintDialogBox(FrmPrintDialogBox.PrintMode.Single, graphicDoc);
                        break;

                    default:
                        printDialog = new FrmPrintDialogBox(FrmPrintDialogBox.PrintMode.Batch, null);
                        break;
                }

                if (printDialog.ShowDialog() != DialogResult.OK)
                    ActualAction.Stop();
                else
                    Done();

                // Only a document loaded here is closed. It is marked unmodified first so that it
                // closes as unchanged, and then released. Documents that were already open stay
                // open.
                if (null != graphicDoc && !isDocAlreadyOpen)
                {
                    graphicDoc.IsModified = false;
                    graphicDoc.Close();
                    graphicDoc.Release();
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the action and is logged before being rethrown; the finally
                // block still disposes the dialog.
                ActualAction.Stop();
                Logger.Log(ex);
                throw;
            }
            finally
            {
                if (null != printDialog)
                    printDialog.Dispose();
            }

        }
    }
}
