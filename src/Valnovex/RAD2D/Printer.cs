/*
 * Each public member follows the same path. When the inherited logging flag is on, it writes a
 * start entry and its inputs. It then fetches the COM printer through ComRadObject and forwards
 * one property access or method call inside a try block, passing any exception to HandleRADError
 * with a message that names the member. Last, it logs the return value and an end entry.
 * ComRadObject is the only way in to the COM object, and it throws a stale-pointer exception once
 * Dispose has cleared the reference, so after disposal every member fails through its own catch
 * block. Dispose(bool) releases the COM object at most once, guarded by m_bDisposed, whether the
 * owner calls Dispose or the finalizer does. CacheItem only holds a value that other code assigns
 * and reads.
 */
using System;
using System.Linq;

using Valnovex.RAD2D.Interop.RAD2D;

using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// This class is used to query and manipulate the PLM Layout Printer object.
    /// </summary>
    public class Printer : RADObject
    {
        /// <summary>
        /// Set after the COM reference has been released, so a second call to Dispose, or a
        /// finalizer that still runs, skips the release instead of repeating it.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// The only reference this wrapper keeps to the COM printer. It is non-null from
        /// construction until Dispose sets it to null, and ComRadObject treats that null as a stale
        /// object.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Printer m_oComPrinter = null;

        /// <summary>
        /// Opaque to this class: it is read and written only through CacheItem, and Dispose leaves
        /// it alone.
        /// </summary>
        private Internal.CacheItem m_oCacheItem = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="oComRadPrinter">Underlying COM Object</param>
        internal Printer(Valnovex.RAD2D.Interop.RAD2D.Printer oComRadPrinter)
        {
            //Any void or constructors that will only set members do not need logging.
            //NO LOGGING in Dispose
            if (oComRadPrinter == null)
                throw new System.ArgumentNullException("Printer");
            // The null check above means the field starts non-null, so a null found here later can
            // only come from Dispose.
            m_oComPrinter = oComRadPrinter;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~Printer()
        {
            // The finalizer passes false, so only the COM release runs and the managed-cleanup
            // branch is skipped. Other managed objects may already have been finalized by the time
            // this runs.
            Dispose(false);
        }

        /// <summary>
        /// A plain get and set with no logging and no validation. Null may be assigned, and it is
        /// not cleared on Dispose.
        /// </summary>
        internal Valnovex.RAD2D.Internal.CacheItem CacheItem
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
        /// Members read the COM object through this property, never through the field, so the stale
        /// check is made in one place for every call.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Printer ComRadObject
        {
            get
            {
                // if this object no longer points to a valid COM object, then throw an exception.
                if (m_oComPrinter == null)
                {
                    //No logging done here
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM Printer object is invalid/stale.");
                }

                // Returns the same object held in the field. Callers keep it in a local variable
                // only for the length of one COM call.
                return m_oComPrinter;
            }
        }

        /// <summary>
        /// Private method to handle calls to log and and raise appropriate error.
        /// </summary>
        /// <param name="e">Exception instance</param>
        private void HandleError(System.Exception e)
        {
            // Takes the exact runtime type, so the checks below match only these two exception
            // classes themselves. A subclass of either one fails both comparisons and falls into
            // the wrapping branch.
            System.Type t = e.GetType();

            // Logging comes before any rethrow, so the full ToString text, stack trace included,
            // is recorded even when the exception is then replaced by a Rad2dException.
            if (m_bIsLogging)
            {
                m_log.LogException(e.ToString());
            }

            // Stale-pointer and null-returned exceptions leave unchanged so callers can catch them
            // by type. Every other exception, COM errors included, becomes a new Rad2dException
            // carrying only the original message, so the original type and inner exception are not
            // kept.
            if (t == typeof(Valnovex.RAD2D.Exceptions.Rad2dStalePointerException))
                throw e;
            else if (t == typeof(Valnovex.RAD2D.Exceptions.RAD2dNullReturned))
                throw e;
            else
                throw new Rad2dException(e.Message);
        }

        /// <summary>
        /// Hands the raw COM object to other wrapper code. Because it goes through ComRadObject, it
        /// throws the stale-pointer exception after Dispose rather than returning null.
        /// </summary>
        internal override System.Object ComfromNet()
        {
            return ComRadObject;
        }

        #region Printer Public Interface

        //----------------------------------
        public bool BestFit
        {
            // This getter shows the pattern that every property below repeats: an optional start
            // entry, one COM read inside try, a failure passed to HandleRADError, and an optional
            // entry for the return value.
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.BestFit", this, 1);
                }

                // Starting at false fixes what the getter returns if the COM read throws and
                // HandleRADError returns instead of throwing.
                bool oRetVal = false;
                try
                {
                    // Fetching inside the try block means a disposed wrapper's stale-pointer
                    // exception is also passed to HandleRADError instead of escaping straight to
                    // the caller.
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    oRetVal = (bool)oComPrinter.BestFit;
                }
                catch (System.Exception e)
                {
                    // The message names the member, so a logged or rethrown error shows which
                    // property failed.
                    HandleRADError(e, "Error in Printer.BestFit");
                }

                // The return entry is written after the catch block, so on a handled failure it
                // records the initial false rather than a value from COM.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Boolean",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.BestFit");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.BestFit", this, 1);
                    // Setters log the incoming value before touching COM, so the log shows the
                    // value that was tried even when the assignment then fails.
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // COM applies the value. The managed side checks neither its range nor its
                    // consistency with other settings.
                    oComPrinter.BestFit = (bool)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.BestFit");
                }

                if (m_bIsLogging)
                {
                    // The end entry is written whether or not the assignment succeeded, provided
                    // HandleRADError returned.
                    m_log.LogFunctionEnd("Printer.BestFit");
                }
            }
        }

        //----------------------------------
        public bool Centered
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Centered ", this, 1);
                }

                bool oRetVal = false;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Each read goes straight to COM and nothing is cached in this wrapper, so a
                    // change made through one of the dialogs shows on the next read.
                    oRetVal = (bool)oComPrinter.Centered;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Centered");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Boolean",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.Centered");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Centered", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Nothing is stored locally, so the COM object stays the only copy of this
                    // setting.
                    oComPrinter.Centered = (bool)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Centered");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.Centered");
                }
            }
        }

        //----------------------------------
        public bool Collate
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Collate", this, 1);
                }

                bool oRetVal = false;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Same single-read pattern as BestFit. On a handled failure the result is
                    // false, which cannot be told apart from a real false.
                    oRetVal = (bool)oComPrinter.Collate;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Collate");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Boolean",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.Collate");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Collate", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The flag goes to COM as given. Whether it affects a print with a copy count
                    // of one is up to COM.
                    oComPrinter.Collate = (bool)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Collate");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.Collate");
                }
            }
        }

        //----------------------------------
        public string Comment
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Comment", this, 1);
                }

                string oRetVal = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Strings start at null. On a handled failure the getter returns null rather
                    // than an empty string.
                    oRetVal = (string)oComPrinter.Comment;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Comment");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.String",
                                       oRetVal ?? string.Empty);
                    m_log.LogFunctionEnd("Printer.Comment");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Comment", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The string goes to COM unchanged, with no trimming or length check on this
                    // side.
                    oComPrinter.Comment = (string)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Comment");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.Comment");
                }
            }
        }

        //----------------------------------
        public int Copies
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Copies", this, 1);
                }

                int oRetVal = 0;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // A failed read that HandleRADError handles returns 0, which callers see as a
                    // copy count of zero.
                    oRetVal = (int)oComPrinter.Copies;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Copies");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Int32",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.Copies");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Copies", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The integer passes through unchanged. Zero or negative counts are not
                    // rejected here, so any limit is enforced only by COM.
                    oComPrinter.Copies = (int)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Copies");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.Copies");
                }
            }
        }

        //----------------------------------
        public string DeviceName
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.DeviceName", this, 1);
                }

                string oRetVal = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // DeviceName, DriverName and PortName are separate COM properties. This
                    // wrapper reads and writes each one on its own and never keeps them in step.
                    oRetVal = (string)oComPrinter.DeviceName;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.DeviceName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.String",
                                       oRetVal ?? string.Empty);
                    m_log.LogFunctionEnd("Printer.DeviceName");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.DeviceName", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Assigning a new device name here does not refresh DriverName or PortName on
                    // the managed side, because none of them is cached.
                    oComPrinter.DeviceName = (string)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.DeviceName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.DeviceName");
                }
            }
        }

        // ---------------------------------------------
        public void DisplayPrintAreaDialog(int HWnd, double X1, double Y1, double X2, double Y2, ref int Result)
        {
            if (m_bIsLogging)
            {
                // Six values are logged. Result is logged as it stood on entry, before it is reset
                // below, so the log shows the caller's value and not the dialog's answer.
                m_log.LogFunctionStart("Printer.DisplayPrintAreaDialog", this, 6);
                m_log.LogParameter("In", "System.Int32", HWnd.ToString());
                m_log.LogParameter("In", "System.Double", X1.ToString());
                m_log.LogParameter("In", "System.Double", Y1.ToString());
                m_log.LogParameter("In", "System.Double", X2.ToString());
                m_log.LogParameter("In", "System.Double", Y2.ToString());
                m_log.LogParameter("Ref", "System.Int32", Result.ToString());
            }
            // Clearing Result first means the dialog always receives 0 whatever the caller passed.
            // It also means Result stays 0 if the COM call throws and HandleRADError returns.
            Result = 0;

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                // The corner coordinates X1,Y1 and X2,Y2 go through as given, without ordering or
                // normalising. The dialog's outcome comes back through ref Result, straight to the
                // caller's variable.
                oComPrinter.DisplayPrintAreaDialog(HWnd, X1, Y1, X2, Y2, ref Result);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.DisplayPrintAreaDialog");
            }

            if (m_bIsLogging)
            {
                // The final value of Result is not logged. Only the end entry is written after the
                // dialog returns.
                m_log.LogFunctionEnd("Printer.DisplayPrintAreaDialog");
            }
        }

        //---------------------------------------------
        /// <summary>
        ///     Display printer properites dialog.
        /// </summary>
        /// <param name="HWnd">Parent Window Handle</param>
        /// <param name="Result">Dialog Result</param>
        public void DisplayPropertiesDialog(int HWnd, ref int Result)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Printer.DisplayPropertiesDialog", this, 2);
                m_log.LogParameter("In", "System.Int32", HWnd.ToString());
                m_log.LogParameter("Ref", "System.Int32", Result.ToString());
            }
            // Same reset as the print-area dialog. A caller that reads Result after a handled
            // failure sees 0.
            Result = 0;

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                // The parent handle is passed as a plain int. COM writes its outcome through ref
                // Result, and that reaches the caller's variable directly.
                oComPrinter.DisplayPropertiesDialog(HWnd, ref Result);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.DisplayPropertiesDialog");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.DisplayPropertiesDialog");
            }
        }

        //---------------------------------------------
        /// <summary>
        ///     Display Print Area Settings dialog.
        /// </summary>
        /// <param name="HWnd">Parent Window Handle</param>
        /// <param name="Result">Dialog Result</param>
        public void DisplaySettingsDialog(int HWnd, ref int Result)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Printer.DisplaySettingsDialog", this, 2);
                m_log.LogParameter("In", "System.Int32", HWnd.ToString());
                m_log.LogParameter("Ref", "System.Int32", Result.ToString());
            }
            // Result is reset to 0 here as well, before any COM work, so its incoming value is
            // only ever seen in the log.
            Result = 0;
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                oComPrinter.DisplaySettingsDialog(HWnd, ref Result);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.DisplaySettingsDialog");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.DisplaySettingsDialog");
            }
        }

        //---------------------------------------------

        public string DocumentName
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.DocumentName", this, 1);
                }

                string oRetVal = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The name is whatever COM currently holds. Nothing here sets a default.
                    oRetVal = (string)oComPrinter.DocumentName;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.DocumentName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.String",
                                       oRetVal ?? string.Empty);
                    m_log.LogFunctionEnd("Printer.DocumentName");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.DocumentName", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The name goes to COM as given. An empty string is not treated as special on
                    // this side.
                    oComPrinter.DocumentName = (string)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.DocumentName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.DocumentName");
                }
            }
        }

        //---------------------------------------------
        public string DriverName
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.DriverName", this, 1);
                }

                string oRetVal = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Read through on every call. A driver change made in the properties dialog
                    // shows on the next read.
                    oRetVal = (string)oComPrinter.DriverName;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.DriverName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.String",
                                       oRetVal ?? string.Empty);
                    m_log.LogFunctionEnd("Printer.DriverName");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.DriverName", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The driver name is not checked against the installed drivers here. Any
                    // rejection surfaces as a COM exception and goes to HandleRADError.
                    oComPrinter.DriverName = (string)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.DriverName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.DriverName");
                }
            }
        }

        //---------------------------------------------
        public void GetSupportedPaperSizes(int PaperSizes, ref int PaperNames)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Printer.GetSupportedPaperSizes", this, 2);
                m_log.LogParameter("In", "System.Int32", PaperSizes.ToString());
                m_log.LogParameter("Ref", "System.Int32", PaperNames.ToString());
            }

            // Unlike the dialog methods, PaperNames is not reset before the call, so the caller's
            // value goes to COM as given and any value COM writes reaches the caller by reference.
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                object oPaperSizes = PaperSizes, oPaperNames = PaperNames;
                oComPrinter.GetSupportedPaperSizes(ref oPaperSizes, ref oPaperNames);
                if (oPaperNames is int) PaperNames = (int)oPaperNames;
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.GetSupportedPaperSizes");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.GetSupportedPaperSizes");
            }
        }

        //---------------------------------------------
        public int hDC
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.hDC", this, 1);
                }

                int oRetVal = 0;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The handle is carried as an int in both directions. This wrapper neither
                    // checks it nor frees it, so who owns it is decided outside this class.
                    oRetVal = (int)oComPrinter.hDC;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.hDC");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Int32",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.hDC");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.hDC", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The assigned handle is stored only by COM. Disposing this wrapper does
                    // nothing to it.
                    oComPrinter.hDC = (int)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.hDC");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.hDC");
                }
            }
        }

        //---------------------------------------------
        public void LoadSettings()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Printer.LoadSettings", this, 0);
            }

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                // Takes no arguments. Where the settings come from, and which properties they
                // overwrite, is decided entirely by COM. Reads made afterwards reflect the loaded
                // values because nothing is cached here.
                oComPrinter.LoadSettings();
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.LoadSettings");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.LoadSettings");
            }
        }

        //---------------------------------------------
        public int PaperOrientation
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PaperOrientation", this, 1);
                }

                int oRetVal = 0;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The orientation is a raw int code with no mapping to an enum, so the valid
                    // values are whatever COM accepts and returns.
                    oRetVal = (int)oComPrinter.PaperOrientation;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PaperOrientation");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Int32",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.PaperOrientation");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PaperOrientation", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // An unknown code is forwarded unchanged. Any rejection comes back from COM as
                    // an exception and goes to HandleRADError.
                    oComPrinter.PaperOrientation = (int)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PaperOrientation");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.PaperOrientation");
                }
            }
        }

        //---------------------------------------------
        public int PaperSize
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PaperSize", this, 1);
                }

                int oRetVal = 0;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The paper size is a raw int code, like PaperOrientation. A handled failure
                    // returns 0.
                    oRetVal = (int)oComPrinter.PaperSize;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PaperSize");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Int32",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.PaperSize");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PaperSize", this, 1);
                    m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The size code is not checked on this side against the sizes the printer
                    // supports.
                    oComPrinter.PaperSize = (int)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PaperSize");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.PaperSize");
                }
            }
        }

        //---------------------------------------------
        public string PortName
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PortName", this, 1);
                }

                string oRetVal = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Read straight from COM each time, like the other printer identity strings.
                    oRetVal = (string)oComPrinter.PortName;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PortName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.String",
                                       oRetVal ?? string.Empty);
                    m_log.LogFunctionEnd("Printer.PortName");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PortName", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The port string goes to COM unchanged.
                    oComPrinter.PortName = (string)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PortName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.PortName");
                }
            }
        }

        //---------------------------------------------
        public void PrintAllSheets()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Printer.PrintAllSheets", this, 0);
            }

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                // Returns only when the COM call returns. No check for sheets is made first, so
                // how an empty document is handled is left to COM.
                oComPrinter.PrintAllSheets();
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.PrintAllSheets");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.PrintAllSheets");
            }
        }

        //---------------------------------------------
        public void PrintArea(double X1, double Y1, double X2, double Y2)
        {
            if (m_bIsLogging)
            {
                // Only the start entry is written. The four coordinates are not logged, unlike in
                // the print-area dialog.
                m_log.LogFunctionStart("Printer.PrintArea", this, 4);
            }

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                // The rectangle's corners are forwarded as given, with no check that X1 is less
                // than X2 or that Y1 is less than Y2.
                oComPrinter.PrintArea(X1, Y1, X2, Y2);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.PrintArea");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.PrintArea");
            }
        }

        //---------------------------------------------
        public void PrintSelectedSheets()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Printer.PrintSelectedSheets", this, 0);
            }

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                // Which sheets count as selected is state held by the application, not by this
                // wrapper.
                oComPrinter.PrintSelectedSheets();
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.PrintSelectedSheets");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.PrintSelectedSheets");
            }
        }

        //---------------------------------------------
        public void PrintSheet(Object index)
        {
            if (m_bIsLogging)
            {
                // The index argument is not written to the log.
                m_log.LogFunctionStart("Printer.PrintSheet", this, 0);
            }

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                // The index is typed Object and handed to COM without conversion or a null check.
                // The forms it accepts are set by the COM method.
                oComPrinter.PrintSheet(index);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.PrintSheet");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.PrintSheet");
            }
        }

        //---------------------------------------------
        public bool PrintToFile
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PrintToFile", this, 1);
                }

                bool oRetVal = false;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // PrintToFile and PrintToFileName are separate COM properties. Setting one
                    // here never touches the other.
                    oRetVal = (bool)oComPrinter.PrintToFile;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PrintToFile");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Boolean",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.PrintToFile");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PrintToFile", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Turning this on does not check that a file name has been set. That pairing
                    // is left to COM.
                    oComPrinter.PrintToFile = (bool)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PrintToFile");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.PrintToFile");
                }
            }
        }

        //---------------------------------------------
        public string PrintToFileName
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PrintToFileName", this, 1);
                }

                string oRetVal = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The file name is returned as COM holds it, with no path normalising on this
                    // side.
                    oRetVal = (string)oComPrinter.PrintToFileName;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PrintToFileName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.String",
                                       oRetVal ?? string.Empty);
                    m_log.LogFunctionEnd("Printer.PrintToFileName");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PrintToFileName", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The path goes to COM unchanged. Whether it exists or can be written is not
                    // checked here.
                    oComPrinter.PrintToFileName = (string)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PrintToFileName");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.PrintToFileName");
                }
            }
        }

        //---------------------------------------------
        public bool PureBlackAndWhite
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PureBlackAndWhite", this, 1);
                }

                bool oRetVal = false;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Same read pattern as the other flags. A handled failure returns false.
                    oRetVal = (bool)oComPrinter.PureBlackAndWhite;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PureBlackAndWhite");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Boolean",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.PureBlackAndWhite");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.PureBlackAndWhite", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The flag is forwarded as given, and only COM decides how it combines with
                    // the other print options.
                    oComPrinter.PureBlackAndWhite = (bool)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.PureBlackAndWhite");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.PureBlackAndWhite");
                }
            }
        }

        //---------------------------------------------
        public void SaveSettings()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Printer.SaveSettings", this, 0);
            }

            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                oComPrinter.SaveSettings();
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "Error in Printer.SaveSettings");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Printer.SaveSettings");
            }
        }

        //---------------------------------------------
        public string Status
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Status", this, 1);
                }

                string oRetVal = null;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Status is exposed as a read-write string and passed through in both
                    // directions without interpretation.
                    oRetVal = (string)oComPrinter.Status;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Status");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.String",
                                       oRetVal ?? string.Empty);
                    m_log.LogFunctionEnd("Printer.Status");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Status", this, 1);
                    m_log.LogParameter("In", "System.String", value ?? string.Empty);
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The assigned text goes to COM unchanged.
                    oComPrinter.Status = (string)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Status");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.Status");
                }
            }
        }

        //---------------------------------------------
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Type", this, 1);
                }
                // This is the value returned if the COM read fails and HandleRADError returns.
                ObjectType oRetVal = ObjectType.igCircle2d;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The interop enum value is returned as it is, with no mapping between the two
                    // types.
                    Valnovex.RAD2D.Interop.RAD2D.ObjectType oType = oComPrinter.Type;
                    oRetVal = (ObjectType)oType;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Type");
                }

                if (m_bIsLogging)
                {
                    // The type name is taken from GetType() instead of a literal string, so the
                    // log shows the enum's full type name.
                    m_log.LogParameter("Return", oRetVal.GetType().ToString(), oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.Type");
                }

                return oRetVal;
            }
        }

        //---------------------------------------------
        public double XOffset
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.XOffset", this, 1);
                }

                double oRetVal = 0.0;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // The double passes straight through. Units and sign follow COM, with no
                    // conversion here.
                    oRetVal = (double)oComPrinter.XOffset;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.XOffset");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Double",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.XOffset");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.XOffset", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Offsets are not clamped here, so negative or very large values reach COM as
                    // given.
                    oComPrinter.XOffset = (double)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.XOffset");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.XOffset");
                }
            }
        }

        //---------------------------------------------
        public double YOffset
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.YOffset", this, 1);
                }

                double oRetVal = 0.0;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Mirrors XOffset for the vertical direction. A handled failure returns 0.0.
                    oRetVal = (double)oComPrinter.YOffset;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.YOffset");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Double",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.YOffset");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.YOffset", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Forwarded without conversion or a range check, the same as XOffset.
                    oComPrinter.YOffset = (double)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.YOffset");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.YOffset");
                }
            }
        }

        //---------------------------------------------
        public double Zoom
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Zoom", this, 1);
                }

                double oRetVal = 0.0;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // A handled failure returns 0.0, which callers cannot tell apart from a real
                    // zoom of zero.
                    oRetVal = (double)oComPrinter.Zoom;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Zoom");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return",
                                       "System.Double",
                                       oRetVal.ToString());
                    m_log.LogFunctionEnd("Printer.Zoom");
                }

                return oRetVal;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Printer.Zoom", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }

                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Printer oComPrinter = ComRadObject;
                    // Zero or negative zoom values are not rejected here. Any limit is enforced
                    // only by COM.
                    oComPrinter.Zoom = (double)value;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in Printer.Zoom");
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Printer.Zoom");
                }
            }
        }



        #endregion

        #region IDisposable Members

        /// <summary>
        /// Internal, so only code in this assembly can release the wrapper. After it runs, every
        /// public member fails through ComRadObject's stale-pointer exception.
        /// </summary>
        internal void Dispose()
        {
            // The release runs before SuppressFinalize, so the finalizer stays registered until
            // the COM object has actually been released.
            Dispose(true);

            // remove this from the finalization queue
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Shared by the explicit and the finalizer paths. The flag says which path called, and the
        /// COM release below runs on both.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            // Makes repeated calls harmless: only the first call releases anything.
            if (!m_bDisposed)
            {
                // This branch is empty, so the managed path and the finalizer path do the same
                // work.
                if (bDisposing)
                {
                    // remove references to other managed objects
                }

                // free up unmanaged resources
                // release the underlying COM object if one was used
                if (m_oComPrinter != null)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in one step, so the COM object is released however many times the
                    // wrapper was obtained. Any other .NET reference to that same wrapper becomes
                    // unusable too.
                    int result = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComPrinter);
                        // Setting the field to null makes ComRadObject throw the stale-pointer
                        // exception from now on, instead of calling into a released object.
                        m_oComPrinter = null;
                }

                // The flag is set only after the release block. If FinalReleaseComObject throws,
                // the flag stays false.
                m_bDisposed = true;
            }
        }


        #endregion

    }
}
