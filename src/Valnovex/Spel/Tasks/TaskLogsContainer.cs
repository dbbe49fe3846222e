/*
 * Groups one task's mapping logs and validation logs with the task they belong to.
 * TasksCollection.GetLogs gathers the containers of those tasks that have logs.
 */
namespace Valnovex.Spel.Tasks
{
    public class TaskLogsContainer
    {
        #region Fields

        /// <summary>
        /// Both collections exist from construction, so callers can add to them without null
        /// checks. The properties expose them without setters.
        /// </summary>
        private TaskLogCollection m_colMappingLogs = new TaskLogCollection();
        private TaskLogCollection m_colValidationLogs = new TaskLogCollection();
        private Task m_ibOwner;

        #endregion Fields

        #region Properties

        public TaskLogCollection MappingLogs
        {
            get { return m_colMappingLogs; }
        }

        public TaskLogCollection ValidationLogs
        {
            get { return m_colValidationLogs; }
        }

        public Task Owner
        {
            get { return m_ibOwner; }
            private set { m_ibOwner = value; }
        }

        #endregion Properties

        #region Constructors

        public TaskLogsContainer(Task owner)
        {
            Owner = owner;
        }

        #endregion Constructors        
    }
}
