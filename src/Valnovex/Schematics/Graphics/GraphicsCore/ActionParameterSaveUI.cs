/*
 * Shows the save-as dialog for the given documents and records the chosen folder and file
 * extension type. Initialize checks that documents and a file extension parameter are both
 * present; if not, it logs the error and stops the action. Resolve builds the dialog from that
 * extension parameter. Only an OK result stores FolderPath and FileExtensionType and calls Done,
 * and any other result stops the action. The form is disposed on every path, and unexpected errors
 * stop the action and are logged and rethrown.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Collections.ObjectModel;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterSaveUI : BaseActionParameter
    {
        public Collection<string> DocumentsId
        {
            get;
            internal set;
        }

        public ActionParameterFileExtension ActionParameterFileExtension
        {
            get;
            set;
        }

        public string FolderPath
        {
            get;
            internal set;
        }

        public string FileExtensionType
        {
            get;
            internal set;
        }

        public ActionParameterSaveUI()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterSaveAs;
        }

        public override void Initialize()
        {
            try
            {
                Validate();
            }
            catch (ActionParamMissingException ae)
            {
                Logger.Log(ae, LogCategory.Error);
                ActualAction.Stop();
                throw;
            }
        }

        private void Validate()
        {
            // The checks run in this order, so an empty document list is reported before a missing
            // extension parameter.
            if (DocumentsId == null || DocumentsId.Count == 0)
            {
                throw new ActionParamMissingException("SelectedDocuments");
            }

            if (ActionParameterFileExtension == null)
            {
                throw new ActionParamMissingException("FileExtension");
            }
        }

        public override void Resolve()
        {
            FrmSaveAs frmSaveAs = null;
            try
            {
                frmSaveAs = new FrmSaveAs(ActionParameterFileExtension);
                if (DocumentsId != null)
                {
                    // Cancelling or closing the dialog stops the action without calling Done, and
                    // both result properties stay unset.
                    if (frmSaveAs.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        ActualAction.Stop();
                    }
                    else
                    {
                        FolderPath = frmSaveAs.FolderPath;
                        FileExtensionType = frmSaveAs.SelectedExtension;
                        Done();
                    }
                }
            }
            catch (Exception ex)
            {
                ActualAction.Stop();
                Logger.Log(ex, LogCategory.Error);
                throw;
            }
            finally
            {
                if (frmSaveAs != null)
                {
                    frmSaveAs.Dispose();
                }
            }
        }
    }
}
