/*
 * Prints the sheets chosen by a selected-documents parameter. Initialize takes the registered
 * parameter and binds it to this action, then passes its graphic IDs to the print base as the
 * documents to print and runs the base initialization.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionPrintSelected : ActionPrint
    {
        private ActionParameterSelectedDocuments _selectedDocuments;

        public ActionPrintSelected()
        {
            this.ID = ActionNames.ActionIdPrintSelected;
        }

        public override void Initialize()
        {
            try
            {
                // A missing parameter raises ActionParamMissingException; every failure here is
                // logged, stops the action and is rethrown.
                this._selectedDocuments = (ActionParameterSelectedDocuments) ActionFactory.GetRegisteredActionParameter(ParameterNames.SelectedDocuments);

                if (this._selectedDocuments != null)
                {
                    this._selectedDocuments.ActualAction = this;

                    this.ActionParameters.Add(this._selectedDocuments);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterSelectedDocuments");
                }

                this.DocumentsId = this._selectedDocuments.GraphicsId;

                base.Initialize();

                // Set after base initialization, so the selected-documents parameter becomes the
                // action's current one.
                this.ActualParameter = this._selectedDocuments;
            }
            catch (Exception exc)
            {
                Logger.Log(exc);
                this.Stop();
                throw;
            }            
        }       
    }
}
