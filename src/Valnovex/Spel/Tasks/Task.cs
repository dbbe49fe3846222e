/*
 * Builds a synchronisation task either from explicit values or from a task item read through the
 * BO layer, and can later load its attribute rows and parent/child links. Saving runs in a fixed
 * order: a ShouldBeSaved check, a cancellable BeforeSaveTask event, removal of earlier task rows
 * with the same source UID, insertion of the task row under a fresh id, then the attribute rows,
 * then one dependency row per saved parent, and finally AfterSaveTask. SaveProgress reports each
 * step against a total of attributes plus one plus parents, and handlers can stop it. A static
 * ValueChanged event, shared by all instances, is raised asynchronously whenever Ignored is set.
 * Mapping and validation exceptions are collected into logs for display. Dispose only records who
 * disposed the object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.Exceptions;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Threads;

using SpelUtilities;
using SpelUtilities.Collections.Generic;

using Valnovex.Spel.BO.Common;
using Valnovex.BELTEVIK;

namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// Use this class in a using statement in order to avoid any memory leaks
    /// If you don't want to use using statement then be sure to call the Dispose method explicitly.
    /// </summary>
    public class Task : IDisposable
    {
        private const int CS_SAVE_EVERY = 5;

        #region IDisposable Members
        /// <summary>
        /// to check whether the object is disposed or not
        /// </summary>
        protected bool disposed = false;
        /// <summary>
        /// Set by Dispose(bool) and read by CheckIfDisposed to decide whether to throw.
        /// </summary>
        public bool Disposed
        {
            get { return disposed; }
        }

        /// <summary>
        /// to access the place where the dispose method was called from
        /// </summary>
        private string m_sDisposeInfo;
        /// <summary>
        /// Null until the first Dispose call; after that it holds the text built by FillDisposeInfo
        /// and is not overwritten by later calls.
        /// </summary>
        public string DisposeInfo
        {
            get { return m_sDisposeInfo; }
        }

        /// <summary>
        /// Fills the dispose info with the disposer's thread, time and stack trace
        /// </summary>
        private void FillDisposeInfo()
        {
            // Records the managed thread id, the thread name (empty text when the thread is
            // unnamed), the local time and the stack at the moment of disposal. When the finalizer
            // disposes the object, the recorded thread is the finalizer thread.
            m_sDisposeInfo = "Disposer Thread ID = " + System.Threading.Thread.CurrentThread.ManagedThreadId + System.Environment.NewLine +
                             "Disposer Thread Name = " + System.Threading.Thread.CurrentThread.Name + System.Environment.NewLine +
                               "Disposer Time = " + DateTime.Now.ToString() + System.Environment.NewLine +
                               "Disposer Stack Trace = " + System.Environment.StackTrace;
        }

        /// <summary>
        /// to check whether the object is disposed and then
        /// throws an object disposed exception along with the dispose
        /// method callers information
        /// to see that info object's DisposeInfo property has to be accessed
        /// </summary>
        protected void CheckIfDisposed()
        {
            // Once disposed, the thrown message carries DisposeInfo, so the exception shows where
            // the object was disposed.
            if (Disposed)
            {
                string strError = "Cannot access a disposed object." +
                    System.Environment.NewLine + m_sDisposeInfo;
                throw new ObjectDisposedException("Task", strError);
            }
        }

        /// <summary>
        /// Use C# destructor syntax for finalization code.
        /// This destructor will run only if the Dispose 
        /// method does not get called.
        /// It gives your base class the opportunity to finalize.
        /// Do not provide destructors in types derived from this class.
        /// </summary>
        ~Task()
        {
            // Do not re-create Dispose clean-up code here.
            Dispose(false);
        }

        /// <summary>
        /// Implementation of dispose pattern to release resources
        /// </summary>
        /// <param name="disposing">true if the function is called from Dispose, else false</param>
        protected virtual void Dispose(bool disposing)
        {
            // If you need thread safety, use a lock around these  
            // operations, as well as in your methods that use the resource. 
            if (!disposed)
            {
                // Filling only on the first call keeps the first disposer's information when
                // Dispose is called again. The flag is set either way. No resources are released
                // here; disposal only marks the object and records the caller.
                FillDisposeInfo();
            }
            disposed = true;
        }

        /// <summary>
        /// IDisposable method
        /// </summary>
        public void Dispose()
        {
            // After this, SuppressFinalize keeps the finalizer from running a second
            // Dispose(false).
            Dispose(true);
            // Take yourself off of the Finalization queue  
            // to prevent finalization code for this object  
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region BeforeSaveTask
        /// <summary>
        /// Handlers may set Cancel on the arguments; RaiseOnBeforeSave reads it, and Save then
        /// stops before anything is deleted or written.
        /// </summary>
        public event BeforeSaveTaskEventHandler BeforeSaveTask;
        /// <summary>
        /// Raised synchronously, so all handlers have run before Save reads Cancel.
        /// </summary>
        protected virtual void OnBeforeSaveTask(BeforeSaveTaskEventArgs e)
        {
            if (BeforeSaveTask != null)
            {
                BeforeSaveTask(this, e);
            }
        }
        #endregion

        #region AfterSaveTask
        /// <summary>
        /// Raised only at the end of Save, after the row, attributes and dependencies have been
        /// written. A save that is skipped, cancelled, not deleted or stopped after the row does
        /// not raise it.
        /// </summary>
        public event AfterSaveTaskEventHandler AfterSaveTask;
        protected virtual void OnAfterSaveTask(AfterSaveTaskEventArgs e)
        {
            if (AfterSaveTask != null)
            {
                AfterSaveTask(this, e);
            }
        }
        #endregion

        #region ValueChanged
        /// <summary>
        /// A single static table shared by every Task instance, so ValueChanged subscribers hear
        /// about changes from all tasks, not from one.
        /// </summary>
        private static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();

        static Task()
        {
            // The key is registered here so that the indexer reads in add, remove and
            // OnValueChanged never hit a missing key.
            eventTable.Add("ValueChanged", null);
        }

        /// <summary>
        /// A static event with custom accessors that keep the combined delegate in eventTable
        /// instead of in a field.
        /// </summary>
        public static event SpelUtilities.PropertyChangedEventHandler<Task> ValueChanged
        {
            add
            {
                // Combining with a null entry yields just the new handler, so the first
                // subscription needs no special case.
                eventTable["ValueChanged"] = (SpelUtilities.PropertyChangedEventHandler<Task>)eventTable["ValueChanged"] + value;
            }
            remove
            {
                // Removing the last handler leaves null, which OnValueChanged treats as having no
                // subscribers.
                eventTable["ValueChanged"] = (SpelUtilities.PropertyChangedEventHandler<Task>)eventTable["ValueChanged"] - value;
            }
        }

        private static void OnValueChanged(object sender, TaskValueChangedEventArgs e)
        {
            // Reads the current combined delegate from the shared table; a null value means nobody
            // is listening and nothing is raised.
            SpelUtilities.PropertyChangedEventHandler<Task> target = (SpelUtilities.PropertyChangedEventHandler<Task>)eventTable["ValueChanged"];
            if (target != null)
            {
                // BeginInvoke needs a delegate with a single target, so the multicast delegate is
                // split and each handler is started on its own.
                foreach (SpelUtilities.PropertyChangedEventHandler<Task> subscriber in (Delegate[])target.GetInvocationList())
                {
                    // Each handler runs asynchronously on a pool thread, so the Ignored setter
                    // returns without waiting, and handlers may run in any order or after the
                    // value changes again.
                    subscriber.BeginInvoke(sender, e, null, null);
                }
            }
        }
        #endregion

        #region SaveProgress
        /// <summary>
        /// Raised by Save, SaveAttributes and SaveDependencies with a total and a current step
        /// count. Handlers can set StopExecuting after the row insert or after any dependency
        /// insert.
        /// </summary>
        public event Valnovex.Spel.Threads.ProgressEventHandler SaveProgress;
        protected void OnSaveProgress(object sender, Valnovex.Spel.Threads.ProgressEventArgs e)
        {
            if (SaveProgress != null)
            {
                SaveProgress(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// The attribute rows of this task. Their count is part of the progress total,
        /// ReadTaskAttributes reloads them, and SaveAttributes inserts them under the new task id.
        /// </summary>
        private TaskAttributes m_objTaskAttributes = new TaskAttributes();        
        public TaskAttributes TaskAttributes
        {
            get
            {
                return m_objTaskAttributes;
            }
        }

        //holds the original plant item
        //if the task is of type Move or Copy this property represents the item that was copied or moved
        //if the task is of type Delete this property is null 
        //if the task is of any other type then this will be the SctDescription object created by the mapping component
        private ISPELItem objOriginalPlantItem;
        /// <summary>
        /// BOValidationExceptions and HasLogs use this item to keep only attributes whose property
        /// name exists on it.
        /// </summary>
        public ISPELItem OriginalPlantItem
        {
            get { return objOriginalPlantItem; }
            set { objOriginalPlantItem = value; }
        }

        /// <summary>
        /// When false, Save returns at once: no events are raised, nothing is deleted and nothing
        /// is inserted.
        /// </summary>
        private bool m_bShouldBeSaved = true;
        public bool ShouldBeSaved
        {
            get { return m_bShouldBeSaved; }
            set { m_bShouldBeSaved = value; }
        }

        private string m_sSourceItemType = "";
        /// <summary>
        /// Get Or Set the Item Type of the source item that comes from the central database
        /// </summary>
        public string SourceItemType
        {
            get { return m_sSourceItemType; }
            set { m_sSourceItemType = value; }
        }

        string m_sTaskID;
        /// <summary>
        /// Null for tasks built from explicit values until Save assigns the generated id. Tasks
        /// loaded from the database take it from SP_ID.
        /// </summary>
        public string TaskID
        {
            get { return m_sTaskID; }
            private set { m_sTaskID = value; }
        }

        /// <summary>
        /// Starts as Not_Ignored_ for tasks built from explicit values.
        /// </summary>
        private TaskIgnored m_eIgnored = TaskIgnored.Not_Ignored_;
        /// <summary>
        /// Gets or sets the Ignored property of the related task.
        /// If Ignored is 2 or 3 of the source item that comes from the central database should be seperated and not used.
        /// </summary>
        public TaskIgnored Ignored
        {
            get { return m_eIgnored; }
            set
            {
                m_eIgnored = value;
                // Raised on every assignment, even when the value is the same. This includes the
                // assignment made while loading a task from the database.
                OnValueChanged(this, new TaskValueChangedEventArgs(this, "Ignored", value));
            }
        }

        private TaskType m_eTaskType;
        /// <summary>
        /// Delete tasks skip DeletePreviousTasks entirely, and Relate tasks produce no validation
        /// logs.
        /// </summary>
        public TaskType TaskType
        {
            get { return m_eTaskType; }
            set { m_eTaskType = value; }
        }

        private TaskStatus m_eTaskStatus;
        /// <summary>
        /// Stored as its integer value in SP_TASKSTATUS; the value constructor starts a task as
        /// TaskOpen.
        /// </summary>
        public TaskStatus TaskStatus
        {
            get { return m_eTaskStatus; }
            set { m_eTaskStatus = value; }
        }

        private string m_sDestinationApplication;
        public string DestinationApplication
        {
            get { return m_sDestinationApplication; }
            set { m_sDestinationApplication = value; }
        }

        private DateTime m_dtCreatedDate;
        /// <summary>
        /// Kept in memory only. The inserted row takes its SP_CreatedDate from the date expression
        /// built in GetInsertSQL.
        /// </summary>
        public DateTime CreatedDate
        {
            get { return m_dtCreatedDate; }
            set { m_dtCreatedDate = value; }
        }

        private string m_sCreatedBy;
        /// <summary>
        /// Kept in memory only. The insert writes the current Environment.UserName to SP_CreatedBy
        /// instead.
        /// </summary>
        public string CreatedBy
        {
            get { return m_sCreatedBy; }
            set { m_sCreatedBy = value; }
        }

        private string m_sSourceItemTag;
        public string SourceItemTag
        {
            get { return m_sSourceItemTag; }
            set { m_sSourceItemTag = value; }
        }

        private string m_sSourceApplication;
        public string SourceApplication
        {
            get { return m_sSourceApplication; }
            set { m_sSourceApplication = value; }
        }

        private string m_sSourceDocument;
        public string SourceDocument
        {
            get { return m_sSourceDocument; }
            set { m_sSourceDocument = value; }
        }

        private string m_sItemTypeA;
        /// <summary>
        /// Get Or Set the Item Type of the item that is copied, moved or deleted and is stored in the xml file.
        /// </summary>
        public string ItemType
        {
            get { return m_sItemTypeA; }
            set { m_sItemTypeA = value; }
        }

        private string m_sTaskName;
        public string TaskName
        {
            get { return m_sTaskName; }
            set { m_sTaskName = value; }
        }

        private string m_sDestinationItemTag;
        public string DestinationItemTag
        {
            get { return m_sDestinationItemTag; }
            set { m_sDestinationItemTag = value; }
        }

        private string m_sSourceUID;
        public string SourceUID
        {
            get { return m_sSourceUID; }
            set { m_sSourceUID = value; }
        }

        private SpelUtilities.Collections.Generic.PairCollection<string, string> m_colImportedAttributes = new SpelUtilities.Collections.Generic.PairCollection<string, string>();
        /// <summary>
        /// A read-only reference, so callers fill the collection in place.
        /// </summary>
        public SpelUtilities.Collections.Generic.PairCollection<string, string> ImportedAttributes
        {
            get { return m_colImportedAttributes; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Task"/> class.
        /// </summary>
        /// <param name="eTaskType"></param>
        public Task(TaskType eTaskType, string sDestinationApplication, string sSourceApplication, string sItemType, string sTaskName, string sSourceItemTag, string sDestinationItemTag, string sSourceUID)
        {
            // The value constructor sets status TaskOpen, the local time and the current Windows
            // user. TaskID stays null until Save assigns one.
            TaskType = eTaskType;
            DestinationApplication = sDestinationApplication;
            SourceApplication = sSourceApplication;
            ItemType = sItemType;
            TaskName = sTaskName;
            SourceItemTag = sSourceItemTag;
            DestinationItemTag = sDestinationItemTag;
            SourceUID = sSourceUID;

            TaskStatus = TaskStatus.TaskOpen;
            CreatedDate = DateTime.Now;
            CreatedBy = Environment.UserName;

            // Created last and bound to this task; only the constructors set MappingExceptions.
            MappingExceptions = new TaskExceptions(this);
        }

        /// <summary>
        /// initializes a new instance from the item that is read from the listing database
        /// </summary>
        /// <param name="objTaskItem">the item that is read from the listing database</param>
        /// <param name="bReadTaskAttributes">if true the related task attribute items are loaded as well, otherwise only the header info is loaded</param>
        public Task(ISPELItem objTaskItem, bool bReadTaskAttributes)
        {
            // Each value is read by attribute name from the database item. Status, type and
            // ignored state are cast from the attribute's Index rather than its text, so the enum
            // numbering has to match the stored list positions.
            this.CreatedBy = objTaskItem.Attributes["SP_CreatedBy"].ValueAsString;
            this.CreatedDate = objTaskItem.Attributes["SP_CreatedDate"].ValueAsDateTime;
            this.DestinationApplication = objTaskItem.Attributes["SP_DestinationApplication"].ValueAsString;
            this.ItemType = objTaskItem.Attributes["SP_ItemType"].ValueAsString;
            this.SourceApplication = objTaskItem.Attributes["SP_SourceApplication"].ValueAsString;
            this.SourceDocument = objTaskItem.Attributes["SP_SourceDocument"].ValueAsString;
            this.SourceItemTag = objTaskItem.Attributes["SP_SourceItemTag"].ValueAsString;
            this.SourceUID = objTaskItem.Attributes["SP_SourceUID"].ValueAsString;
            this.TaskName = objTaskItem.Attributes["SP_TaskName"].ValueAsString;
            this.TaskStatus = (TaskStatus)objTaskItem.Attributes["SP_TaskStatus"].Index;
            this.TaskType = (TaskType)objTaskItem.Attributes["SP_TaskType"].Index;
            this.TaskID = objTaskItem.Attributes["SP_ID"].ValueAsString;
            this.Ignored = (TaskIgnored)objTaskItem.Attributes["SP_Ignored"].Index;

            // When false, only the header is loaded, and ReadTaskAttributes can be called later to
            // fill TaskAttributes.
            if (bReadTaskAttributes)
            {
                ReadTaskAttributes();
            }
            
            MappingExceptions = new TaskExceptions(this);
        }

        private IBOCommon _BO;
        /// <summary>
        /// Created from Factory on first use and then reused for all BO calls made by this
        /// instance.
        /// </summary>
        private IBOCommon BO
        {
            get
            {
                if (ReferenceEquals(_BO, null))
                {
                    _BO = ApplicationManager.Factory.GetBOCommon();
                }
                return _BO;
            }
        }

        /// <summary>
        /// reads the task attributes of this task from the database
        /// </summary>
        public void ReadTaskAttributes()
        {
            // Clearing first means a second call replaces the list instead of appending to it. A
            // task with no TaskID keeps an empty list.
            this.TaskAttributes.Clear();
            if (!ReferenceEquals(TaskID, null))
            {
                // Fetches every TaskItemProperty row whose SP_TaskID equals this task's id and
                // wraps each one as a TaskAttribute.
                ISPELItemsCollection colItems = this.BO.RetrieveItems(NavigationXML.BuildSimpleXMLNavigation("TaskItemProperty", "SP_TaskID", "=", TaskID).OuterXml);
                foreach (ISPELItem objItem in colItems)
                {
                    this.TaskAttributes.Add(new TaskAttribute(objItem));
                }
            }
        }

        /// <summary>
        /// connects this task to its parent and child tasks found in the given collection
        /// </summary>
        /// <param name="colTasks"></param>
        public void ConnectTaskDependencies(TasksCollection colTasks)
        {
            // Each dependency row names this task as either the parent or the child.
            ISPELItemsCollection colDependencies = ReadTaskDependencies(TaskID);
            foreach (ISPELItem objDependency in colDependencies)
            {
                // Example: for the row parent=A, child=B, task A adds B to its ChildrenTasks, and
                // task B adds A to its ParentTasks. Each task fills only its own side, so both
                // must call this method for the link to exist in both directions.
                if (objDependency.Attributes["SP_ParentTaskID"].ValueAsString == TaskID &&
                    colTasks.ContainsKey(objDependency.Attributes["SP_ChildTaskID"].ValueAsString))
                {
                    ChildrenTasks.Add(colTasks[objDependency.Attributes["SP_ChildTaskID"].ValueAsString]);
                }
                if (objDependency.Attributes["SP_ChildTaskID"].ValueAsString == TaskID &&
                    colTasks.ContainsKey(objDependency.Attributes["SP_ParentTaskID"].ValueAsString))
                {
                    ParentTasks.Add(colTasks[objDependency.Attributes["SP_ParentTaskID"].ValueAsString]);
                }
            }
        }

        private TasksCollection m_colParentTasks = new TasksCollection();
        public TasksCollection ParentTasks
        {
            get { return m_colParentTasks; }
        }

        private TasksCollection m_colChildrenTasks = new TasksCollection();
        public TasksCollection ChildrenTasks
        {
            get { return m_colChildrenTasks; }
        }

        /// <summary>
        /// saves the task, its attributes and its dependencies to the database
        /// </summary>
        /// <param name="colExcludedOnDeletePrevious">tasks that must not be deleted while deleting the previous tasks</param>
        protected internal void Save(TasksCollection colExcludedOnDeletePrevious)
        {
            if (!ShouldBeSaved)
            {
                return;
            }
            if (RaiseOnBeforeSave())
            {
                return;
            }

            // The total counts one step per attribute, one for the task row and one per parent.
            // With 3 attributes and 2 parents the total is 6.
            int iTotal = this.TaskAttributes.Count + 1 + ParentTasks.Count;
            int iCurrent = 0;
            // A false result means earlier copies are kept and this task is not inserted.
            bool bDeleted = DeletePreviousTasks(colExcludedOnDeletePrevious);
            if (!bDeleted)
            {
                // Progress still jumps by attributes plus parents. In the 3-attribute, 2-parent
                // example that reports 5 of 6, and then the method returns.
                iCurrent += this.TaskAttributes.Count + ParentTasks.Count;
                OnSaveProgress(this, new ProgressEventArgs(iTotal, iCurrent));
                return;
            }

            // The row is inserted before TaskID changes, so handlers of the progress event still
            // see the old id.
            string sNewSPID = SaveThis();
            ProgressEventArgs args = new ProgressEventArgs(iTotal, ++iCurrent);
            OnSaveProgress(this, args);
            // Stopping here leaves the task row written but TaskID unchanged and no attribute or
            // dependency rows inserted.
            if (args.StopExecuting)
            {
                return;
            }

            // Attributes and dependencies get the new id passed in explicitly; this assignment
            // keeps the object's id in step with the database row.
            TaskID = sNewSPID;
            SaveAttributes(iTotal, ref iCurrent, sNewSPID);
            // Dependencies come after attributes. AfterSaveTask is raised even when
            // SaveDependencies returned early on StopExecuting.
            SaveDependencies(iTotal, ref iCurrent, sNewSPID);
            OnAfterSaveTask(new AfterSaveTaskEventArgs(this));
        }
    
        /// <summary>
        /// Returns the Cancel value left on the arguments once all BeforeSaveTask handlers have
        /// run; with no handlers it keeps the value the arguments start with.
        /// </summary>
        private bool RaiseOnBeforeSave()
        {
            bool bIsCanceled = false;
            BeforeSaveTaskEventArgs eventargs = new BeforeSaveTaskEventArgs(this);
            OnBeforeSaveTask(eventargs);
            bIsCanceled = eventargs.Cancel;
            return bIsCanceled;
        }

        /// <summary>
        /// this method is separated from the Save() method, so TaskManager can call this asynchronously one by one.
        /// this method doesnt require the batch sql helper class, so it can get executed in a thread safe manner.
        /// </summary>
        /// <returns>new sp_id of the task</returns>
        private string SaveThis()
        {
            // The id is a new Guid without dashes in upper case, giving 32 hexadecimal characters.
            // It is generated locally rather than taken from the central database.
            string newSPID = Guid.NewGuid().ToString().Replace("-", "").ToUpper();
            string sql = this.GetInsertSQL(newSPID);
            // The insert goes through the BO service request in ExecuteSql, like the dependency
            // inserts.
            this.ExecuteSql(sql);
            return newSPID;
        }

        /// <summary>
        /// Executes the sql that is given through a Wrapper BO method This is used for the transaction safeness.
        /// </summary>
        /// <param name="sql">sql that needs to be executed</param>
        private void ExecuteSql(string sql)
        {
            Dictionary<string, object> dictExecuteSql = new Dictionary<string, object>();
            // The statement is passed under the key "k" to the "ExecuteSQL" service request; the
            // BO layer executes it.
            dictExecuteSql.Add("k", sql);
            BO.ServiceRequest("ExecuteSQL", dictExecuteSql);
        }

        /// <summary>
        /// Gives the string of the sql that is used to insert a task to database
        /// </summary>
        /// <param name="spid">spid which must be unique and must not comes from the central databases of other applications</param>
        /// <returns>string of the sql</returns>
        public string GetInsertSQL(string spid)
        {
            // Placeholders 0 to 15 follow the column order. UPDATECOUNT is written as 0, and
            // SP_IsDeleted as 1, the same value DeletePreviousTasks searches for, so every saved
            // task can be found again by its source UID.
            string sql =  @"INSERT INTO T_TASK (
               SP_ID, UPDATECOUNT, 
               SP_TASKNAME, SP_DESTINATIONAPPLICATION, 
               SP_TASKSTATUS, SP_TASKTYPE, 
               SP_SOURCEAPPLICATION,  SP_SOURCEITEMTAG, 
               SP_DESTINATIONITEMTAG, SP_ITEMTYPE, 
               SP_SOURCEUID, SP_IGNORED, 
               SP_SOURCEDOCUMENT, SP_IsDeleted, 
               SP_CreatedBy, SP_CreatedDate) 
            VALUES ({0},{1} , 
                    {2},{3} ,
                    {4},{5} , 
                    {6}, {7}, 
                    {8},{9} , 
                    {10},{11}, 
                    {12}, {13}, 
                    {14}, {15})";

            string curDate;
            ISPDatabaseType dbtype = BO.BODataPile.DatabaseType;
            // The creation date is an SQL expression rather than a parameter. Oracle gets a
            // to_date literal built from the client's local clock, and any other database type
            // gets GetDate(), which is evaluated on the server.
            if (dbtype == ISPDatabaseType.SP_Oracle)
            {
                curDate = GetOracleCurrentDateTime();
            }
            else
            {
                curDate = "GetDate()";
            }
            // String values are wrapped in single quotes with embedded quotes doubled. ItemType
            // and SourceDocument fall back to an empty string when null. TaskName,
            // DestinationApplication, SourceApplication, SourceItemTag, DestinationItemTag and
            // SourceUID have Replace called on them directly, so they must be non-null. Enum
            // values are written as their integer values.
            sql = string.Format(sql, 
                            "'" + spid.Replace("'", "''") + "'", 
                            0,
                            "'" + TaskName.Replace("'", "''") + "'", 
                            "'" + DestinationApplication.Replace("'", "''") + "'", 
                            ((int)TaskStatus).ToString(),
                            ((int)TaskType).ToString(), 
                            "'" + SourceApplication.Replace("'", "''") + "'", 
                            "'" + SourceItemTag.Replace("'", "''") + "'", 
                            "'" + DestinationItemTag.Replace("'", "''") + "'", 
                            "'" + (ItemType ?? "").Replace("'", "''") + "'", 
                            "'" + SourceUID.Replace("'", "''") + "'", 
                            ((int)Ignored).ToString(), 
                            "'" + (SourceDocument ?? "").Replace("'", "''") + "'", 
                            "1", 
                            "'" + Environment.UserName.Replace("'", "''") + "'", 
                            curDate);

            return sql;
        }

        /// <summary>
        /// Returns text meant to be placed straight into SQL, not a date value.
        /// </summary>
        private static string GetOracleCurrentDateTime()
        {
            string toorasql;
            DateTime dt = DateTime.Now;
            string formatAsString = "MM/dd/yyyy HH:mm:ss";
            string toDateFormat = "MM/dd/yyyy HH24:MI:SS";

            // The .NET pattern and the Oracle mask describe the same month/day/year 24-hour
            // layout, so the literal is read back the same way whatever date format the Oracle
            // session uses.
            toorasql = "to_date('" + dt.ToString(formatAsString, System.Globalization.CultureInfo.InvariantCulture) + "', '" + toDateFormat + "')"; //to_date('MM/dd/yyyy HH:mm:ss', 'MM/dd/yyyy HH24:MI:SS')
            return toorasql;
        }

        /// <summary>
        /// saves the dependency records to the database
        /// </summary>
        /// <param name="iTotal"></param>
        /// <param name="iCurrent"></param>
        /// <param name="sNewSPID"></param>
        private void SaveDependencies(int iTotal, ref int iCurrent, string sNewSPID)
        {
            // One TaskDependency row is written per parent, with this task as the child. A parent
            // that has no TaskID yet is skipped and adds no progress step.
            foreach (Task objTaskParent in this.ParentTasks)
            {
                if (objTaskParent.TaskID != null &&
                    sNewSPID != null)
                {
                    // The table name is built from placeholder 0, giving t_TaskDependency, and
                    // placeholders 1 and 2 name the parent and child columns.
                    string strSql = @"Insert Into t_{0}
                                (SP_ID, UpdateCount,
                                    {1}, {2})
                                values ('{3}', {4}, '{5}', '{6}')";

                    strSql = string.Format(strSql,
                                   "TaskDependency",
                                   "SP_ParentTaskID",
                                   "SP_ChildTaskID",
                                   Valnovex.Spel.SpelItems.Extensions.ToSPID(Guid.NewGuid()),
                                   "0",
                                   objTaskParent.TaskID.Replace("'", "''"),
                                   sNewSPID.Replace("'", "''"));

                    this.ExecuteSql(strSql);

                    // One progress step is reported per written row; StopExecuting ends the loop
                    // and leaves the remaining parents unwritten.
                    iCurrent++;
                    ProgressEventArgs args = new ProgressEventArgs(iTotal, iCurrent);
                    OnSaveProgress(this, args);
                    if (args.StopExecuting)
                    {
                        return;
                    }
                } // if (objTaskParent.TaskID != null &&...
            } // foreach (Task objTaskParent in this.ParentTasks)
        }

        /// <summary>
        /// saves the task attributes that are under this task
        /// </summary>
        /// <param name="iTotal"></param>
        /// <param name="iCurrent"></param>
        /// <param name="sNewSPID"></param>
        private void SaveAttributes(int iTotal, ref int iCurrent, string sNewSPID)
        {
            // A local counter is used and copied back in finally, so the caller's iCurrent
            // reflects the attributes inserted so far even if InsertToDB throws partway through.
            int iCurrentLocal = iCurrent;
            try
            {
                ProgressEventArgs args = null;
                
                foreach (TaskAttribute objAtt in this.TaskAttributes)
                {
                    // Each attribute is pointed at the new task id before it is inserted,
                    // replacing any id it had before.
                    objAtt.TaskID = sNewSPID;
                    objAtt.InsertToDB();
                    args = new ProgressEventArgs(iTotal, ++iCurrentLocal);
                    OnSaveProgress(this, args);
                }
            }
            finally
            {
                iCurrent = iCurrentLocal;
            }
        }

        /// <summary>
        /// If the task was not successfully mapped all it's previously created tasks should be deleted.
        /// </summary>
        /// <param name="colExcludeTask">tasks with the same source uid that must not be deleted</param>
        /// <returns></returns>
        protected internal bool DeletePreviousTasks(TasksCollection colExcludeTask)
        {
            // Delete tasks always proceed with saving and never remove earlier rows.
            if (TaskType == TaskType.Delete)
            {
                return true;
            }
            bool bshouldDelete = false;

            // Default decision: delete and re-save only if this task has attributes. A task with
            // no attributes and no matching earlier task returns false, so Save writes nothing for
            // it.
            bshouldDelete = TaskAttributes.Count > 0;

            // Finds earlier Task rows with the same SourceUID whose SP_IsDeleted is 1. The same
            // filter is reused below as the deletion filter.
            XmlDocument doc = NavigationXML.BuildSimpleXMLNavigation("Task",
                                                            new string[]{"SP_SourceUID", "SP_IsDeleted"},
                                                            new string[]{"=", "="},
                                                            new string[]{this.SourceUID, 1.ToString()});
            NavigationXML xml = new NavigationXML(doc.OuterXml);
            ISPELItemsCollection colTasks = BO.RetrieveItems(xml.XmlDoc.OuterXml);
            ISPELItem objTask = null;
            if (colTasks.Count > 0)
            {
                // An open earlier task is preferred; a completed one is looked for only when no
                // open one exists. The match compares the stored status text with the enum name.
                TaskStatus[] eSearchFor = new TaskStatus[] { TaskStatus.TaskOpen, TaskStatus.TaskCompleted };
                for (int i = 0; i < eSearchFor.Length; i++)
                {
                    objTask = colTasks.FirstOrDefault(item => item.Attributes["SP_TaskStatus"].ValueAsString ==
                                                              eSearchFor[i].ToString());

                    if (!ReferenceEquals(objTask, null))
                    {
                        break;
                    }
                }
                if (!ReferenceEquals(objTask, null))
                {
                    // Fetches the chosen earlier task's property rows whose SP_Ignored filter
                    // value is 2.
                    ISPELItemsCollection colXMLItems =
                        BO.RetrieveItems(NavigationXML.BuildSimpleXMLNavigation("TaskItemProperty",
                                                                      new string[] { "SP_TaskID", "SP_Ignored" },
                                                                      new string[] { "=", "=" },
                                                                      new string[] { objTask.ID, 2.ToString() },
                                                                      NavigationConjunctions.AND,
                                                                      new string[] { "SP_PropertyName", "SP_Ignored" }).OuterXml);
                    // When such rows exist, the decision is rebuilt attribute by attribute. A
                    // current attribute with a matching row marked Ignored_ inherits the ignored
                    // state and is deactivated. Any attribute without a match, or whose match is
                    // not Ignored_, forces deletion. Example: attributes A and B, with only A's
                    // row marked Ignored_: A becomes inactive and deletion goes ahead because of
                    // B. If every attribute is matched and ignored, the earlier task is kept and
                    // this one is not saved.
                    if (colXMLItems.Count > 0)
                    {
                        bshouldDelete = false;
                        foreach (TaskAttribute objAtt in this.TaskAttributes)
                        {
                            ISPELItem item = colXMLItems.FirstOrDefault(colItem => colItem.Attributes["SP_PropertyName"].ValueAsString == objAtt.PropertyName);

                            if (!ReferenceEquals(item, null))
                            {
                                if (item.Attributes["SP_Ignored"].Index == (int)TaskIgnored.Ignored_)
                                {
                                    objAtt.Ignored = TaskIgnored.Ignored_;
                                    objAtt.IsActive = false;
                                }
                                else
                                {
                                    bshouldDelete = true;
                                }
                            }
                            else
                            {
                                bshouldDelete = true;
                            } // if (!ReferenceEquals(item, null))
                        } // foreach (TaskAttribute objAtt in this.TaskAttributes)
                    }// if (colXMLItems.Count > 0)
                } // if (objTask != null)
            } // if (colTasks.Count > 0)
            
            // Before deleting, every task in colExcludeTask that has the same SourceUID and a
            // valid id is added to the filter as SP_ID <> its id, so those rows survive.
            if (bshouldDelete)
            {
                if (!ReferenceEquals(colExcludeTask, null))
                {
                    foreach (Task obTask in colExcludeTask)
                    {
                        if (this.SourceUID == obTask.SourceUID &&
                            General.IsValidID(obTask.TaskID))
                        {
                            xml.AddFilterItem("SP_ID", "<>", obTask.TaskID);
                        }
                    }
                }

                // Removes every earlier row that matches the filter, not only the task chosen
                // above.
                BO.DeleteItems(xml.XmlDoc.OuterXml);
            }
            // True lets Save insert this task; false makes Save report progress and stop.
            return bshouldDelete;
        }

        private TasksCollection m_colPowerFlowParents = new TasksCollection();
        public TasksCollection PowerFlowParents
        {
            get { return m_colPowerFlowParents; }
        }

        private TasksCollection m_colPowerFlowChildren = new TasksCollection();
        public TasksCollection PowerFlowChildren
        {
            get { return m_colPowerFlowChildren; }
        }

        /// <summary>
        /// Static, so it takes a BO object from Factory directly instead of using the instance's
        /// cached one. The OR filter returns rows where the id appears as either parent or child.
        /// </summary>
        private static ISPELItemsCollection ReadTaskDependencies(string sSPID)
        {
            IBOCommon bo = ApplicationManager.Factory.GetBOCommon();
            XmlDocument doc = NavigationXML.BuildSimpleXMLNavigation("TaskDependency", new string[] { "SP_ParentTaskID", "SP_ChildTaskID" }, new string[] { "=", "=" }, new string[] { sSPID, sSPID }, NavigationConjunctions.OR);
            ISPELItemsCollection colTaskParents = bo.RetrieveItems(doc.OuterXml);

            return colTaskParents;
        }

        public override string ToString()
        {
            // For example, ItemType "Pump" and TaskName "P-101" give "Pump.P-101"; a null ItemType
            // gives ".P-101".
            return this.ItemType + "." + this.TaskName;
        }

        private TaskExceptions m_colExceptions;
        /// <summary>
        /// Set only by the constructors and filled by code outside this class.
        /// </summary>
        public TaskExceptions MappingExceptions
		{
            get { return m_colExceptions; }
            private set { m_colExceptions = value; }
        }
        public TaskExceptions BOValidationExceptions
        {
            // Builds a new collection on every get, so adding to the result does not change the
            // task.
            get
            {
                TaskExceptions retVal = new TaskExceptions(this);
                // Without an original item the result is empty. Otherwise it holds each
                // attribute's validation exception, but only when the attribute's property name
                // exists on the original item.
                if (!ReferenceEquals(this.OriginalPlantItem, null))
                {
                    foreach (TaskAttribute objAtt in this.TaskAttributes)
                    {
                        if (this.OriginalPlantItem.Attributes.IsAttributeExist(objAtt.PropertyName) &&
                            !ReferenceEquals(objAtt.BOValidationException, null))
                        {
                            retVal.Add(objAtt.BOValidationException);
                        }
                    }
                }
                return retVal;
            }
        }

        private ListViewItem m_objListItem;
        /// <summary>
        /// a ListViewItem object that can be associated with this Task object
        /// </summary>
        internal ListViewItem ListItem
        {
            // Associates a list view row with this task; the task itself never reads or updates
            // the row.
            get { return m_objListItem; }
            set { m_objListItem = value; }
        }

        public TaskLogsContainer GetLogs()
        {
            // Mapping logs come from MappingExceptions and validation logs from
            // BOValidationExceptions.
            TaskLogsContainer colLogs = new TaskLogsContainer(this);
            FillExceptionsLogs(colLogs.MappingLogs);
            FillValidationLogs(colLogs.ValidationLogs);
            return colLogs;
        }
        private void FillExceptionsLogs(TaskLogCollection colLogs)
        {
            Task objTask = this;
            foreach (SPELBaseException ex in objTask.MappingExceptions)
            {
                // One log entry is made per mapping exception, with its text taken from
                // ConcatInnerExceptions using "->" as the separator.
                colLogs.Add(new TaskLog(ex.ConcatInnerExceptions("->")));
            }
        }
        private void FillValidationLogs(TaskLogCollection colLogs)
        {
            // Relate tasks get no validation logs, matching the check in HasLogs.
            if (this.TaskType != TaskType.Relate)
            {
                foreach (Exception ex in this.BOValidationExceptions)
                {
                    colLogs.Add(new TaskLog(ex.Message));
                }
            }
        }
        /// <summary>
        /// DOESN'T DETECT NON CRITICAL EXCEPTIONS 
        /// checks whether the task has any MappingExceptions or BOValidationExceptions
        /// </summary>
        public bool HasLogs()
        {
            // Makes the same checks as GetLogs without building collections, and returns at the
            // first hit. For non-Relate tasks, a missing OriginalPlantItem means no validation
            // logs, as in GetLogs.
            Task objTask = this;
            if (MappingExceptions.Count > 0)
            {
                return true;
            }
            if (this.TaskType != TaskType.Relate)
            {
                foreach (TaskAttribute objAtt in objTask.TaskAttributes)
                {
                    if (!ReferenceEquals(objTask.OriginalPlantItem, null) &&
                        objTask.OriginalPlantItem.Attributes.IsAttributeExist(objAtt.PropertyName) &&
                        !ReferenceEquals(objAtt.BOValidationException, null))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Links both tasks in memory only. The link reaches the database when the child is saved,
        /// since SaveDependencies writes a row for each of the child's parents that already has a
        /// TaskID.
        /// </summary>
        public virtual void AddChildDependency(Task childTask)
        {
            childTask.ParentTasks.Add(this);
            this.ChildrenTasks.Add(childTask);
        }
    }
}
