/*
 * Decides whether an application item may be placed. CanBePlaced defaults to Yes, and the user is
 * asked only when the active document already holds an item with the same ID. The item comes from
 * the ActionParameterApplicationItem property, which must be set before Resolve runs. A missing ID
 * stops the action and is logged and rethrown, and other failures take the same path. Done runs in
 * every case.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Windows.Forms;
    using System;
    using Valnovex.Schematics.Graphics.Localization;

    public class ActionParameterPlacePlantItemMessage : ActionParameterMessage
    {
        public ActionParameterApplicationItem ActionParameterApplicationItem
        {
            get;
            set;
        }

        public DialogResult CanBePlaced
        {
            get
            {
                return DialogResult;
            }
        }

        public ActionParameterPlacePlantItemMessage()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterPlacePlantItemMessage;
        }

        public override void Initialize()
        {
            // Yes is the default so that a new item, for which no prompt appears, counts as
            // placeable.
            DialogResult = DialogResult.Yes;
        }

        public override void Resolve()
        {
            try
            {
                var applicationItemID = ActionParameterApplicationItem.ApplicationItemID;
                IGraphicsCore.IApplication app = GraphicsSingleton.GetInstance().Application;
                // A null ID and an empty ID are both treated as missing.
                if (string.IsNullOrEmpty(applicationItemID))
                {
                    var ex = new PropertyNotExistException("ApplicationItem");
                    throw ex;
                }

                var itemExists = false;

                if (!string.IsNullOrEmpty(applicationItemID))
                {
                    itemExists = app.ActiveDocument.IsApplicationItemExists(applicationItemID);
                }

                if (itemExists == true)
                {
                    // A No answer leaves CanBePlaced at No, so callers must read it after Resolve
                    // has run.
                    DialogResult = MessageBox.Show(GraphicsCoreResourceManager.GetString(StringResourceIDConstants.MsgItemAlreadyPlacedDoYouWantToPlaceAnotherInstance),
                    GraphicsCoreResourceManager.GetString(StringResourceIDConstants.Message), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }
            }
            catch (PropertyNotExistException ae)
            {
                ActualAction.Stop();
                Logger.Log(ae, IGraphicsCore.LogCategory.Error);
                throw;
            }
            catch (Exception ex)
            {
                ActualAction.Stop();
                Logger.Log(ex, IGraphicsCore.LogCategory.Error);
                throw;
            }
            finally
            {
                Done();
            }
        }
    }
}
