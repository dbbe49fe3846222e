/*
 * Asks the user to confirm linking a drawing item to a plant data item. It reads the graphic from
 * a separate graphic parameter and the item from an application item parameter, and both must be
 * set before Resolve. The message it shows depends on whether the graphic is already linked and
 * whether the item already exists in the drawing. CanBeAssociated returns the answer.
 */
using System;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterAssociateMessage : ActionParameterMessage
    {
        private ActionParameterGraphic actionParameterGraphic;
        private ActionParameterApplicationItem actionParameterApplicationItem;

        public ActionParameterGraphic ActionParameterGraphic
        {
            get { return actionParameterGraphic; }
            set { actionParameterGraphic = value; }
        }

        public ActionParameterApplicationItem ActionParameterApplicationItem
        {
            get { return actionParameterApplicationItem; }
            set { actionParameterApplicationItem = value; }
        }

        public DialogResult CanBeAssociated { get { return DialogResult; } }

        public ActionParameterAssociateMessage()
        {
            ParameterID = ParameterNames.AssociateMessageAgainstStandaloneObject;

        }

        public override void Initialize()
        {
        }

        public override void Resolve()
        {
            try
            {
                // Both source parameters are read without null checks, so they must be assigned
                // beforehand.
                var applicationItemId = actionParameterApplicationItem.ApplicationItemID;
                var applicationItemType = actionParameterApplicationItem.ApplicationItemType;
                var applicationItem = actionParameterApplicationItem.ApplicationItem;
                var graphics = actionParameterGraphic.Graphics;

                IGraphic2D graphic2D;

                if (null == graphics || graphics.Count < 1)
                    throw new InvalidParameterException("Graphics");

                // Only the first graphic is checked, and it must be a 2D graphic.
                graphic2D = graphics.GetItem(0) as IGraphic2D;
                if (null == graphic2D)
                    throw new PropertyNotExistException("Graphics");

                //Check that at least one construct parameter is given.
                if (null == applicationItem && String.IsNullOrEmpty(applicationItemId))
                    throw new PropertyNotExistException("ApplicationItem");

                // A type is always required, because the association rule check below needs it.
                if (String.IsNullOrEmpty(applicationItemType))
                    throw new PropertyNotExistException("ApplicationItem Type");

                bool associated = false;
                // The lookup uses the ID, which the application item setter fills from SPID when
                // an item object was assigned.
                associated = graphic2D.Document.IsApplicationItemExists(applicationItemId);

                var graphic = graphic2D as Graphic;
                // When the graphic does not allow this item type, an information box is shown and
                // the answer becomes OK, not Yes. Returning here still runs Done in the finally
                // block.
                if (graphic != null && !graphic.IsAssociationAllowed(applicationItemType))
                {
                    DialogResult = MessageBox.Show(GraphicsCoreResourceManager.GetString(ResourceConstants.AssociationNotAllowed),
                      GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle), MessageBoxButtons.OK,
                      MessageBoxIcon.Information);

                    return;
                }

                // Outcomes by case: graphic unlinked and item not in the drawing gives Yes with no
                // prompt. Graphic linked and item absent uses resource 1023. Graphic unlinked and
                // item present uses 1029. Graphic linked and item present uses 1024. Each of these
                // prompts is Yes/No, and its answer replaces the Yes.
                DialogResult = DialogResult.Yes;
                if (graphic2D.IsAssociated && !associated)
                {
                    DialogResult = MessageBox.Show(
                        GraphicsCoreResourceManager.GetString(ResourceConstants.GraphicAlreadyAssociated), GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                }

                if (!graphic2D.IsAssociated)
                {
                    if (associated)
                    {
                        DialogResult = MessageBox.Show(GraphicsCoreResourceManager.GetString(ResourceConstants.ItemAlreadyAssociated),
                            GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }
                }
                else if (graphic2D.IsAssociated)
                {
                    if (associated)
                    {
                        DialogResult = MessageBox.Show(GraphicsCoreResourceManager.GetString(ResourceConstants.GraphicAndItemAlreadyAssociated),
                            GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (PropertyNotExistException ex)
            {
                // Every failure stops the action, is logged and is rethrown; all three handlers
                // behave the same.
                ActualAction.Stop();
                Logger.Log(ex);
                throw;
            }
            catch (InvalidParameterException ex)
            {
                ActualAction.Stop();
                Logger.Log(ex);
                throw;
            }
            catch (Exception ex)
            {
                ActualAction.Stop();
                Logger.Log(ex);
                throw;
            }
            finally
            {
                // Done runs on every path, including after an exception or the early return.
                Done();
            }

        }
        
    }
}
