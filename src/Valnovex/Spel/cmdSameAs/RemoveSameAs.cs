/*
 * Lets a user pick plant items that carry link IDs to other authoring tools and breaks those
 * links, item by item, inside a transaction. Run opens a multi-select find filtered to plant items
 * with at least one SP_SameAsUID attribute set, and OnItemsFound asks for confirmation before
 * sending each found item to RemoveSameAsFromItem. That method clears the item's link attributes
 * through UncorrelateItem, then adjusts the item's open or deferred tasks through ProcessItemTasks
 * and UpdateTaskProperties. All data access goes through the shared _BO object, which the
 * constructor creates. COM clients can call RemoveSameAsFromItem directly for one item, without
 * the find dialog or message boxes.
 */
using System;
using Win = System.Windows.Forms;
using System.Runtime.InteropServices;
using SpelUtilities;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Logging;
using SPELFindNET;

namespace Valnovex.Spel.cmdSameAs
{
    /// <summary>
    /// COM dual interface with a fixed GUID, so COM clients can bind to RemoveSameAsFromItem by
    /// DispId 1.
    /// </summary>
    [Guid("CBFC5F71-C6D7-4F86-A96B-CCE3A469BC1B")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRemoveSameAs
    {
        //  Method: RemoveSameAsFromItem
        //  This method uncorrelates a single item.
        //  Parameters:
        //      itemId: ItemId of the Item to be uncorrelated.
        //      itemTag: ItemTag of the Item to be uncorrelated.
        //  Returns: True on success, false otherwise.

        [DispId(1)]
        bool RemoveSameAsFromItem(string itemId, string itemTag);
    }

    /// <summary>
    /// ClassInterfaceType.None means COM callers see only IRemoveSameAs, not the other public
    /// members such as Run.
    /// </summary>
    [Guid("901601CA-1CC8-43FE-87A9-048D4B4E5028")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IRemoveSameAs))]
    public class RemoveSameAs: IRemoveSameAs
    {
        // Data members.

        private IBOCommon _BO;
        /// <summary>
        /// Task status codes, compared against SP_TaskStatus when selecting tasks; only taskOpen
        /// and taskDeferred are used here.
        /// </summary>
        private enum taskStatus
        {
            taskOpen = 1,
            taskDeferred = 2,
            taskFailed = 3,
            taskCompleted = 4,
            taskCompleted_with_warning = 5,
            taskRejected = 6
        }

        // Task type enumeration.

        private enum taskType
        {
            taskManual = 1,
            taskCreate = 2,
            taskUpdate = 3,
            taskDelete = 4,
            taskMove = 5,
            taskClaim = 6,
            taskRelease = 7,
            taskRelate = 8
        }

        /// <summary>
        /// Reads a localized string from a named resource, falling back to defaultValue when the
        /// lookup is empty. It throws ArgumentException on an empty name or a resource that is not
        /// found, so callers must pass a valid resource name.
        /// </summary>
        private static string GetResource(string resourceName, int resourceNumber, string defaultValue)
        {
            if (string.IsNullOrEmpty(resourceName))
            {
                throw new ArgumentException("resourceName is null or empty.","resourceName");
            }

            Resource customResource = Resource.GetResource(resourceName);

            if (ReferenceEquals(customResource, null))
            {
                throw new ArgumentException(string.Format("Resource {0} not found",resourceName));
            }

            string returnValue = customResource.GetString(resourceNumber);

            if (!string.IsNullOrEmpty(returnValue))
            {
                // Ampersands become underscores, so a resource text such as "A&B" is shown as
                // "A_B".
                returnValue = returnValue.Replace("&","_");
            }
            else
            {
                // A null default also yields string.Empty, so the method never returns null.
                returnValue = !string.IsNullOrEmpty(defaultValue) ? defaultValue : string.Empty;
            }

            customResource.Dispose();

            return returnValue;
        }

        /// <summary>
        /// _BO is created once here and shared by every method that reads, saves or deletes items.
        /// </summary>
        public RemoveSameAs()
        {
            _BO = ApplicationManager.Factory.GetBOCommon();
        }

        /// <summary>
        /// Handler for the find's ItemsFound event. It does nothing when the event has no
        /// arguments, finds no items, or the user answers No.
        /// </summary>
        private void OnItemsFound(object sender, ItemsFoundEventArgs e)
        {
            var removeResult = false;

            // First, get all items from the SPEL find.

            if (!(ReferenceEquals(e, null)))
            {
                if (e.FoundItems.Count > 0)
                {
                    // Confirmation prompt. Texts come from SPELCommonRes, with English defaults
                    // when a resource number has no string.
                    var result = Win.MessageBox.Show(GetResource("SPELCommonRes", 1138,
                        "Do you want to break the relationship of the selected plant items with other authoring tools?"),
                        GetResource("SPELCommonRes", 1142, "Uncorrelate"),
                        Win.MessageBoxButtons.YesNo, Win.MessageBoxIcon.Asterisk);

                    if (result == Win.DialogResult.Yes)
                    {
                        // Go through the collection, uncorrelate each retrieved item.

                        foreach (var item in e.FoundItems)
                        {
                            // Each item runs in its own call, so one failure does not stop the
                            // loop. removeResult is set to true whenever any item fails, and stays
                            // true.
                            if (!RemoveSameAsFromItem(item.Id, item.ItemTag))
                            {
                                removeResult = true;
                            }
                        }

                        // Return an info message that says whether all items were uncorrelated or not.

                        if (removeResult)
                        {
                            // At least one item failed. The early return keeps the success message
                            // from also appearing.
                            Win.MessageBox.Show(GetResource("SPELCommonRes", 1141,
                                "A number of plant items could not be uncorrelated."),
                                GetResource("SPELCommonRes", 1142, "Uncorrelate"),
                                Win.MessageBoxButtons.OK, Win.MessageBoxIcon.Asterisk);
                            return;
                        }

                        Win.MessageBox.Show(GetResource("SPELCommonRes", 1140,
                            "All the selected plant items have uncorrelated successfully."),
                            GetResource("SPELCommonRes", 1142, "Uncorrelate"),
                            Win.MessageBoxButtons.OK, Win.MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when clearing the links or fixing the tasks throws; the exception message
        /// is logged with the item tag. It opens a transaction only when none is already active. It
        /// commits or rolls back only a transaction it started itself; otherwise the caller's
        /// transaction decides what is kept.
        /// </summary>
        public bool RemoveSameAsFromItem(string itemId, string itemTag)
        {
            var isSuccessful = false;
            var hasTransaction = false;
            var returnResult = true;

            // Get the AppMgr.

            IAppMgr appMgr = ApplicationManager.Factory.GetAppMgr();

            // Start a transaction if one is not already in effect.

            if (!appMgr.TransactionInProgress)
            {
                // hasTransaction records ownership, so the finally block never ends a transaction
                // begun by the caller.
                appMgr.BeginTransaction();
                hasTransaction = true;
            }

            // UncorrelateItem runs before ProcessItemTasks. Both share the one transaction, so a
            // failure in task handling also rolls back the cleared attributes.
            try
            {
                // Uncorrelate the plant item.

                UncorrelateItem(itemId);

                // Mop up any open tasks.

                ProcessItemTasks(itemId);
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                isSuccessful = false;
                returnResult = false;
                // Create log.
                QuickLog.Write("Item '" + itemTag + "' was not uncorrelated. " + ex.Message);
            }
            finally
            {
                // isSuccessful is set only after both steps finish, so any exception leads to a
                // rollback.
                if (hasTransaction)
                {
                    if (isSuccessful)
                    {
                        appMgr.CommitTransaction();
                    }

                    else
                    {
                        appMgr.RollBackTransaction();
                        returnResult = false;
                    }
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Shows a modal find dialog; selected items arrive through OnItemsFound before ShowFind
        /// returns. The using block disposes the Find afterwards.
        /// </summary>
        public void Run()
        {
            using (Find spelFind = new Find())
            {
                // Hook up the ItemsFound event.

                spelFind.ItemsFound += new Find.ItemsFoundEventHandler(OnItemsFound);

                // Prepare for single template, multiple selection.
                // Pop up the find.

                spelFind.MultiSelection = true;
                // Multiple selection is allowed, so OnItemsFound may receive several items.
                spelFind.OneSelection = false;
                spelFind.UsedTemplate = Find.enmViewTemplate.TEMPLATE_VIEW;

                // Builds the query: item type PlantItem, plus an Or group nested under
                // MainSameAsFilter that tests each link attribute for non-null.
                var filter = new NavigationXML();
                filter.ItemType("PlantItem");
                filter.AddCompoundFilter("MainSameAsFilter", NavigationConjunctions.None, "");
                filter.AddCompoundFilter("SameAsFilters", NavigationConjunctions.Or, "MainSameAsFilter");
                // First test is on SP_SameAsUID with no numeric suffix; the loop below adds the
                // numbered ones.
                filter.AddFilterItem("SP_SameAsUID", "!=", "Null", NavigationConjunctions.None, "SameAsFilters");

                // Adds SP_SameAsUID1 through SP_SameAsUID9, making ten attributes in the Or group.
                // A plant item matches if any one of them is non-null.
                for (int i = 1; i <= 9; i++)
                {
                    filter.AddFilterItem("SP_SameAsUID" + i.ToString(), "!=", "Null", NavigationConjunctions.None, "SameAsFilters");
                }
                spelFind.AddFilter(filter.Xml);

                spelFind.ShowFind();
            }
        }

        /// <summary>
        /// Clears all ten SP_SameAsUID attributes on the item and saves it. An unknown ID, where
        /// RetrieveItem returns null, is skipped without error.
        /// </summary>
        private void UncorrelateItem(string itemId)
        {
            // This procedure removes a single item from the SameAs Collection.
            // Parameters:
            //      itemId: ItemId of the Item to be uncorrelated.

            if (itemId == string.Empty)
            {
                // An empty ID is skipped. A null itemId is not equal to string.Empty and goes on
                // to RetrieveItem.
                return;
            }

            // Get the item.

            var item = _BO.RetrieveItem(itemId, true);

            // Clear out the SM UIDs and save the item.

            if (!(ReferenceEquals(item, null)))
            {
                // The attribute names must match the ten used in Run's filter, so a cleared item
                // no longer appears in that find.
                item.Attributes["SP_SameAsUID"].Value = string.Empty;
                for (int i = 1; i <= 9; i++)
                {
                    item.Attributes["SP_SameAsUID" + i.ToString()].Value = string.Empty;
                }

                // Saves within the transaction opened by RemoveSameAsFromItem or its caller.
                _BO.SaveItem(item);
            }
        }

        private void ProcessItemTasks(String itemId)
        {
            // This method mops up any tasks for 'item'.  Open update and move tasks are
            //  turned into update tasks without a destination.  Open delete tasks on the
            //  'item' are deleted.
            //  Parameters:
            //      itemId: ItemId of the Item whose tasks are to be processed.

            // Select any tasks that operate on 'item'. 

            var filter = new NavigationXML();
            filter.ItemType("Task");
            filter.AddFilterItem("SP_DestinationSPID", "=", itemId, NavigationConjunctions.None);
            // The value string becomes "1,2)" after the " in(" operator, so only tasks that are
            // open or deferred are selected.
            filter.AddFilterItem("SP_TaskStatus", " in(", ((int)taskStatus.taskOpen).ToString() + "," + ((int)taskStatus.taskDeferred).ToString() + ")", NavigationConjunctions.None);

            // Retrieve the tasks.

            var tasks = _BO.RetrieveItems(filter.Xml);

            if (!(ReferenceEquals(tasks, null)))
            {
                // Now go through the collection, modifying the task based on the task type.

                if (tasks.Count > 0)
                {
                    foreach (var task in tasks)
                    {
                        // The switch compares the task type index. Update and move tasks are
                        // rewritten by UpdateTaskProperties, delete tasks are removed, and all
                        // other types are left unchanged.
                        switch (task.Attributes["SP_TaskType"].Index)
                        {
                            case (int)taskType.taskUpdate:
                                // Convert to an update task without a destination.

                                UpdateTaskProperties(task);
                                break;

                            case (int)taskType.taskDelete:
                                // Delete the task.

                                _BO.DeleteItem(task);
                                break;

                            case (int)taskType.taskMove:
                                // Convert to an update task without a destination.

                                UpdateTaskProperties(task);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the task's destination, resets its type and saves it, then goes through its
        /// TaskItemProperty rows. It adds an ItemTag property when none exists and deletes the
        /// SP_SameAsUID property row.
        /// </summary>
        private void UpdateTaskProperties(ISPELItem taskItem)
        {
            // This mehod changes the task to an update task and sets the name-value
            //  pairs.
            //  Parameters:
            //      taskItem:  The task item that needs to be updated.

            NavigationXML filter = new NavigationXML();

            bool addItemTag = true;

            // First, change the task type to Update and clear out the destination id.

            taskItem.Attributes["SP_DestinationSPID"].Value = string.Empty;
            taskItem.Attributes["SP_TaskType"].Index = (int)taskType.taskCreate;
            _BO.SaveItem(taskItem);

            // Save the ItemTag for this item in case we need to create a new property.

            var itemTag = taskItem.Attributes["SP_SourceItemTag"].ValueAsString;

            // Get all of the properties that we need to process.

            filter.ItemType("TaskItemProperty");
            filter.AddFilterItem("SP_TaskID", "=", taskItem.ID);

            var taskItemProperties = _BO.RetrieveItems(filter.Xml);
            ISPELItem itemTagProperty = null;

            foreach (var taskPropertyItem in taskItemProperties)
            {
                // We need to see if we need to add an item tag property.

                if (taskPropertyItem.Attributes["SP_PropertyName"].ValueAsString == "ItemTag")
                {
                    addItemTag = false;
                }

                // If this is the SP_SameAsUID property, save it aside for later.

                if (taskPropertyItem.Attributes["SP_PropertyName"].ValueAsString == "SP_SameAsUID")
                {
                    // A later SP_SameAsUID row overwrites an earlier one, so at most one such row
                    // is deleted at the end.
                    itemTagProperty = taskPropertyItem;
                }
                else
                {
                    // We don't store old values.

                    taskPropertyItem.Attributes["SP_OldValue"].Value = string.Empty;
                    _BO.SaveItem(taskPropertyItem);
                }
            }

            // Add the ItemTag property item if needed.

            if (addItemTag)
            {
                // The new ItemTag property takes its value from the task's SP_SourceItemTag, which
                // is read before the property loop.
                var newPropertyItem = _BO.NewItem(false, "TaskItemProperty");
                newPropertyItem.Attributes["SP_TaskID"].Value = taskItem.ID;
                newPropertyItem.Attributes["SP_PropertyName"].Value = "ItemTag";
                newPropertyItem.Attributes["SP_NewValue"].Value = itemTag;
                newPropertyItem.Attributes["SP_IsActive"].Index = 2;
                newPropertyItem.Attributes["SP_Ignored"].Index = 1;

                // The filled-in property item is passed back to NewItem with the flag set to true,
                // after its attributes have been set.
                _BO.NewItem(true, "TaskItemProperty", newPropertyItem);
            }

            // Deleting the SP_SameAsUID property item here allows for the deletion of the task.

            if (!(ReferenceEquals(itemTagProperty, null)))
            {
                // Deleted last, after the loop has finished reading all property rows.
                _BO.DeleteItem(itemTagProperty);
            }
        }
    }
}
