/*
 * Wraps the hatch pattern style collection of a parent Document's COM object. Each public member
 * fetches the COM collection through ComRadObject, does one operation, and releases it in a
 * finally block through ReleaseComRadHatchPatternStyles, so the stored reference is null between
 * calls; the getter and Dispose throw if it is not. Item access returns a new HatchPatternStyle
 * built from the style name and the parent document, and the COM item is released at once rather
 * than kept. Enumeration uses a MarshalByRefObject enumerator that walks by zero-based index
 * through the int indexer and Count, so each step makes fresh COM calls. Errors inside the try
 * blocks go to HandleRADError, and calls are logged when m_bIsLogging is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    // Indicate that the HatchPatternStyles class supports for each enumeration so that
    //  we can use foreach loops in .NET code
    public class HatchPatternStyles : TransientObjectBase, IEnumerable<HatchPatternStyle>
    {
        /// <summary>
        /// Holds the COM collection only for the span of one member call; ComRadObject sets it and
        /// ReleaseComRadHatchPatternStyles clears it, and both of them and Dispose check its null
        /// state to catch unpaired calls.
        /// </summary>
        Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyles m_oComRadHatchPatternStyles = null;
        /// <summary>
        /// Set once the base disposal has run, so that a second Dispose call, or the finalizer
        /// after an explicit call, does not dispose the base again.
        /// </summary>
        private bool m_bDisposed = false;

        #region "Private methods"

        /// <summary>
        /// Builds a wrapper that knows its parent only by cache key and document; the COM
        /// collection is not fetched here but on each member call.
        /// </summary>
        internal HatchPatternStyles(string sParentCacheKey, Document oParentDocument)
            : base(sParentCacheKey, oParentDocument)
        {
        }

        /// <summary>
        /// Variant that also passes the parent's persist key and object type to the base class.
        /// </summary>
        internal HatchPatternStyles(string sParentCacheKey, System.Int32 iParentPersistKey,
            Document oParentDocument, Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType)
            : base(sParentCacheKey, iParentPersistKey, oParentDocument, parentType)
        {
        }

        /// <summary>
        /// Finalizer path, disposing with bDisposing false; it does not run once the internal
        /// Dispose has suppressed finalization.
        /// </summary>
        ~HatchPatternStyles()
        {
            Dispose(false);
        }

        // Gets Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyles instance
        private Interop.RAD2D.HatchPatternStyles ComRadObject
        {
            // Each get fetches a fresh COM reference from the parent document and stores it, so it
            // may be read only once before ReleaseComRadHatchPatternStyles runs; a second read
            // without a release throws RAD2dComObjNotReleased.
            get
            {
                if (m_oComRadHatchPatternStyles != null)
                {
                    throw new RAD2dComObjNotReleased("Calling GetComRadHatchPatternStyles with COM object elevated.  GetComRadHatchPatternStyles should be null.", m_log);
                }

                // A missing parent throws before any COM access, so the field stays null.
                object oParent = ParentObject;
                if (oParent == null)
                {
                    throw new Rad2dTransientObjectInvalidParent("Missing parent for HatchPatternStyles", m_log);
                }

                // The parent must be a Document; any other parent type makes this cast throw.
                Document oParentDocument = (Document)oParent;
                Interop.RAD2D.Document oComParent = oParentDocument.GetInternalComDocument();
                m_oComRadHatchPatternStyles = oComParent.HatchPatternStyles;
                return m_oComRadHatchPatternStyles;
            }
        }

        // Releases Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyles instance
        private int ReleaseComRadHatchPatternStyles()
        {
            // Counterpart of ComRadObject: releases the stored reference and clears the field so
            // the next member call can fetch again, and returns the count from
            // Marshal.ReleaseComObject; calling it when nothing is held throws.
            if (m_oComRadHatchPatternStyles == null)
            {
                throw new RAD2dComObjNotReleased("Calling ReleaseComRadHatchPatternStyles with null COM object.  ReleaseComRadHatchPatternStyles should not be null.", m_log);
            }

            int retval = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComRadHatchPatternStyles);
            m_oComRadHatchPatternStyles = null;
            return retval;
        }

        //Create a wrapper for the given COM object
        private HatchPatternStyle CreateHatchPatternStyleWrapper(string sName)
        {
            // The wrapper is keyed by the style name and the parent document rather than holding
            // the COM item, so callers can release that item as soon as its name has been read.
            HatchPatternStyle oHatchPatternStyle = new HatchPatternStyle(ParentDocument.DocumentCacheKey, ParentDocument, sName);
            return oHatchPatternStyle;
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Hands out the COM collection through ComRadObject and clears the field, so later
        /// members can fetch their own.
        /// </summary>
        internal override Object ComfromNet()
        {
            Object oComRads = ComRadObject;
            m_oComRadHatchPatternStyles = null;
            return oComRads;
        }

        /// <summary>
        /// Looks the COM item up in the shared wrapper cache instead of building a new wrapper by
        /// name as Add and the indexers do; the cast assumes the cache maps it to a
        /// HatchPatternStyle.
        /// </summary>
        internal HatchPatternStyle GetHatchPatternStyle(Interop.RAD2D.HatchPatternStyle oComRadHatchPatternStyle)
        {
            HatchPatternStyle oWrapperhatchpatternStyle = (HatchPatternStyle)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadHatchPatternStyle);
            return oWrapperhatchpatternStyle;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Adds a style through the COM collection and returns a new wrapper for it; the COM item
        /// and the collection are released in the finally block whether or not the add succeeded.
        /// </summary>
        public HatchPatternStyle Add(string Name, string Parent)
        {
            if (m_bIsLogging == true) { m_log.LogFunctionStart("HatchPatternStyles.Add", this, 3); m_log.LogParameter("In", "System.String", Name); m_log.LogParameter("In", "System.String", Parent); }
            HatchPatternStyle retVal = null;
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyles oComRads = null;
            Interop.RAD2D.HatchPatternStyle oCompatternstyle = null;
            string sName = null;
            try
            {
                oComRads = ComRadObject;
                oCompatternstyle = oComRads.Add(Name, Parent);
                // The wrapper takes the name reported back by the COM item, not the Name argument.
                sName = oCompatternstyle.Name;
                retVal = CreateHatchPatternStyleWrapper(sName);
                if (retVal == null)
                {
                    throw new RAD2dNullReturned("Could not return a valid HatchPatternStyle object.", m_log);
                }
            }
            catch (System.Exception oE)
            {
                HandleRADError(oE, "Error in getting HatchPatternStyles.Add");
            }
            finally
            {
                // The item is still null if the add failed before it was returned, so only a
                // fetched item is released.
                if (oCompatternstyle != null)
                {
                    int iRef = System.Runtime.InteropServices.Marshal.ReleaseComObject(oCompatternstyle); // Release COM object
                }
                // Runs whenever the collection was fetched, keeping the field null for the next call.
                if (oComRads != null)
                {
                    ReleaseComRadHatchPatternStyles();
                }
                // Logs whatever retVal holds when the block ends, which is null if anything failed
                // before the wrapper was built.
                if (m_bIsLogging == true) { m_log.LogParameter("Return", retVal); m_log.LogFunctionEnd("HatchPatternStyles.Add"); }
            }
            return retVal;
        }

        public WrapperApplication Application
        {
            get
            {
                // Resolves the application object through the COM collection and maps it to its
                // wrapper via the shared wrapper cache; a cache miss throws RAD2dNullReturned
                // inside the try and goes to HandleRADError.
                if (m_bIsLogging == true) { m_log.LogFunctionStart("HatchPatternStyles.Application", this, 1); }
                WrapperApplication oWrapperApplication = null;
                object oParent = null;
                Interop.RAD2D.HatchPatternStyles oComRads = null;
                try
                {
                    oComRads = ComRadObject;
                    oParent = oComRads.Application;
                    oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oParent);
                    if (oWrapperApplication == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (System.Exception oE)
                {
                    HandleRADError(oE, "Error in getting HatchPatternStyles.Application value");
                }
                finally
                {
                    if (oComRads != null)
                    {
                        ReleaseComRadHatchPatternStyles();
                    }
                    if (m_bIsLogging == true) { m_log.LogParameter("Return", oWrapperApplication); m_log.LogFunctionEnd("HatchPatternStyles.Application"); }
                }
                return oWrapperApplication;
            }
            set
            {
                throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Every read is a separate COM round trip through ComRadObject, and the enumerator's
        /// MoveNext reads it on each step.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging == true) { m_log.LogFunctionStart("HatchPatternStyles.Count", this, 1); }
                Int32 retVal = 0;
                Interop.RAD2D.HatchPatternStyles oComRads = null;
                try
                {
                    oComRads = ComRadObject;
                    retVal = oComRads.Count;
                }
                catch (System.Exception oE)
                {
                    HandleRADError(oE, "Error in getting HatchPatternStyles.Count value");
                }
                finally
                {
                    if (oComRads != null)
                    {
                        ReleaseComRadHatchPatternStyles();
                    }
                    if (m_bIsLogging == true) { m_log.LogParameter("Return", "System.Int32", retVal.ToString()); m_log.LogFunctionEnd("HatchPatternStyles.Count"); }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Reads only the stored parent and makes no COM call, so there is no finally block
        /// releasing the collection, and the result is logged after the catch.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                if (m_bIsLogging == true) { m_log.LogFunctionStart("HatchPatternStyles.Parent", this, 1); }
                Document oParent = null;
                try
                {
                    // A parent of another type makes the cast throw, and a null parent throws
                    // RAD2dNullReturned; both go to HandleRADError.
                    oParent = (Document)ParentObject;
                    if (oParent == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid Document object.", m_log);
                    }
                }
                catch (System.Exception oE)
                {
                    HandleRADError(oE, "Error in getting HatchPatternStyles.Parent value");
                }
                if (m_bIsLogging == true) { m_log.LogParameter("Return", oParent); m_log.LogFunctionEnd("HatchPatternStyles.Parent"); }
                return oParent;
            }
        }

        /// <summary>
        /// Removes the style with the given name from the COM collection and returns nothing.
        /// </summary>
        public void Remove(string Name)
        {
            if (m_bIsLogging == true) { m_log.LogFunctionStart("HatchPatternStyles.Remove", this, 1); m_log.LogParameter("In", "System.String", Name); }
            Valnovex.RAD2D.Interop.RAD2D.HatchPatternStyles oComRads = null;
            // Checked before the try, so a null or empty name throws straight to the caller
            // without reaching HandleRADError or the finally block.
            if (string.IsNullOrEmpty(Name))
            {
                throw new RAD2dInvalidInput("Name/oBaseStyle is null", m_log);
            }
            try
            {
                oComRads = ComRadObject;
                oComRads.Remove(Name);
            }
            catch (System.Exception oE)
            {
                HandleRADError(oE, "Error in HatchPatternStyles.Remove.");
            }
            finally
            {
                if (oComRads != null)
                {
                    ReleaseComRadHatchPatternStyles();
                }
                if (m_bIsLogging == true) { m_log.LogFunctionEnd("HatchPatternStyles.Remove"); }
            }
        }

        /// <summary>
        /// Zero-based access for .NET callers over the COM collection.
        /// </summary>
        public HatchPatternStyle this[int intIndex]
        {
            get
            {
                if (m_bIsLogging == true) { m_log.LogFunctionStart("HatchPatternStyles.this", this, 2); m_log.LogParameter("In", "System.Int32", intIndex.ToString()); }
                HatchPatternStyle retVal = null;
                Interop.RAD2D.HatchPatternStyles oComRads = null;
                Interop.RAD2D.HatchPatternStyle oCompatternstyle = null;
                string sName = null;
                try
                {
                    if (intIndex < 0)
                    {
                        throw new RAD2dInvalidInput("HatchPatternStyles.this, Index should be >= 0", m_log);
                    }
                    oComRads = ComRadObject;
                    // The COM collection counts from one, so the index is shifted: intIndex 0
                    // reads COM item 1, and intIndex 2 reads COM item 3.
                    oCompatternstyle = oComRads[(intIndex + 1)];
                    sName = oCompatternstyle.Name;
                    retVal = CreateHatchPatternStyleWrapper(sName);
                    if (retVal == null)
                    {
                        throw new RAD2dNullReturned("HatchPatternStyles.this failed to return a valid ", m_log);
                    }
                }
                catch (System.Exception oE)
                {
                    HandleRADError(oE, "Error in getting HatchPatternStyles this[int intIndex]");
                }
                finally
                {
                    if (oCompatternstyle != null)
                    {
                        int iRef = System.Runtime.InteropServices.Marshal.ReleaseComObject(oCompatternstyle); // Release COM object
                    }
                    if (oComRads != null)
                    {
                        ReleaseComRadHatchPatternStyles();
                    }
                    if (m_bIsLogging == true) { m_log.LogParameter("Return", retVal); m_log.LogFunctionEnd("HatchPatternStyles.this"); }
                }
                return retVal;
            }
        }

        /// <summary>
        /// Name-based lookup; the key goes to the COM collection unchanged, and the wrapper is
        /// built from the name the COM item reports.
        /// </summary>
        public HatchPatternStyle this[string intIndex]
        {
            get
            {
                if (m_bIsLogging == true) { m_log.LogFunctionStart("HatchPatternStyles.this", this, 2); m_log.LogParameter("In", "System.String", intIndex); }
                HatchPatternStyle retVal = null;
                Interop.RAD2D.HatchPatternStyles oComRads = null;
                Interop.RAD2D.HatchPatternStyle oCompatternstyle = null;
                string sName = null;
                try
                {
                    if (intIndex == null)
                    {
                        throw new RAD2dInvalidInput("HatchPatternStyles.this, Index should not be null", m_log);
                    }
                    oComRads = ComRadObject;
                    oCompatternstyle = oComRads[intIndex];
                    sName = oCompatternstyle.Name;
                    retVal = CreateHatchPatternStyleWrapper(sName);
                    if (retVal == null)
                    {
                        throw new RAD2dNullReturned("HatchPatternStyles.this failed to return a valid ", m_log);
                    }
                }
                catch (System.Exception oE)
                {
                    HandleRADError(oE, "Error in getting HatchPatternStyles this[int intIndex]");
                }
                finally
                {
                    if (oCompatternstyle != null)
                    {
                        int iRef = System.Runtime.InteropServices.Marshal.ReleaseComObject(oCompatternstyle); // Release COM object
                    }
                    if (oComRads != null)
                    {
                        ReleaseComRadHatchPatternStyles();
                    }
                    if (m_bIsLogging == true) { m_log.LogParameter("Return", retVal); m_log.LogFunctionEnd("HatchPatternStyles.this"); }
                }
                return retVal;
            }
        }

        #region "Iterators"

        // Return the IEnumerator for the HatchPatternStyles
        public IEnumerator<HatchPatternStyle> GetEnumerator()
        {
            // Each call gives a new enumerator positioned before the first item, with null-element
            // checking left off.
            return new RemotableEnumerator<HatchPatternStyle, HatchPatternStyles>(this);
        }

        // Required to implement non-generic IEnumerable interface as well
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #endregion

        #region Private classes

        /// <summary>
        /// Derives from MarshalByRefObject so that a remoting client walks the collection through a
        /// proxy; it holds only the collection and an index, and fetches each item through the
        /// collection's int indexer on every Current read.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject,
        IEnumerator<TItemClass>
        where TItemClass : HatchPatternStyle
        where TItemCollectionClass : HatchPatternStyles
        {
            /// <summary>
            /// When true, MoveNext steps past positions whose indexer result is null.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position passed to the collection's int indexer; -1 means before the
            /// first item.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            // Required to implement non-generic IEnumerator interface as well
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Maps IndexOutOfRangeException to InvalidOperationException, the
                        // exception IEnumerator.Current uses for a position outside the
                        // collection.
                        return (TItemClass)((HatchPatternStyles)m_CollectionInstance)[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            // For some reason, implementing a null IDisposable interface method does not work within a MarshalByRefObject. So, implementing it explicitly instead
            void IDisposable.Dispose()
            {
                // The explicit interface member forwards to the public Dispose.
                Dispose();
            }

            // Required to implement non-generic IEnumerator interface as well
            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            // Required to implement non-generic IEnumerator interface as well
            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }

            /// <summary>
            /// Returning null gives the remoting lease an unlimited lifetime, so the proxy stays
            /// usable for as long as a client holds the enumerator.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// Starts before the first item; the collection is only referenced, not copied, so
            /// later changes to it show up during the walk.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Builds a new wrapper on every read, so reading Current twice at one position calls
            /// the indexer, and COM, twice.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)((HatchPatternStyles)m_CollectionInstance)[m_Index];
                }
            }

            /// <summary>
            /// Implements the IDisposable.Dispose method which Disposes the enumerator
            /// </summary>
            public void Dispose()
            {
                // Drops the collection reference and resets the position; after this the
                // enumerator holds no collection and must not be moved again.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            // Required by IEnumerator
            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    return Current;
                }
            }

            /// <summary>
            /// Implements the IEnumerator.MoveNext method which checks whether additional items exist in the collection and takes action accordingly
            /// </summary>
            /// <returns>Boolean specifying whether additional items exist in the collection</returns>
            public bool MoveNext()
            {
                bool bResult = false;

                // Skip in all cases where we know that internal state does not allow a correct enumeration
                if (m_CollectionInstance.Count == 0)
                {
                    // An empty collection ends the walk at once and leaves m_Index unchanged.
                    return bResult;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass oElement = null;
                    do
                    {
                        // Advances and reads the item at the new position, repeating while the
                        // item is null and the index is still within the current count.
                        m_Index++;
                        oElement = (TItemClass)((HatchPatternStyles)m_CollectionInstance)[m_Index];
                        if (oElement != null)
                        {
                            break;
                        }
                        // Break out of the loop if we have either reached the end of the array, or
                        // if the index is invalid according to the current count.
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    // The result is true only when the loop stopped on a non-null item.
                    if (oElement != null)
                    {
                        bResult = true;
                    }
                }
                else
                {
                    // Example: with Count 3, m_Index goes from -1 to 0, 1 and 2 with true results,
                    // then to 3, which returns false. Count is read again on each call, so a style
                    // added or removed during the walk changes where it stops.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bResult = true;
                    }
                }
                return bResult;
            }

            // Required to implement non-generic IEnumerator interface as well
            public void Reset()
            {
                throw new System.NotImplementedException();
            }
        }

        #endregion

        /// <summary>
        /// Explicit disposal runs the full path and suppresses the finalizer so that disposal does
        /// not run a second time.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // Disposes internal wrapper created COM objects
        // Implements the Disposal pattern
        protected override void Dispose(bool bDisposing)
        {
            // This check runs before the m_bDisposed guard, so any Dispose call, including the one
            // from the finalizer, throws while a COM collection is still held.
            if (m_oComRadHatchPatternStyles != null)
            {
                throw new RAD2dComObjNotReleased("HatchPatternStyles being disposed with COM object elevated.  objComRadHatchPatternStyles should be null.", m_log);
            }

            // Base disposal runs only on the first call.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                // Call into base class for disposal of managed resources
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
    }
}
