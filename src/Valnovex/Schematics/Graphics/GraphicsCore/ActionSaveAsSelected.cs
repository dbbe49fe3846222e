/*
 * Saves the documents picked in a selected-documents parameter. That parameter's id list replaces
 * DocumentsId before ActionSaveAs.Initialize runs, and the selection parameter becomes the actual
 * parameter.
 */
using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionSaveAsSelected
    public class ActionSaveAsSelected : ActionSaveAs
    {
        private ActionParameterSelectedDocuments _selectedDocuments;

        public ActionSaveAsSelected()
        {
            ID = ActionNames.SaveAsSelected;
        }

        public override void Initialize()
        {
            try
            {
                _selectedDocuments = ActionFactory.GetRegisteredActionParameter(ParameterNames.SelectedDocuments)
                    as ActionParameterSelectedDocuments;
                if (_selectedDocuments != null)
                {
                    _selectedDocuments.ActualAction = this;
                    ActionParameters.Add(_selectedDocuments);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterSelectedDocuments");
                }
                // Must come before base.Initialize, which hands DocumentsId to the dirty-state,
                // message and save dialog parameters; assigning it afterwards would leave them
                // holding the original empty collection.
                DocumentsId = _selectedDocuments.GraphicsId;
                base.Initialize();
                // Set after base.Initialize, so it is not overridden by anything the base assigns.
                ActualParameter = _selectedDocuments;
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                Stop();
                throw;
            }            
        }
    }
    #endregion
}
