/*
 * Carries one published action: a process-wide unique ID, an action name, a source string, and two
 * string-keyed dictionaries for input and output data. Every constructor chains to Initialize,
 * which draws the next ID and creates empty dictionaries, so a Notification is ready whether built
 * from .NET or from COM. COM clients reach the same state through the explicit Com.INotification
 * members, which hand out mediator dictionaries built over InData and OutData.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Dictionary = System.Collections.Generic.IDictionary<string, object>;

namespace Valnovex.Spel.Observer
{
    /// <summary>
    /// COM . Net Notification.
    /// </summary>
    [ComVisible(true), Guid( "B3B18B6C-ECED-4bf5-8D4F-61CDCF040706" ),
    ClassInterface( ClassInterfaceType.None )]
    public class Notification : Com.INotification
    {
        /// <summary>
        /// Shared by all instances; it starts at 0 and is incremented before being returned, so the
        /// first notification gets ID 1.
        /// </summary>
        private static int _NextID = 0;
        private static System.Threading.Mutex _MutGetNextID = new System.Threading.Mutex();

        /// <summary>
        /// The mutex makes the increment and the read one step across threads, so two concurrent
        /// constructions never receive the same ID; the finally block releases it even if something
        /// throws.
        /// </summary>
        private static int GetNextID()
        {
            _MutGetNextID.WaitOne();
            try
            {
                _NextID++;
                return _NextID;
            }
            finally
            {
                _MutGetNextID.ReleaseMutex();
            }
        }
        public int ID { get; private set; }
        public string ActionName { get; set; }
        /// <summary>
        /// The setter is protected on the class, yet COM clients can still change Source through
        /// Com.INotification.Source.
        /// </summary>
        public string Source { get; protected set; }
        public Dictionary<string, object> InData { get; private set; }
        public Dictionary<string, object> OutData { get; private set; }

        /// <summary>
        /// Should be used only from COM env.
        /// </summary>
        [Obsolete("This CTOR should be used only from COM clients", false)]
        public Notification()
            : this( string.Empty )
        { }

        //Added to get rid of the FXCop warning on the default constructor
        public void Initialize()
        {
            // Calling Initialize again on an existing object assigns a fresh ID and replaces both
            // dictionaries, discarding any data already placed in them.
            ID = GetNextID();
            InData = new Dictionary<string, object>();
            OutData = new Dictionary<string, object>();
        }
        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="actionName"> Action Name</param>
        public Notification( string actionName)
            :this(actionName, string.Empty)
        { }

        /// <summary>
        /// CTOR
        /// </summary>
        /// <param name="actionName">Action name</param>
        /// <param name="source">Action Observer.</param>
        public Notification( string actionName, string source )
        {
            Initialize();
            ActionName = actionName;
            Source = source;
        }

        #region COM Interface Memebers
        int Com.INotification.ID
        {
            get { return ID; }
        }
        string Com.INotification.ActionName
        {
            get { return ActionName; }
            set { ActionName = value; }
        }
        /// <summary>
        /// Mediator dictionary can be marshalled over COM.
        /// </summary>
        SpelComMediators.Dictionary Com.INotification.InData
        {
            // A new mediator object is built around InData on every read of this property.
            get { return new SpelComMediators.Dictionary( InData ); }
        }
        SpelComMediators.Dictionary Com.INotification.OutData
        {
            get { return new SpelComMediators.Dictionary( OutData ); }
        }
        string Com.INotification.Source
        {
            get { return Source; }
            set { Source = value; }
        }
        
        #endregion COM Interface Members
    }
}
