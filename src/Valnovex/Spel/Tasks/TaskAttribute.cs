using System;
using System.Collections;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.SpelItems;
using Valnovex.Spel.Exceptions;
using Valnovex.Spel.BO.Common;

namespace Valnovex.Spel.Tasks
{
    #region TaskIgnored

    public enum TaskIgnored
    {
        Not_Ignored_ = 1,
        Ignored_ = 2,
        Ignored_Properties = 3
    }

    #endregion TaskIgnored

    #region TaskAttributeValueChangedEventArgs

    public class TaskAttributeValueChangedEventArgs :
        SpelUtilities.PropertyChangedEventArgs<TaskAttribute>
    {
        public TaskAttributeValueChangedEventArgs(
            TaskAttribute objChangingObject,
            string sPropertyName,
            object objNewValue,
            object objAdditionalInfo) :
            base(objChangingObject,sPropertyName, objNewValue,objAdditionalInfo)
        {
        }

        public TaskAttributeValueChangedEventArgs(
            TaskAttribute objChangedObject,
            string sPropertyName,
            object objNewValue) :
            base(objChangedObject,sPropertyName, objNewValue)
        {
        }
    }

    #endregion TaskAttributeValueChangedEventArgs

    [Serializable]
    public class TaskAttribute : System.ICloneable, System.IDisposable
    {
        #region Fields

        protected bool disposed = false;
        private string m_sDisposeInfo = null;
        private static System.Collections.Generic.Dictionary<string, System.Delegate> eventTable;
        private static IBOCommon _BO;
        TaskIgnored m_eIgnored = TaskIgnored.Not_Ignored_;
        private string m_sSourcePropertyName = "";
        private string m_sSourcePropertyValue = "";
        [NonSerialized]
        private object m_objTag;
        private string m_sSP_ID;
        private string m_sTaskID;
        private bool m_bIsActive;
        private string m_sOldValue;
        private Task m_objOwnerTask;
        private string m_sNewValue;
        private string m_sPropertyName;
        private string m_sRelateTaskID;
        private Task m_objRelateTask;
        private SPELBOException m_sTestValueError;

        #endregion Fields

        #region New methods code

        public bool Disposed
        {
            get { return disposed; }
        }

        public string DisposeInfo
        {
            get { return m_sDisposeInfo; }
        }

        private void FillDisposeInfo()
        {
            m_sDisposeInfo =
                "Disposer Thread ID = " + System.Threading.Thread.CurrentThread.ManagedThreadId + System.Environment.NewLine +
                "Disposer Thread Name = " + System.Threading.Thread.CurrentThread.Name + System.Environment.NewLine +
                "Disposer Time = " + System.DateTime.Now.ToString() + System.Environment.NewLine +
                "Disposer Stack Trace = " + System.Environment.StackTrace;
        }

        protected void CheckIfDisposed()
        {
            if (this.Disposed)
            {
                string msg = "Cannot access a disposed object." + System.Environment.NewLine + m_sDisposeInfo;

                throw
                    new System.ObjectDisposedException("TaskAttribute", msg);
            }
        }

        void System.IDisposable.Dispose() { Dispose(); }
        public void Dispose()
        {
            Dispose(true);

            System.GC.SuppressFinalize(this);
        }

        ~TaskAttribute()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                FillDisposeInfo();
            }
            disposed = true;
        }

        #endregion New methods code        

        #region Events

        public static event SpelUtilities.PropertyChangedEventHandler<TaskAttribute> ValueChanged
        {
            add
            {
                eventTable["ValueChanged"] = (SpelUtilities.PropertyChangedEventHandler<TaskAttribute>)eventTable["ValueChanged"] + value;
            }
            remove
            {
                eventTable["ValueChanged"] = (SpelUtilities.PropertyChangedEventHandler<TaskAttribute>)eventTable["ValueChanged"] - value;
            }
        }

        private static void OnValueChanged(object sender, TaskAttributeValueChangedEventArgs e)
        {
            SpelUtilities.PropertyChangedEventHandler<TaskAttribute> temp =
                (SpelUtilities.PropertyChangedEventHandler<TaskAttribute>)eventTable["ValueChanged"];

            if (temp != null)
            {
                foreach (SpelUtilities.PropertyChangedEventHandler<TaskAttribute> handler in temp.GetInvocationList())
                {
                    handler.BeginInvoke(sender, e, null, null);
                }
            }
        }

        #endregion Events

        #region Properties

        private static IBOCommon BO
        {
            get
            {
                if (_BO == null)
                {
                    _BO = ApplicationManager.Factory.GetBOCommon();
                }

                return _BO;
            }
        }        

        #endregion Properties

        static TaskAttribute()
        {
            eventTable = new System.Collections.Generic.Dictionary<string, System.Delegate>();
            eventTable.Add("ValueChanged", null);
        }

        #region Properties

        public object Tag
        {
            get
            {
                return m_objTag;
            }
            set
            {
                m_objTag = value;
            }
        }

        public string SP_ID
        {
            get { return m_sSP_ID; }
            private set { m_sSP_ID = value; }
        }

        /// <summary>
        /// Getter and Setter for the TaskID string.
        /// </summary>
        public string TaskID
        {
            get { return m_sTaskID; }
            set { m_sTaskID = value; }
        }

        /// <summary>
        /// Flag that indicates if an Attribute has been explicetly ignored or not.
        /// </summary>
        public TaskIgnored Ignored
        {
            get { return m_eIgnored; }
            set { m_eIgnored = value; }
        }

        /// <summary>
        /// Getter and Setter for the Task Is Active state.
        /// </summary>
        public bool IsActive
        {
            get { return m_bIsActive; }
            set { m_bIsActive = value;}
        }

        /// <summary>
        /// Gets the old attribute value.
        /// </summary>
        public string OldValue
        {
            get { return this.m_sOldValue; }
            set { this.m_sOldValue = value;}
        }

        public Task OwnerTask
        {
            get { return m_objOwnerTask; }
            set { m_objOwnerTask = value; }
        }

        /// <summary>
        /// Gets the new attribute value.
        /// </summary>
        public string NewValue
        {
            get { return this.m_sNewValue; }
            set 
            {
                m_sNewValue = value;
                OnValueChanged(this, new TaskAttributeValueChangedEventArgs(this, "NewValue", m_sNewValue));
            }
        }

        /// <summary>
        /// Gets the Attribute's property name
        /// </summary>
        public string PropertyName
        {
            get { return m_sPropertyName; }
            set { m_sPropertyName = value; }
        }

        /// <summary>
        /// Gets the TaskID of another Task on wich this Task depends.
        /// Example: Delete a Part and Relations for that part exist. In
        /// this case the Task for the Part would be the Task
        /// on witch the relation tasks depend (RelateTaskID)
        /// </summary>
        public string RelateTaskID
        {
            get { return m_sRelateTaskID; }
            set { m_sRelateTaskID = value; }
        }

        /// <summary>
        /// Gets the real task on wich this Task depends.
        /// Example: Delete a Part and Relations for that part exist. In
        /// this case the Task for the Part would be the Task
        /// on witch the relation tasks depend (RelateTaskID). RelateTasks should carry and refer to the plant item to be deleted
        /// </summary>
        public Task RelateTask
        {
            get { return m_objRelateTask; }
            set 
            { 
                m_objRelateTask = value;
            }
        }

        /// <summary>
        /// Gets the actual name as it comes from the source
        /// </summary>
        public string SourcePropertyName
        {
            get { return m_sSourcePropertyName; }
            set { m_sSourcePropertyName = value; }
        }

        /// <summary>
        /// Gets the actual value as it comes from the source
        /// </summary>
        public string SourcePropertyValue
        {
            get { return m_sSourcePropertyValue; }
            set { m_sSourcePropertyValue = value; }
        }

        /// <summary>
        /// Gets the exception that will be fired at business validation time
        /// </summary>
        public SPELBOException BOValidationException
        {
            get { return m_sTestValueError; }
            private set { m_sTestValueError = value; }
        }

        #endregion Properties        

        #region Constructors

        /// <summary>
        /// Creates a Task Attribute object
        /// </summary>
        /// <param name="sTaskID">TaskID to witch the attribute belongs to</param>
        /// <param name="bIsActive">TaskAttribute Active flag. We will se the initial value to True.</param>        
        /// <param name="sOldValue">Current string value of the attribute if the operation is Update or Delete. String.Empty if Create or Relate</param>
        /// <param name="sNewValue">New value of the attribute in the XML. String.Empty would mean that the value did not change</param>
        /// <param name="sPropertyName">Name of the property this Task attribute represents in the Attributes/Relations tree of the Item</param>        
        public TaskAttribute(
            Task objOwnerTask,
            string sTaskID,
            bool bIsActive,
            string sOldValue,
            string sNewValue,
            string sPropertyName,
            string sRelateTaskID)
        {
            OwnerTask = objOwnerTask;

            IsActive = bIsActive;
            TaskID = sTaskID;            

            OldValue = sOldValue;            
            
            PropertyName = sPropertyName;

            RelateTaskID = sRelateTaskID;

            NewValue = sNewValue;
        }

        public TaskAttribute(
            Task objOwnerTask,
            string sTaskID,
            bool bIsActive,
            string sOldValue,
            string sNewValue,
            string sPropertyName) :
            this(objOwnerTask, sTaskID, bIsActive, sOldValue, sNewValue, sPropertyName, "")
        {
        }

        public TaskAttribute(
            Valnovex.Spel.SpelItems.ISPELItem objTaskAtt)
        {
            if (objTaskAtt == null)
            {
                throw new ArgumentNullException("objTaskAtt");
            }

            IsActive = (objTaskAtt.Attributes["SP_IsActive"].Index == 2); //None = 1, Yes = 2, No = 3
            Ignored = (TaskIgnored)objTaskAtt.Attributes["SP_Ignored"].Index;
            TaskID = objTaskAtt.Attributes["SP_TaskID"].ValueAsString;
            OldValue = objTaskAtt.Attributes["SP_OldValue"].ValueAsString;
            NewValue = objTaskAtt.Attributes["SP_NewValue"].ValueAsString;
            PropertyName = objTaskAtt.Attributes["SP_PropertyName"].ValueAsString;
            SP_ID = objTaskAtt.Attributes["SP_ID"].ValueAsString;
            RelateTaskID = objTaskAtt.Attributes["SP_RelateTaskID"].ValueAsString;
        }

        #endregion Constructors

        #region DB Persistance Methods

        protected internal void InsertToDB()
        {
            if (!object.ReferenceEquals(RelateTask, null))
            {
                RelateTask.AfterSaveTask += new AfterSaveTaskEventHandler(RelateTask_AfterSaveTask);
            }
            else
            {
                InsertNow();
            }
        }

        private void InsertNow()
        {
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
            string spid = System.Guid.NewGuid().ToString().Replace("-", "").ToUpper();
            string sql = GetInsertSQL(spid);

            parameters.Add("k", sql);

            ApplicationManager.Factory.GetBOCommon().ServiceRequest("ExecuteSQL", parameters);

            SP_ID = spid;
        }

        void RelateTask_AfterSaveTask(object sender, AfterSaveTaskEventArgs e)
        {
            RelateTaskID = e.Task.TaskID;
            InsertNow();
        }
        
        /// <summary>
        /// Gets the SQL Insert used to insert the current instace of TaskAttribute as a row in t_TaskItemProperty
        /// </summary>
        /// <returns>Returns a new SPID as part of the key</returns>
        public string GetInsertSQL(string spid)
        {
            //Create insert query
            string InsertQuery = string.Format(
                "insert into t_TaskItemProperty (SP_ID, UPDATECOUNT, SP_ISACTIVE, SP_PROPERTYNAME, SP_NEWVALUE, SP_OLDVALUE, SP_NEWNUMERICVALUE, SP_TASKID, SP_IGNORED, SP_RELATETASKID) values ('{0}', 0 ,{1} ,'{2}', {3}, {4}, null ,'{5}', {6},{7})",
                    spid, //{0} - SPID
                    IsActive ? 2 : 3, //{1} - Yes or No
                    PropertyName.Replace("'", "''"), //{2} - Property Name
                    NewValue == "" ? "null" : "'" + NewValue.Replace("'", "''") + "'", //{3} - new value
                    OldValue == "" ? "null" : "'" + OldValue.Replace("'", "''") + "'", //{4} - old value
                    (TaskID ?? "").Replace("'", "''"), //{5} - TaskID 
                    (int)this.Ignored, //{6} - ignored flag.
                    string.IsNullOrEmpty(RelateTaskID) ? "null" : "'" + RelateTaskID.Replace("'", "''") + "'" //{7} - Relate TaskID
                );

            return InsertQuery;
        }

        #endregion DB Persistance Methods

        #region BO Build Methods

        public ISPELItem BuildPlantItem()
        {
            IBOCommon objBO = ApplicationManager.Factory.GetBOCommon();

            ISPELItem objTaskAttItem = objBO.NewItem(false, "TaskItemProperty");

            objTaskAttItem.Attributes["SP_IsActive"].Value = this.IsActive.ToString();

            object objIgnored = (int)this.Ignored;
            objTaskAttItem.Attributes["SP_Ignored"].Value =
                objTaskAttItem.Attributes["SP_Ignored"].WrappedAttribute.Attribution.ISPEnumAtts[objIgnored].Description;

            objTaskAttItem.Attributes["SP_NewValue"].Value =
                string.IsNullOrEmpty(this.NewValue) ? System.DBNull.Value : (object)this.NewValue;

            objTaskAttItem.Attributes["SP_OldValue"].Value =
                string.IsNullOrEmpty(this.OldValue) ? System.DBNull.Value : (object)this.OldValue;

            objTaskAttItem.Attributes["SP_PropertyName"].Value = this.PropertyName;

            objTaskAttItem.Attributes["SP_TaskID"].Value = this.TaskID;

            objTaskAttItem.Attributes["SP_RelateTaskID"].Value =
                string.IsNullOrEmpty(this.RelateTaskID) ? System.DBNull.Value : (object)this.RelateTaskID;
            return objTaskAttItem;
        }

        #endregion BO Build Methods

        #region IClonable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Clones this object
        /// </summary>
        /// <returns>A copy of this object</returns>
        public TaskAttribute Clone()
        {
            TaskAttribute objClone =
                new TaskAttribute(null, "", IsActive, this.OldValue, this.NewValue, this.PropertyName);

            objClone.Tag = this.Tag;

            return objClone;
        }
        #endregion

        public override string ToString()
        {
            return "" + this.PropertyName + ":" + this.NewValue;
        }
    }
}
