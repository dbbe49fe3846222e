/*
 * The exceptions the .NET API over the 2D engine throws. Rad2dException is the base the wrappers
 * and their callers catch; each other class names one kind of failure. An exception made with the
 * automation log writes its message there as an exception entry, so the log shows what was thrown
 * even where a caller catches it. Each class has only the constructors its callers use.
 */
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Exceptions
{
    /// <summary>
    /// Rad2dException is the base of every other class here, and each of those hands its message
    /// and log to one of its two constructors. The one-argument constructor only sets the message.
    /// The two-argument constructor also records that message in the given log, and writes no entry
    /// when the log is null. Catching Rad2dException therefore catches every kind defined below.
    /// </summary>
    public class Rad2dException : System.Exception
    {
        public Rad2dException(string message) : base(message) { }

        public Rad2dException(string message, RADAutomationLog log) : base(message)
        {
            // Message is read after the base constructor has stored it. For a null message,
            // Exception.Message returns the runtime's default text naming the exception type, so
            // that text is what gets logged.
            log?.LogException(Message);
        }
    }

    public class Rad2dStalePointerException : Rad2dException
    {
        /// <summary>
        /// Fonts.ComRadObject throws through this one-argument form once Dispose has cleared the
        /// engine reference, so that failure writes no log entry.
        /// </summary>
        public Rad2dStalePointerException(string message) : base(message) { }
        public Rad2dStalePointerException(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class Rad2dExpectedObjectIsNullException : Rad2dException
    {
        public Rad2dExpectedObjectIsNullException(string message) : base(message) { }
        public Rad2dExpectedObjectIsNullException(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class RAD2dCreationFailed : Rad2dException
    {
        public RAD2dCreationFailed(string message) : base(message) { }
        public RAD2dCreationFailed(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class RAD2dInvalidSelectSet : Rad2dException
    {
        /// <summary>
        /// Passes a null message, so both Message and its log entry fall back to the runtime's
        /// default text.
        /// </summary>
        public RAD2dInvalidSelectSet(RADAutomationLog log) : base(null, log) { }
    }

    public class RAD2dNullReturned : Rad2dException
    {
        /// <summary>
        /// The Fonts indexers throw this inside their try blocks when the engine returns null. The
        /// entry is written here at construction, before HandleRADError receives the exception.
        /// </summary>
        public RAD2dNullReturned(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class Rad2dInvalidComObject : Rad2dException
    {
        public Rad2dInvalidComObject(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class RAD2dInvalidInput : Rad2dException
    {
        /// <summary>
        /// The Fonts indexers throw this outside their try blocks for a negative index or an empty
        /// name. Whether an entry is written depends only on the log being non-null, not on whether
        /// call logging is on.
        /// </summary>
        public RAD2dInvalidInput(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class RAD2dComObjNotReleased : Rad2dException
    {
        public RAD2dComObjNotReleased(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class Rad2dTransientObjectInvalidParent : Rad2dException
    {
        public Rad2dTransientObjectInvalidParent(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class Rad2dInvalidClass : Rad2dException
    {
        public Rad2dInvalidClass(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class Rad2dStyleNotFound : Rad2dException
    {
        public Rad2dStyleNotFound(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class Rad2dInvalidComStyle : Rad2dException
    {
        public Rad2dInvalidComStyle(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class Rad2dReadOnlyObjectException : Rad2dException
    {
        public Rad2dReadOnlyObjectException(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class RAD2dComFailure : Rad2dException
    {
        public RAD2dComFailure(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class Rad2dInvalidParentTypeException : Rad2dException
    {
        public Rad2dInvalidParentTypeException(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class RAD2dNoActiveDocument : Rad2dException
    {
        public RAD2dNoActiveDocument(string message, RADAutomationLog log) : base(message, log) { }
    }

    public class RAD2dFileNotExist : Rad2dException
    {
        public RAD2dFileNotExist(string message, RADAutomationLog log) : base(message, log) { }
    }
}
