/*
 * Ungroups the active document's selection after confirmation. Initialize registers a validation
 * parameter and then a confirmation parameter, both required, and makes validation the current
 * parameter. Execute proceeds only when the confirmation reports Yes.
 */
using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionUngroup : BaseAction
    {
        protected ActionParameterUngroupConfirmation UngroupConfirmation { get; set; }
        protected ActionParameterUngroupValidation UngroupValidation { get; set; }
        
        /// <summary>
        /// Constructor for ActionUngroup
        /// </summary>
        public ActionUngroup()
        {
            this.ID = ActionNames.ActionUngroup;
            this.IsAutoSave = true;
        }

        /// <summary>
        /// Initialize method initializes the ActionParameters used to 
        /// execute the ungroup methods.
        /// </summary>
        public override void Initialize()
        {
            // Each missing parameter raises ActionParamMissingException. Validation is fetched and
            // added before confirmation, so ActionParameters holds them in that order.
            UngroupValidation = (ActionParameterUngroupValidation)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterUngroupValidation);

            if (this.UngroupValidation == null)
            {
                throw new ActionParamMissingException("ActionParameterUngroupValidation");
            }

            this.UngroupValidation.ActualAction = this;

            this.ActionParameters.Add(this.UngroupValidation);

            UngroupConfirmation = (ActionParameterUngroupConfirmation)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterUngroupConfirmation);
            
            if (this.UngroupConfirmation == null)
            {
                throw new ActionParamMissingException("ActionParameterUngroupConfirmation");
            }

            this.UngroupConfirmation.ActualAction = this;

            this.ActionParameters.Add(this.UngroupConfirmation);
            this.ActualParameter = this.UngroupValidation;
        }

        /// <summary>
        /// Any answer other than Yes, such as No or Cancel, returns before ungrouping and before
        /// base.Execute runs.
        /// </summary>
        public override void Execute()
        {
            //If customer did not allow insert of options, then no effect from the command.
            if(UngroupConfirmation.AllowUngrouping != DialogResult.Yes){
                return;
            }

            try
            {
                IApplication app = GraphicsSingleton.GetInstance().Application;

                IGraphicDocument iCanvas = app.ActiveDocument;
                // Ungroups the current selection of the active document. base.Execute runs only
                // after this succeeds, and failures are logged and rethrown.
                iCanvas.SelectSet.UnGroup();

                base.Execute();
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }
    }
}
