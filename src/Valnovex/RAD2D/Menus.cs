/*
 * Wraps a COM menu collection in a .NET class. Every public member reaches the COM object only
 * through ComRadObject, turns each COM menu it gets back into a Menu wrapper through the shared
 * wrapper cache, and routes any failure to HandleRADError. Each member follows the same shape: log
 * the call and its inputs when logging is on, make the COM call inside a try, treat a null wrapper
 * as an error, then log and return the result. That result stays null (or 0) if the error handler
 * returns instead of throwing. Enumeration uses a remotable enumerator that reads items back
 * through the zero-based indexer, and Dispose releases the COM object once, after which every
 * member fails with a stale-pointer error.
 */
using Valnovex.RAD2D.Stubs;
using Valnovex.RAD2D.Exceptions;


namespace Valnovex.RAD2D
{
    /// <summary>
    /// One instance wraps one COM menus reference and releases it exactly once, from either Dispose
    /// or the finalizer; it is enumerable as a sequence of Menu wrappers.
    /// </summary>
    public class Menus : RADObject, System.Collections.Generic.IEnumerable<Menu>
    {
        /// <summary>
        /// The wrapped COM collection, set by the constructor and cleared only by Dispose(bool);
        /// clearing it is what makes ComRadObject report the wrapper as stale.
        /// </summary>
        private Interop.RAD2D.Menus m_oComRadMenus = null;
        /// <summary>
        /// Guards Dispose(bool) so that calling Dispose more than once releases the COM object only
        /// once.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Constructor of the Menus wrapper class.
        /// </summary>
        /// <param name="oComRadMenus"></param>
        internal Menus(Interop.RAD2D.Menus oComRadMenus)
        {
            // No null check is made here, so a null argument leaves the wrapper stale from the
            // start and the first member call fails through ComRadObject.
            m_oComRadMenus = oComRadMenus;
        }

        /// <summary>
        /// Finalizer of the Menus wrapper class.
        /// </summary>
        ~Menus()
        {
            // Releases the COM reference when the wrapper is collected without Dispose having been
            // called, using the same release path as Dispose.
            Dispose(false);
        }

        /// <summary>
        /// The single gate for all COM access: it throws Rad2dStalePointerException once the
        /// reference is null, which happens after disposal. Every member except ComfromNet reads it
        /// inside its try block, so the stale error reaches HandleRADError like any COM failure.
        /// </summary>
        private Interop.RAD2D.Menus ComRadObject
        {
            get
            {
                if (m_oComRadMenus == null)
                {
                    throw new Rad2dStalePointerException(
                        "The underlying COM Menus object is invalid/stale.");
                }
                return m_oComRadMenus;
            }
        }

        /// <summary>
        /// This method is used by the Application Wrapper object to access the COM RAD object that is wrapped by this wrapper class.
        /// </summary>
        /// <returns></returns>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject outside any try, so after disposal the stale-pointer
            // exception goes straight to the caller rather than through HandleRADError.
            return ComRadObject;
        }

        #region Wrapper/COM object cache manager method
        /// <summary>
        /// Maps a COM menu to its Menu wrapper through the shared wrapper cache, passing roMenu as
        /// the object type, instead of constructing a Menu directly. The cast throws
        /// InvalidCastException if the cache hands back another type. Add, Append, their macro
        /// variants and both indexers all obtain their wrappers this way.
        /// </summary>
        internal Menu GetMenu(Interop.RAD2D.Menu oComRadMenu)
        {
            Menu pAssoc = (Menu)ApplicationStarter.WrapperCacheManager.GetWrappedObject(
                 oComRadMenu, Interop.RAD2D.ObjectType.igMenu);
            return pAssoc;
        }
        #endregion

        #region Method Add
        /// <summary>
        /// Adds a new menu at the position specified with the specified name and command id.The new menu will created at the specified position. 
        /// The Before parameter specifies the menu(starting at 1) before which to insert the new menu. 
        /// To insert the new menu as the first item, specify 1 for Before. To insert the item at the end, specify (the number of menu + 1), which is also Count+1
        /// </summary>
        /// <param name="Name">Name of the menu</param>
        /// <param name="Before">Position at which the new Menu has to be inserted</param>
        /// <param name="Command">Command Id</param>
        /// <returns>
        /// On success, the added Menu object is returned.
        /// </returns>
        /// <example>To write a new macro which adds a new menu to RAD UI Files menu with the name of the new menu as “New Files Menu” with command no: 1001 and placing this new menu as first menu.
        /// <code>
        ///  Application objApp = new Application();
        ///  Valnovex.RAD2D.Menus objMenus;int iCount;                 
        /// objMenus = objApp.Menus;
        ///  Valnovex.RAD2D.Menu objMenu = objMenus.Add("New Files Menu",1,1001);
        /// </code>
        /// </example>
        public Menu Add(string Name, int Before, int Command)
        {
            // Stays null unless both the COM call and the cache lookup succeed, and is what gets
            // returned if HandleRADError returns without throwing.
            Menu objMenu = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Menus.Add", this, 4);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.Int32", Before.ToString());
                m_log.LogParameter("In", "System.Int32", Command.ToString());
            }

            try
            {
                // The COM object creates the menu and GetMenu wraps it; a COM failure throws
                // before any wrapping happens.
                objMenu = this.GetMenu(ComRadObject.Add(Name, Before, Command));

                // Turns a null wrapper into an exception, so a silent failure is reported through
                // the same HandleRADError path as a COM error.
                if (null == objMenu)
                    throw new Exceptions.RAD2dNullReturned("Menus.Add() failed to create a Menu Object.", m_log);
            }
            catch (System.Exception ex)
            {
                // Every exception from the try, including the null check above and a stale-pointer
                // error from ComRadObject, ends here with a method-specific message.
                this.HandleRADError(ex, "Error in Menus.Add.");
            }
            // Runs even after an error was handled, so the log records a null return for a failed
            // call.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", objMenu);
                m_log.LogFunctionEnd("Menus.Add");
            }
            return objMenu;
        }
        #endregion

        #region Method AddManagedMacro
        /// <summary>
        /// This method adds a menu to specified Position that specifies a managed macro.
        /// The Before parameter specifies the menu(starting at 1) before which to insert the new menu.
        /// </summary>
        /// <param name="Name">Name of the menu.</param>
        /// <param name="Before">Position at which the new Menu has to be inserted</param>
        /// <param name="fileName">Name of the managed assembly file used for execution of this macro.</param>
        /// <param name="className">The qualified name of the managed class implementing the macro.</param>
        /// <param name="argList">Arguments to the Class module when executing this macro.</param>
        /// <returns>
         /// On success, returns the Menu Object that was added.
         ///   </returns>
        public Menu AddManagedMacro(string Name, int Before, string fileName, string className, string argList)
        {
             Menu objMenu = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Menus.AddManagedMacro", this, 6);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.Int32", Before.ToString());
                m_log.LogParameter("In", "System.String", fileName.ToString());
                m_log.LogParameter("In", "System.String", className.ToString());
                m_log.LogParameter("In", "System.String", argList.ToString());
            }

            try
            {
                // Same flow as Add, but the COM side also receives the assembly file, class name
                // and argument string for the managed macro, all passed through unchanged.
                objMenu = this.GetMenu(ComRadObject.AddManagedMacro(Name, Before, fileName, className, argList));

                if (null == objMenu)
                    throw new Exceptions.RAD2dNullReturned("Menus.AddManagedMacro() failed to create a Menu Object.", m_log);
            }
            catch (System.Exception ex)
            {
                this.HandleRADError(ex, "Error in Menus.AddManagedMacro.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", objMenu);
                m_log.LogFunctionEnd("Menus.AddManagedMacro");
            }
            return objMenu;
        }
        #endregion

        #region Method Append
        ///<summary>
        ///This method adds a new menu with the specified name and command id. The new menu would be appended to the end.       </summary>
        /// <param name="Name">Name of the menu.</param>
        /// <param name="Command">Command Id</param>
        /// <returns>
        /// Returns the Menu Object that was added.
        ///   </returns>
        public Menu Append(string Name, int Command)
        {
            Menu objMenu = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Menus.Append", this, 3);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.Int32", Command.ToString());
            }

            try
            {
                // Takes no position argument, leaving placement to the COM Append call; the
                // wrapping, null check and error handling match Add.
                objMenu = this.GetMenu(ComRadObject.Append(Name, Command));

                if (null == objMenu)
                    throw new Exceptions.RAD2dNullReturned("Menus.Append() failed to create a Menu Object.", m_log);
            }
            catch (System.Exception ex)
            {
                this.HandleRADError(ex, "Error in Menus.Append.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", objMenu);
                m_log.LogFunctionEnd("Menus.Append");
            }
            return objMenu;
        }
        #endregion

        #region Method AppendManagedMacro
        /// <summary>
        /// This method adds a new menu with the specified name and managed macro. The new menu would be appended to the end.
        /// </summary>
        /// <param name="Name">Name of the menu.</param>
        /// <param name="fileName">Name of the managed assembly file used for execution of this macro.</param>
        /// <param name="className">The qualified name of the managed class implementing the macro.</param>
        /// <param name="argList">Arguments to the Class module when executing this macro.</param>
        /// <returns>
        ///  Returns the Menu object.
        /// </returns>
        public Menu AppendManagedMacro(string Name, string fileName, string className, string argList)
        {
            Menu objMenu = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Menus.AppendManagedMacro", this, 5);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.String", fileName.ToString());
                m_log.LogParameter("In", "System.String", className.ToString());
                m_log.LogParameter("In", "System.String", argList.ToString());
            }

            try
            {
                // Managed-macro counterpart of Append; the null check and error handling match the
                // other creation methods.
                objMenu = this.GetMenu(ComRadObject.AppendManagedMacro(Name, fileName, className, argList));
                
                if (null == objMenu)
                    throw new Exceptions.RAD2dNullReturned("Menus.AppendManagedMacro() failed to create a Menu Object.", m_log);
            }
            catch (System.Exception ex)
            {
                this.HandleRADError(ex, "Error in Menus.AppendManagedMacro.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", objMenu);
                m_log.LogFunctionEnd("Menus.AppendManagedMacro");
            }
            return objMenu;
        }
        #endregion

        #region Property Application
        /// <summary>
        /// Returns Application object hierarchically above an object in the object model. Read-only
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                object objRADCurAppObj = null;
                // Returned as null if either the COM call or the cache lookup fails and
                // HandleRADError returns.
                WrapperApplication oRADAppWrapper = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menus.Application", this, 1);
                }

                try
                {
                    objRADCurAppObj = ComRadObject.Application;
                    // Unlike GetMenu, no object type is passed to the cache here. The result is
                    // cast to WrapperApplication, so a wrapper of another type raises
                    // InvalidCastException, which the catch below handles.
                    oRADAppWrapper = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objRADCurAppObj);

                    if (null == oRADAppWrapper)
                        throw new RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                }
                catch (System.Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Menus.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRADAppWrapper);
                    m_log.LogFunctionEnd("Menus.Application");
                }
                return oRADAppWrapper;
            }
            internal set
            {
                throw new System.NotImplementedException();
            }
        }
        #endregion

        #region Property Parent
        /// <summary>
        /// Overrides the RADObject member: it fetches the COM parent, looks up its cached wrapper
        /// and returns it typed as RADObject.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                object objRADParent = null;
                Application objRADAppWrapper = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menus.Parent", this, 1);
                }

                try
                {
                    objRADParent = ComRadObject.Parent;
                    // Casts the cached wrapper to Application; a wrapper of any other type raises
                    // InvalidCastException, which the catch below handles.
                    objRADAppWrapper = (Application)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objRADParent);

                    if (null == objRADAppWrapper)
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid Application object.", m_log);
                }
                catch (System.Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Menus.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objRADAppWrapper);
                    m_log.LogFunctionEnd("Menus.Parent");
                }
                return objRADAppWrapper;
            }
        }
        #endregion

        #region Property Count
         /// <summary>
        /// Returns number of Menu objects in the Menus collection. Read-only.
        /// </summary>
        public int Count
        {
            get
            {
                /** Returned value. */
                int iCount = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menus.Count", this, 1);
                }

                try
                {
                    // Read live from COM on every access, so it reflects menus added since the
                    // last read, and the enumerator's MoveNext depends on that. Returns 0 if the
                    // read fails and HandleRADError returns.
                    iCount = ComRadObject.Count;
                }
                catch (System.Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Menus.Count value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("Menus.Count");
                }

                return iCount;
            }
        }
        #endregion

        #region Property this 
        /// <summary>
        /// Returns the menus by index.
        /// </summary>
        /// <returns>
        /// The Menu object in the specified index 
        /// </returns>
        /// <example>
        /// Application objApp = new Application();
        /// Valnovex.RAD2D.Menus objMenus;
        /// objMenus = objApp.Menus;
        /// Valnovex.RAD2D.Menu objMenu = objMenus[1];
        /// </example>
        public Menu this[int index]
        {
            get
            {
                Menu objMenu = null;
                Interop.RAD2D.Menu objComMenu = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menus.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                try
                {
                    // Converts the caller's zero-based index to the COM collection's one-based
                    // index: index 0 reads COM item 1, and index Count-1 reads the last menu. The
                    // enumerator relies on this mapping when it walks 0 through Count-1.
                    objComMenu = ComRadObject[index+1];
                    // Casting to object forces a plain reference comparison of the COM interface
                    // value against null.
                    if (null == (object)objComMenu)
                        throw new Exceptions.RAD2dNullReturned("Menus.this[" + index.ToString() + "] failed to return a Menu Object.", m_log);

                    // A non-null COM menu can still yield a null wrapper from the cache, so the
                    // result is checked separately.
                    objMenu = this.GetMenu(objComMenu);

                    if (null == objMenu)
                        throw new Exceptions.RAD2dNullReturned("Menus.this[" + index.ToString() + "] failed to return a Menu Object.", m_log);
                }
                catch (System.Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Menus.this object.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objMenu);
                    m_log.LogFunctionEnd("Menus.this");
                }
                return objMenu;
            }
        }
        /// <summary>
        /// Returns the menus by index.
        /// </summary>
        /// <returns>
        /// The Menu object in the specified index 
        /// </returns>
        /// <example>
        /// Application objApp = new Application();
        /// Valnovex.RAD2D.Menus objMenus;
        /// objMenus = objApp.Menus;
        /// Valnovex.RAD2D.Menu objMenu = objMenus[1];
        /// </example>
        public Menu this[string index]
        {
            get
            {
                Menu objMenu = null;
                Interop.RAD2D.Menu objComMenu = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Menus.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }

                try
                {
                    // The name is passed to COM exactly as given, with no offset; only the integer
                    // indexer shifts by one.
                    objComMenu = ComRadObject[index];
                    if (null == (object)objComMenu)
                        throw new Exceptions.RAD2dNullReturned("Menus.this[" + index.ToString() + "] failed to return a Menu Object.", m_log);

                    objMenu = this.GetMenu(objComMenu);

                    if (null == objMenu)
                        throw new Exceptions.RAD2dNullReturned("Menus.this[" + index.ToString() + "] failed to return a Menu Object.", m_log);
                }
                catch (System.Exception ex)
                {
                    this.HandleRADError(ex, "Error in getting Menus.this object.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objMenu);
                    m_log.LogFunctionEnd("Menus.this");
                }
                return objMenu;
            }
        }
        #endregion

        /// <summary>
        /// Each call creates a new enumerator positioned before the first item. Because it derives
        /// from MarshalByRefObject, a caller in another application domain receives a proxy, and
        /// every step calls back into this collection.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Menu> GetEnumerator()
        {
            return new RemotableEnumerator<Menu, Menus>(this);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Forwards to the generic overload, so both enumeration paths return the same
            // enumerator type.
            return GetEnumerator();
        }

        #region Interface IDisposable

        /// <summary>
        /// Normal dispose method used by the wrapper class that makes this wrapper class. We don't release further
        /// references to the wrapped objects as they are cached in wrapper cache and will be released by cache manager
        /// itself if nobody is using the wrapper objects. As long as the application(wrapper) is running, we keep 
        /// a reference to that COM RAD object by this wrapper object.
        /// </summary>
        internal void Dispose()
        {
            // The true flag marks an explicit dispose, but both paths release the COM object the
            // same way.
            Dispose(true);
            // Prevent a future call to the finalizer.
            System.GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// This method does the actual cleanup of all the things associated with Menus wrapper class.
        /// </summary>
        /// <param name="bDisposing"></param>
        private void Dispose(bool bDisposing)
        {
            // Checked first, so every call after the first release does nothing.
            if (!m_bDisposed)
            {
                if (bDisposing) { }

                if (null != m_oComRadMenus)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero in a single call, however many references it held.
                    System.Int32 iReleaseCount =
                             System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadMenus);
                                       
                    // Nulling the field is what makes ComRadObject throw the stale-pointer
                    // exception on every later member call.
                    m_oComRadMenus = null;
                }
                m_bDisposed = true;
            }
        }

        #region RemotableEnumerator
        /// <summary>
        /// Enumerator Class for Menus
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> :
            System.MarshalByRefObject, System.Collections.Generic.IEnumerator<TItemClass>
          where TItemClass : Menu where TItemCollectionClass : Menus
        {
            /// <summary>
            /// Prevent EnumeratorBase object from being garbage collected
            /// </summary>
            /// <returns></returns>
            public override System.Object InitializeLifetimeService()
            {

                // A null lease means .NET Remoting never expires this enumerator, so a remote
                // caller can hold it across long pauses between steps.
                return null;
            }

            /// <summary>
            /// When true, MoveNext skips items that come back null. GetEnumerator never passes
            /// true, so Menus enumeration always takes the plain branch.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// The zero-based position passed to the Menus indexer; -1 means before the first item.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The collection being walked; Dispose sets it to null.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 makes the first MoveNext land on index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Gets the current item from the collection
            /// </summary>
            public TItemClass Current
            {
                // Fetches the item through the Menus indexer on every read, so each access makes a
                // COM call plus a cache lookup; the enumerator keeps no copy of the item.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            /// <summary>
            /// Method to free up the memory used by the collection.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                // After this, MoveNext and Current dereference a null collection and throw
                // NullReferenceException, so the enumerator cannot be reused.
                m_CollectionInstance = null; //this releases the reference to entities collection.
            }

            #region overriden methods
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Same lookup as the public Current, but an IndexOutOfRangeException
                        // escaping the indexer is reported as InvalidOperationException, the
                        // exception IEnumerator uses for a position outside the collection.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bIsMoved = false;
                TItemClass entity;
                // An empty collection ends enumeration at once and leaves m_Index unchanged.
                if (m_CollectionInstance.Count == 0)
                    return bIsMoved;

                if (m_bCheckForNullElement)
                {
                    entity = (TItemClass)null;
                    // Advances until it finds a non-null item or the index leaves 0 through
                    // Count-1, re-reading Count on every pass.
                    do
                    {
                        m_Index++;
                        entity = (TItemClass)m_CollectionInstance[m_Index];
                        if (entity != null) { break; }
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    if (entity != null)
                        bIsMoved = true;
                }
                else
                {
                    // Worked example with Count = 3: m_Index goes from -1 to 0, 1 and 2, returning
                    // true each time, then to 3, returning false. Because Count is re-read on each
                    // call, menus added during enumeration extend the walk.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                        bIsMoved = true;
                }
                return bIsMoved;
            }

            public void Reset()
            {
                throw new System.NotImplementedException();
            }

            /// <summary>
            /// These explicit interface members only forward to the public ones, so generic and
            /// non-generic callers share one implementation.
            /// </summary>
            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }

            void System.IDisposable.Dispose()
            {
                this.Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                this.Reset();
            }
            #endregion
        }
        #endregion
    }
}
