/*
 * Wraps one COM command object from the drawing application's interop layer. Every property read,
 * property write and the Delete call is forwarded to it through the private ComRadObject accessor.
 * Each member follows one pattern: when logging is on, record the start and any input, then call
 * the COM member inside a try block and hand any exception to the inherited HandleRADError. It
 * then logs and returns either the COM value or the default the local started with. Dispose and
 * Delete release and null the COM reference, so any later access raises a stale-pointer exception,
 * which the try blocks also send to HandleRADError.
 */
using System;
using System.Linq;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Internal;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Managed wrapper over one interop command. It inherits the logging switch, the logger and
    /// HandleRADError from RADObject, and owns its COM reference until disposal.
    /// </summary>
    public class Command : RADObject
    {
        /// <summary>
        /// The single COM reference this wrapper owns. It is non-null from construction until
        /// Dispose(bool) releases it, and every member reaches it only through ComRadObject, so a
        /// released wrapper is detected instead of being called.
        /// </summary>
        private Interop.RAD2D.Command m_oComRadCommand = null;
        /// <summary>
        /// Holds whatever cache entry outside code assigns through the CacheItem property; nothing
        /// in this class reads it or clears it on disposal.
        /// </summary>
        private CacheItem m_oCacheItem = null;
        /// <summary>
        /// Set once by Dispose(bool) so the COM release runs at most once, whether disposal comes
        /// from Delete, Dispose or the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Only code inside this assembly can build a wrapper, and it must supply a live COM
        /// command; from then on this wrapper is responsible for releasing it.
        /// </summary>
        internal Command(Interop.RAD2D.Command oComRadCommand)
        {
            // Rejecting null here keeps the rule that m_oComRadCommand is null only after
            // disposal, which is what ComRadObject relies on to report staleness.
            if (oComRadCommand == null)
                throw new ArgumentNullException("command");

            m_oComRadCommand = oComRadCommand;
        }

        /// <summary>
        /// Runs for wrappers that were never disposed and releases the COM reference on
        /// finalization. It does nothing if Delete or Dispose already ran, because m_bDisposed is
        /// then set.
        /// </summary>
        ~Command()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hands the raw COM object back to interop callers. The ComRadObject access sits outside
        /// any try block, so on a disposed wrapper the stale-pointer exception reaches the caller
        /// directly.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Plain storage with no validation; assigning null is allowed and simply clears the entry.
        /// </summary>
        internal CacheItem CacheItem
        {
            get
            {
                return m_oCacheItem;
            }
            set
            {
                m_oCacheItem = value;
            }
        }

        /// <summary>
        /// Single gate to the COM object for every member of this class.
        /// </summary>
        private Interop.RAD2D.Command ComRadObject
        {
            get
            {
                // A null reference here means Dispose(bool) has already released the COM object,
                // so the access is refused with a stale-pointer exception carrying the logger.
                if (m_oComRadCommand == null)
                {
                    throw new Rad2dStalePointerException("Command is invalid/stale.", m_log);
                }

                return m_oComRadCommand;
            }
        }
        #region Properties

        /// <summary>
        /// Returns the existing application wrapper for the COM application object rather than
        /// building a new one, by looking it up in the shared wrapper cache manager.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.Application", this, 1);

                Object oReturn = null;
                WrapperApplication oWrapperApplication = null;
                try
                {
                    oReturn = ComRadObject.Application;
                    // If the cached wrapper is not a WrapperApplication, the cast throws and the
                    // failure goes to HandleRADError like any COM error.
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oReturn);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Application");
                }

                // Reached with null when HandleRADError returned without throwing or the lookup
                // found nothing; either way the caller gets an exception instead of a null
                // application.
                if (null == oWrapperApplication)
                    throw new Rad2dExpectedObjectIsNullException("Command.Application failed.");

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oWrapperApplication);
                    m_log.LogFunctionEnd("Command.Application");
                }

                return (WrapperApplication)oWrapperApplication;
            }
        }

        /// <summary>
        /// Read-only pass-through of the COM command's Argument string; nothing is parsed or
        /// validated here.
        /// </summary>
        public string Argument
        {
            get
            {
                // Starts as an empty string, so if HandleRADError returns without throwing, the
                // getter yields "" rather than some other value.
                string sReturnString = "";

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.Argument", this, 1);

                try
                {
                    sReturnString = ComRadObject.Argument;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Argument");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturnString.ToString());
                    m_log.LogFunctionEnd("Command.Argument");
                }

                return sReturnString;
            }
        }

        public string CLSID
        {
            get
            {
                string sReturnString = "";

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.CLSID", this, 1);

                try
                {
                    sReturnString = ComRadObject.CLSID;
                }
                catch (Exception ex)
                {
                    // Resets to the empty string so a failed read always reports ""; CategoryName
                    // below follows the same rule.
                    sReturnString = "";
                    HandleRADError(ex, "Error in Command.CLSID");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturnString.ToString());
                    m_log.LogFunctionEnd("Command.CLSID");
                }

                return sReturnString;
            }
        }

        public string CategoryName
        {
            get
            {
                string sReturnString = "";

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.CategoryName", this, 1);

                try
                {
                    sReturnString = ComRadObject.CategoryName;
                }
                catch (Exception ex)
                {
                    sReturnString = "";
                    HandleRADError(ex, "Error in Command.CategoryName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturnString.ToString());
                    m_log.LogFunctionEnd("Command.CategoryName");
                }

                return sReturnString;
            }
        }

        public bool Checked
        {
            get
            {
                // false is the value returned when the COM read fails and HandleRADError does not
                // throw.
                bool bReturnBool = false;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.Checked", this, 1);

                try
                {
                    bReturnBool = ComRadObject.Checked;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Checked");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturnBool.ToString());
                    m_log.LogFunctionEnd("Command.Checked");
                }

                return bReturnBool;
            }
            // Pushes the new state straight to the COM command. Nothing is cached here, so the
            // next read asks COM again.
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Command.Checked", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    ComRadObject.Checked = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Checked");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Command.Checked");
                }
            }
        }

        /// <summary>
        /// Read-only identifier taken from COM on every access; nothing is kept between reads.
        /// </summary>
        public int CmdID
        {
            get
            {
                // 0 is the value returned when the read fails and HandleRADError returns normally.
                int sReturnInt = 0;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.CmdID", this, 1);

                try
                {
                    sReturnInt = ComRadObject.CmdID;
                }
                catch (Exception ex)
                {
                    sReturnInt = 0;
                    HandleRADError(ex, "Error in Command.CmdID");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", sReturnInt.ToString());
                    m_log.LogFunctionEnd("Command.CmdID");
                }

                return sReturnInt;
            }
        }

        public CommandActiveTypeConstants CmdType
        {
            get
            {
                // igtUnknown is the fallback reported when the COM read fails and HandleRADError
                // returns normally. The log records the enum's type name and its value.
                CommandActiveTypeConstants oReturnObject = CommandActiveTypeConstants.igtUnknown;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.CmdType", this, 1);

                try
                {
                    oReturnObject = (Valnovex.RAD2D.CommandActiveTypeConstants)ComRadObject.CmdType;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.CmdType");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturnObject.GetType().ToString(), oReturnObject.ToString());
                    m_log.LogFunctionEnd("Command.CmdType");
                }

                return oReturnObject;
            }
        }

        public string CommandMessage
        {
            get
            {
                string sReturnString = "";

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.CommandMessage", this, 1);

                try
                {
                    sReturnString = ComRadObject.CommandMessage;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.CommandMessage");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturnString.ToString());
                    m_log.LogFunctionEnd("Command.CommandMessage");
                }

                return sReturnString;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Command.CommandMessage", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    ComRadObject.CommandMessage = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.CommandMessage");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Command.CommandMessage");
                }
            }
        }

        /// <summary>
        /// Removes the command on the COM side and then always disposes this wrapper, even when the
        /// COM Delete fails, so the object is unusable afterwards.
        /// </summary>
        public void Delete()
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("Command.Delete", this, 0);

            try
            {
                // The inner try hands COM errors to HandleRADError. The outer finally still runs
                // if HandleRADError itself throws, so the release and the end-of-function log are
                // not skipped.
                try
                {
                    ComRadObject.Delete();
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Delete");
                }
            }
            finally
            {
                // Dispose(true) releases and nulls the COM reference. GC.SuppressFinalize is not
                // called here, so the finalizer still runs later, but it finds m_bDisposed set and
                // does nothing.
                Dispose(true);

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Command.Delete");
                }
            }
        }

        /// <summary>
        /// Both accessors talk to COM directly, so a value written by this setter is visible only
        /// through a later COM read, not through any wrapper state.
        /// </summary>
        public bool Enabled
        {
            get
            {
                bool bReturnBool = false;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.Enabled", this, 1);

                try
                {
                    bReturnBool = ComRadObject.Enabled;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Enabled");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturnBool.ToString());
                    m_log.LogFunctionEnd("Command.Enabled");
                }

                return bReturnBool;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Command.Enabled", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    ComRadObject.Enabled = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Enabled");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Command.Enabled");
                }
            }
        }

        public string HelpFile
        {
            get
            {
                string sReturnString = "";

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.HelpFile", this, 1);

                try
                {
                    sReturnString = ComRadObject.HelpFile;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.HelpFile");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturnString.ToString());
                    m_log.LogFunctionEnd("Command.HelpFile");
                }

                return sReturnString;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Command.HelpFile", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    ComRadObject.HelpFile = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Application");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Command.HelpFile");
                }
            }
        }

        public int HelpID
        {
            get
            {
                int sReturnInt = 0;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.HelpID", this, 1);

                try
                {
                    sReturnInt = ComRadObject.HelpID;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.HelpID");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", sReturnInt.ToString());
                    m_log.LogFunctionEnd("Command.HelpID");
                }

                return sReturnInt;
            }
        }

        public bool IsActiveInPlace
        {
            get
            {
                // Unlike the other flags, this one defaults to true, so a failed read that
                // HandleRADError lets through reports the command as active in place.
                bool bReturnBool = true;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.IsActiveInPlace", this, 1);

                try
                {
                    bReturnBool = ComRadObject.IsActiveInPlace;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.IsActiveInPlace");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturnBool.ToString());
                    m_log.LogFunctionEnd("Command.IsActiveInPlace");
                }

                return bReturnBool;
            }
        }

        /// <summary>
        /// false is the fallback when the COM read fails and HandleRADError returns normally.
        /// </summary>
        public bool IsDynamic
        {
            get
            {
                bool bReturnBool = false;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.IsDynamic", this, 1);

                try
                {
                    bReturnBool = ComRadObject.IsDynamic;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.IsDynamic");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bReturnBool.ToString());
                    m_log.LogFunctionEnd("Command.IsDynamic");
                }

                return bReturnBool;
            }
        }

        /// <summary>
        /// Builds a new Commands wrapper around the COM parent collection on each read, whereas
        /// Application reuses a cached wrapper. Two reads therefore give two distinct wrapper
        /// objects.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Commands oCommands = null;
                Interop.RAD2D.Commands oComCommands;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.Parent", this, 1);

                try
                {
                    // The COM parent is cast to the interop Commands collection; if it is some
                    // other type, the InvalidCastException is routed to HandleRADError.
                    oComCommands = (Interop.RAD2D.Commands) ComRadObject.Parent;
                    oCommands = new Commands(oComCommands);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Parent");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<Command>("Return", oCommands);
                    m_log.LogFunctionEnd("Command.Parent");
                }

                // A null here means the read or cast failed and HandleRADError returned, so the
                // caller gets an exception rather than a null parent.
                if (oCommands == null)
                    throw new Rad2dExpectedObjectIsNullException("WrapperApplication is null", m_log);

                return oCommands;
            }
        }

        public string Prompt
        {
            get
            {
                string sReturnString = "";

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.Prompt", this, 1);

                try
                {
                    sReturnString = ComRadObject.Prompt;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Prompt");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturnString.ToString());
                    m_log.LogFunctionEnd("Command.Prompt");
                }

                return sReturnString;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Command.Prompt", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    // The Prompt, ToolTip, HelpFile and CommandMessage setters pass the string
                    // unchanged to COM; no trimming or length check is done here.
                    ComRadObject.Prompt = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.Prompt");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Command.Prompt");
                }
            }
        }

        public string ToolTip
        {
            get
            {
                string sReturnString = "";

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.ToolTip", this, 1);

                try
                {
                    sReturnString = ComRadObject.ToolTip;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.ToolTip");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sReturnString.ToString());
                    m_log.LogFunctionEnd("Command.ToolTip");
                }

                return sReturnString;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Command.ToolTip", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    ComRadObject.ToolTip = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Command.ToolTip");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Command.ToolTip");
                }
            }
        }

        public UIActiveTypeConstants UIActiveType
        {
            get
            {
                // igUINONE is both the initial value and the value restored in the catch block, so
                // any failed read reports it.
                UIActiveTypeConstants oReturnObject = UIActiveTypeConstants.igUINONE;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Command.UIActiveType", this, 1);

                try
                {
                    oReturnObject = (Valnovex.RAD2D.UIActiveTypeConstants)ComRadObject.UIActiveType;
                }
                catch (Exception ex)
                {
                    oReturnObject = UIActiveTypeConstants.igUINONE;
                    HandleRADError(ex, "Error in Command.Application");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oReturnObject.GetType().ToString(), oReturnObject.ToString());
                    m_log.LogFunctionEnd("Command.UIActiveType");
                }

                return oReturnObject;
            }
        }

        #endregion

        /// <summary>
        /// Explicit release path for code in this assembly. After it runs, every member reaches the
        /// stale-pointer exception through ComRadObject.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because Dispose(bool) has already released the COM
            // object, so the finalizer would have nothing left to do.
            GC.SuppressFinalize(this);
        }

        // Dispose(bool bDisposing) executes in two distinct scenarios.
        // If bDisposing is true, the method has been called directly
        // or indirectly by a user's code.
        // If bDisposing is false, the method has been called by the
        // runtime from inside the finalizer and you should not reference (ref) other objects, only unmanaged resources.
        protected void Dispose(bool bDisposing)
        {
            // The flag makes repeated calls no-ops, so Delete followed by Dispose, or Dispose
            // followed by finalization, releases the COM object only once.
            if (!m_bDisposed)
            {
                // No managed resources are held, so the disposing and finalizer paths do the same
                // work: releasing the COM reference below.
                if (bDisposing)
                {
                    // Dispose all managed resources if bDisposing true
                }
                // This also runs when called from the finalizer, since the COM reference is the
                // unmanaged resource this wrapper owns.
                if (m_oComRadCommand != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero at once, releasing the COM object however many managed references
                    // share it; the returned count is not used.
                    int i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadCommand);
                    // Nulling the field is what makes ComRadObject report this wrapper as stale
                    // from now on.
                    m_oComRadCommand = null;
                }

                m_bDisposed = true;
            }
        }
    }
}
