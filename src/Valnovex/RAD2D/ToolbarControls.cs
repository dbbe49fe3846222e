/*
 * Wraps the application's COM toolbar-controls collection so managed callers can add or append
 * commands, count and index the controls, and reach the owning toolbar and application. Every
 * public member reads the COM object through the ComRadObject property, which turns a released
 * pointer into a stale-pointer exception. COM controls that come back are mapped to managed
 * wrappers through the shared WrapperCacheManager. Failures go to HandleRADError, and when that
 * returns, the member returns null or zero. Enumeration uses a nested MarshalByRefObject
 * enumerator that walks the zero-based indexer, and Dispose or the finalizer releases the COM
 * object at most once.
 */
using System;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using System.Collections;
using System.Collections.Generic;
using Valnovex.RAD2D.Internal;

using ComRad = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Logging state (m_bIsLogging, m_log) and HandleRADError are inherited from RADObject and are
    /// shared by every member here.
    /// </summary>
    public class ToolbarControls : RADObject, IEnumerable<ToolbarControl>
    {
        #region Private
        /// <summary>
        /// Raw COM collection, set only by the constructor and cleared by Dispose, so null here
        /// means the wrapper has been released.
        /// </summary>
        private ComRad.ToolbarControls m_oComRadToolbarControls = null;
        /// <summary>
        /// Guards Dispose so FinalReleaseComObject runs at most once, even when both the explicit
        /// Dispose and the finalizer reach it.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion

        #region Public Methods
        /// <summary>
        /// Inserts a built-in command at position Before. ID is cast to the interop
        /// CommandConstants by numeric value, so the managed and interop enums must keep matching
        /// values. Before is forwarded unchanged, unlike the indexer, which adds one before calling
        /// COM.
        /// </summary>
        public ToolbarControl AddBuiltInCommand(CommandConstants ID, int Before)
        {
            ToolbarControl oComRad = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ToolbarControls.AddBuiltInCommand", this, 3);
                m_log.LogParameter("In", ID.GetType().ToString(), ID.ToString());
                m_log.LogParameter("In", "System.Int32", Before.ToString());
            }

            try
            {
                // The COM call creates the control and GetToolbarControl maps it to its managed
                // wrapper. If either step throws, or the wrapper is null, oComRad stays null; if
                // HandleRADError then returns, null is returned.
                oComRad = GetToolbarControl(ComRadObject.AddBuiltInCommand((ComRad.CommandConstants)ID, (Int32)Before));
                if( null == oComRad )
                {
                    // Thrown inside the try on purpose, so a null result reaches HandleRADError
                    // the same way a COM failure does.
                    throw new RAD2dNullReturned("ToolbarControls.AddBuiltInCommand () failed to create a ToolbarControl Object.", m_log);
                }
            }
            catch(Exception e)
            {
                HandleRADError(e, "Error in getting ToolbarControls.AddBuiltInCommand value.");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oComRad);
                m_log.LogFunctionEnd("ToolbarControls.AddBuiltInCommand");
            }

            return oComRad;
        }

        /// <summary>
        /// Same flow as AddBuiltInCommand, with the macro command string and Before passed straight
        /// to COM.
        /// </summary>
        public ToolbarControl AddMacroCommand(String Command, int Before)
        {
            ToolbarControl oComRad = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ToolbarControls.AddMacroCommand", this, 3);
                m_log.LogParameter("In", "System.String", Command.ToString());
                m_log.LogParameter("In", "System.Int32", Before.ToString());
            }

            try
            {
                oComRad = GetToolbarControl(ComRadObject.AddMacroCommand((String)Command, (Int32)Before));
                if (null == oComRad)
                {
                    throw new RAD2dNullReturned("ToolbarControls.AddMacroCommand () failed to create a ToolbarControl Object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting ToolbarControls.AddMacroCommand value.");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oComRad);
                m_log.LogFunctionEnd("ToolbarControls.AddMacroCommand");
            }

            return oComRad;
        }

        /// <summary>
        /// Same flow as AddBuiltInCommand, forwarding the file name, class name, argument list and
        /// Before to COM unchanged.
        /// </summary>
        public ToolbarControl AddManagedMacroCommand(String fileName, String className, String argList, int Before)
        {
            ToolbarControl oComRad = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ToolbarControls.AddManagedMacroCommand", this, 5);
                m_log.LogParameter("In", "System.String", fileName.ToString());
                m_log.LogParameter("In", "System.String", className.ToString());
                m_log.LogParameter("In", "System.String", argList.ToString());
                m_log.LogParameter("In", "System.Int32", Before.ToString());
            }

            try
            {
                oComRad = GetToolbarControl(ComRadObject.AddManagedMacroCommand((String)fileName, (String)className, (String)argList, (Int32)Before));
                if (null == oComRad)
                {
                    throw new RAD2dNullReturned("ToolbarControls.AddManagedMacroCommand () failed to create a ToolbarControl Object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting ToolbarControls.AddManagedMacroCommand value.");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oComRad);
                m_log.LogFunctionEnd("ToolbarControls.AddManagedMacroCommand");
            }

            return oComRad;
        }

        /// <summary>
        /// Like AddBuiltInCommand but with no Before argument; placement is left to the COM
        /// AppendBuiltInCommand call.
        /// </summary>
        public ToolbarControl AppendBuiltInCommand(CommandConstants ID)
        {
            ToolbarControl oComRad = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ToolbarControls.AppendBuiltInCommand", this, 2);
                m_log.LogParameter("In", ID.GetType().ToString(), ID.ToString());
            }

            try
            {
                oComRad = GetToolbarControl(ComRadObject.AppendBuiltInCommand((ComRad.CommandConstants)ID));
                if (null == oComRad)
                {
                    throw new RAD2dNullReturned("ToolbarControls.AppendBuiltInCommand () failed to create a ToolbarControl Object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting ToolbarControls.AppendBuiltInCommand value.");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oComRad);
                m_log.LogFunctionEnd("ToolbarControls.AppendBuiltInCommand");
            }

            return oComRad;
        }

        /// <summary>
        /// Like AddMacroCommand but with no Before argument; placement is left to the COM call.
        /// </summary>
        public ToolbarControl AppendMacroCommand(String Command)
        {
            ToolbarControl oComRad = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ToolbarControls.AppendMacroCommand", this, 2);
                m_log.LogParameter("In", "System.String", Command.ToString());
            }

            try
            {
                oComRad = GetToolbarControl(ComRadObject.AppendMacroCommand((String)Command));
                if (null == oComRad)
                {
                    throw new RAD2dNullReturned("ToolbarControls.AppendMacroCommand () failed to create a ToolbarControl Object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting ToolbarControls.AppendMacroCommand value.");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oComRad);
                m_log.LogFunctionEnd("ToolbarControls.AppendMacroCommand");
            }

            return oComRad;
        }

        /// <summary>
        /// Like AddManagedMacroCommand but with no Before argument; the three strings go to COM
        /// unchanged.
        /// </summary>
        public ToolbarControl AppendManagedMacroCommand(String fileName, String className, String argList)
        {
            ToolbarControl oComRad = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("ToolbarControls.AppendManagedMacroCommand", this, 4);
                m_log.LogParameter("In", "System.String", fileName.ToString());
                m_log.LogParameter("In", "System.String", className.ToString());
                m_log.LogParameter("In", "System.String", argList.ToString());
            }

            try
            {
                oComRad = GetToolbarControl(ComRadObject.AppendManagedMacroCommand((String)fileName, (String)className, (String)argList));
                if (null == oComRad)
                {
                    throw new RAD2dNullReturned("ToolbarControls.AppendManagedMacroCommand () failed to create a ToolbarControl Object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in getting ToolbarControls.AppendManagedMacroCommand value.");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oComRad);
                m_log.LogFunctionEnd("ToolbarControls.AppendManagedMacroCommand");
            }

            return oComRad;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Reads the COM Application object on every access and maps it through the wrapper cache
        /// rather than keeping a reference.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                object vComObject = null;
                WrapperApplication oComRad = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ToolbarControls.Application", this, 1);
                }

                try
                {
                    vComObject = ComRadObject.Application;
                    // The cast means a cached wrapper of another type raises InvalidCastException,
                    // which is caught and passed to HandleRADError.
                    oComRad = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(vComObject);
                    if (null == oComRad)
                    {
                        throw new RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting ToolbarControls.Application value.");
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oComRad);
                    m_log.LogFunctionEnd("ToolbarControls.Application");
                }

                return oComRad;
            }
        }

        /// <summary>
        /// Unlike the other members, this builds a new ToolBar wrapper around the COM parent on
        /// every read instead of going through the wrapper cache. Two reads therefore give two
        /// distinct wrapper objects.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                ToolBar oComRad = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ToolbarControls.Parent", this, 1);
                }

                try
                {
                    oComRad = new ToolBar(ComRadObject.Parent);
                    if (null == oComRad)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Toolbar object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting ToolbarControls.Parent value.");
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", (null == oComRad) ? "null" : oComRad.ToString());
                    m_log.LogFunctionEnd("ToolbarControls.Parent");
                }

                return oComRad;
            }
        }

        /// <summary>
        /// Reads the COM Count on every access with no caching, so the enumerator's per-step checks
        /// see controls added during enumeration. After a failure that HandleRADError returns from,
        /// it yields 0, which MoveNext treats as an empty collection.
        /// </summary>
        public int Count
        {
            get
            {
                Int32 iComRad = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ToolbarControls.Count", this, 1);
                }

                try
                {
                    iComRad = ComRadObject.Count;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting ToolbarControls.Count value.");
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iComRad.ToString());
                    m_log.LogFunctionEnd("ToolbarControls.Count");
                }

                return (int)iComRad;
            }
        }

        /// <summary>
        /// Zero-based indexer over the one-based COM collection. Only the lower bound is checked
        /// here; an index at or past Count is left to the COM call to reject.
        /// </summary>
        public ToolbarControl this[int index]
        {
            get
            {
                ToolbarControl item = null;
                ComRad.ToolbarControl comRadToolbarControl = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("ToolbarControls.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // Checked before the try, so RAD2dInvalidInput reaches the caller directly and
                // never goes through HandleRADError.
                if( index < 0 )
                {
                    throw new RAD2dInvalidInput("ToolbarControls.this, Index should be >= 0", m_log);
                }
                try
                {
                    // Shifts to one-based COM numbering: index 0 reads COM item 1, and index 2
                    // reads COM item 3.
                    comRadToolbarControl = ComRadObject.get__Item(index + 1);
                    if (null == comRadToolbarControl)
                    {
                        throw new RAD2dNullReturned("ToolbarControls.this[" + index.ToString() + "] failed to return a ToolbarControl Object.", m_log);
                    }
                    
                    // The raw item is checked for null first, so the wrapper cache is never asked
                    // to wrap a null COM pointer.
                    item = GetToolbarControl(comRadToolbarControl);

                    if (item == null)
                    {
                        throw new RAD2dNullReturned("ToolbarControls.this[" + index.ToString() + "] failed to return a ToolbarControl Object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting ToolbarControls.this value.");
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", item);
                    m_log.LogFunctionEnd("ToolbarControls.this");
                }

                return item;
            }
        }


        /// <summary>
        /// Creates a fresh enumerator each time with null-skipping off, so MoveNext stops at Count
        /// and never skips entries.
        /// </summary>
        public IEnumerator<ToolbarControl> GetEnumerator()
        {
            return new RemotableEnumerator<ToolbarControl, ToolbarControls>(this);
        }

        /// <summary>
        /// The non-generic interface shares the generic enumerator, so both paths behave the same.
        /// </summary>
        IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Internal, so only code in this assembly creates wrappers. Rejecting null here lets
        /// ComRadObject treat a null field as meaning disposed.
        /// </summary>
        internal ToolbarControls(ComRad.ToolbarControls oComRadToolbarControls)
        {
            if (oComRadToolbarControls == null) throw new ArgumentNullException("toolbarcontrols");
            m_oComRadToolbarControls = oComRadToolbarControls;
        }

        /// <summary>
        /// Has no null check of its own; every caller checks the result. The cast throws
        /// InvalidCastException if the cache holds a wrapper of another type for this COM object.
        /// </summary>
        internal ToolbarControl GetToolbarControl(ComRad.ToolbarControl oComRadToolbarControl)
        {
            ToolbarControl comWrapperObj;
            comWrapperObj = (ToolbarControl)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadToolbarControl);
            return comWrapperObj;
        }

        /// <summary>
        /// Returns the raw COM object for interop use. Going through ComRadObject makes a disposed
        /// wrapper throw rather than hand out null.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Runs Dispose(false). Dispose(bool) does not read its flag, so the finalizer releases the
        /// COM object on the same path as an explicit Dispose.
        /// </summary>
        ~ToolbarControls()
        {
            Dispose(false);
        }

        /// <summary>
        /// Single gate to the COM object for every member. After Dispose it throws
        /// Rad2dStalePointerException, which most members catch and pass to HandleRADError.
        /// </summary>
        private ComRad.ToolbarControls ComRadObject
        {
            get
            {
                if (m_oComRadToolbarControls == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM ToolbarControls object is invalid/stale.");
                }
                return m_oComRadToolbarControls;
            }
        }

        /// <summary>
        /// Holds a position into the collection and reads each item through the public indexer,
        /// fetching items from COM one at a time. As a MarshalByRefObject it is passed across
        /// remoting by reference, so remote callers drive this instance.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : ToolbarControl
            where TItemCollectionClass : ToolbarControls
        {
            /// <summary>
            /// When true, MoveNext skips entries the indexer returns as null. GetEnumerator always
            /// leaves it false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Starts at -1, so the first MoveNext moves to index 0.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// The MoveNext() in Enumerator calls the CollectionClass's this[indx] which
            /// caches wrappers. Wrappers are derived from rad object which eventually implements
            /// ISponsor. This interface has Renewal fn which returns a TimeSpan value. When Remoting
            /// calls a remote object, i.e MoveNext() which is running in Interop.Rad2d.dll's process
            /// space, asking for iSponsor.Renewal, this object should return Default time span. If a
            /// timespan value is returned this will immediately kill .net remoting singleton objects.
            /// </summary>
            public override Object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }
            /// <summary>
            /// Reads the indexer again on every access, so each read is a separate COM round trip.
            /// Before the first MoveNext, m_Index is -1 and the indexer throws RAD2dInvalidInput.
            /// </summary>
            public TItemClass Current
            {
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            /// <summary>
            /// Clears the collection reference. After this, MoveNext and Current fail with
            /// NullReferenceException, so the enumerator cannot be reused.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Only IndexOutOfRangeException is turned into InvalidOperationException; exceptions
            /// from the indexer itself pass through unchanged.
            /// </summary>
            Object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Returns false at once for an empty collection, without moving m_Index. The plain
            /// path increments first and then compares against a fresh Count: with Count 3,
            /// successive calls return true at indices 0, 1 and 2, then false at 3.
            /// </summary>
            public bool MoveNext()
            {
                bool exists = false;

                if (0 == m_CollectionInstance.Count)
                {
                    return exists;
                }

                // Advances until the indexer yields a non-null item or the index leaves the range
                // 0 to Count, and reports true only if an item was found.
                if (m_bCheckForNullElement)
                {
                    TItemClass notNullEntity = null;
                    do
                    {
                        m_Index++;
                        notNullEntity = (TItemClass)m_CollectionInstance[m_Index];
                        if (notNullEntity != null)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (notNullEntity != null)
                    {
                        exists = true;
                    }
                }
                else
                {
                    m_Index++;
                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                    {
                        exists = true;
                    }
                }

                return exists;
            }

            /// <summary>
            /// Not supported; call GetEnumerator again to restart an enumeration.
            /// </summary>
            public void Reset()
            {
                throw new System.NotSupportedException();
            }
        }
        #endregion

        #region IDisposable Members
        /// <summary>
        /// Internal, so only code in this assembly decides when the COM object is released.
        /// SuppressFinalize stops the finalizer from running the release path again later.
        /// </summary>
        internal void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// FinalReleaseComObject drops the runtime callable wrapper's reference count to zero, so
        /// any other managed reference to that same wrapper can no longer call into COM. Nulling
        /// the field makes later member calls throw Rad2dStalePointerException.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (m_oComRadToolbarControls != null)
                {
                    int i = Marshal.FinalReleaseComObject(m_oComRadToolbarControls);
                    m_oComRadToolbarControls = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
