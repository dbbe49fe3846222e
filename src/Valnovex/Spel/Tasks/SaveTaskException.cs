/*
 * Defines the exception raised when one task fails to save, carrying the task's name so the error
 * text can name it. Its overrides give the base class the resource component, resource number and
 * argument list used to build that text, and the protected constructor supports serialization.
 */
using System;
using Valnovex.Spel.Exceptions;
using System.Runtime.Serialization;

namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// Exception class for save task error
    /// </summary>
    [Serializable]
    public class SaveTaskException : SPELBaseException
    {
        /// <summary>
        /// The public setter lets the name change after construction; ResourceParams reads it on
        /// every call.
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// Generate exception object by task name
        /// </summary>
        /// <param name="taskName">task name</param>
        public SaveTaskException(string taskName)
            : base()
        {
            TaskName = taskName;
        }

        /// <summary>
        /// Generate exception object by task name and inner exception object
        /// </summary>
        /// <param name="taskName">task name</param>
        /// <param name="inner">inner exception object</param>
        public SaveTaskException(string taskName, Exception inner)
            : base(inner)
        {
            TaskName = taskName;
        }

        /// <summary>
        /// Generate exception object by serialization info 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected SaveTaskException(SerializationInfo info, StreamingContext context
            )
            : base(info, context)
        {
            TaskName = info.GetString("TaskName");
        }

        /// <summary>
        /// Store the task name along with the base exception data
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("TaskName", TaskName);
        }

        /// <summary>
        /// Resource file name of error string
        /// </summary>
        protected override string ResourceName
        {
            get
            {
                // The component name comes from the ToString of the SPELTasks value rather than
                // from a literal.
                return SpelUtilities.ResourcesCompNames.SPELTasks.ToString();
            }
        }

        /// <summary>
        /// Resource number of error string
        /// </summary>
        protected override int ResourceNumber
        {
            get
            {
                return 1140;
            }
        }

        /// <summary>
        /// Get All error arguments
        /// </summary>
        protected override string[] ResourceParams
        {
            get
            {
                // TaskName is the only argument, so a null name is passed on as a null entry.
                return new string[] { TaskName };
            }
        }
    }
}
