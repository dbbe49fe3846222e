/*
 * Wraps a COM smart frame collection as a .NET enumerable of SmartFrame2d wrappers. It adds frames
 * either from two centerline endpoints or from an origin with four face offsets. All access goes
 * through the ComRadObject accessor, which throws once Dispose has released and nulled the COM
 * reference. COM results are mapped to wrappers through the shared WrapperCacheManager, and this
 * collection passes an explicit object type for frame items. Each public member logs its inputs
 * when logging is on, makes the COM call inside a try, and hands failures to HandleRADError. The
 * indexers are the exception: they rethrow their own null-item exception directly. The nested
 * enumerator re-queries Count and the integer indexer on every step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents a collection of SmartFrame2d objects
    /// </summary>
    /// <example>
    /// This example creates a new SmartFrame2d, by getting the smartframe collection and apply the AddBy2Points.
    /// <code lang="CS"><![CDATA[
    /// SmartFrames2d oSmartFrames2ds;
    /// oSmartFrames2ds = oSheet.SmartFrames;
    /// SmartFrame2d oSmartFrame2d;
    /// oSmartFrame2d = oSmartFrames2ds.AddBy2Points(LineHorz_STYLENAME, dCableTrayLevel, -21.32354, dCableTrayLevel, -12.32353);/]]></code>
    /// </example>
    public class SmartFrames2d : RADObject, IEnumerable<SmartFrame2d>
    {
        /// <summary>
        /// COM collection that every member forwards to. The constructor sets it and only Dispose
        /// clears it.
        /// </summary>
        Valnovex.RAD2D.Interop.RAD2D.SmartFrames2d m_oComRadSmartFrames2d = null;

        #region Constructors

        /// <summary>
        /// Makes disposal happen once: after it is set, later Dispose calls do nothing.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Creates .NET SmartFrame2ds wrapper from the underlying RAD COM SmartFrame2ds object.
        /// </summary>
        /// <param name="oComRadSmartFrames2d">RAD COM SmartFrame2ds object.</param>
        internal SmartFrames2d(Valnovex.RAD2D.Interop.RAD2D.SmartFrames2d oComRadSmartFrames2d)
        {
            // Stores the argument as given. The cast is to its own declared type, and no null
            // check is made, so a null surfaces later as Rad2dStalePointerException.
            m_oComRadSmartFrames2d = (Valnovex.RAD2D.Interop.RAD2D.SmartFrames2d)oComRadSmartFrames2d;
        }


        ~SmartFrames2d()
        {
        }
        #endregion

        #region Properties

        private Valnovex.RAD2D.Interop.RAD2D.SmartFrames2d ComRadObject
        {
            get
            {
                // A null field means the reference was never supplied or has been released by
                // Dispose. Since every member reads through here, use after disposal fails with
                // the stale-pointer exception.
                if (null == m_oComRadSmartFrames2d)
                {
                    throw new Rad2dStalePointerException("The underlying COM SmartFrames2d object is invalid/stale.", m_log);
                }
                return (Valnovex.RAD2D.Interop.RAD2D.SmartFrames2d)m_oComRadSmartFrames2d;
            }
        }

        /// <summary>
        /// Hands out the underlying COM object through the accessor, so after disposal this throws
        /// instead of returning null.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }

        internal SmartFrame2d GetSmartFrame2d(Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d oComRadSmartFrame2d)
        {
            // Passes the igSmartFrame2d object type along with the COM reference, unlike the
            // untyped lookups used for Application and Parent. A null from the cache stays null
            // through the cast, and a wrapper of another type fails it with InvalidCastException.
            SmartFrame2d oSmartFrame2d = (SmartFrame2d)(ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadSmartFrame2d, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSmartFrame2d));
            return oSmartFrame2d;
        }
        #endregion

        #region Methods


        /// <summary>
        /// Adds a SmartFrame2d object to the SmartFrame2ds collection. In addition, you can specify the source document and source type for the Frame.
        /// Creates a smart frame by specifying the style in formation of the created smart frame, the two endpoints that define its centerline, and the source in
        /// formation of the frame (if any). 
        /// Overloaded method. 
        /// </summary>
        /// <param name="strStyleName">string - Name of the style to be used for the created item. You can use Styles.Count to count the Styles present in the given revision and use 	Styles.Choose(iIndex) to get a style with a valid index that is present in the given revision. To 	get details on these methods open the CCI Help.</param>
        /// <param name="dblX1">The X coordinate of the first end of the SmartFrame2d.</param>
        /// <param name="dblY1">The Y coordinate of the first end of the SmartFrame2d.</param>
        /// <param name="dblX2">The X coordinate of the End point of the SmartFrame2d.</param>
        /// <param name="dblY2">The Y coordinate of the End point of the SmartFrame2d.</param>
        /// <param name="blnIsLink">B00LEAN - The smart frame uses the styled graphics for the smart frame. 'True'- The smart frame is a link, else 'False'- The smart frame is embedded</param>
        /// <param name="strSourceDoc">strSourceDoc of the smart frame content</param>
        /// <param name="strSourceType">type of the smart frame content</param>
        /// <returns>The created SmartFrame2d.</returns>
        public SmartFrame2d AddBy2PointsEx(string strStyleName, double dblX1, double dblY1, double dblX2, double dblY2, bool blnIsLink, string strSourceDoc, string strSourceType)
        {
            // Reads the logging flag once so start and end entries stay paired even if logging
            // changes mid-call.
            bool bLogThis = this.m_bIsLogging;
            if (bLogThis)
            {
                this.m_log.LogFunctionStart("SmartFrames2d.AddBy2PointsEx", this, 8);
                this.m_log.LogParameter("In", "System.String", strStyleName);
                this.m_log.LogParameter("In", "System.Double", dblX1.ToString());
                this.m_log.LogParameter("In", "System.Double", dblY1.ToString());
                this.m_log.LogParameter("In", "System.Double", dblX2.ToString());
                this.m_log.LogParameter("In", "System.Double", dblY2.ToString());
                this.m_log.LogParameter("In", "System.Boolean", blnIsLink.ToString());
                this.m_log.LogParameter("In", "System.String", strSourceDoc);
                this.m_log.LogParameter("In", "System.String", strSourceType);
            }
            SmartFrame2d oSmartFrame2d = null;
            try
            {
                // All eight arguments pass straight to COM with no local checks on coordinates,
                // the style name or the source strings.
                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d oRADSmartFrame2d = this.ComRadObject.AddBy2PointsEx(strStyleName, dblX1, dblY1, dblX2, dblY2, blnIsLink, strSourceDoc, strSourceType);
                oSmartFrame2d = this.GetSmartFrame2d(oRADSmartFrame2d);
                // A null wrapper is raised as RAD2dNullReturned inside the try, so it goes through
                // HandleRADError with the message below.
                if (oSmartFrame2d == null)
                {
                    throw new RAD2dNullReturned("SmartFrames2d.AddBy2PointsEx: Null SmartFrame2d returned.", this.m_log);
                }
            }
            catch (Exception oEx)
            {
                // Receives every failure from the COM call, the lookup or the null check. If
                // HandleRADError returns instead of throwing, the method returns whatever
                // oSmartFrame2d holds, possibly null.
                this.HandleRADError(oEx, "SmartFrames2d.AddBy2PointsEx failed, exception occurred:");
            }
            if (bLogThis)
            {
                this.m_log.LogParameter("Return", oSmartFrame2d);
                this.m_log.LogFunctionEnd("SmartFrames2d.AddBy2PointsEx");
            }
            return oSmartFrame2d;
        }




        /// <summary>
        /// Adds a SmartFrame2d object to the SmartFrame2ds collection. In addition, you can specify the source document and source type for the Frame. 
        /// Creates a smart frame by specifying the style in formation of the created smart frame, the origin and the distance of 
        /// top, left, bottom and right faces from the origin, and the source in formation of the frame (if any). 
        /// </summary>
        /// <param name="styleName">string - Name of the style to be used for the created item. You can use Styles.Count to count the Styles present in the given revision and use Styles.Choose(iIndex) to get a style with a valid index that is present in the given revision. To get details on these methods open the CCI Help.</param>
        /// <param name="x1">X coordinate of the location point</param>
        /// <param name="y1">Y coordinate of the location point</param>
        /// <param name="top">Double - Distance of the top face from the base (bottom face) in the base normal direction.</param>
        /// <param name="bottom">Double - Distance of the bottom face along the base normal(negative value).</param>
        /// <param name="left">Double - Distance of left face from the base (location points) in the opposite direction to the base normal</param>
        /// <param name="right">double - Distance of right face along the opposite direction to the base normal</param>
        /// <param name="blnIsLink">B00LEAN - The smart frame uses the styled graphics for the smart frame. 'True'- The smart frame is a link, else 'False'- The smart frame is embedded</param>
        /// <param name="strSourceDoc">strSourceDoc of the smart frame content</param>
        /// <param name="strSourceType">type of the smart frame content</param>
        /// <returns>Defines the SmartFrame2d and sets its geometry.</returns>
        public SmartFrame2d AddByOriginEx(string styleName, double x1, double y1, double top, double bottom, double left, double right, bool blnIsLink, string strSourceDoc, string strSourceType)
        {
            // Same logging pattern as AddBy2PointsEx. Ten parameters are declared to the log,
            // matching the entries written below.
            bool bLogThis = this.m_bIsLogging;
            if (bLogThis)
            {
                this.m_log.LogFunctionStart("SmartFrames2d.AddByOriginEx", this, 10);
                this.m_log.LogParameter("In", "System.String", styleName);
                this.m_log.LogParameter("In", "System.Double", x1.ToString());
                this.m_log.LogParameter("In", "System.Double", y1.ToString());
                this.m_log.LogParameter("In", "System.Double", top.ToString());
                this.m_log.LogParameter("In", "System.Double", bottom.ToString());
                this.m_log.LogParameter("In", "System.Double", left.ToString());
                this.m_log.LogParameter("In", "System.Double", right.ToString());
                this.m_log.LogParameter("In", "System.Boolean", blnIsLink.ToString());
                // Null source strings are logged as the literal text "null". AddBy2PointsEx passes
                // its strings to the log unchanged.
                if (strSourceDoc != null)
                {
                    this.m_log.LogParameter("In", "System.String", strSourceDoc);
                }
                else
                {
                    this.m_log.LogParameter("In", "System.String", "null");
                }
                if (strSourceType != null)
                {
                    this.m_log.LogParameter("In", "System.String", strSourceType);
                }
                else
                {
                    this.m_log.LogParameter("In", "System.String", "null");
                }
            }
            SmartFrame2d oSmartFrame2d = null;
            try
            {
                // The origin, the four face distances, the link flag and the source strings go to
                // COM unchanged, in the order COM expects.
                Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d oRADSmartFrame2d = this.ComRadObject.AddByOriginEx(styleName, x1, y1, top, bottom, left, right, blnIsLink, strSourceDoc, strSourceType);
                // No null check follows, so a null from the cache is returned as is rather than
                // raised as RAD2dNullReturned.
                oSmartFrame2d = this.GetSmartFrame2d(oRADSmartFrame2d);
            }
            catch (Exception oEx)
            {
                // If HandleRADError returns, logging continues and a null wrapper is returned.
                this.HandleRADError(oEx, "SmartFrames2d.AddByOriginEx failed, exception occurred:");
            }
            if (bLogThis)
            {
                this.m_log.LogParameter("Return", oSmartFrame2d);
                this.m_log.LogFunctionEnd("SmartFrames2d.AddByOriginEx");
            }
            return oSmartFrame2d;
        }
        #endregion

        #region ISomething


        /// <summary>
        /// Application of the Session
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                bool bLogThis = this.m_bIsLogging;
                if (bLogThis)
                {
                    this.m_log.LogFunctionStart("SmartFrames2d.Application", this, 1);
                }
                WrapperApplication oWrapAppication = null;
                try
                {
                    // COM types Application as object. The wrapper is found through the cache
                    // without an object-type hint and cast to WrapperApplication, with no null
                    // check.
                    object oRADNetObject = this.ComRadObject.Application;
                    oWrapAppication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRADNetObject);
                }
                catch (Exception oEx)
                {
                    // If HandleRADError returns, the property yields null.
                    this.HandleRADError(oEx, "SmartFrames2d.Application failed, exception occured:");
                }
                if (bLogThis)
                {
                    this.m_log.LogParameter("Return", oWrapAppication);
                    this.m_log.LogFunctionEnd("SmartFrames2d.Application");
                }
                return oWrapAppication;
            }
            internal set
            {
                throw new NotImplementedException();
            }
        }


        /// <summary>
        /// Number of objects in the collection
        /// </summary>
        public int Count
        {
            get
            {
                bool bLogThis = this.m_bIsLogging;
                if (bLogThis)
                {
                    this.m_log.LogFunctionStart("SmartFrames2d.Count", this, 1);
                }
                int iRetVal = 0;
                try
                {
                    // A single COM read supplies both the returned value and the logged value. On
                    // failure, 0 remains and is returned if HandleRADError does not throw.
                    iRetVal = this.ComRadObject.Count;
                }
                catch (Exception oEx)
                {
                    this.HandleRADError(oEx, "SmartFrames2d.Count failed, exception occured:");
                }
                if (bLogThis)
                {
                    this.m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    this.m_log.LogFunctionEnd("SmartFrames2d.Count");
                }
                return iRetVal;
            }
            internal set
            {
                throw new NotImplementedException();
            }
        }


        /// <summary>
        /// Parent sheet object of the collection
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                bool bLogThis = this.m_bIsLogging;
                if (bLogThis)
                {
                    this.m_log.LogFunctionStart("SmartFrames2d.Parent", this, 1);
                }
                Sheet oParent = null;
                try
                {
                    // COM reports the parent as a Sheet. The cached wrapper is cast to Sheet, and
                    // a null result is raised as RAD2dNullReturned inside the try.
                    Valnovex.RAD2D.Interop.RAD2D.Sheet oRADNetObject = this.ComRadObject.Parent;
                    oParent = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRADNetObject);
                    if (oParent == null)
                    {
                        throw new RAD2dNullReturned("Null oSheet object returned.", this.m_log);
                    }
                }
                catch (Exception oEx)
                {
                    // Null-return and cast failures both arrive here. If HandleRADError returns,
                    // null is returned.
                    this.HandleRADError(oEx, "SmartFrames2d.Parent failed, exception occured:");
                }
                if (bLogThis)
                {
                    this.m_log.LogParameter("Return", oParent);
                    this.m_log.LogFunctionEnd("SmartFrames2d.Parent");
                }
                return oParent;
            }
        }
        #endregion

        /// <summary>
        /// Indexer methods
        /// </summary>
        /// <param name="index">Index- Long or String can be either index number or name</param>
        /// <returns>Return SmartFrame2d object</returns>
        public SmartFrame2d this[int index]
        {
            get
            {
                bool bLogThis = m_bIsLogging;
                if (bLogThis)
                {
                    m_log.LogFunctionStart("SmartFrames2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Checked before the try, so a negative index throws RAD2dInvalidInput directly to
                // the caller. Index 0 reaches COM as position 1.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("SmartFrames2d.this, Index should be >= 0", m_log);
                }

                SmartFrame2d oItem = null;
                try
                {
                    //The Interop returns the index count starting at '1'
                    Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d oRADSmartFrame2d = ComRadObject[index + 1];
                    // A null COM item is raised as Rad2dExpectedObjectIsNullException, which the
                    // first catch below lets through to the caller.
                    if (null != oRADSmartFrame2d)
                    {
                        // Create RAD.NET SmartFrame2d
                        oItem = GetSmartFrame2d(oRADSmartFrame2d);
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("SmartFrames2d.this[" + index.ToString() + "] failed to return a SmartFrame2d Object.");
                    }
                }
                catch (Rad2dExpectedObjectIsNullException oEx1)
                {
                    // This exception type is logged and rethrown here, so it never reaches
                    // HandleRADError. Only other failures fall through to the general catch.
                    m_log.LogException(oEx1.ToString());
                    throw oEx1;
                }
                catch (Exception oEx)
                {
                    // Handles COM and cache failures. If HandleRADError returns, oItem is still
                    // null and null is returned.
                    HandleRADError(oEx, "SmartFrames2d.this failed, exception occured:");
                }
                if (bLogThis)
                {
                    m_log.LogParameter("Return", oItem);
                    m_log.LogFunctionEnd("SmartFrames2d.this");
                }
                return oItem;
            }
        }

        /// <summary>
        /// Indexer methods
        /// </summary>
        /// <param name="index">Index or name</param>
        /// <returns>SmartFrame2d object</returns>
        public SmartFrame2d this[string index]
        {
            get
            {
                bool bLogThis = m_bIsLogging;
                if (bLogThis)
                {
                    m_log.LogFunctionStart("SmartFrames2d.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }

                // Null and empty names are rejected outside the try, before any COM call.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("SmartFrames2d.this, Index should not be null", m_log);
                }

                SmartFrame2d oItem = null;
                try
                {
                    // The name goes to COM unchanged; the one-based shift applies only to integer
                    // positions.
                    Valnovex.RAD2D.Interop.RAD2D.SmartFrame2d oRADSmartFrame2d = ComRadObject[index];
                    if (null != oRADSmartFrame2d)
                    {
                        // Create RAD.NET SmartFrame2d
                        oItem = GetSmartFrame2d(oRADSmartFrame2d);
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("SmartFrames2d.this[" + index.ToString() + "] failed to return a SmartFrame2d Object.");
                    }
                }
                catch (Rad2dExpectedObjectIsNullException oEx1)
                {
                    // Logged and rethrown, bypassing HandleRADError, the same way as in the
                    // integer indexer.
                    m_log.LogException(oEx1.ToString());
                    throw oEx1;
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx, "SmartFrames2d.this failed, exception occured:");
                }
                if (bLogThis)
                {
                    m_log.LogParameter("Return", oItem);
                    m_log.LogFunctionEnd("SmartFrames2d.this");
                }
                return oItem;
            }


        }


        #region IEnumerable
        /// <summary>
        /// Returns the enumerator for the collection.
        /// </summary>
        /// <returns>IEnumerator for the collection.</returns>
        public IEnumerator<SmartFrame2d> GetEnumerator()
        {
            // Each call creates a new enumerator positioned before the first frame, with
            // null-skipping off.
            return new RemotableEnumerator<SmartFrame2d, SmartFrames2d>(this);
        }

        /// <summary>
        /// An iterator class that can iterate through the collection
        /// </summary>
        /// <typeparam name="TItemClass">Parameterized type of the item in the collection.</typeparam>
        /// <typeparam name="TItemCollectionClass">Paramterized type of the collection that derives from CustomCollection</typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : SmartFrame2d
            where TItemCollectionClass : SmartFrames2d
        {
            /// <summary>
            /// Zero-based position into the collection. It starts at -1 so that the first MoveNext
            /// lands on 0.
            /// </summary>
            private int m_Index = -1;
            /// <summary>
            /// Live collection that is queried on every step. It is cleared by Dispose.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;
            /// <summary>
            /// Chooses between plain stepping and skipping positions whose wrapper is null. It is
            /// fixed at construction.
            /// </summary>
            bool m_bCheckForNullElement;

            /// <summary>
            /// Initializes the lifetime service.
            /// </summary>
            /// <returns>Always null.</returns>
            public override object InitializeLifetimeService()
            {
                // Returning null gives the remoting lease no expiry, so a remote caller's proxy to
                // this enumerator stays valid for the whole loop.
                return null;
            }

            /// <summary>
            /// An iterator for the TItemClass collection class, which enumerates all the objects in the collection
            /// </summary>
            /// <param name="studColl">The TItemCollectionClass object to emumerate</param>
            /// <param name="bCheckForNullEntity">true to check for null entities while enumerating; otherwise debug assert if a null entity present in the collection.</param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Keeps a reference to the collection rather than a snapshot of its items.
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Gets the current item in the collection.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Fetches through the integer indexer on every read. At position -1, before
                    // the first MoveNext, the indexer throws RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Disposes the enumerator
            /// </summary>
            public void Dispose()
            {
                // Clears the collection reference, so any later Current or MoveNext fails with
                // NullReferenceException.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Gets the current item in the collection.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Same indexer read as the typed Current, boxed as object for the
                        // non-generic interface.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Move the counter to the next index.
            /// </summary>
            /// <returns>Boolean value indicating if the index of the items within the CustomCollection is valid</returns>
            public bool MoveNext()
            {
                bool bRet = false;
                // An empty collection ends enumeration immediately, without advancing the
                // position.
                if (m_CollectionInstance.Count == 0)
                {
                    return bRet;
                }
                // Null-skipping mode advances until the indexer returns a non-null wrapper or the
                // position leaves the range. It reports true only when a non-null item was
                // reached.
                if (m_bCheckForNullElement)
                {
                    TItemClass item = null;

                    do
                    {
                        m_Index++;
                        item = (TItemClass)m_CollectionInstance[m_Index];

                        if (item != null)
                        {
                            break;
                        }

                    } while (m_Index >= 0 && m_Index < this.m_CollectionInstance.Count);

                    if (item != null)
                    {
                        bRet = true;
                    }
                }
                else
                {
                    // Plain mode advances by one and compares against a fresh Count each call.
                    // With Count 2, calls return true at 0 and 1, and false at 2.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < this.m_CollectionInstance.Count)
                    {
                        bRet = true;
                    }
                }
                return bRet;
            }

            /// <summary>
            /// Resets the counter.
            /// </summary>
            public void Reset()
            {
                throw new NotImplementedException();
            }


            #region IEnumerator<TItemClass> Members

            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    return this.Current;
                }
            }

            #endregion

            #region IEnumerator Members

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

        /// <summary>
        /// Returns Enumerator
        /// </summary>
        /// <returns>Returns the enumerator for the collection.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IDisposable Support
        /// <summary>
        /// Dispose method
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM reference first, then suppresses finalization because nothing is
            // left to release.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                //free unmanaged objects
                if (null != m_oComRadSmartFrames2d)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's count to zero, so
                    // any other .NET holder of the same wrapper loses the object as well.
                    int iCount = Marshal.FinalReleaseComObject(m_oComRadSmartFrames2d);
                    // Nulling the field makes every later member call fail in ComRadObject with
                    // the stale-pointer exception.
                    m_oComRadSmartFrames2d = null;
                }
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
