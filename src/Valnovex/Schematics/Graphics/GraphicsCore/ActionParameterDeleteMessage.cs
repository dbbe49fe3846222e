/*
 * Confirmation step for deleting the active document's selection. Resolve stops the action for an
 * empty selection or for one that reaches inside a symbol. Otherwise it widens the selection to
 * every group the deletion would empty and every graphic inside the selected groups. It picks a
 * message from how many of those graphics are associated with plant items and stores the Yes or No
 * answer, which ActionDelete reads through CanBeDeleted. Done is always called once the checks
 * begin.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;


#endregion

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionParameterDeleteMessage : ActionParameterMessage
    {
        private ActionParameterGraphic _actionParameterGraphic;
        public ActionParameterGraphic ActionParameterGraphic
        {
            get
            {
                return _actionParameterGraphic;
            }

            set
            {
                _actionParameterGraphic = value;
            }
        }
        /// <summary>
        /// Message is used for a single associated graphic, MessageBatch for several, and
        /// MessageNotAssociated when none is associated.
        /// </summary>
        protected string MessageBatch { get; set; }
        protected string MessageNotAssociated { get; set; }

        #region Public Methods

        /// <summary>
        /// Reads the answer that Resolve stored from the message box.
        /// </summary>
        public DialogResult CanBeDeleted
        {
            get
            {
                return DialogResult;
            }
        }
        public ActionParameterDeleteMessage()
        {
            ParameterID = ParameterNames.ActionParameterDeleteMessage;
        }
        public override void Initialize()
        {
            Message = GraphicsCoreResourceManager.GetString(ResourceConstants.DeleteGraphicQuestion);
            MessageBatch = GraphicsCoreResourceManager.GetString(ResourceConstants.DeleteBatchGraphicQuestion);
            MessageNotAssociated = GraphicsCoreResourceManager.GetString(ResourceConstants.DeleteNotAssocGraphicQuestion);
            Title = GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle);
            MessageBoxButtons = MessageBoxButtons.YesNo;
            MessageBoxIcon = MessageBoxIcon.Exclamation;
        }

        public override void Resolve()
        {
            IApplication application = GraphicsSingleton.GetInstance().Application;

            var sset = application.ActiveDocument.SelectSet as SelectSet;
            // Any other select set type ends here without showing a dialog.
            if (sset == null)
            {
                return;
            }
            IGraphics selectedGraphicsToDelete = sset.SelectedGraphicsInCache();

            // With nothing cached and nothing selected, the action is stopped. A non-empty select
            // set with an empty cache still continues.
            if (selectedGraphicsToDelete == null ||
                (selectedGraphicsToDelete.Count == 0 &&
                 application.ActiveDocument.SelectSet.GraphicsCount == 0))
            {
                ActualAction.Stop();
                return;
            }

            try
            {
                if (sset.HasNestedEntityOfSymbol())
                {
                    throw new DeletionOfInternalsNotAllowedException();
                }
                // The dialog is shown only when graphics are selected; otherwise DialogResult
                // keeps its earlier value.
                if (application.ActiveDocument.SelectSet.GraphicsCount > 0)
                {
                    string message = string.Empty;
                    IGraphics graphicsToDelete = IdentifyGraphicsToDelete(selectedGraphicsToDelete);
                    // Association is judged on the widened set, so selecting a group with an
                    // associated member counts as associated. For example, one associated graphic
                    // puts its plant item name in the message, and two or more give the batch
                    // text.
                    if (graphicsToDelete.AssociatedGraphics().Count == 0)
                    {
                        message = MessageNotAssociated;
                    }
                    else
                    {
                        if (graphicsToDelete.AssociatedGraphics().Count == 1)
                        {
                            IGraphic graphic = graphicsToDelete.AssociatedGraphics().Cast<IGraphic>().FirstOrDefault();
                            message = UpdateMessageWithPlantItemName(Message, graphic.ApplicationItem.Name);
                        }
                        else
                        {
                            message = MessageBatch;
                        }
                    }
                    DialogResult = MessageBox.Show(message, Title, MessageBoxButtons, MessageBoxIcon);
                }
            }
            catch (DeletionOfInternalsNotAllowedException)
            {
                if (ActualAction != null)
                {
                    ActualAction.Stop();
                }
                ShowError(GraphicsCoreResourceManager.GetString(ResourceConstants.DeletionOfInternalSymbolsNotAllowed));
            }
            catch (Exception e)
            {
                if (ActualAction != null)
                {
                    ActualAction.Stop();
                }
                Logger.Log(e, (int) ErrorLevel.Medium);
                throw;
            }
            finally
            {
                // Done runs on every path past the early returns, including the error paths.
                Done();
            }
        }

        protected virtual void ShowError(string message)
        {
            MessageBox.Show(message, Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private static IGraphics IdentifyGraphicsToDelete(IGraphics selectedGraphicsToDelete)
        {
            // The result starts with the selection, adds each selected or emptied group found by
            // IdentifyGroupsToDelete, and then adds the internal graphics of the originally
            // selected groups only.
            Graphics validatedGraphicsToDelete = new Graphics();
            validatedGraphicsToDelete.AddRange(selectedGraphicsToDelete);

            IEnumerable<IGroup> seedGroupsToDelete = selectedGraphicsToDelete.OfType<IGroup>();
            IEnumerable<IGroup> groupsToDelete = IdentifyGroupsToDelete(seedGroupsToDelete, selectedGraphicsToDelete);

            validatedGraphicsToDelete.AddRange(groupsToDelete);
            validatedGraphicsToDelete.AddRange(CollectInternalGraphics(seedGroupsToDelete));
            return validatedGraphicsToDelete;
        }
        private static IEnumerable<IGraphic> CollectInternalGraphics(IEnumerable<IGroup> groups)
        {
            Graphics internalGraphics = new Graphics();
            foreach (IGroup group in groups)
            {
                internalGraphics.AddRange(group.InternalGraphics());
            }
            return internalGraphics;
        }

        /// <summary>
        /// Grows the set of groups to delete until it stops changing. Each round adds parent groups
        /// that the deletion leaves empty or holding only one group. For example, with A and B in
        /// G1, and G2 grouping G1 and G3, deleting A and B adds G1. The next round adds G2 because
        /// only G3 would remain, and the third round finds nothing new and returns.
        /// </summary>
        private static IEnumerable<IGroup> IdentifyGroupsToDelete(IEnumerable<IGroup> seedGroupsToDelete, IGraphics seedGraphicsToDelete)
        {
            IEnumerable<IGroup> invalidGroups = IdentifyInvalidGroups(seedGraphicsToDelete);

            IEnumerable<IGroup> allGroupsToDelete = seedGroupsToDelete.Union(invalidGroups);

            IEnumerable<IGroup> newRangeToDelete;
            if (seedGraphicsToDelete == null || seedGraphicsToDelete.Count == 0)
            {
                newRangeToDelete = allGroupsToDelete;
            }
            else
            {
                // Only groups not already among the previous seeds count as new; an empty graphic
                // set treats every group as new.
                newRangeToDelete = allGroupsToDelete.Where(g => !seedGroupsToDelete.Contains(g));
            }
            if (newRangeToDelete.Count() == 0)
            {
                return allGroupsToDelete;
            }

            Graphics newValue = new Graphics();
            newValue.AddRange(seedGraphicsToDelete);
            newValue.AddRange(allGroupsToDelete);
            return IdentifyGroupsToDelete(allGroupsToDelete, newValue);
        }

        /// <summary>
        /// Membership is tested against the current graphic set, which in later rounds also
        /// contains the groups found so far.
        /// </summary>
        private static IEnumerable<IGroup> IdentifyInvalidGroups(IGraphics seedGraphicsToDelete)
        {
            List<IGroup> invalidGroups = new List<IGroup>();
            IEnumerable<IGroup> groups = CollectParentGroups(seedGraphicsToDelete);
            foreach (IGroup group in groups)
            {
                IEnumerable<IGraphic> groupedEntities = group.GroupedEntities.Cast<IGraphic>();
                IEnumerable<IGraphic> leftEntities = groupedEntities.Where(ge => !(seedGraphicsToDelete as Graphics).Contains(ge));
                if (leftEntities.Count() == 0 || (leftEntities.Count() == 1 && leftEntities.First() is IGroup))
                {
                    invalidGroups.Add(group);
                }
            }

            return invalidGroups;
        }

        private static IEnumerable<IGroup> CollectParentGroups(IEnumerable<IGraphic2D> graphics)
        {
            var parents = graphics
                .Where(graphic => graphic.Parent is IGroup)
                .Select(graphic => graphic.Parent);
            // Distinct keeps each parent once, even when several selected graphics share it.
            return parents.Distinct().Cast<IGroup>();
        }
        private static IEnumerable<IGroup> CollectParentGroups(IGraphics graphics)
        {
            return CollectParentGroups(graphics.Cast<IGraphic2D>());
        }
        #endregion
    }
}
