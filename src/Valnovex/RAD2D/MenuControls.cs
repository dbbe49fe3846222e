/*
 * Wraps the COM collection of items in one menu. Scripts can add built-in or macro commands at a
 * position or at the end, read the count, fetch an item by zero-based index and walk the items
 * with foreach. Every member has the same shape as the single-item wrapper: optional logging of
 * start and inputs, a COM call through ComRadObject, exceptions passed to HandleRADError, then
 * optional logging of the result. Items returned by the add methods and the indexer go through
 * GetMenuControl, which consults the shared wrapper cache. The nested enumerator rereads Count and
 * the indexer on every step, so it always works on the live COM collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Valnovex.RAD2D;
using Valnovex.RAD2D.Internal;
using Valnovex.RAD2D.Interop;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Adapter Class to implement a COM RAD MenuControl object and add some additional
    /// "helper" methods and to provide Predicate lists etc.
    /// </summary>
    public class MenuControls
        : RADObject, IEnumerable<MenuControl>
    {
        /// <summary>
        /// The COM collection behind this wrapper; set by the constructor and cleared only by
        /// Dispose(bool), after which ComRadObject throws.
        /// </summary>
        private Interop.RAD2D.MenuControls m_oComRadMenuControls = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM reference is released only once.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// The enumerator to iterate over the menu control elements.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass>
            : System.MarshalByRefObject,
            IEnumerator<TItemClass>
            where TItemClass : MenuControl
            where TItemCollectionClass : MenuControls
        {
            /// <summary>
            /// Returning null gives this remotable object a lease that never expires, so a script
            /// in another application domain does not lose the enumerator partway through a loop.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// When true, MoveNext skips positions whose item is null. GetEnumerator passes no
            /// flag, so the default false and the plain branch are what foreach uses.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position for the wrapper's indexer, not the one-based COM index; -1 means
            /// before the first item.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The wrapper collection, not the COM object, so every read goes through its logged,
            /// error-handled indexer and Count.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Constructor to accept the collection and element checking flag to
            /// check for only non null entries.
            /// </summary>
            /// <param name="studColl"></param>
            /// <param name="bCheckForNullEntity"></param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 makes the first MoveNext land on index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Represents the current element for the enumeration.
            /// </summary>

            public TItemClass Current
            {
                // Reads through the collection indexer on every access, so each read of Current is
                // a COM call. Before the first MoveNext the index is -1, and the indexer throws
                // RAD2dInvalidInput.
                get { return (TItemClass)m_CollectionInstance[m_Index]; }
            }

            /// <summary>
            /// Releases all managed and unmanaged resources used
            /// </summary>
            public void Dispose()
            {
                // Drops only this enumerator's reference; the collection wrapper and its COM
                // object are not disposed and stay usable.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Represents the current element for the enumeration.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    // Only IndexOutOfRangeException is turned into the InvalidOperationException
                    // that IEnumerator callers expect. Other exceptions pass through unchanged,
                    // including RAD2dInvalidInput from the indexer at index -1.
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
            /// Increments indexer of current element to next element in the collection.
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
                bool bRet = false;

                // Count is fetched from COM on every call. An empty collection ends the loop
                // without moving the index, and items added or deleted during a loop change where
                // it stops.
                if (m_CollectionInstance.Count == 0)
                {
                    return bRet;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass item = null;

                    // Advances one position at a time and stops at the first position whose
                    // indexer result is not null; true is returned only when such an item was
                    // found.
                    do
                    {
                        m_Index++;
                        item = (TItemClass)m_CollectionInstance[m_Index];
                        if (item != null)
                        {
                            break;
                        }
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (item != null)
                    {
                        bRet = true;
                    }
                }
                else
                {
                    // Worked example with Count 3: successive calls move the index to 0, 1 and 2
                    // and return true, then move it to 3 and return false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bRet = true;
                    }
                }

                return bRet;
            }

            /// <summary>
            /// Moves before the first element of the collection.
            /// </summary>
            public void Reset()
            {
                // Only the position is reset; the next MoveNext rereads Count from the live
                // collection.
                m_Index = -1;
            }
        }


        #region constructors and destructors
        /// <summary>
        /// Only used  internally:  A  MenuControls wrapper.
        /// </summary>
        internal MenuControls(Interop.RAD2D.MenuControls oComRadMenuControls)
        {
            // Every member forwards to this COM object, so null is rejected at construction.
            if (oComRadMenuControls == null)
                throw new System.ArgumentNullException("MenuControls");

            m_oComRadMenuControls = oComRadMenuControls;
        }

        /// <summary>
        /// Destructor, finalizer.
        /// </summary>
        ~MenuControls()
        {
            // Calls the parameterless Dispose(), which releases the COM reference through
            // Dispose(true) and also suppresses finalization.
            this.Dispose();
        }
        #endregion  // constructors and destructors


        #region Accessors

        /// <summary>
        /// Single gate for COM access. It throws Rad2dStalePointerException after Dispose has
        /// cleared the reference.
        /// </summary>
        private Interop.RAD2D.MenuControls ComRadObject
        {
            get
            {
                if (m_oComRadMenuControls == null)
                {
                    throw new Rad2dStalePointerException
                        ("The underlying COM MenuControls object is invalid/stale.");
                }
                return m_oComRadMenuControls;
            }
        }

        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        #endregion

        #region Collection Methods

        /// <summary>
        /// Only used  internally: returns the equivelent wrapper class for the passed in
        /// Interop.RAD2D.MenuControl.  This will faciliate the returning of ***unique***
        /// objects in the external runtime.
        /// </summary>
        internal MenuControl GetMenuControl(Interop.RAD2D.MenuControl oComRadMenuControl)
        {
            // All items returned by the add methods and the indexer come through here, so they are
            // taken from the shared wrapper cache with the MenuControlClassInt type rather than
            // constructed directly. A null result is turned into RAD2dNullReturned by each caller.
            MenuControl item = (MenuControl)ApplicationStarter.WrapperCacheManager.GetWrappedObject(
                oComRadMenuControl, Interop.RAD2D.ObjectType.igMenuControl);
            return item;
        }
        #endregion // Collection Methods

        #region MenuControls Members
        /// <see cref="Valnovex.RAD2D.MenuControls.AddBuiltInCommand" />
        public MenuControl AddBuiltInCommand(string Name, int ID, int Before)
        {
            MenuControl item = null;

            if (m_bIsLogging)
            {
                // The count 4 is three logged inputs plus the Return entry; the append methods
                // pass 3 for two inputs plus Return.
                m_log.LogFunctionStart("MenuControls.AddBuiltInCommand", this, 4);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.Int32", ID.ToString());
                m_log.LogParameter("In", "System.Int32", Before.ToString());
            }
            try
            {
                // Before is passed to COM unchanged. Unlike the indexer, no conversion between
                // zero-based and one-based positions is made here.
                item = this.GetMenuControl(ComRadObject.AddBuiltInCommand(Name, ID, Before));

                if (null == item)
                {                    
                    throw new RAD2dNullReturned("MenuControls.AddBuiltInCommand() "
                        + "failed to create a MenuControl Object.", this.m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in MenuControls.AddBuiltInCommand.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", item);
                m_log.LogFunctionEnd("MenuControls.AddBuiltInCommand");
            }

            return item;
        }

        /// <see cref="Valnovex.RAD2D.MenuControls.AddMacroCommand" />
        public MenuControl AddMacroCommand(string Name, string DLLName, int Before)
        {
            MenuControl item = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("MenuControls.AddMacroCommand", this, 4);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.String", DLLName.ToString());
                m_log.LogParameter("In", "System.Int32", Before.ToString());
            }
            try
            {
                // Takes a library name in place of a command ID and follows the same cache lookup
                // and null check as AddBuiltInCommand.
                item = this.GetMenuControl(ComRadObject.AddMacroCommand(Name, DLLName, Before));

                if (null == item)
                {
                    throw new RAD2dNullReturned("MenuControls.AddMacroCommand() "
                        + "failed to create a MenuControl Object.", this.m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in MenuControls.AddMacroCommand.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", item);
                m_log.LogFunctionEnd("MenuControls.AddMacroCommand");
            }

            return item;
        }
        /// <see cref="Valnovex.RAD2D.MenuControls.AppendBuiltInCommand" />
        public MenuControl AppendBuiltInCommand(string Name, int ID)
        {
            MenuControl item = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("MenuControls.AppendBuiltInCommand", this, 3);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.Int32", ID.ToString());
            }
            try
            {
                // The append variants take no position and leave placement to the COM collection.
                item = this.GetMenuControl(ComRadObject.AppendBuiltInCommand( Name, ID));

                if (null == item)
                {
                    throw new RAD2dNullReturned("MenuControls.AppendBuiltInCommand() "
                        + "failed to create a MenuControl  Object.", this.m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in MenuControls.AppendBuiltInCommand.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", item);
                m_log.LogFunctionEnd("MenuControls.AppendBuiltInCommand");
            }

            return item;
        }

        /// <see cref="Valnovex.RAD2D.MenuControls.AppendMacroCommand" />
        public MenuControl AppendMacroCommand(string Name, string DLLName)
        {
            MenuControl item = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("MenuControls.AppendMacroCommand", this, 3);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.String", DLLName.ToString());
            }
            try
            {
                item = this.GetMenuControl(ComRadObject.AppendMacroCommand(Name, DLLName));

                if (null == item)
                {
                    throw new RAD2dNullReturned("MenuControls.AppendMacroCommand() "
                        + "failed to create a MenuControl  Object.", this.m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in MenuControls.AppendMacroCommand.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", item);
                m_log.LogFunctionEnd("MenuControls.AppendMacroCommand");
            }

            return item;
        }

        /// <see cref="Valnovex.RAD2D.MenuControls.Application" />
        public WrapperApplication Application
        {
            get
            {
                object oComApp = null;

                WrapperApplication oApp = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControls.Application", this, 1);
                }

                try
                {
                    oComApp = ComRadObject.Application;

                    // As in MenuControl.Application, the COM application is mapped to its cached
                    // wrapper, and a null from the cache is reported as RAD2dNullReturned.
                    oApp = (WrapperApplication)ApplicationStarter.
                        WrapperCacheManager.GetWrappedObject(oComApp);

                    if (null == oApp)
                    {                       
                        throw new RAD2dNullReturned("Could not return a valid "
                            + "WrapperApplication object.", this.m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControls.Application value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApp);
                    m_log.LogFunctionEnd("MenuControls.Application");
                }

                return oApp;
            }
        }


        /// <see cref="Valnovex.RAD2D.MenuControls.Parent" />
        public override RADObject Parent
        {
            get
            {
                Menu oRetValue = null;
                Interop.RAD2D.Menu oComParent = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControls.Parent", this, 1);
                }

                try
                {
                    oComParent = (Interop.RAD2D.Menu)ComRadObject.Parent;

                    // The COM parent is checked for null before wrapping, so a missing parent is
                    // reported as RAD2dNullReturned through HandleRADError.
                    if (null == oComParent)
                    {                       
                        throw new RAD2dNullReturned("Could not return a valid "
                            + "Com Menu object.", this.m_log);
                    }

                    // A new Menu wrapper is built on every read rather than taken from the wrapper
                    // cache.
                    oRetValue = new Menu(oComParent);

                    if (null == oRetValue)
                    {                        
                        throw new RAD2dNullReturned("Could not return a valid "
                            + "Menu object.", this.m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControls.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetValue);
                    m_log.LogFunctionEnd("MenuControls.Parent");
                }

                return oRetValue;
            }
        }


        /// <see cref="Valnovex.RAD2D.MenuControls.Count" />
        public int Count
        {
            get
            {
                int iValue = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControls.Count", this, 1);
                }
                try
                {
                    // Read live from COM each time; the enumerator calls this on every MoveNext.
                    iValue = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControls.Count value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iValue.ToString());
                    m_log.LogFunctionEnd("MenuControls.Count");
                }
                return iValue;
            }
        }


        /// <summary>
        /// Returns the MenuControl at the given zero based index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public MenuControl this[int index]
        {
            get
            {
                MenuControl oRetValue = null;
                Interop.RAD2D.MenuControl oComObj = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("MenuControls.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // This check sits outside the try block, so a negative index throws
                // RAD2dInvalidInput straight to the caller without passing through HandleRADError.
                // There is no upper-bound check here; an index past the end is left to the COM
                // collection.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("MenuControls.this, Index should be >= 0", m_log);
                }

                // Worked example of the base-1 offset: index 0 reads COM item 1, and index 2 reads
                // COM item 3.
                try
                {
                    //The COM collection index is base 1
                    oComObj = ComRadObject[index + 1];

                    // A null COM item and a null from the wrapper cache raise the same
                    // RAD2dNullReturned message.
                    if (null == oComObj)
                    {                       
                        throw new RAD2dNullReturned("MenuControls.this["
                            + index.ToString() + "] failed to return a MenuControl "
                            + " Object.", this.m_log);
                    }
                    oRetValue = this.GetMenuControl(oComObj);

                    if (null == oRetValue)
                    {                        
                        throw new RAD2dNullReturned("MenuControls.this["
                            + index.ToString() + "] failed to return a MenuControl "
                            +  " Object.", this.m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting MenuControls.this value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oRetValue);
                    m_log.LogFunctionEnd("MenuControls.this");
                }

                return oRetValue;
            }
        }
        #endregion  // MenuControls Members

        #region IEnumerable Members

        /// <summary>
        /// Following statement added for incorporating the IEnumerable implementation.
        /// This enables automation scripts to use loop like:
        /// foreach (MenuControl control in controls) { } 
        /// </summary>
        public IEnumerator<MenuControl> GetEnumerator()
        {
            // No null-check flag is passed, so foreach stops at the first position past Count
            // rather than skipping null items.
            return new RemotableEnumerator<MenuControl, MenuControls>(this);
        }

        #endregion

        #region System.Collections.IEnumerable Members
        /// <summary>
        /// Non-generic callers get the same live enumerator as foreach over MenuControl.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion  // IEnumerable Members

        #region Private Methods

        internal void Dispose()
        {
            // Releases the COM reference and then suppresses the finalizer, which would otherwise
            // call back into this method.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and, Optionally, Managed resources.
        /// </summary>
        /// <param name="bDisposing"> true to release both managed and 
        /// Unmanaged resources; false to release only unmanaged resources </param>
        private void Dispose(bool bDisposing)
        {
            // Calls after the first do nothing.
            if (m_bDisposed == false)
            {
                if (bDisposing == true)
                {
                    // Release managed resources
                }

                // Release unmanaged native interop resources
                if (m_oComRadMenuControls != null)
                {
                    // Releases only the collection's COM reference. MenuControl wrappers already
                    // handed out hold their own COM references and are not released here.
                    int dwRefs = Marshal.FinalReleaseComObject(m_oComRadMenuControls);
                    m_oComRadMenuControls = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion  // Private Methods
    }
}
