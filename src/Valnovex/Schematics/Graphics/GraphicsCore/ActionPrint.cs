/*
 * Base for batch printing of the documents listed in DocumentsId, with a progress display and
 * cancellation. Initialize fetches four parameters from the action factory (dirty state, batch
 * confirmation, out-of-date confirmation and print dialog) and gives each the same document list.
 * Execute then reads their answers and prints each document in turn. It opens and closes any
 * document that was not already open. A derived command must fill DocumentsId before Initialize.
 */
#region NameSpaces

using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;


#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class ActionPrint : BaseAction
    {
        /// <summary>
        /// Holds DirtyCount, which Execute reads to decide whether printed documents are treated as
        /// dirty. The out-of-date message receives the same instance.
        /// </summary>
        public ActionParameterDirtyState DirtyState { get; internal set; }

        ActionParameterBatchPrintMessage _batchPrintMessage;
        ActionParameterOutOfDatePrintMessage _batchOutOfDatePrintMessage;
        ActionParameterPrintUI _printDialog;
        protected Collection<string> DocumentsId { get; set; }

        protected ActionPrint()
        {
            ShowProgress = true;
            IsCancellable = true;
        }

        /// <summary>
        /// An empty override, so the base pre-action step does not run for printing.
        /// </summary>
        public override void PreAction()
        {
        }

        public override void Initialize()
        {
            try
            {
                DirtyState = (ActionParameterDirtyState)ActionFactory.GetRegisteredActionParameter(ParameterNames.DirtyState);
                if (DirtyState != null)
                {
                    DirtyState.ActualAction = this;
                    // Each parameter gets the DocumentsId reference as it is at this point, so a
                    // null list here stays null in the parameters.
                    DirtyState.DocumentsId = DocumentsId;
                    ActionParameters.Add(DirtyState);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterDirtyState");
                }

                _batchPrintMessage = (ActionParameterBatchPrintMessage)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterBatchPrintMessage);
                if (_batchPrintMessage != null)
                {
                    _batchPrintMessage.ActualAction = this;
                    _batchPrintMessage.DocumentsId = DocumentsId;
                    ActionParameters.Add(_batchPrintMessage);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterBatchPrintMessage");
                }

                _batchOutOfDatePrintMessage = (ActionParameterOutOfDatePrintMessage)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterOutOfDatePrintMessage);
                if (_batchOutOfDatePrintMessage != null)
                {
                    _batchOutOfDatePrintMessage.ActualAction = this;
                    // The out-of-date message shares the dirty state fetched above, which is why
                    // that parameter is created first.
                    _batchOutOfDatePrintMessage.DirtyState = DirtyState;
                    _batchOutOfDatePrintMessage.DocumentsId = DocumentsId;
                    ActionParameters.Add(_batchOutOfDatePrintMessage);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterOutOfDatePrintMessage");
                }

                _printDialog = (ActionParameterPrintUI)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionPrintParameters);
                if (_printDialog != null)
                {
                    _printDialog.ActualAction = this;
                    _printDialog.DocumentsId = DocumentsId;
                    ActionParameters.Add(_printDialog);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterPrintUI");
                }
            }
            catch (Exception e)
            {
                Logger.Log(e, (int)ErrorLevel.Medium);
                Stop();
                throw;
            }
        }
        public override void PreExecute()
        {
            // A single document gets no progress bar. For example, 5 documents set the primary
            // progress total to 5, and Execute advances it by one per printed document.
            if (DocumentsId.Count <= 1)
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
            int docsCount = DocumentsId.Count;
            ProgressInfoModel.PrimaryOperationProgressCount = docsCount;
        }

        public override void Execute()
        {
            try
            {
                // Missing documents or any missing parameter end the command silently, without
                // printing or running the base step.
                if (DocumentsId == null ||
                    DocumentsId.Count == 0 ||
                    _printDialog == null ||
                    DirtyState == null ||
                    _batchOutOfDatePrintMessage == null ||
                    _batchPrintMessage == null
                    )
                {
                    return;
                }

                // A No on the batch question or a Cancel on the out-of-date question stops
                // everything; any other answer continues.
                if (_batchPrintMessage.CanBePrinted == DialogResult.No ||
                    _batchOutOfDatePrintMessage.CanBePrinted == DialogResult.Cancel)
                {
                    return;
                }
                IApplication application = GraphicsSingleton.GetInstance().Application;
                ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString(ResourceConstants.PrintActionName);
                ProgressInfoModel.PrimaryOperationDescription = GraphicsCoreResourceManager.GetString(ResourceConstants.PrintOperationDescription);
                ProgressInfoModel.PrimaryOperationDescriptionCount = DocumentsId.Count;
                bool wasOpen;
                foreach (var docId in DocumentsId)
                {
                    // Cancellation is checked once per document, so a document already being
                    // printed finishes first.
                    if (ProgressInfoModel.IsCancelRequested)
                    {
                        break;
                    }
                    // wasOpen reports whether the document was already open before this call.
                    // Documents that are not found are skipped without advancing progress.
                    IGraphicDocument doc = application.GetDocumentById(docId, out wasOpen);
                    if (doc != null)
                    {
                        bool docWasDirty = false;
                        // Only when the user agreed to print out-of-date documents is the dirty
                        // flag taken from the shared count and a closed document opened with it;
                        // otherwise the flag stays false.
                        if (_batchOutOfDatePrintMessage.CanBePrinted == DialogResult.Yes)
                        {
                            docWasDirty = DirtyState.DirtyCount > 0;
                            if (!doc.IsOpen)
                            {
                                doc.Open(false, docWasDirty);
                            }
                        }
                        ProgressInfoModel.PrimaryOperationDescriptionIndex += 1;
                        ProgressInfoModel.PrimaryOperationProgressIndex += 1;
                        try
                        {
                            doc.LoadPrintParams();
                            doc.Print(docWasDirty);
                        }
                        finally
                        {
                            // Documents opened just for printing are closed and released, while
                            // documents the user already had open stay open.
                            if (!wasOpen)
                            {
                                doc.Close();
                                doc.Release();
                            }
                        }
                    }
                }
                base.Execute();
            }
            catch (Exception e)
            {
                Logger.Log(e, (int) ErrorLevel.Medium);
                throw;
            }
        }
    }
}
