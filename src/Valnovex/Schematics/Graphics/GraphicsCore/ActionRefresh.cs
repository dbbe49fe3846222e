/*
 * Refreshes the active drawing with a determinate progress display. The active document is read
 * from the application once and cached, so PreAction, Validate, PreExecute and Execute all work on
 * the same document. A read-only document is reported as an error before execution, and validation
 * requires an open document. The progress totals come from the document's graphics cache, and
 * display updating is switched off around the refresh.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionRefresh
    public class ActionRefresh : BaseAction
    {
        private IGraphicDocument _activeDocument;

        #region Properties

        private IGraphicDocument ActiveDocument
        {
            get
            {
                // Cached on first read; while the application returns null, each access asks
                // again.
                if (_activeDocument == null)
                {
                    _activeDocument = application.ActiveDocument;
                }
                return _activeDocument;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Taken from the singleton when the action is constructed, not when ActiveDocument is
        /// first read.
        /// </summary>
        IApplication application = GraphicsSingleton.GetInstance().Application;

        #endregion

        #region Constructor

        public ActionRefresh()
        {
            ShowProgress = true;
            ID = ActionNames.Refresh;
        }

        #endregion

        #region Methods

        public override void PreAction()
        {
            if (ActiveDocument.IsReadOnly)
            {
                ReportError(GraphicsCoreResourceManager.GetString("UI_Err_RefreshNotAvailable_ReadOnly"));
            }
        }

        public override bool Validate()
        {
            return ActiveDocument != null && ActiveDocument.IsOpen;
        }
        
        public override void PreExecute()
        {
            SetProgressBarDeterminateValues();
            base.PreExecute();
        }

        private void SetProgressBarDeterminateValues()
        {
            // Only a GraphicDocument exposes GraphicsCache; any other document type leaves the
            // progress values untouched.
            var tempGraphicDoc = ActiveDocument as GraphicDocument;
            if (tempGraphicDoc == null)
            {
                return;
            }

            // Both totals equal the cached graphic count, e.g. 250 cached graphics give 250 for
            // the description and progress totals, and the description index starts at 1.
            ProgressInfoModel.PrimaryOperationDescriptionCount = tempGraphicDoc.GraphicsCache.Count;
            ProgressInfoModel.PrimaryOperationProgressCount = tempGraphicDoc.GraphicsCache.Count;
            ProgressInfoModel.PrimaryOperationDescriptionIndex = 1;
        }      

        public override void Execute()
        {
            try
            {
                ProgressInfoModel.ActionName = GraphicsCoreResourceManager.GetString("UI_Refresh");
                ProgressInfoModel.PrimaryOperationDescription =
                    GraphicsCoreResourceManager.GetString("UI_Refresh_PrimaryOperationDescription");
                // Display updating is suspended while the document refreshes and resumed
                // afterwards, whether Refresh returns or throws.
                GraphicServices.UpdateDisplayBehavior(false);
                try
                {
                    ActiveDocument.Refresh(true);
                }
                finally
                {
                    GraphicServices.UpdateDisplayBehavior(true);
                }
                base.Execute();
            }
            catch(Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }
        #endregion methods

    }
    #endregion
}
