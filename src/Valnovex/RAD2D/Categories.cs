/*
 * Each public member follows one pattern: when m_bIsLogging is set it logs the call and its
 * inputs, calls the COM collection through ComRadObject inside a try block, turns any returned COM
 * category into a wrapper taken from ApplicationStarter.WrapperCacheManager, throws
 * RAD2dNullReturned on a null result, and passes every exception to HandleRADError before logging
 * the return value. Positions are zero-based here and one-based on the COM side. Enumeration goes
 * through a nested MarshalByRefObject enumerator that reads the indexer and Count on every step.
 * Dispose releases the COM object once, and any later member call then throws
 * Rad2dStalePointerException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;
using System.Linq;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Owns one COM category collection and exposes it through logging, error-handling members and
    /// a remotable enumerator.
    /// </summary>
    public class Categories : RADObject, IEnumerable<Category>
    {
        #region Class Attributes

        /// <summary>
        /// The COM collection this wrapper owns; it is set in the constructor and set back to null
        /// only by Dispose(bool).
        /// </summary>
        private Interop.RAD2D.Categories m_oComRadCategories = null;
        /// <summary>
        /// Makes Dispose(bool) run its release step at most once, whether it is reached from
        /// Dispose() or from the finalizer.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion

        #region Constructors
        /// <summary>
        /// The wrapper takes ownership of the COM reference passed in, and Dispose later releases
        /// that same reference.
        /// </summary>
        internal Categories(Interop.RAD2D.Categories oComRadCategories)
        {
            m_oComRadCategories = oComRadCategories;
        }
        /// <summary>
        /// Lets the finalizer release the COM reference if Dispose was never called.
        /// </summary>
        ~Categories()
        {
            Dispose(false);
        }
        #endregion

        #region Conversion Network <-> COM

        /// <summary>
        /// Every COM call in this class goes through this getter, so once Dispose has nulled the
        /// field, each member fails with Rad2dStalePointerException instead of touching a released
        /// object.
        /// </summary>
        private Interop.RAD2D.Categories ComRadObject
        {
            get
            {
                if (null == m_oComRadCategories)
                {
                    throw new Rad2dStalePointerException("The underlying COM Categories object is invalid/stale.");
                }
                return m_oComRadCategories;
            }
        }

        /// <summary>
        /// Returns the raw COM collection for code that must pass this wrapper back into COM calls;
        /// it throws the stale-pointer exception after disposal.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Asks the cache manager for the wrapper of a COM category under
        /// ObjectType.objTbarCategoryImpl, so the same COM object keeps mapping to one cached
        /// wrapper instead of a new one per call.
        /// </summary>
        internal Category GetCategory(Interop.RAD2D.Category oComRadCategory)
        {
            Category oCategory = (Category)ApplicationStarter.WrapperCacheManager.GetWrappedObject(
                oComRadCategory, (Interop.RAD2D.ObjectType)ObjectType.igCategory);

            return oCategory;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Adds a category through COM with all nine arguments and returns its cached wrapper. When
        /// logging is on, Name and ResourceDllName have ToString called on them outside the try
        /// block, so they must not be null then.
        /// </summary>
        public Category Add(String Name, int SmallMonoID, int SmallColorID, int LargeMonoID, int LargeColorID, int[] cmdIDs, short CmdCount, String[] CmdNames, String ResourceDllName)
        {
            Category oCategory = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Categories.Add", this, 10);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.Int32", SmallMonoID.ToString());
                m_log.LogParameter("In", "System.Int32", SmallColorID.ToString());
                m_log.LogParameter("In", "System.Int32", LargeMonoID.ToString());
                m_log.LogParameter("In", "System.Int32", LargeColorID.ToString());
                m_log.LogParameter("In", cmdIDs);
                m_log.LogParameter("In", "System.Int32", CmdCount.ToString());
                m_log.LogParameter("In", CmdNames);
                m_log.LogParameter("In", "System.String", ResourceDllName.ToString());
            }

            try
            {
                oCategory = GetCategory(ComRadObject.Add(Name, SmallMonoID, SmallColorID, LargeMonoID, LargeColorID, cmdIDs, CmdCount, CmdNames, ResourceDllName));

                // validate Cat Object
                if (null == oCategory)
                {
                    // A null wrapper becomes an exception so that HandleRADError reports it like
                    // any COM failure.
                    throw new RAD2dNullReturned("Categories.Add() failed to create a Catagory Object.", m_log);
                }
            }
            catch (Exception Rad2Exception)
            {
                // If HandleRADError returns instead of throwing, oCategory is still null here, so
                // the method returns null.
                HandleRADError(Rad2Exception, "Error in Categories.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oCategory);
                m_log.LogFunctionEnd("Categories.Add");
            }
            return oCategory;

        }

        /// <summary>
        /// Passes null as the COM resource DLL name and otherwise works like the nine-argument
        /// overload.
        /// </summary>
        public Category Add(String Name, int SmallMonoID, int SmallColorID, int LargeMonoID, int LargeColorID, int[] cmdIDs, short CmdCount, String[] CmdNames)
        {
            Category oCategory = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Categories.Add", this, 9);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.Int32", SmallMonoID.ToString());
                m_log.LogParameter("In", "System.Int32", SmallColorID.ToString());
                m_log.LogParameter("In", "System.Int32", LargeMonoID.ToString());
                m_log.LogParameter("In", "System.Int32", LargeColorID.ToString());
                m_log.LogParameter("In", cmdIDs);
                m_log.LogParameter("In", "System.Int32", CmdCount.ToString());
                m_log.LogParameter("In", CmdNames);
            }

            try
            {
                // The final null fills the ResourceDllName slot of the COM Add call.
                oCategory = GetCategory(ComRadObject.Add(Name, SmallMonoID, SmallColorID, LargeMonoID, LargeColorID, cmdIDs, CmdCount, CmdNames, null));

                // validate Cat Object
                if (null == oCategory)
                {
                    throw new RAD2dNullReturned("Categories.Add() failed to create a Catagory Object.", m_log);
                }
            }
            catch (Exception Rad2Exception)
            {
                HandleRADError(Rad2Exception, "Error in Categories.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oCategory);
                m_log.LogFunctionEnd("Categories.Add");
            }
            return oCategory;
        }

        /// <summary>
        /// Passes null for both the command names and the resource DLL name, so only the IDs and
        /// CmdCount describe the commands.
        /// </summary>
        public Category Add(String Name, int SmallMonoID, int SmallColorID, int LargeMonoID, int LargeColorID, int[] cmdIDs, short CmdCount)
        {
            Category oCategory = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Categories.Add", this, 8);
                m_log.LogParameter("In", "System.String", Name.ToString());
                m_log.LogParameter("In", "System.Int32", SmallMonoID.ToString());
                m_log.LogParameter("In", "System.Int32", SmallColorID.ToString());
                m_log.LogParameter("In", "System.Int32", LargeMonoID.ToString());
                m_log.LogParameter("In", "System.Int32", LargeColorID.ToString());
                m_log.LogParameter("In", cmdIDs);
                m_log.LogParameter("In", "System.Int32", CmdCount.ToString());
            }

            try
            {
                // The two trailing nulls fill the CmdNames and ResourceDllName slots.
                oCategory = GetCategory(ComRadObject.Add(Name, SmallMonoID, SmallColorID, LargeMonoID, LargeColorID, cmdIDs, CmdCount, null, null));

                // validate Cat Object
                if (null == oCategory)
                {
                    throw new RAD2dNullReturned("Categories.Add() failed to create a Catagory Object.", m_log);
                }
            }
            catch (Exception Rad2Exception)
            {
                HandleRADError(Rad2Exception, "Error in Categories.Add.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oCategory);
                m_log.LogFunctionEnd("Categories.Add");
            }
            return oCategory;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Wraps the COM Application object through the cache manager and casts the result to
        /// WrapperApplication.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                Object oAppObject = null;
                WrapperApplication oApplication = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Categories.Application", this, 1);
                }

                try
                {
                    oAppObject = ComRadObject.Application;
                    // The cast runs inside the try block, so a wrapper of another type lands in
                    // HandleRADError like any other failure.
                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oAppObject);

                    if (null == oApplication)
                    {
                        throw new RAD2dNullReturned("Categories.Application failed.", m_log);
                    }
                }
                catch (Exception Rad2Exception)
                {
                    HandleRADError(Rad2Exception, "Error in getting Categories.Application object.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("Categories.Application");
                }

                return oApplication;
            }
        }

        /// <summary>
        /// Wraps the COM Parent object through the cache manager and returns it as an Application,
        /// which is the override's RADObject result.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Object oParentObject = null;
                Application oApplication = null;


                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Categories.Parent", this, 1);
                }

                try
                {
                    // Parent is read from COM on every access and is never cached in this wrapper.
                    oParentObject = ComRadObject.Parent;
                    oApplication = (Application)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oParentObject);

                    if (null == oApplication)
                    {
                        throw new RAD2dNullReturned("Categories.Parent failed.", m_log);
                    }
                }
                catch (Exception Rad2Exception)
                {
                    HandleRADError(Rad2Exception, "Error in getting Categories.Parent value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("Categories.Parent");
                }
                return oApplication;
            }
        }

        /// <summary>
        /// Reads the live count from COM on every access, so the enumerator sees categories added
        /// while it runs.
        /// </summary>
        public int Count
        {
            get
            {
                int iValue = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Categories.Count", this, 1);
                }

                try
                {
                    iValue = ComRadObject.Count;
                }
                catch (Exception Rad2Exception)
                {
                    // If the handler returns, Count reports 0, and MoveNext then stops the loop at
                    // once.
                    HandleRADError(Rad2Exception, "Error in getting Categories.Count value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iValue.ToString());
                    m_log.LogFunctionEnd("Categories.Count");
                }
                return iValue;
            }
        }

        /// <summary>
        /// Zero-based lookup by position; a null COM result or a null wrapper becomes
        /// RAD2dNullReturned, which goes to HandleRADError.
        /// </summary>
        public Category this[int index]
        {
            get
            {
                Category oCategory = null;
                Interop.RAD2D.Category oComCategory = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Categories.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                try
                {
                    // Shifts the zero-based .NET index to the one-based COM index: this[0] asks
                    // COM for item 1, and this[Count-1] asks for item Count.
                    oComCategory = ComRadObject.get__Item(index+1);

                    // The cast to object makes this a plain reference check against null on the
                    // COM interface.
                    if (null == (object)oComCategory)
                    {
                        throw new RAD2dNullReturned("Categories.this[" + index.ToString() + "] failed to return a Toolbar Object.", m_log);
                    }

                    oCategory = GetCategory(oComCategory);

                    if (oCategory == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Category object.", m_log);
                    }
                }
                catch (Exception Rad2Exception)
                {
                    HandleRADError(Rad2Exception, "Error in getting Categories.this.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oCategory);
                    m_log.LogFunctionEnd("Categories.this");
                }

                return oCategory;
            }
        }

        /// <summary>
        /// Lookup by category name; the string goes to COM unchanged, with no index shift.
        /// </summary>
        public Category this[string index]
        {
            get
            {
                Category oCategory = null;
                Interop.RAD2D.Category oComCategory = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Categories.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }

                try
                {
                    oComCategory = ComRadObject.get__Item(index);

                    if (null == (object)oComCategory)
                    {
                        throw new RAD2dNullReturned("Categories.this[" + index.ToString() + "] failed to return a Toolbar Object.", m_log);
                    }

                    oCategory = GetCategory(oComCategory);

                    if (oCategory == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Category object.", m_log);
                    }
                }
                catch (Exception Rad2Exception)
                {
                    HandleRADError(Rad2Exception, "Error in getting Categories.this.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oCategory);
                    m_log.LogFunctionEnd("Categories.this");
                }

                return oCategory;
            }
        }

        #endregion

        #region IEnumerable<Category>

        /// <summary>
        /// The false argument turns off null skipping, so MoveNext only compares the index with
        /// Count.
        /// </summary>
        public IEnumerator<Category> GetEnumerator()
        {
            RemotableEnumerator<Category, Categories> oReEnum = new RemotableEnumerator<Category, Categories>(this, false);

            return oReEnum;
        }

        #endregion

        #region IEnumerable

        /// <summary>
        /// The non-generic form hands back the same remotable enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Hides the base Dispose with an internal one, so only code in this assembly can release
        /// the COM object; suppressing finalization keeps the finalizer from running the release
        /// step again.
        /// </summary>
        internal new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (null != m_oComRadCategories)
                {
                    // FinalReleaseComObject drops the runtime wrapper's whole reference count at
                    // once, so the COM object goes away even if the reference was handed out more
                    // than once.
                    Marshal.FinalReleaseComObject(m_oComRadCategories);
                    // With the field nulled, ComRadObject throws the stale-pointer exception on
                    // every later call.
                    m_oComRadCategories = null;
                }

                m_bDisposed = true;
            }
        }

        #region RemotableEnumerator

        /// <summary>
        /// A by-reference enumerator, so a client in another process or AppDomain moves a proxy and
        /// each step runs against this collection. It stores only an index and a collection
        /// reference, and it reads the items through the zero-based indexer.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Category
            where TItemCollectionClass : Categories
        {
            private bool m_bCheckForNullElement;
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// A null lease means .NET Remoting never lets this object's lifetime expire, so a long
            /// loop run by a remote client does not lose the enumerator partway through.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 means the first MoveNext lands on index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Reads through the collection indexer on each access, so every call reaches COM and
            /// logs again, and no item is cached.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Drops only this enumerator's reference to the collection and does not dispose the
            /// collection or its COM object.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            object IEnumerator.Current
            {
                get
                {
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

            /// <summary>
            /// Advances to the next position and returns true while that position is below the live
            /// Count.
            /// </summary>
            public bool MoveNext()
            {
                bool bResult = false;

                // With an empty collection it returns false without moving the index.
                if (m_CollectionInstance.Count == 0)
                {
                    return bResult;
                }

                // Null-skipping mode reads the item at each new index and stops at the first
                // non-null one; the result is true only if one was found.
                if (m_bCheckForNullElement)
                {
                    TItemClass oItem = default(TItemClass);
                    do
                    {
                        m_Index++;
                        oItem = (TItemClass)m_CollectionInstance[m_Index];
                        if (oItem != null)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (oItem != null)
                    {
                        bResult = true;
                    }
                }
                else
                {
                    // Plain mode: for Count 3, successive calls move to indices 0, 1 and 2 and
                    // return true, then move to 3 and return false.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bResult = true;
                    }
                }

                return bResult;
            }

            /// <summary>
            /// Sets the position back before the first item, so the next MoveNext reads index 0.
            /// </summary>
            public void Reset()
            {
                m_Index = -1;
            }
        }

        #endregion
    }
}
