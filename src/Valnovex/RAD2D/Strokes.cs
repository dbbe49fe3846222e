/*
 * Wraps the COM collection of strokes belonging to one linear pattern and translates the wrapper's
 * zero-based positions into the collection's one-based items. Add and the indexer each build a new
 * Stroke wrapper around the COM stroke they get back. Count, Remove, Application and Parent
 * forward to COM with the same log, try and HandleRADError pattern as Stroke. Enumeration goes
 * through a nested enumerator that calls back into Count and the indexer on every step rather than
 * caching COM items. Dispose or the finalizer fully releases the COM collection, and after that
 * every COM access fails with Rad2dStalePointerException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Linq;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Implements both generic and non-generic IEnumerable, so it works in foreach and LINQ,
    /// yielding one freshly built Stroke per element visited.
    /// </summary>
    public class Strokes : RADObject, IEnumerable<Valnovex.RAD2D.Stroke>, IEnumerable, IDisposable
    {
        #region "Constructors and Destructors"
        /// <summary>
        /// Accepts null without checking. A null collection shows up only later, when a member
        /// reaches ComRadObject and gets Rad2dStalePointerException.
        /// </summary>
        internal Strokes(Valnovex.RAD2D.Interop.RAD2D.Strokes oComRadStrokes)
        {
            m_oComRadStrokes = oComRadStrokes;
        }

         /// <summary>
         /// Releases the COM collection if Dispose was never called.
         /// </summary>
         ~Strokes() 
        {

            Dispose(false);
        }
        #endregion

        #region "Variables, Defines"
        /// <summary>
        /// The COM collection this wrapper owns. Dispose clears it to null so later access is
        /// detected as stale.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Strokes m_oComRadStrokes = null;
        private bool m_bDisposed = false;
        #endregion

        #region "Internals and Privates"

        /// <summary>
        /// Get the COM pointer to the Strokes collection
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Strokes ComRadObject
        {
            get
            {
                if (m_oComRadStrokes == null)
                {
                    throw new Rad2dStalePointerException("The underlying COM Strokes object is invalid/stale.");
                }
                return m_oComRadStrokes;
            }
        }
        /// <summary>
        /// Returns the underlying definition object
        /// </summary>
        /// <returns>Underlying definition object; Strokes</returns>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }
        #endregion

        #region "Functions"
        /// <summary>
        /// Adds a new Stroke to the end of the Strokes collection.
        /// </summary>
        /// <param name="strokeLength"></param>
        /// <returns></returns>
        public Valnovex.RAD2D.Stroke Add(double strokeLength)
        {
            // The stroke is appended at the end, so in a collection of 3 strokes the new one
            // becomes zero-based position 3 for the indexer and Remove.
            Valnovex.RAD2D.Stroke retStroke = null;
            Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Strokes.Add", this, 1);
                m_log.LogParameter("In", "System.Double", strokeLength.ToString());
            }


            try
            {

                oComStroke = this.ComRadObject.Add(strokeLength);
                // The returned Stroke owns the new COM stroke and releases it only when disposed
                // or finalized. If COM returns null, the Stroke constructor throws
                // ArgumentNullException, and HandleRADError handles that like any other failure.
                retStroke = new Valnovex.RAD2D.Stroke(oComStroke);

            }
            catch (System.Exception theException)
            {
                base.HandleRADError(theException, "Error in getting Strokes.Add");

            }

            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", retStroke);
                    m_log.LogFunctionEnd("Strokes.Add");
                }
            }
            return retStroke;
        }

        #endregion

        #region "Properties"
        /// <summary>
        /// Application is the top level of the object model or hierarchy
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                WrapperApplication retApplication = null;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Strokes.Application", this, 1);

                try
                {
                    // Resolved through the shared wrapper cache, as in Stroke.Application. Here,
                    // though, logging sits in finally, so the end of the call is logged before the
                    // null check below can throw.
                    Object theTargetObject = (Object)ComRadObject.Application;
                    retApplication = (WrapperApplication)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(theTargetObject));
                }
                catch (System.Exception theException)
                {

                    base.HandleRADError(theException, "Error in getting Strokes.Application");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", retApplication);
                        m_log.LogFunctionEnd("Strokes.Application");
                    }
                }
                if (retApplication == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }
                return retApplication;
            }

        }

        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            get
            {
                // 0 is the fallback on a failure that HandleRADError lets through. The enumerator
                // reads such a result as an empty collection and stops.
                int retCount = 0;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Strokes.Count", this, 1);

                try
                {
                    retCount = ComRadObject.Count;
                }
                catch (System.Exception theException)
                {

                    base.HandleRADError(theException, "Error in getting Strokes.Count");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", retCount.ToString());
                        m_log.LogFunctionEnd("Strokes.Count");
                    }
                }
                return retCount;
            }
        }

        /// <summary>
        /// Parent
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                LinearPattern m_retApplication = null;
                Valnovex.RAD2D.Interop.RAD2D.Document DocumentTemp;
                Valnovex.RAD2D.Interop.RAD2D.LinearPattern LinearPatternTemp;
                Document documentTemp = null;
                string enumStyleNameTemp;

                if (m_bIsLogging)
                    m_log.LogFunctionStart("Strokes.Parent", this, 1);
                DocumentTemp = null;
                LinearPatternTemp = null;
                try
                {
                    // One hop shorter than Stroke.Parent, because the collection's COM parent is
                    // the linear pattern itself. The pattern's document then gives the cache key
                    // for a new LinearPattern wrapper keyed by style name.
                    LinearPatternTemp = ComRadObject.Parent;
                    DocumentTemp = LinearPatternTemp.Parent;
                    documentTemp = (Document)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(DocumentTemp));
                    enumStyleNameTemp = LinearPatternTemp.StyleName;
                    m_retApplication = new LinearPattern(documentTemp.DocumentCacheKey, documentTemp, enumStyleNameTemp);
                }
                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Strokes.Parent");
                }

                finally
                {
                    // The COM pattern is released whether or not the wrapper was built, since only
                    // its parent and style name were needed.
                    if (LinearPatternTemp != null)
                    {
                        int i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(LinearPatternTemp);
                    }
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", m_retApplication);
                        m_log.LogFunctionEnd("Strokes.Parent");
                    }
                }
                // A null result throws, so Parent never returns null.
                if (m_retApplication == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("Application is null", m_log);
                }

                return m_retApplication;
            }
        }

        /// <summary>
        /// Remove an object from collection by index
        /// </summary>
        /// <param name="intIndex"></param>
        public void Remove(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Strokes.Remove", this, 1);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
            }

            try
            {
                // Callers pass a zero-based position and COM is one-based, so Remove(0) removes
                // COM item 1, the first stroke. Unlike the indexer, this method does not reject
                // negative positions itself, so Remove(-1) asks COM for item 0, and any failure
                // goes to HandleRADError.
                ComRadObject.Remove(intIndex + 1);
            }
            catch (System.Exception theException)
            {

                base.HandleRADError(theException, "Error in getting Strokes.Remove");
            }
            finally
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Strokes.Remove");
                }
            }
        }

        /// <summary>
        /// Get an indexed item from the collection
        /// </summary>
        /// <param name="intIndex">required; value between 0 and Count </param>
        /// <returns></returns>
        public Valnovex.RAD2D.Stroke this[int intIndex]
        {
            get
            {
                Valnovex.RAD2D.Stroke oStroke = null;
                Valnovex.RAD2D.Interop.RAD2D.Stroke oComStroke = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Strokes.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", intIndex.ToString());
                }

                // Negative positions are rejected before the try block, so this exception reaches
                // the caller directly without HandleRADError. Positions at or past Count are not
                // checked here and are left to COM.
                if (intIndex < 0)
                {
                    throw new RAD2dInvalidInput("Strokes.this, Index should be >= 0", m_log);
                }
                try
                {

                    // Converts zero-based to one-based, so this[2] fetches COM item 3. Each call
                    // builds a new Stroke around the COM item, so reading the same position twice
                    // yields two separate wrappers.
                    oComStroke = this.ComRadObject.get__Item(intIndex + 1);
                    if (oComStroke == null)
                    {
                        // Thrown inside the try block, so it goes to HandleRADError instead of
                        // leaving directly.
                        throw new RAD2dNullReturned("Strokes.this[" + intIndex + "] failed to return a Stroke Object.", m_log);
                    }
                    oStroke = new Stroke(oComStroke);

                    if (oStroke == null)
                    {
                        throw new RAD2dNullReturned("Strokes.this[" + intIndex + "] failed to return a Stroke Object.", m_log);
                    }
                }

                catch (System.Exception theException)
                {
                    base.HandleRADError(theException, "Error in getting Strokes.Count");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oStroke);
                    m_log.LogFunctionEnd("Strokes.this");
                }
                // Null only when a failure went to HandleRADError and it returned without
                // throwing.
                return oStroke;
            }
        }
        #endregion

        #region "Dispose Support"
        /// <summary>
        /// Releases the COM collection now and suppresses the finalizer, so the release happens
        /// once.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool bDisposing)
        {
            int i = 0;
            if (m_bDisposed)
                return;
            if (bDisposing)
            {
                // Free the Managed Object being exposed
            }
            if (m_oComRadStrokes != null)
            {
                // Fully releases the COM collection. Stroke wrappers already handed out hold their
                // own COM items, and those are not released here.
                i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadStrokes);
                m_oComRadStrokes = null;
            }
            m_bDisposed = true;
        }
        #endregion

        #region "IEnumerable Support"
        /// <summary>
        /// Gets an Enumerator that may be used to iterate over the collection.
        /// </summary>
        /// <returns></returns>
        public IEnumerator<Stroke> GetEnumerator()
        {
            // Each enumeration gets its own enumerator positioned before the first item. Nothing
            // is read from COM until MoveNext runs.
            return new RemotableEnumerator<Stroke, Strokes>(this);
        }

        /// <summary>
        /// Gets an Enumerator that may be used to iterate over the collection.
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region "RemotableEnumerator Support Class"
        /// <summary>
        /// This class lets the Strokes collection class be used in foreach loops
        /// without exposing an explicit GetEnumerator function. Calling the explicit
        /// GetEnumerator function for IEnumerable may cause native side memory leaks in applications
        /// that are caching COM objects.
        /// </summary>
        /// <typeparam name="TItemClass">The class of an item in the Strokes Collection. Strokes.</typeparam>
        /// <typeparam name="TItemCollectionClass">The class of the collection whos items are being enumerated . Strokes.</typeparam>
        class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject, IEnumerator<TItemClass>
             where TItemClass : Stroke
             where TItemCollectionClass : Strokes
        {
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position of the current item; -1 means before the first item.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The enumerated collection. Every step calls back into it, so its Count and indexer
            /// are read live from COM.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            public override System.Object InitializeLifetimeService()
            {
                return null; // This allows instances of this class to live forever
            }

            /// <summary>
            /// Starts before the first item, so the first successful MoveNext lands on position 0.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            public TItemClass Current
            {
                get
                {
                    // Builds a new Stroke through the collection indexer on every access, so
                    // reading Current twice in one step yields two wrappers. Before the first
                    // MoveNext the position is -1, and the indexer throws RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Drops the collection reference and resets the position. It does not dispose the
            /// collection or any Stroke already handed out.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            #region IEnumerator<TItemClass> Members
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only IndexOutOfRangeException is mapped to InvalidOperationException.
                        // RAD2dInvalidInput from position -1 passes through unchanged.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {

                bool result = false;
                // Count is read from COM on every call, and an empty collection returns false
                // without advancing.
                if (m_CollectionInstance.Count == 0)
                    return result;

                // Advances, then tests against a fresh Count. With 2 strokes, successive calls
                // move to 0 and 1 returning true, then to 2 returning false. Strokes removed
                // during the loop shorten the walk, because the count is re-read each time.
                m_Index++;
                if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                {
                    result = true;
                }
                return result;
            }

            /****
             * Reset is not supported by this enumerator; it throws an exception.
             */
            public void Reset()
            {
                throw new NotSupportedException();
            }
            #endregion

            #region IEnumerator<TItemClass> Members

            /// <summary>
            /// The explicit interface members forward to the public ones, so generic and
            /// non-generic callers share the same position and fetch logic.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            #endregion

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                Dispose();
            }

            #endregion

            #region IEnumerator Members

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }

            #endregion
        }
        #endregion // End of RemotableEnumerator support class

    }
}
