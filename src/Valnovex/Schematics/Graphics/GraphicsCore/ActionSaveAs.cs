/*
 * Batch-saves drawings, identified by id, into a chosen folder and format, either PDF or the
 * document's own save-as formats, with a cancellable progress display. Initialize registers five
 * parameters from the action factory in a fixed order and hands most of them this action's
 * DocumentsId collection. Subclasses must therefore fill or replace that collection before calling
 * it. Execute checks the two messages, then saves each document with differentiation temporarily
 * off and closes the documents it opened itself.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionSaveAs
    public class ActionSaveAs : BaseAction
    {
        public ActionSaveAs()
        {
            ShowProgress = true;
            IsCancellable = true;
        }

        /// <summary>
        /// Its DirtyCount decides whether documents are saved with differentiation when out-of-date
        /// saving was accepted.
        /// </summary>
        public ActionParameterDirtyState DirtyState { get; internal set; }

        /// <summary>
        /// Starts as an empty collection; Initialize hands this same collection to the dirty-state,
        /// both message and save dialog parameters.
        /// </summary>
        public Collection<string> DocumentsId
        {
            get { return _documentId; }
            internal set { _documentId = value; }
        }
        private Collection<string> _documentId = new Collection<string>();

        private ActionParameterBatchSaveMessage _batchSaveMessage;

        private ActionParameterOutOfDateSaveMessage _batchOutOfDateSaveMessage;

        private ActionParameterFileExtension _fileExtension;

        private ActionParameterSaveUI _saveDialog;

        /// <summary>
        /// Overridden with an empty body, so the base PreAction does not run for any save-as
        /// action.
        /// </summary>
        public override void PreAction()
        {
        }
        
        public override void Initialize()
        {
            try
            {
                // A missing parameter at any step throws, so the ones after it are never
                // registered.
                DirtyState = ActionFactory.GetRegisteredActionParameter(ParameterNames.DirtyState) as ActionParameterDirtyState;
				if (DirtyState != null)
				{
				    DirtyState.ActualAction = this;
				    DirtyState.DocumentsId = DocumentsId;
				    ActionParameters.Add(DirtyState);
				}
				else
				{
				    throw new ActionParamMissingException("ActionParameterDirtyState");
				}

                _batchSaveMessage = ActionFactory.GetRegisteredActionParameter(ParameterNames.BatchSaveMessage) as ActionParameterBatchSaveMessage;
                if (_batchSaveMessage != null)
                {
                    _batchSaveMessage.ActualAction = this;
                    _batchSaveMessage.DocumentsId = DocumentsId;
                    ActionParameters.Add(_batchSaveMessage);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterBatchSaveMessage");
                }

                _batchOutOfDateSaveMessage = ActionFactory.GetRegisteredActionParameter(ParameterNames.OutOfDateSaveMessage) 
                    as ActionParameterOutOfDateSaveMessage;
                if (_batchOutOfDateSaveMessage != null)
                {
                    _batchOutOfDateSaveMessage.ActualAction = this;
                    // Receives the DirtyState assigned above; moving this block before it would
                    // hand over null.
                    _batchOutOfDateSaveMessage.DirtyState = DirtyState;
                    _batchOutOfDateSaveMessage.DocumentsId = DocumentsId;
                    ActionParameters.Add(_batchOutOfDateSaveMessage);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterOutOfDateSaveMessage");
                }

                _fileExtension = ActionFactory.GetRegisteredActionParameter(ParameterNames.FileExtension) 
                    as ActionParameterFileExtension;
                if (_fileExtension != null)
                {
                    _fileExtension.ActualAction = this;
                    ActionParameters.Add(_fileExtension);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterFileExtension");
                }

                _saveDialog = ActionFactory.GetRegisteredActionParameter(ParameterNames.SaveUI) 
                    as ActionParameterSaveUI;
                if (_saveDialog != null)
                {
                    _saveDialog.ActualAction = this;
                    _saveDialog.DocumentsId = DocumentsId;
                    // Gets the file extension parameter registered just above, so that
                    // registration has to come first.
                    _saveDialog.ActionParameterFileExtension = _fileExtension;
                    ActionParameters.Add(_saveDialog);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterSaveUI");
                }
            }        
            catch(Exception ex)
            {
                // Any failure is logged and stops the action before it propagates to the caller.
                Logger.Log(ex);
                Stop();
                throw;
            }            
        }

        public override void PreExecute()
        {
            // One document or none runs without progress display. With more, the progress total is
            // the id count, e.g. five ids give 5, which Execute advances once per document it
            // resolves.
            if(DocumentsId.Count <= 1)
            {
                ShowProgress = false;
                
            }
            else
            {
                SetProgressBarDeterminateValues();  
            }
            
            base.PreExecute();
        }

        private void SetProgressBarDeterminateValues()
        {
            var count = DocumentsId.Count;
            ProgressInfoModel.PrimaryOperationProgressCount = count;
        }

        public override void Execute()
        {
            try
            {
                // Any parameter left unset ends the action without saving anything and without the
                // base execution.
                if (DocumentsId == null || _saveDialog == null || DirtyState == null || 
                    _batchOutOfDateSaveMessage == null || _batchSaveMessage == null || _fileExtension == null)
                {
                    return;
                }
                // A No on the batch-save message or a Cancel on the out-of-date message stops
                // before any document is touched; any other answers go on to saving.
                if (_batchSaveMessage.CanBeSaved == DialogResult.No ||
                    _batchOutOfDateSaveMessage.CanBeSaved == DialogResult.Cancel)
                {
                    return;
                }

                var application = GraphicsSingleton.GetInstance().Application as IApplication;
                var differentiate = false;
                ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString("UI_SaveAs");
                ProgressInfoModel.PrimaryOperationDescription = 
                    GraphicsCoreResourceManager.GetString("UI_SaveAs_PrimaryOperationDescription");
                ProgressInfoModel.PrimaryOperationDescriptionCount = DocumentsId.Count;
                foreach (var selectedDocumentId in DocumentsId)
                {
                    // Cancellation is checked only between documents, so a document already being
                    // saved is finished; after a break the base execution still runs.
                    if (ProgressInfoModel.IsCancelRequested)
                    {
                        break;
                    }
                    bool alreadyOpen;
                    // alreadyOpen reports whether the document was open before this call, which
                    // decides at the end whether it is closed and released; ids that are not a
                    // GraphicDocument are skipped without advancing progress.
                    var graphicDocument =  application.GetDocumentById(selectedDocumentId, out alreadyOpen) as GraphicDocument;
                    if (graphicDocument != null)
                    {
                        differentiate = false;
                        // Reset for each document. It becomes true only when the out-of-date
                        // message answered Yes and DirtyCount is above zero, e.g. Yes with
                        // DirtyCount 3 differentiates every document in the batch.
                        if (_batchOutOfDateSaveMessage.CanBeSaved == DialogResult.Yes)
                        {
                            differentiate = DirtyState.DirtyCount > 0;
                        }

                        ProgressInfoModel.PrimaryOperationDescriptionIndex++;
                        ProgressInfoModel.PrimaryOperationProgressIndex++;

                        // Folder, backslash, document name and lower-cased extension, e.g. folder
                        // D, name P-101 and extension .PDF give D\P-101.pdf.
                        var fileName = _saveDialog.FolderPath + "\\" + graphicDocument.Name +
                                       _saveDialog.FileExtensionType.ToLower();

                        var isDifferentiateOn  = false;
                        
                        // A document showing differentiation has it switched off only for the save
                        // and switched back on afterwards.
                        if (graphicDocument.IsDifferentiateOn)
                        {
                            isDifferentiateOn = true;
                            graphicDocument.Differentiate_OFF();
                        }
                        
                        try
                        {
                            // Compared in lower case against a dot plus the PDF enum name, so .PDF
                            // and .pdf both take the PDF path; every other extension goes to SaveAs.
                            if (_saveDialog.FileExtensionType.ToLower() ==
                                "." + SaveAsFileExtensionType.PDF.ToString().ToLower())
                            {
                                SaveAsPDFType(fileName, graphicDocument, differentiate);
                            }
                            else
                            {
                                graphicDocument.SaveAs(fileName, differentiate);
                            }
                        }
                        finally
                        {
                            if (isDifferentiateOn)
                            {
                                graphicDocument.Differentiate_ON();
                            }

                            // Only documents that were not already open are closed and released,
                            // so ones the user had open stay open.
                            if (!alreadyOpen)
                            {
                                graphicDocument.Close();
                                graphicDocument.Release();
                            }
                        }

                    }
                }
                base.Execute();
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Uses the shared PDF settings for bookmarks, resolution, colour mode and JPEG
        /// compression, and passes the differentiate flag as the last argument.
        /// </summary>
        private void SaveAsPDFType(string fileName, GraphicDocument document, bool refresh)
        {
            document.SaveAsPDF(fileName,
                               PDFParamSettings.Bookmarks,
                               PDFParamSettings.Resolution,
                               PDFParamSettings.ColorMode,
                               PDFParamSettings.JpegCompression,
                               refresh);
        }
               
    }
    #endregion
}
