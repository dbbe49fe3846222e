/*
 * Defines the event argument types raised around changing and saving a task.
 * TaskValueChangedEventArgs passes its values straight to PropertyChangedEventArgs<Task>, with or
 * without additional info. BeforeSaveTaskEventArgs adds the task to a CancelEventArgs so a handler
 * can set Cancel. AfterSaveTaskEventArgs wraps the task that was saved, and each type sets its
 * task only through its constructor.
 */
using System.ComponentModel;
using SpelUtilities;

namespace Valnovex.Spel.Tasks
{
    /// <summary>
    /// Task value changed event arguments
    /// </summary>
    public class TaskValueChangedEventArgs : PropertyChangedEventArgs<Task>
    {
        /// <summary>
        /// Generate event arguments object by 
        /// Task object, property name, new value and additional info object
        /// </summary>
        /// <param name="objChangingObject">Task Object of value changed</param>
        /// <param name="sPropertyName">Property name what value is changed</param>
        /// <param name="objNewValue">New value of the specified property</param>
        /// <param name="objAdditionalInfo">Additional info</param>
        public TaskValueChangedEventArgs(Task objChangingObject, string sPropertyName, object objNewValue, object objAdditionalInfo)
            : base(objChangingObject, sPropertyName, objNewValue, objAdditionalInfo)
        { }

        /// <summary>
        /// Generate event arguments object by 
        /// Task object, property name, new value
        /// </summary>
        /// <param name="objChangedObject">Task Object of value changed</param>
        /// <param name="sPropertyName">Property name what value is changed</param>
        /// <param name="objNewValue">New value of the specified property</param>
        public TaskValueChangedEventArgs(Task objChangedObject, string sPropertyName, object objNewValue)
            : base(objChangedObject, sPropertyName, objNewValue)
        { }
    }

    /// <summary>
    /// Event arguments of BeforeSaveTask event
    /// </summary>
    public class BeforeSaveTaskEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Backing field for TaskToSave; written only by the constructor through the private
        /// setter.
        /// </summary>
        private Task m_objTaskToSave;
        
        /// <summary>
        /// Task Task to save
        /// </summary>
        public Task TaskToSave
        {
            get { return this.m_objTaskToSave; }
            // The private setter keeps the task fixed once the args exist; handlers can only read
            // it and set Cancel, which CancelEventArgs starts as false.
            private set { this.m_objTaskToSave = value; }
        }

        /// <summary>
        /// Generate event argument object with task what will be saved
        /// </summary>
        /// <param name="taskToSave">Task to save</param>
        public BeforeSaveTaskEventArgs(Task taskToSave)
        {
            // A null task is stored as given, with no check.
            TaskToSave = taskToSave;
        }
    }

    /// <summary>
    /// Event arguments for AfterSaveTask event
    /// </summary>
    public class AfterSaveTaskEventArgs : System.EventArgs
    {
        /// <summary>
        /// Backing field for the Task property, set once by the constructor.
        /// </summary>
        private Task m_objTask;
        /// <summary>
        /// Task Task what was saved
        /// </summary>
        public Task Task
        {
            get { return this.m_objTask; }
            private set { this.m_objTask = value; }
        }

        /// <summary>
        /// Generate event argument object with task what has been saved
        /// </summary>
        /// <param name="task">Task the saved value</param>
        public AfterSaveTaskEventArgs(Task task)
        {
            // The task is stored as given, null included, and cannot be replaced afterwards
            // because the setter is private.
            this.Task = task;
        }
    }
}
