/*
 * Shows a list of Task objects in lvTasks and, for the selected row, fills the attribute,
 * dependency, exception and imported-attribute lists below it. Each row's Tag holds its Task or
 * TaskAttribute, and selection, edits and change events use it to get back to the data. Selecting
 * a task detaches the handlers from the previous task's collections and attaches new ones, so
 * later additions to the selected task's parents, children, attributes and exceptions append rows
 * as they happen. Static ValueChanged events, subscribed on Load, update single cells by column
 * index, so the column order in InitTasksList and InitTaskAttributes must match the subitem
 * arrays. Events raised on other threads are re-posted to the UI thread with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using Valnovex.Spel.Exceptions;

using SpelUtilities;
using SpelUtilities.Collections;
using SpelUtilities.Collections.Generic;
using SpelUtilities.Controls.ListViews;



namespace Valnovex.Spel.Tasks
{
    public partial class DisplayTasks :UserControl  
    {
        /// <summary>
        /// Width in pixels given to every column built in code by InitTasksList and
        /// InitTaskAttributes; the designer-built exception and imported-attribute columns set
        /// their own widths.
        /// </summary>
        const int COL_WIDTH = 120;

        /// <summary>
        /// Collection behind the Tasks property; AddTaskToList creates an empty one when it is
        /// still null.
        /// </summary>
        TasksCollection m_objTasks = null;
        /// <summary>
        /// Task whose collections currently carry this control's handlers; it must be the same
        /// object when those handlers are removed, and only lvTasks_SelectedIndexChanged changes
        /// it.
        /// </summary>
        Task objSelectedTask = null;
        /// <summary>
        /// Font of the most recently added row, taken before any bolding, and put back on a row
        /// when its exception count drops to zero.
        /// </summary>
        Font m_objListFont;

        /// <summary>
        /// The four handler delegates are kept so that the exact instances attached in
        /// ConnectHandlers can be detached with -= on the next selection change.
        /// </summary>
        CollectionChangedEventHandler<Task> m_objParentsHandler;
        CollectionChangedEventHandler<Task> m_objChildrenHandler;
        CollectionChangedEventHandler<TaskAttribute> m_objAttrbiutesHandler;
        CollectionChangedEventHandler<Valnovex.Spel.Exceptions.SPELBaseException> m_objExceptionCollectionHandler;

        private ListView lvAttributes;
        private TabPage tabDependencies;
        private ListView lvDependencies;
        private TabPage tabAttributes;
        private SplitContainer splitContainer1;
        private ListView lvTasks;
        private TabControl tabControl1;
        private ToolTip toolTip1;
        private ContextMenuStrip mnuTasks;
        private ToolStripMenuItem mnuGroupBy;
        private ToolStripMenuItem mnuGroupByTaskType;
        private ToolStripMenuItem mnuGroupByTaskStatus;
        private ToolStripMenuItem mnuGroupByItemType;
        private ToolStripMenuItem mnuGroupBySourceItemType;
        private ToolStripMenuItem mnuGroupBySourceApplication;
        private ToolStripMenuItem mnuGroupByCreatedBy;
        private ToolStripMenuItem mnuGroupByNone;
        private ToolStripSeparator toolStripSeparator1;
        private TabPage tabExceptions;
        private ListView lvExceptions;
        private ColumnHeader colDesc;
        private ColumnHeader colType;
        private TabPage tabImpotedAttrbiutes;
        private ListView lvImportedAttributes;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ToolStripMenuItem mnuGroupByIgnored;

        public DisplayTasks()
        {

            // InitializeComponent must run first because every later step uses controls it
            // creates.
            InitializeComponent();

            Application.EnableVisualStyles();

            // The dependency list reuses the task columns and then gains a fourteenth column,
            // index 13, which AddParent and AddChild fill with "Parent" or "Child".
            InitTasksList(lvDependencies);
            lvDependencies.Columns.Add("Type", "Dependency Type").Tag = "DependencyType";
            lvDependencies.Columns["Type"].Width = COL_WIDTH;

            InitTasksList(lvTasks);

            InitTaskAttributes();

            // Selection drives all the detail panels below the task list.
            lvTasks.SelectedIndexChanged += new EventHandler(lvTasks_SelectedIndexChanged);

            // Every group-by item except None shares one handler that reads the column index from
            // the item's Tag; None is wired in the designer to mnuGroupByNone_Click.
            mnuGroupByCreatedBy.Click += new EventHandler(mnuGroupBy_Click);
            mnuGroupByItemType.Click += new EventHandler(mnuGroupBy_Click);
            mnuGroupBySourceApplication.Click += new EventHandler(mnuGroupBy_Click);
            mnuGroupBySourceItemType.Click += new EventHandler(mnuGroupBy_Click);
            mnuGroupByTaskStatus.Click += new EventHandler(mnuGroupBy_Click);
            mnuGroupByTaskType.Click += new EventHandler(mnuGroupBy_Click);
            mnuGroupByIgnored.Click += new EventHandler(mnuGroupBy_Click);

        }


        /// <summary>
        /// Plain accessor; setting it does not refresh lvTasks, so FillTasks or AddTaskToList must
        /// be called for that.
        /// </summary>
        public TasksCollection Tasks
        {
            get { return m_objTasks; }
            set { m_objTasks = value; }
        }


        /// <summary>
        /// Requires Tasks to be set, because a null collection throws at the foreach; each task
        /// gets a row through AddTaskToList.
        /// </summary>
        public void FillTasks()
        {
            foreach (Task objTask in m_objTasks)
            {
                AddTaskToList(objTask, lvTasks);
            }
        }
        /// <summary>
        /// Public entry point that always targets the main task list.
        /// </summary>
        public ListViewItem AddTaskToList(Task objTask)
        {
            return AddTaskToList(objTask, lvTasks );
        }

        /// <summary>
        /// Builds one row whose subitem order matches the columns from InitTasksList: name at 0,
        /// then type, status, item type, source tag, source type, destination tag, source UID,
        /// Ignored at 8, the two applications, created date at 11 and created by at 12. The task is
        /// stored in Tag and a main-list row in task.ListItem, so each side can find the other.
        /// </summary>
        private ListViewItem AddTaskToList(Task objTask, ListView lv)
        {
            ListViewItem newItem;
            newItem = lv.Items.Add(objTask.TaskName);
            // Taken from the fresh row before any bold font is applied, so it is the plain font
            // that is restored later.
            m_objListFont = newItem.Font;

            newItem.SubItems.AddRange(new string[] { 
                 objTask.TaskType.ToString() 
                ,objTask.TaskStatus.ToString()
                ,objTask.ItemType
                ,objTask.SourceItemTag
                ,objTask.SourceItemType
                ,objTask.DestinationItemTag
                ,objTask.SourceUID
                , objTask.Ignored.ToString()
                ,objTask.SourceApplication
                ,objTask.DestinationApplication
                ,objTask.CreatedDate.ToString()
                ,objTask.CreatedBy});

            newItem.Tag = objTask;
            if (ReferenceEquals( m_objTasks, null))
            {
                m_objTasks = new TasksCollection();
            }
            // The tooltip always shows the count of lvTasks, even when the row was added to
            // lvDependencies.
            toolTip1.SetToolTip(lvTasks, "Count= " + lvTasks.Items.Count);
            // Lets the row switch between bold and plain as the task's exceptions change, whether
            // or not the task is selected.
            objTask.MappingExceptions.CollectionChanged += new CollectionChangedEventHandler<SPELBaseException>(Exceptions_TasksCollectionChanged);

            if (lv == lvTasks)
                objTask.ListItem = newItem;
            return newItem;
        }

        /// <summary>
        /// Keeps a task row bold while its MappingExceptions is non-empty; for example, a count
        /// going from 0 to 1 bolds the row, and a Clear back to 0 restores m_objListFont.
        /// </summary>
        void Exceptions_TasksCollectionChanged(object sender, CollectionChangedEventArgs<SPELBaseException> e)
        {
            TaskExceptions objExps = (TaskExceptions)sender;
            // Collection events can arrive on worker threads, and controls may only be touched on
            // the UI thread, so the call is re-posted there with the same arguments and this
            // invocation ends.
            if (InvokeRequired)
            {
                BeginInvoke(new CollectionChangedEventHandler<SPELBaseException>(Exceptions_TasksCollectionChanged), sender, e);
                return;
            }
            try
            {
                ListViewItem lvItem = objExps.OwnerTask.ListItem;
                if (!ReferenceEquals(lvItem, null))
                {
                    if (objExps.OwnerTask.MappingExceptions.Count == 0)
                    {
                        lvItem.Font = m_objListFont;
                    }
                    else
                    {
                        // No new Font is created when the row is already bold, so repeated
                        // additions do not rebuild it.
                        if (!lvItem.Font.Bold)
                        {
                            lvItem.Font = new System.Drawing.Font(lvItem.Font, FontStyle.Bold);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Compares each row's Tag with the given Task by reference and removes only the first
        /// match; a task that is not listed leaves the list unchanged.
        /// </summary>
        public void RemoveTask(Task objRemoveTask)
        {
            // Holds the item collection's SyncRoot during the scan, so other code that locks the
            // same root has to wait.
            lock (((System.Collections.ICollection)lvTasks.Items).SyncRoot)
            {
                foreach (ListViewItem item in lvTasks.Items)
                {
                    if (ReferenceEquals(item.Tag, objRemoveTask))
                    {
                        lvTasks.Items.Remove(item);
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// Empties the task, dependency and attribute lists.
        /// </summary>
        public void Clear()
        {
            lvTasks.Items.Clear();
            lvDependencies.Items.Clear();
            lvAttributes.Items.Clear();
        }
        /// <summary>
        /// Rebuilds every detail panel for the new selection, first releasing the previous task and
        /// then loading the new one.
        /// </summary>
        private void lvTasks_SelectedIndexChanged(object sender, EventArgs e)
        {


            try
            {
                // BeginUpdate is balanced by EndUpdate in the finally block, so lvAttributes
                // repaints again even after an early return or an exception.
                lvAttributes.BeginUpdate();

                lvAttributes.Items.Clear();
                lvDependencies.Items.Clear();
                ClearExceptions();

                // Handlers are detached before objSelectedTask is replaced, so changes to the
                // previously selected task no longer add rows to these panels.
                if (!ReferenceEquals(objSelectedTask, null))
                {
                    objSelectedTask.ParentTasks.CollectionChanged -= m_objParentsHandler;
                    objSelectedTask.ChildrenTasks.CollectionChanged -= m_objChildrenHandler;
                    objSelectedTask.TaskAttributes.CollectionChanged -= m_objAttrbiutesHandler;
                    objSelectedTask.MappingExceptions.CollectionChanged -= m_objExceptionCollectionHandler;

                }

                objSelectedTask = null;

                // With no selection, which also happens while the old row is being deselected, the
                // panels stay empty and no handlers are attached.
                if (lvTasks.SelectedItems.Count == 0) return;

                objSelectedTask = (Task)lvTasks.SelectedItems[0].Tag;

                if (ReferenceEquals(objSelectedTask, null)) return;

                // Attributes are loaded lazily on first selection; a task that has no attributes
                // is read again each time it is selected.
                if (objSelectedTask.TaskAttributes.Count == 0)
                {
                    objSelectedTask.ReadTaskAttributes();
                }

                // Handlers are attached before the lists are filled; the lists start from each
                // collection's current contents, and later Add events append to them.
                ConnectHandlers();

                //--------------set the Attrbiutes-------------------
                lock (objSelectedTask.TaskAttributes)
                {
                    // Enumeration runs under a lock on the attribute collection, so writers that
                    // take the same lock cannot change it during the loop.
                    foreach (TaskAttribute objAtt in objSelectedTask.TaskAttributes)
                    {
                        AddTaskAttribute(objAtt);
                    }
                }


                //----------set the parents -------------------------
                foreach (Task objTask in objSelectedTask.ParentTasks)
                {
                    AddParent(objTask);
                }

                //----------set the children -------------------------
                foreach (Task objTask in objSelectedTask.ChildrenTasks)
                {
                    AddChild(objTask);
                }


                //----------exceptions -------------------------
                foreach (Valnovex.Spel.Exceptions.SPELBaseException objEx in objSelectedTask.MappingExceptions)
                {
                    // Also bolds the selected row whenever the task has at least one exception,
                    // matching what Exceptions_TasksCollectionChanged does.
                    AddException(objEx);
                    if (!lvTasks.SelectedItems[0].Font.Bold)
                        lvTasks.SelectedItems[0].Font = new System.Drawing.Font(lvTasks.SelectedItems[0].Font, FontStyle.Bold);
                }

                // The tab title carries the count, for example "Exceptions (3)" for three rows;
                // with none, ClearExceptions has already reset it to "Exceptions".
                if (lvExceptions.Items.Count > 0)
                {
                    tabExceptions.Text = "Exceptions (" + lvExceptions.Items.Count + ")";
                }

                FillImportedAttributes();
            }
            catch (Exception exp)
            {
                // Any failure while filling is written to the console, and the panels keep
                // whatever was added before it.
                Console.WriteLine(exp.Message);
            }
            finally
            {
                lvAttributes.EndUpdate();

            }
        }

        /// <summary>
        /// Fills the list view of the imported attributes.
        /// </summary>
        private void FillImportedAttributes()
        {
            try
            {
                lvImportedAttributes.BeginUpdate();
                lvImportedAttributes.Items.Clear();
                // Each pair becomes one row, with Key in the Name column and Value in the Value
                // column; errors are swallowed and EndUpdate still runs.
                foreach (Pair<string, string> obj in objSelectedTask.ImportedAttributes)
                {
                    lvImportedAttributes.Items.Add(obj.Key).SubItems.Add(obj.Value);
                }
            }
            catch
            {
            }
            finally
            {
                lvImportedAttributes.EndUpdate();

            }
        }

        /// <summary>
        /// Keeps the exception list of the selected task up to date: Add appends one row, Clear
        /// empties the list and resets the tab title, and every other change type is ignored.
        /// </summary>
        void Exceptions_CollectionChanged(object sender, CollectionChangedEventArgs<Valnovex.Spel.Exceptions.SPELBaseException> e)
        {
            if (InvokeRequired)
            {

                this.BeginInvoke(new CollectionChangedEventHandler<SPELBaseException>(Exceptions_CollectionChanged), sender, e);
                return;
            }

            switch (e.CollectionChangeType)
            {
                case CollectionChangeType.eAdd:
                    AddException(e.AffectedItem);
                    break;
                case CollectionChangeType.eClear:
                    ClearExceptions();
                    break;
                default:
                    return;
            }

        }

        private void AddException(Valnovex.Spel.Exceptions.SPELBaseException ex)
        {
            // The first column is the type name of the exception that GetBaseException returns,
            // and the second joins the chain from ConcatInnerExceptions with "->". Tag keeps the
            // exception for lvExceptions_DoubleClick.
            ListViewItem itm = lvExceptions.Items.Add(ex.GetBaseException().GetType().Name);
            itm.SubItems.Add(ex.ConcatInnerExceptions("->"));
            itm.Tag = ex;
        }

        /// <summary>
        /// Used both when the selection changes and on a Clear event.
        /// </summary>
        private void ClearExceptions()
        {
            lvExceptions.Items.Clear();
            tabExceptions.Text = "Exceptions";
        }
        /// <summary>
        /// Precondition: objSelectedTask is non-null. Fresh delegates are stored in the fields
        /// before they are attached, so lvTasks_SelectedIndexChanged can later detach these exact
        /// instances.
        /// </summary>
        private void ConnectHandlers()
        {
            m_objParentsHandler = new CollectionChangedEventHandler<Task>(ParentTasks_CollectionChanged);
            m_objChildrenHandler = new CollectionChangedEventHandler<Task>(ChildrenTasks_CollectionChanged);
            m_objAttrbiutesHandler = new CollectionChangedEventHandler<TaskAttribute>(TaskAttributes_CollectionChanged);
            m_objExceptionCollectionHandler = new CollectionChangedEventHandler<SPELBaseException>(Exceptions_CollectionChanged);

            objSelectedTask.ParentTasks.CollectionChanged += m_objParentsHandler;
            objSelectedTask.ChildrenTasks.CollectionChanged += m_objChildrenHandler;
            objSelectedTask.TaskAttributes.CollectionChanged += m_objAttrbiutesHandler;
            objSelectedTask.MappingExceptions.CollectionChanged += m_objExceptionCollectionHandler;
        }

        /// <summary>
        /// Child rows use the task columns plus "Child" in the dependency-type column and go to
        /// Groups[1], the "Children" group created in the designer; AddParent uses Groups[0],
        /// "Parents", so the designer's group order decides which is which.
        /// </summary>
        private void AddChild(Task objTask)
        {
            ListViewItem row = AddTaskToList(objTask, lvDependencies);
            row.SubItems.Add("Child");
            row.Group = lvDependencies.Groups[1];
        }
        private void AddParent(Task objTask)
        {
            ListViewItem row = AddTaskToList(objTask, lvDependencies);
            row.SubItems.Add("Parent");
            row.Group = lvDependencies.Groups[0];
        }
        /// <summary>
        /// The row key is PropertyName, which TaskAttribute_ValueChanged uses to find the row.
        /// Subitem order matches InitTaskAttributes, and the "Test Value" column holds the
        /// BOValidationException message, or an empty string when there is none.
        /// </summary>
        private void AddTaskAttribute(TaskAttribute objAtt)
        {

            ListViewItem row = lvAttributes.Items.Add(objAtt.PropertyName, objAtt.PropertyName, string.Empty);
            row.SubItems.AddRange(new string[] { objAtt.OldValue, objAtt.NewValue, objAtt.IsActive.ToString(), objAtt.RelateTaskID, objAtt.SourcePropertyName, objAtt.SourcePropertyValue, (ReferenceEquals(objAtt.BOValidationException, null) ? string.Empty : objAtt.BOValidationException.Message), objAtt.Ignored.ToString() });
            row.Tag = objAtt;
        }

        /// <summary>
        /// Only additions are copied into the list; removals and other change types leave the
        /// attribute list as it is.
        /// </summary>
        void TaskAttributes_CollectionChanged(object sender, CollectionChangedEventArgs<TaskAttribute> e)
        {
            if (InvokeRequired)
            {

                this.BeginInvoke(new CollectionChangedEventHandler<TaskAttribute>(TaskAttributes_CollectionChanged), sender, e);
                return;
            }
            if (e.CollectionChangeType == CollectionChangeType.eAdd)
            {
                AddTaskAttribute(e.AffectedItem);
            }
        }

        /// <summary>
        /// Adds each new child to the Children group, as in the initial fill; other change types
        /// are ignored.
        /// </summary>
        void ChildrenTasks_CollectionChanged(object sender, CollectionChangedEventArgs<Task> e)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new CollectionChangedEventHandler<Task>(ChildrenTasks_CollectionChanged), sender, e);
                return;
            }
            if (e.CollectionChangeType == CollectionChangeType.eAdd)
            {
                AddChild(e.AffectedItem);
            }
        }
        /// <summary>
        /// Adds each new parent to the Parents group, as in the initial fill; other change types
        /// are ignored.
        /// </summary>
        void ParentTasks_CollectionChanged(object sender, CollectionChangedEventArgs<Task> e)
        {
            if (InvokeRequired)
            {

                this.BeginInvoke(new CollectionChangedEventHandler<Task>(ParentTasks_CollectionChanged), sender, e);
                return;
            }
            if (e.CollectionChangeType == CollectionChangeType.eAdd)
            {
                AddParent(e.AffectedItem);
            }


        }

        /// <summary>
        /// Columns are added in the same order in which AddTaskToList fills subitems, so the
        /// indices in the group-by menu Tags (1, 2, 3, 5, 8, 9, 12) and in Task_ValueChanged (8)
        /// depend on this order. The list is cleared first so it can be rebuilt from scratch.
        /// </summary>
        private void InitTasksList(ListView lv)
        {
            lv.Items.Clear();
            lv.Columns.Clear();

            lv.Columns.Add("TaskName", "Task Name");

            lv.Columns.Add("TaskType", "Task Type");
            lv.Columns.Add("TaskStatus", "Task Status");
            lv.Columns.Add("ItemType", "Item Type");

            lv.Columns.Add("SourceItemTag", "Source Item Tag");
            lv.Columns.Add("SourceItemType", "Source Item Type");
            lv.Columns.Add("DestinationItemTag", "Destination Item Tag");

            lv.Columns.Add("SourceUID", "Source UID");
            lv.Columns.Add("Ignored", "Ignored");


            lv.Columns.Add("SourceApplication", "Source Application");
            lv.Columns.Add("DestinationApplication", "Destination Application");

            lv.Columns.Add("CreatedDate", "Created Date").Tag = "D";
            lv.Columns.Add("CreatedBy", "Created By");

            foreach (ColumnHeader column in lv.Columns)
            {
                column.Width = COL_WIDTH;
            }

            // Sorting is handed to an ItemComparer built for this particular list.
            lv.ListViewItemSorter = new ItemComparer(lv);

        }

        /// <summary>
        /// Column order must match the array in AddTaskAttribute; index 2, NewValue, is the cell
        /// that TaskAttribute_ValueChanged rewrites.
        /// </summary>
        private void InitTaskAttributes()
        {
            lvAttributes.Items.Clear();
            lvAttributes.Columns.Clear();

            lvAttributes.Columns.Add("PropertyName", "Property Name");
            lvAttributes.Columns.Add("OldValue", "Old Value");
            lvAttributes.Columns.Add("NewValue", "New Value");
            lvAttributes.Columns.Add("IsActive", "Is Active");
            lvAttributes.Columns.Add("RelateTaskID", "RelateTaskID");
            lvAttributes.Columns.Add("SourcePropertyName", "Source Property Name");
            lvAttributes.Columns.Add("SourcePropertyValue", "Source Property Value");
            lvAttributes.Columns.Add("TestValue", "Test Value");
            lvAttributes.Columns.Add("Ignored", "Ignored");


            foreach (ColumnHeader column in lvAttributes.Columns)
            {
                column.Width = COL_WIDTH;
            }

        }

        /// <summary>
        /// Edits the selected attribute's NewValue through InputBox, prefilled with the current
        /// value; any result other than OK leaves it unchanged. The cell is not written here; it
        /// changes only if TaskAttribute.ValueChanged fires and reaches TaskAttribute_ValueChanged.
        /// Errors, including those from the setter, are shown in a message box.
        /// </summary>
        private void lvAttributes_DoubleClick(object sender, EventArgs e)
        {
            try
            {


                if (lvAttributes.SelectedItems.Count == 0)
                    return;

                ListViewItem SelectedItem = lvAttributes.SelectedItems[0];
                TaskAttribute objSelectedAtt = (TaskAttribute)SelectedItem.Tag;

                InputBoxResult inputResult = InputBox.Show("Set a new value", "New Value", objSelectedAtt.NewValue);

                if (inputResult.ReturnCode == DialogResult.OK)
                {
                    objSelectedAtt.NewValue = inputResult.Text;
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }




        /// <summary>
        /// Both events are reached through the type rather than an instance, so one subscription
        /// receives changes from every Task and TaskAttribute; the handlers then look up whether
        /// the changed object is shown here.
        /// </summary>
        private void DisplayTasks_Load(object sender, EventArgs e)
        {
            TaskAttribute.ValueChanged += new PropertyChangedEventHandler<TaskAttribute>(TaskAttribute_ValueChanged);
            Task.ValueChanged += new PropertyChangedEventHandler<Task>(Task_ValueChanged);

        }

        /// <summary>
        /// Only "Ignored" is copied into the list: its new value goes to subitem 8, the Ignored
        /// column. Tasks without a row in lvTasks and all other properties are ignored.
        /// </summary>
        private void Task_ValueChanged(object sender, PropertyChangedEventArgs<Task> e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler<Task>(Task_ValueChanged), sender, e);
                return;
            }

            ListViewItem lvItem = FindTaskItem(e.ChangedObject, lvTasks);

            if (!ReferenceEquals(lvItem, null))
            {
                switch (e.PropertyName)
                {
                    case "Ignored":
                        lvItem.SubItems[8].Text = UtilitiesGeneral.GetString(e.NewValue);
                        break;

                    default:
                        break;
                }
            }

        }
        /// <summary>
        /// Linear search that compares each row's Tag with objTask by reference; returns null when
        /// the task has no row in LV.
        /// </summary>
        private ListViewItem FindTaskItem(Task objTask, ListView LV)
        {
            foreach (ListViewItem item in LV.Items)
            {
                if (ReferenceEquals(item.Tag, objTask))
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Finds the row in lvAttributes by its PropertyName key and, for "NewValue", writes the
        /// attribute's current NewValue into subitem 2. An attribute that is not the row's own
        /// (another task's, or a name not listed) changes nothing, and failures are swallowed.
        /// </summary>
        private void TaskAttribute_ValueChanged(object sender, PropertyChangedEventArgs<TaskAttribute> e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new PropertyChangedEventHandler<TaskAttribute>(TaskAttribute_ValueChanged), sender, e);
                return;
            }
            try
            {

                if (!ReferenceEquals(e.ChangedObject, null))
                {
                    if (lvAttributes.Items.ContainsKey(e.ChangedObject.PropertyName))
                    {
                        ListViewItem lvItem = lvAttributes.Items[e.ChangedObject.PropertyName];
                        if (lvItem != null && ReferenceEquals(lvItem.Tag, e.ChangedObject))
                        {
                            switch (e.PropertyName)
                            {
                                case "NewValue":
                                    lvItem.SubItems[2].Text = e.ChangedObject.NewValue;
                                    break;

                                default:
                                    break;
                            }
                        }
                    }
                }


            }
            catch
            {
            }
        }

        #region ""Menus

        /// <summary>
        /// Tag holds the column index as text, for example "5" for Source Item Type, which is
        /// subitem 5 in AddTaskToList; the parsed index is passed with lvTasks to
        /// Assistant.GroupBy.
        /// </summary>
        void mnuGroupBy_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem o = (ToolStripMenuItem)sender;
            int iColNum = int.Parse(o.Tag.ToString());
            Assistant.GroupBy(lvTasks, iColNum, 0);

            // The separator is not a ToolStripMenuItem, so the as-cast gives null and it is
            // skipped; every other item is checked only if it is the clicked one.
            foreach (ToolStripItem item in this.mnuGroupBy.DropDownItems)
            {
                ToolStripMenuItem mnu = item as ToolStripMenuItem;
                if (mnu != null)
                {
                    mnu.Checked = ReferenceEquals(item, o);
                }
            }
        }

        /// <summary>
        /// Removing all groups returns lvTasks to an ungrouped list, after which None is the only
        /// checked item.
        /// </summary>
        private void mnuGroupByNone_Click(object sender, EventArgs e)
        {
            lvTasks.Groups.Clear();
            mnuGroupByNone.Checked = true;
            foreach (ToolStripItem item in this.mnuGroupBy.DropDownItems)
            {
                ToolStripMenuItem mnu = item as ToolStripMenuItem;
                if (mnu != null)
                {
                    mnu.Checked = ReferenceEquals(item, mnuGroupByNone);
                }
            }
        }
     
        #endregion

        /// <summary>
        /// Opens the exception stored in the selected row's Tag in ShowForm.ObjectTree; does
        /// nothing when no row is selected.
        /// </summary>
        private void lvExceptions_DoubleClick(object sender, EventArgs e)
        {
            if (lvExceptions.SelectedItems.Count == 0)
                return;

            Pelrenor.Debugging.Controls.Forms.ShowForm.ObjectTree(lvExceptions.SelectedItems[0].Tag, "");
        }
    }  
}
