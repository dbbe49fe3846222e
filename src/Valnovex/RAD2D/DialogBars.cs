/*
 * Wraps the application's COM dialog-bar collection as a managed, enumerable collection of
 * DialogBar wrappers. Every member reaches the COM object through the ComRadObject guard and maps
 * returned COM objects to managed wrappers through ApplicationStarter.WrapperCacheManager. Each
 * member runs its work inside one try/catch that sends any failure, including a null result, to
 * HandleRADError. When m_bIsLogging is set, a call is bracketed by LogFunctionStart and
 * LogFunctionEnd, with its inputs and return value logged in between. Enumeration uses a
 * MarshalByRefObject enumerator that reads Count and the integer indexer on every step. Dispose
 * releases the COM reference once, and every later member call fails as stale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    #region DialogBars
    /// <summary>
    /// Holds exactly one COM collection reference, supplied by internal code through the
    /// constructor, so callers of the public API never create instances themselves.
    /// </summary>
    public class DialogBars : RADObject, IEnumerable<Valnovex.RAD2D.DialogBar>
    {
        #region ComRadObject Accessor/Mutator ----

        /// <summary>
        /// The only handle on the COM collection. It becomes null after Dispose, which is how
        /// ComRadObject detects a stale wrapper.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.DialogBars m_oComRadDialogBars = null;
        /// <summary>
        /// Set once by Dispose(bool), so a second Dispose, or the finalizer after an explicit
        /// Dispose, does nothing.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion

        /// <summary>
        /// Stores the COM collection as given. A null argument is not rejected here, so such a
        /// wrapper would report itself stale on first use.
        /// </summary>
        internal DialogBars(Valnovex.RAD2D.Interop.RAD2D.DialogBars oComRadDialogBars)
	    {
		    m_oComRadDialogBars = oComRadDialogBars;
	    }

        /// <summary>
        /// Runs only if Dispose was not called, since Dispose suppresses finalization. It releases
        /// the COM reference from the finalizer thread with bDisposing false.
        /// </summary>
        ~DialogBars()
        {
            Dispose(false);
        }

        /// <summary>
        /// Guard used by members instead of the raw field. Once Dispose has nulled the field, every
        /// read throws Rad2dStalePointerException. Members read it inside their try blocks, so that
        /// exception reaches HandleRADError like any COM failure.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.DialogBars ComRadObject
        {
            get
            {
                if (m_oComRadDialogBars == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.Rad2dStalePointerException("The underlying COM DialogBars object is invalid/stale.");
                }
                return m_oComRadDialogBars;
            }
        }

        #region RADObject Members

        /// <summary>
        /// Hands the raw COM collection to the RADObject base. It passes through the stale guard,
        /// so it throws once the wrapper is disposed.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        #endregion

        /// <summary>
        /// Maps a COM dialog bar to its managed wrapper by asking the wrapper cache manager with
        /// the igrDialogBar object-type tag.
        /// </summary>
        internal DialogBar GetDialogBar(Interop.RAD2D.DialogBar oComRadDialogBar)
        {
            object wrappedObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadDialogBar, Interop.RAD2D.ObjectType.igDialogBar);
            // A null from the manager stays null. Any result that is not a DialogBar makes this
            // cast throw InvalidCastException.
            return (Valnovex.RAD2D.DialogBar)wrappedObject;
        }

        #region Methods

        #region Add 
        ///<b> Parameters:</b>
        /// <para><code>Name</code> String that uniquely identifies the DialogBar.</para>
        ///<para><code>dockingFlags</code> DockingFlagsConstants</para>
        ///<para><code>dockingLocation</code> DockingLocationConstants</para>
        ///<para><code>DialogBarStyle</code> Constants that specifies the DialogBar property</para>
        ///<para><code>floatX</code> The horizontal coordinate in pixels. This argument is significant only when the docking location is igrFloating</para>
        ///<para><code>floatY</code> The vertical coordinate in pixels. This argument is significant only when the docking location is igrFloating. Use the Y coordinate and the igrBottomPosition constant to specify the DialogBar position in the lower left corner</para>
        /// <returns>DialogBar Returned.</returns>
        public DialogBar Add(String Name, DockingFlagsConstants dockingFlags, DockingLocationConstants dockingLocation, DialogBarStyleConstants DialogBarStyle, int floatX, int floatY)
        {
            // Stays null if HandleRADError returns instead of throwing, and the caller then
            // receives null.
            DialogBar oDialogBar = null;
            // Inputs are logged before the COM call, so they appear in the log even when Add
            // fails.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DialogBars.Add", this, 7);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", dockingFlags.GetType().ToString(), dockingFlags.ToString());
                m_log.LogParameter("In", dockingLocation.GetType().ToString(), dockingLocation.ToString());
                m_log.LogParameter("In", DialogBarStyle.GetType().ToString(), DialogBarStyle.ToString());
                m_log.LogParameter("In", "System.Int32", floatX.ToString());
                m_log.LogParameter("In", "System.Int32", floatY.ToString());
            }

            try
            {
                // The COM Add takes eight arguments. This overload passes null for both the help
                // file and the help context ID, and sends the raw COM result straight into
                // GetDialogBar.
                oDialogBar = GetDialogBar(ComRadObject.Add(Name, (Valnovex.RAD2D.Interop.RAD2D.DockingFlagsConstants)dockingFlags, (Valnovex.RAD2D.Interop.RAD2D.DockingLocationConstants)dockingLocation,  (Valnovex.RAD2D.Interop.RAD2D.DialogBarStyleConstants)DialogBarStyle,   floatX,   floatY ,null, null));
                // A null wrapper is raised inside the try, so HandleRADError treats it the same
                // way as a COM exception.
                if (null == oDialogBar)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("DialogBars.Add() failed to create a Dialogbar Object.", m_log);
                }
            }
            catch (Exception e)
            {
                // HandleRADError receives every exception from the try, including
                // RAD2dNullReturned and Rad2dStalePointerException. If it returns rather than
                // throws, execution continues to the logging below and the method returns null.
                HandleRADError(e, "Error in Dialogbars.Add.");
            }

            // The return is logged after the catch, so a failed call that HandleRADError lets
            // through logs a null return.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oDialogBar);
                m_log.LogFunctionEnd("DialogBars.Add");
            }

            return oDialogBar;
        }

        /// <summary>
        /// Same flow as the six-argument overload, but it supplies the help file while the help
        /// context ID is still passed to COM as null.
        /// </summary>
        public DialogBar Add(String Name, DockingFlagsConstants dockingFlags, DockingLocationConstants dockingLocation, DialogBarStyleConstants DialogBarStyle, int floatX, int floatY, String HelpFile)
        {
            DialogBar oDialogBar = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DialogBars.Add", this, 8);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", dockingFlags.GetType().ToString(), dockingFlags.ToString());
                m_log.LogParameter("In", dockingLocation.GetType().ToString(), dockingLocation.ToString());
                m_log.LogParameter("In", DialogBarStyle.GetType().ToString(), DialogBarStyle.ToString());
                m_log.LogParameter("In", "System.Int32", floatX.ToString());
                m_log.LogParameter("In", "System.Int32", floatY.ToString());
                m_log.LogParameter("In", "System.String", HelpFile.ToString());
            }
            try
            {
                oDialogBar = GetDialogBar(ComRadObject.Add(Name, (Valnovex.RAD2D.Interop.RAD2D.DockingFlagsConstants)dockingFlags, (Valnovex.RAD2D.Interop.RAD2D.DockingLocationConstants)dockingLocation, (Valnovex.RAD2D.Interop.RAD2D.DialogBarStyleConstants)DialogBarStyle, floatX, floatY, HelpFile, null));
                if (null == oDialogBar)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("DialogBars.Add() failed to create a Dialogbar Object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Dialogbars.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oDialogBar);
                m_log.LogFunctionEnd("DialogBars.Add");
            }

            return oDialogBar;
        }

        /// <summary>
        /// Full form: all eight COM arguments are supplied, with the int help context ID placed
        /// where the other overloads pass null.
        /// </summary>
        public DialogBar Add(String Name, DockingFlagsConstants dockingFlags, DockingLocationConstants dockingLocation, DialogBarStyleConstants DialogBarStyle, int floatX, int floatY, String HelpFile, int HelpContextID)
        {
            DialogBar oDialogBar = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("DialogBars.Add", this, 9);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", dockingFlags.GetType().ToString(), dockingFlags.ToString());
                m_log.LogParameter("In", dockingLocation.GetType().ToString(), dockingLocation.ToString());
                m_log.LogParameter("In", DialogBarStyle.GetType().ToString(), DialogBarStyle.ToString());
                m_log.LogParameter("In", "System.Int32", floatX.ToString());
                m_log.LogParameter("In", "System.Int32", floatY.ToString());
                m_log.LogParameter("In", "System.String", HelpFile.ToString());
                m_log.LogParameter("In", "System.Int32", HelpContextID.ToString());
            }
            try
            {
                oDialogBar = GetDialogBar(ComRadObject.Add(Name, (Valnovex.RAD2D.Interop.RAD2D.DockingFlagsConstants)dockingFlags, (Valnovex.RAD2D.Interop.RAD2D.DockingLocationConstants)dockingLocation, (Valnovex.RAD2D.Interop.RAD2D.DialogBarStyleConstants)DialogBarStyle, floatX, floatY, HelpFile, HelpContextID));
                if (null == oDialogBar)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("DialogBars.Add() failed to create a Dialogbar Object.", m_log);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in Dialogbars.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oDialogBar);
                m_log.LogFunctionEnd("DialogBars.Add");
            }

            return oDialogBar;
        }
	#endregion
        #endregion Methods

        #region Properties

        #region Application ----

        /// <summary>
        /// Returns a reference to the Application on which this DialogBars is being applied.
        /// </summary>
        public Valnovex.RAD2D.WrapperApplication Application
        {
            get
            {
                object oApplication = null;
                Valnovex.RAD2D.WrapperApplication value = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DialogBars.Application", this, 1);
                }
                try
                {
                    // Asks COM for its Application and resolves it to the managed
                    // WrapperApplication through the wrapper cache manager, without an object-type
                    // tag. A null lookup raises RAD2dNullReturned, and the getter returns null if
                    // HandleRADError does not throw.
                    oApplication = ComRadObject.Application;
                    // The cast throws InvalidCastException if the manager returns something other
                    // than a WrapperApplication. That exception is caught below as well.
                    value = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);
                    if (null == value)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Dialogbars.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", value);
                    m_log.LogFunctionEnd("DialogBars.Application");
                }
                return value;
            }
        }
        #endregion

        #region Parent ----
        /// <summary>
        /// Returns a reference to the WrapperApplication object containing this Dialogbar object.
        /// </summary>
        public override Valnovex.RAD2D.RADObject Parent
        {
            get
            {
                Valnovex.RAD2D.WrapperApplication wrapperApplication = null;
                object oComRadWrapperApplication = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DialogBars.Parent", this, 1);
                }
                try
                {

                    // A null COM parent is turned into RAD2dNullReturned before any wrapper
                    // lookup. Otherwise the parent is resolved to a WrapperApplication in the same
                    // way as Application.
                    if (null == ComRadObject.Parent)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid Com WrapperApplication object.", m_log);
                    }
                    // This reads the COM Parent property again as a second COM call, and it is
                    // this second value that goes to the cache manager.
                    oComRadWrapperApplication =ComRadObject.Parent;
                    wrapperApplication = (Valnovex.RAD2D.WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadWrapperApplication);
                    if (wrapperApplication == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Dialogbars.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", wrapperApplication);
                    m_log.LogFunctionEnd("DialogBars.Parent");
                }
                return wrapperApplication;
            }
        }
        #endregion

        #region Count ----

        /// <summary>
        /// Returns the number of DialogBars in the current DialogBar collection.
        /// </summary>
        public int Count
        {
            get
            {
                // Stays zero when the COM call fails and HandleRADError returns.
                int value = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DialogBars.Count", this, 1);
                }
                try
                {
                    // Count comes straight from COM with no caching, so every read is a COM call.
                    // The enumerator reads it on every MoveNext.
                    value = ComRadObject.Count;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Dialogbars.Count value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", value.ToString());
                    m_log.LogFunctionEnd("DialogBars.Count");
                }
                return value;
            }
        }
        #endregion

        #region  Item[]----

        /// <summary>
        /// Returns the DialogBars contained in the current DialogBars.
        /// </summary>
        public Valnovex.RAD2D.DialogBar this[int index]
        {
            get
            {
                DialogBar value = null;
                Valnovex.RAD2D.Interop.RAD2D.DialogBar oComDialogBar = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DialogBars.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                try
                {
                    // Converts the zero-based .NET index to the COM collection's one-based
                    // position: index 0 asks COM for item 1, and index 2 for item 3. The
                    // enumerator relies on this, because its cursor counts from 0.
                    oComDialogBar = ComRadObject.get__Item(index+1);
                    // Both a null COM item and a null wrapper raise RAD2dNullReturned, with the
                    // requested index in the message.
                    if (null == oComDialogBar)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("DialogBars.this[" + index.ToString() + "] failed to return a Dialogbar Object.", m_log);
                    }
                    value = GetDialogBar(oComDialogBar);
                    if (value == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("DialogBars.this[" + index.ToString() + "] failed to return a Dialogbar Object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Dialogbars.this value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", value);
                    m_log.LogFunctionEnd("DialogBars.this");
                }
                return value;
            }
        }

        /// <summary>
        /// Returns the Dialogbar contained in the current DialogBars.
        /// </summary>
        public DialogBar this[string index]
        {
            get
            {
                DialogBar value = null;
                Interop.RAD2D.DialogBar oComDialogBar = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("DialogBars.this", this, 2);
                    m_log.LogParameter("In", "System.String", index.ToString());
                }
                try
                {
                    // The string key is passed to COM unchanged. Only the integer overload applies
                    // the one-based offset.
                    oComDialogBar = ComRadObject.get__Item(index);
                    if (null == oComDialogBar)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("DialogBars.this[" + index.ToString() + "] failed to return a DialogBar Object.", m_log);
                    }
                    value = GetDialogBar(oComDialogBar);
                    if (value == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dNullReturned("DialogBars.this[" + index.ToString() + "] failed to return a DialogBar Object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting Dialogbars.this value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", value);
                    m_log.LogFunctionEnd("DialogBars.this");
                }
                return value;
            }
        }
        #endregion
        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Each call returns a new enumerator positioned before the first item. It takes no
        /// snapshot, and reads Count and each item from this collection as it goes.
        /// </summary>
        public IEnumerator<DialogBar> GetEnumerator()
        {
            return new RemotableEnumerator<Valnovex.RAD2D.DialogBar, Valnovex.RAD2D.DialogBars>(this);
        }

        /// <summary>
        /// Non-generic path used by foreach over IEnumerable. It returns the same enumerator as the
        /// generic method.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Do not make this method Public.  It should be called through Dispose only.
        /// </summary>
        internal void Dispose()
        {
            // This object will be cleaned up by the Dispose method.
            Dispose(true);
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IHelper Interface Members

        /// <summary>
        /// Shared by Dispose and the finalizer. ReleaseComObject lowers the runtime callable
        /// wrapper's reference count by one, not to zero. Nulling the field afterwards makes
        /// ComRadObject report the wrapper as stale.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            int iReturn;

            // Check to see if Dispose has already been called.
            if (!this.m_bDisposed)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (bDisposing)
                {
                    // Dispose managed resources.
                }

                // Release unmanaged resources. If disposing is false, 
                // only the following code is executed.
                if (m_oComRadDialogBars != null)
                {
                    iReturn = Marshal.ReleaseComObject(m_oComRadDialogBars);
                    m_oComRadDialogBars = null;
                }

                // Note disposing has been done.
                m_bDisposed = true;
            }
        }
        #endregion

        #region  Inner class  RemotableEnumerator ----

        /// <summary>
        /// Enumerator over a DialogBars collection. As a MarshalByRefObject it reaches remote
        /// callers as a proxy, so each MoveNext and Current call runs here against the collection.
        /// Its only state is a cursor that starts at -1, before the first item.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Valnovex.RAD2D.DialogBar
            where TItemCollectionClass : Valnovex.RAD2D.DialogBars
        {
            // Gives the remoted enumerator an infinite lifetime lease.
            public override object InitializeLifetimeService()
            {
                // Without this, the default Remoting lease could lapse during a slow remote loop,
                // and later calls on the proxy would then fail.
                return null;
            }

            private bool m_bCheckForNullElement = false;
            /// <summary>
            /// Keeps a reference to the collection itself, not a copy. The cursor begins at -1, so
            /// the first MoveNext lands on index 0.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
			}

            private int m_Index = -1;
            // Declare the collection itself
            private TItemCollectionClass m_CollectionInstance = null;

            #region IEnumerator<TItemClass> Members

            /// <summary>
            /// Casts Current (needed for IEnumerator<TItemClass> implementation)
            /// </summary>
            public TItemClass Current
            {
                // Each read calls the collection's integer indexer, which adds one for COM. At
                // cursor 0 it fetches COM item 1, and reading Current twice makes two COM lookups.
                get 
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }
            #endregion

            #region IDisposable Members

            /// <summary>
            /// Resets the cursor and drops the collection reference without disposing the
            /// collection. The enumerator must not be used afterwards.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }
            #endregion

            #region IEnumerator<TItemClass> Members
            /// <summary>
            /// Explicit generic member that forwards to the public Current, so both return the same
            /// item.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }
            #endregion

            #region IEnumerator Members

            //Declare the Current property required by IEnumerator 
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // An IndexOutOfRangeException from the indexer is turned into
                    // InvalidOperationException. That is the exception IEnumerator uses for a
                    // cursor before the start or past the end.
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            //Declare the MoveNext method required by IEnumerator:
            public bool MoveNext()
            {
                bool moveResult = false;
                // An empty collection ends enumeration at once without moving the cursor, which
                // stays at -1.
                if (0 == m_CollectionInstance.Count)
                {
                    return moveResult;
                }
                if (m_bCheckForNullElement)
                {
                    TItemClass oItem = null;
                    do
                    {
                        m_Index++;
                        oItem = (TItemClass)m_CollectionInstance[m_Index];
                        if (oItem != default(TItemClass))
                            break;
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (oItem != default(TItemClass))
                    {
                        moveResult = true;
                    }
                }
                else
                {
                    // Advances one step and reports success while the cursor is below Count, which
                    // is read from COM again on each call. With Count 3 the cursor visits 0, 1 and
                    // 2, and the fourth call sets it to 3 and returns false.
                    m_Index = m_Index + 1;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        moveResult = true;
                    }
                }
                return moveResult;
            }

            //Declare the Reset method required by IEnumerator:
            public void Reset()
            {
                // Enumeration cannot be restarted; call GetEnumerator again for a new pass.
                throw new NotSupportedException();
            }

            #endregion
        }
        #endregion Inner class RemotableEnumerator
    }
    #endregion
}
