namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// Describes a string with a mapping log or a validation log
    /// </summary>
    public class TaskLog
    {
        private string m_sLog;

        public string Log
        {
            get { return m_sLog; }
            set { m_sLog = value; }
        }

        public override string ToString()
        {
            return Log;
        }

        public TaskLog(string log)
        {
            Log = log;
        }
    }
}
