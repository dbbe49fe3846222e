/*
 * Wraps the application's COM Leaders collection for a sheet so that managed and remote callers
 * can create, count, look up and enumerate leader lines. Every public member follows the same
 * path. It optionally logs the call and its inputs, forwards to the COM object held in
 * m_oComRadLeaders, and turns any returned COM object into its managed wrapper through the shared
 * wrapper cache. Any exception goes to HandleRADError. Managed indices are zero-based and are
 * shifted by one before they reach COM. Enumeration goes through a nested MarshalByRefObject
 * enumerator that calls Count and the integer indexer on every step. Dispose releases the COM
 * reference, and after that every member throws a stale-pointer exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    // Collection class for Leaders.
    [System.Diagnostics.DebuggerDisplay("Collection, Number of Leaders : {Count}")]
    public partial class Leaders : RADObject, IEnumerable<Leader>
    {
        #region Members
        /// <summary>
        /// The only link to the COM collection. It is set once by the constructor and cleared by
        /// Dispose(bool), after which ComRadObject refuses all access.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Leaders m_oComRadLeaders = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release runs at most once, whether it is triggered by
        /// Dispose() or by the finalizer.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of the Leaders class using the provided underlying COM object
        /// </summary>
        /// <param name="oComRadLeaders"></param>
        internal Leaders(Valnovex.RAD2D.Interop.RAD2D.Leaders oComRadLeaders)
        {
            // No null check is made here, so a null argument is only detected later, the first
            // time ComRadObject is read.
            this.m_oComRadLeaders = oComRadLeaders;
        }

        /// <summary>
        /// Destructor used to ensure that Dispose is called
        /// </summary>
        ~Leaders()
        {
            // Runs only if Dispose() was never called, because Dispose() suppresses finalization.
            // Passing false skips the dispose-only branch but still releases the COM object.
            Dispose(false);
        }
        #endregion
        #region Helper Methods

        /// <summary>
        /// Underlying COM Leaders object
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Leaders ComRadObject
        {
            get
            {
                // A null field means either that the constructor received null or that Dispose
                // already ran. Both cases surface as Rad2dStalePointerException instead of a
                // NullReferenceException from the COM call.
                if (m_oComRadLeaders == null)
                    throw new Rad2dStalePointerException("The underlying COM Leaders object is invalid/stale.", m_log);
                return m_oComRadLeaders;
            }
        }

        /// <summary>
        /// Return underlying COM object; typically as a precursor to making a call to the underlying object
        /// </summary>
        /// <returns></returns>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject so that a disposed collection throws instead of handing
            // out null to callers that are about to call into COM.
            return (this.ComRadObject);
        }

        /// <summary>
        /// Gets a Leader object based on a Leader COM Object.
        /// </summary>
        /// <param name="oComRadLeader"></param>
        /// <returns></returns>
        internal Leader GetLeader(Valnovex.RAD2D.Interop.RAD2D.Leader oComRadLeader)
        {
            // Returns whatever the shared wrapper cache maps this COM leader to. The cast turns a
            // null result into null, and it throws InvalidCastException if the cached wrapper is
            // not a Leader. Callers decide for themselves whether to check for null.
            Leader oLeader = (Leader)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadLeader);
            return (oLeader);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Adds a new Leader to the collection.
        /// </summary>
        /// <param name="x1">
        /// Double
        /// </param>
        /// <param name="y1">
        /// Double
        /// </param>
        /// <param name="z1">
        /// Double
        /// </param>
        /// <param name="x2">
        /// Double
        /// </param>
        /// <param name="y2">
        /// Double
        /// </param>
        /// <param name="z2">
        /// Double
        /// </param>
        /// <returns>Leader</returns>
        public Leader Add(double x1, double y1, double z1, double x2, double y2, double z2)
        {
            Leader oLeader = null;
            Valnovex.RAD2D.Interop.RAD2D.Leader oComRadLeader;

            // Inputs are logged before the try, so they are recorded even when the COM call fails
            // afterwards.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.Add", this, 7);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", z1.ToString());
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
                m_log.LogParameter("In", "System.Double", z2.ToString());
            }

            // COM failures, wrapper cast failures and the null check below are all caught by the
            // same handler. Every failure in this method therefore reaches HandleRADError.
            try
            {
                //forward call to internal COM Leaders object
                oComRadLeader = ComRadObject.Add(x1, y1, z1, x2, y2, z2);

                //convert returned object into Rad Leader (creating or getting from wrapper cache as necessary)
                oLeader = GetLeader(oComRadLeader);
                // This null check throws inside the try, so RAD2dNullReturned is routed to
                // HandleRADError instead of going straight to the caller.
                if (oLeader == null)
                    throw new RAD2dNullReturned("Null oLeader object returned.", m_log);
            }
            catch (Exception ex)
            {
                // If HandleRADError returns instead of throwing, execution falls through to the
                // logging below and the method returns null.
                HandleRADError(ex, "");
            }

            // The return is logged on both the success path and the handled-error path, so a
            // logged null return points to a handled failure.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLeader);
                m_log.LogFunctionEnd("Leader.Add");
            }
            return oLeader;
        }

        /// <summary>
        /// Adds a new Leader to the collection.
        /// </summary>
        /// <param name="ConnectObject">
        /// DrawingObjectBase
        /// </param>
        /// <param name="x1">
        /// Double
        /// Leader's start x coordinate
        /// </param>
        /// <param name="y1">
        /// Double
        /// Leader's start y coordinate
        /// </param>
        /// <param name="z1">
        /// Double
        /// Leader's start z coordinate
        /// </param>
        /// <param name="keyPoint">
        /// Boolean
        /// Leader line type.
        /// True - Line Type (igStraightLine).
        /// False - Spline Type (igSpline).
        /// </param>
        /// <param name="x2">
        /// Double
        /// Leader's end x coordinate
        /// </param>
        /// <param name="y2">
        /// Double
        /// Leader's end y coordinate
        /// </param>
        /// <param name="z2">
        /// Double
        /// Leader's end z coordinate
        /// </param>
        /// <returns>Leader</returns>
        public Leader AddByConnect(DrawingObjectBase connectObject, double x1, double y1, double z1, bool keyPoint, double x2, double y2, double z2)
        {
            Leader oLeader = null;
            object oComConnectObject;
            Valnovex.RAD2D.Interop.RAD2D.Leader oComRadLeader;
           
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leaders.AddByConnect", this, 3);
                m_log.LogParameter("In", connectObject);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", z1.ToString());
                m_log.LogParameter("In", "System.Boolean", keyPoint.ToString());
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
                m_log.LogParameter("In", "System.Double", z2.ToString());
            }

            try
            {
                // Unwraps the managed connect object to its COM counterpart. A null connectObject
                // fails here, inside the try, and goes to HandleRADError before any COM call is
                // made.
                oComConnectObject = connectObject.ComRadObject;
                // Coordinates and keyPoint are passed to COM unchanged, and the managed layer does
                // no validation of them.
                oComRadLeader = ComRadObject.AddByConnect(oComConnectObject, x1, y1, z1, keyPoint, x2, y2, z2);

                //convert returned object into Rad Leader (creating or getting from wrapper cache as necessary)
                oLeader = GetLeader(oComRadLeader);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLeader);
                m_log.LogFunctionEnd("Leaders.AddByConnect");
            }
            // Unlike Add, no null check is made on the wrapper, so the caller receives whatever
            // GetLeader produced, or null after a handled error.
            return oLeader;
        }

        /// <summary>
        /// Adds a new Leader to the collection based on a Terminator object.
        /// </summary>
        /// <param name="TerminatorObject">
        /// DrawingObjectBase
        /// Terminator the Leader should terminate at.
        /// </param>
        /// <param name="x1">
        /// Double
        /// Leader's start x coordinate
        /// </param>
        /// <param name="y1">
        /// Double
        /// Leader's start y coordinate
        /// </param>
        /// <param name="z1">
        /// Double
        /// Leader's start z coordinate
        /// </param>
        /// <param name="keyPoint">
        /// Boolean
        /// Leader line type.
        /// True - Line Type (igStraightLine).
        /// False - Spline Type (igSpline).
        /// </param>
        /// <param name="x2">
        /// Double
        /// Leader's end x coordinate
        /// </param>
        /// <param name="y2">
        /// Double
        /// Leader's end y coordinate
        /// </param>
        /// <param name="z2">
        /// Double
        /// Leader's end z coordinate
        /// </param>
        /// <returns>Leader</returns>
        public Leader AddByTerminator(DrawingObjectBase terminatorObject, double x1, double y1, double z1, bool keyPoint, double x2, double y2, double z2)
        {
            Leader oLeader = null;
            object oComTerminatorObject;
            Valnovex.RAD2D.Interop.RAD2D.Leader oComRadLeader;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leaders.AddByTerminator", this, 8);
                m_log.LogParameter("In", terminatorObject);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", z1.ToString());
                m_log.LogParameter("In", "System.Boolean", keyPoint.ToString());
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
                m_log.LogParameter("In", "System.Double", z2.ToString());
            }

            try
            {
                // Same unwrapping as in AddByConnect. The terminator's ComRadObject is what the
                // COM AddByTerminator receives, and a null terminator fails inside the try before
                // COM is called.
                oComTerminatorObject = terminatorObject.ComRadObject;
                // The argument order matches the COM call exactly: the terminator, then the start
                // point, then keyPoint, then the end point.
                oComRadLeader = ComRadObject.AddByTerminator(oComTerminatorObject, x1, y1, z1, keyPoint, x2, y2, z2);

                //convert returned object into Rad Leader (creating or getting from wrapper cache as necessary)
                oLeader = GetLeader(oComRadLeader);
            }
            catch (Exception ex)
            {
                // Errors from unwrapping, from the COM call and from the wrapper cache all end up
                // here, with no extra context message.
                HandleRADError(ex, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLeader);
                m_log.LogFunctionEnd("Leaders.AddByTerminator");
            }
            return oLeader;
        }

        /// <summary>
        /// Adds a new Leader to the collection based on a Terminator an a Connect objects.
        /// </summary>
        /// <param name="TerminatorObject">
        /// DrawingObjectBase
        /// Terminator the Leader should terminate at.
        /// </param>
        /// <param name="x1">
        /// Double
        /// Leader's start x coordinate
        /// </param>
        /// <param name="y1">
        /// Double
        /// Leader's start y coordinate
        /// </param>
        /// <param name="z1">
        /// Double
        /// Leader's start z coordinate
        /// </param>
        /// <param name="keyPoint1">
        /// Boolean
        /// Leader line type.
        /// True - Line Type (igStraightLine).
        /// False - Spline Type (igSpline).
        /// </param>
        /// <param name="connectObject">
        /// DrawingObjectBase
        /// Connect object.
        /// </param>
        /// <param name="x2">
        /// Double
        /// Leader's end x coordinate
        /// </param>
        /// <param name="y2">
        /// Double
        /// Leader's end y coordinate
        /// </param>
        /// <param name="z2">
        /// Double
        /// Leader's end z coordinate
        /// </param>
        /// <param name="keyPoint2">
        /// Boolean
        /// Leader line type.
        /// True - Line Type (igStraightLine).
        /// False - Spline Type (igSpline).
        /// </param>
        /// <returns>Leader</returns>
        public Leader AddByTerminatorConnect(DrawingObjectBase terminatorObject, double x1, double y1, double z1, bool keyPoint1, DrawingObjectBase connectObject, double x2, double y2, double z2, bool keyPoint2)
        {
            Leader oLeader = null;
            object oComTerminatorObject, oComConnectObject;
            Valnovex.RAD2D.Interop.RAD2D.Leader oComRadLeader;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Leader.AddByTerminatorConnect", this, 3);
                m_log.LogParameter("In", terminatorObject);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", z1.ToString());
                m_log.LogParameter("In", "System.Boolean", keyPoint1.ToString());
                m_log.LogParameter("In", connectObject);
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
                m_log.LogParameter("In", "System.Double", z2.ToString());
                m_log.LogParameter("In", "System.Boolean", keyPoint2.ToString());
            }

            try
            {
                // Both wrappers are unwrapped before the COM call. A null terminatorObject or
                // connectObject therefore stops the method before anything is added to the sheet.
                oComTerminatorObject = terminatorObject.ComRadObject;
                oComConnectObject = connectObject.ComRadObject;
                oComRadLeader = null;
                // keyPoint1 follows the start point and the terminator, and keyPoint2 follows the
                // end point and the connect object. Swapping the two objects or the two flags
                // would silently change the leader that is built.
                oComRadLeader = ComRadObject.AddByTerminatorConnect(oComTerminatorObject, x1, y1, z1, keyPoint1, oComConnectObject, x2, y2, z2, keyPoint2);

                //convert returned object into Rad Leader (creating or getting from wrapper cache as necessary)
                oLeader = GetLeader(oComRadLeader);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLeader);
                m_log.LogFunctionEnd("Leader.AddByTerminatorConnect");
            }
            return oLeader;
        }

        /// <summary>
        /// Applications have the Application property, which returns the Application object.
        /// Using this reference, you can obtain incremental levels of the object hierarchy;
        /// for example, you may obtain the Document object, the ActiveDocument object, and the Utility object.
        /// </summary>
        /// <remarks>
        /// This member is read-only.
        /// </remarks>
        /// <returns>Valnovex.RAD2D.WrapperApplication</returns>
        public WrapperApplication Application
        {

            get
            {
                object oComRadApp = null;
                WrapperApplication oApplication = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.Application", this, 1);
                }
                try
                {
                    // The COM property returns an untyped object. The wrapper cache supplies the
                    // managed application wrapper, and the cast throws InvalidCastException if the
                    // cached object is of another type.
                    oComRadApp = ComRadObject.Application;

                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadApp);

                    // A null from the cache becomes RAD2dNullReturned, which the catch below sends
                    // to HandleRADError like a COM failure.
                    if (oApplication == null)
                        throw new RAD2dNullReturned("Null oWrapperApplication returned.", m_log);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("Leader.Application");
                }
                return oApplication;
            }
        }

        /// <summary>
        /// Applications have the Count property, which returns the number of Leaders in the collection.
        /// </summary>
        /// <remarks>
        /// This member is read-only.
        /// </remarks>
        /// <returns>System.Int32</returns>
        public int Count
        {

            get
            {
                // If HandleRADError returns after a failure, this zero is what callers see, and
                // MoveNext treats it as an empty collection.
                int iCount = 0;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.Count", this, 1);
                }
                try
                {
                    // Read live from COM on every access with nothing cached, so the enumerator
                    // sees leaders added or deleted between its steps.
                    iCount = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("Leader.Count");
                }
                return iCount;
            }
        }

        /// <summary>
        /// Returns the Parent of the collection.
        /// </summary>
        /// <remarks>
        /// This member is read-only.
        /// </remarks>
        /// <returns>Valnovex.RAD2D.RADObject</returns>
        public override RADObject Parent
        {
            get
            {
                Sheet oSheet = null;
                Valnovex.RAD2D.Interop.RAD2D.Sheet oComRadSheet;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leader.Parent", this, 1);
                }

                try
                {
                    // The COM Parent is typed as a sheet, so its wrapper is cast to Sheet and
                    // returned through the base RADObject type.
                    oComRadSheet = ComRadObject.Parent;
                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadSheet);

                    if (oSheet == null)
                        throw new RAD2dNullReturned("Null oSheet object returned.", m_log);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("Leader.Parent");
                }
                return (oSheet);
            }
        }

        /// <summary>
        /// Collections have the Item property, which returns a Leader from the collection by its index value.
        /// </summary>
        /// <param name="Index">
        /// Integer. Required.
        /// </param>
        /// <returns>Valnovex.RAD2D.Leader</returns>
        public Leader this[int index]
        {
            get
            {
                Leader oLeader = null;
                Valnovex.RAD2D.Interop.RAD2D.Leader oComRadLeader;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leaders.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // The negative check throws before the try, so this RAD2dInvalidInput reaches the
                // caller directly instead of going through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Leaders.this, Index should be >= 0", m_log);
                }

                try
                {
                    // Managed indices start at zero while the COM collection is addressed from
                    // one. Index 0 reads COM item 1, and index Count-1 reads the last item. There
                    // is no upper-bound check here, so an index of Count goes to COM as Count+1,
                    // and any resulting error is caught below.
                    oComRadLeader = ComRadObject[index + 1];

                    // Null is checked twice, once for the COM item and once for its wrapper, and
                    // both messages carry the zero-based index the caller asked for.
                    if (oComRadLeader == null)
                        throw new RAD2dNullReturned("Leaders.this[" + index.ToString() + "] failed to return a Leader Object.", m_log);
                    
                    // convert returned object into Rad object (creating or getting from wrapper cache as necessary)
                    oLeader = oLeader = GetLeader(oComRadLeader);
                    if (oLeader == null)
                        throw new RAD2dNullReturned("Leaders.this[" + index.ToString() + "] failed to return a Leader Object.", m_log);
                }
                catch (Exception ex)
                {
                    // Unlike the Add methods, this path passes a context message to
                    // HandleRADError.
                    HandleRADError(ex, "Error in Leaders.this");
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLeader);
                    m_log.LogFunctionEnd("Leader.this");
                }
                return (oLeader);

            }
        }

        /// <summary>
        /// Collections have the Item property, which returns a Leader from the collection by its name.
        /// </summary>
        /// <param name="strName">
        /// String. Required.
        /// </param>
        /// <returns>Valnovex.RAD2D.Leader</returns>
        public Leader this[string strName]
        {
            get
            {
                Leader oLeader = null;
                Valnovex.RAD2D.Interop.RAD2D.Leader oComRadLeader;

                // This check runs before logging starts and outside the try. A null or empty name
                // therefore throws RAD2dInvalidInput with no log entry and without reaching
                // HandleRADError.
                if (string.IsNullOrEmpty(strName))
                {
                    throw new RAD2dInvalidInput("Leaders.this, Leader Name provided is NULL or Empty.", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Leaders.this", this, 2);
                    m_log.LogParameter("In", "System.String", strName);
                }

                try
                {
                    // call underlying method/property
                    oComRadLeader = ComRadObject[strName];
                    // The name is passed to COM unchanged, so how a name is matched is entirely up
                    // to the COM collection.
                    if (oComRadLeader == null)
                        throw new RAD2dNullReturned("Leaders.this[" + strName + "] failed to return a Leader Object.", m_log);
                    
                    // convert returned object into Rad object (creating or getting from wrapper cache as necessary)
                    oLeader = GetLeader(oComRadLeader);
                    // The second check covers a wrapper cache that returns null for a valid COM
                    // leader.
                    if (oLeader == null)
                        throw new RAD2dNullReturned("Leaders.this[" + strName + "] failed to return a Leader Object.", m_log);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Leaders.this");
                }


                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLeader);
                    m_log.LogFunctionEnd("Leader.this");
                }
                return (oLeader);

            }
        }

        /// <summary>
        /// Returns an IEnumerator that can iterate through each Leader object in the Leaders collection.
        /// </summary>
        /// <returns>System.Collections.Generic.IEnumerator<Leader></returns>
        public IEnumerator<Leader> GetEnumerator()
        {
            // The false flag turns off null skipping, so MoveNext walks indices 0 through Count-1
            // and Current returns whatever the indexer yields for each one.
            return new RemotableEnumerator<Leader, Leaders>(this, false);
        }

        /// <summary>
        /// Implementation of IEnumerable.GetEnumerator.
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic callers receive the same remotable enumerator, so both kinds of foreach
            // share one code path.
            return this.GetEnumerator();
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Release Leaders object.
        /// </summary>
        /// <remarks>
        /// </remarks>
        internal void Dispose()
        {
            // Releases the COM collection now and then removes the object from the finalizer
            // queue, since the finalizer would find nothing left to do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes of the Leaders objects
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // The explicit path and the finalizer path both go through this guard, so any second
            // call does nothing.
            if (m_bDisposed == false)
            {
                // No managed resources are released on the explicit path, so both paths differ
                // only in whether finalization is suppressed afterwards.
                if (disposing == true)
                {
                    // dispose-only, i.e. non-finalizable logic
                }

                if (m_oComRadLeaders != null)
                {
                    // FinalReleaseComObject brings the runtime callable wrapper's reference count
                    // to zero in one call, however many times it was referenced. Any other managed
                    // code still holding this same wrapper can no longer use it.
                    int i = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadLeaders);
                    // Clearing the field is what makes ComRadObject throw the stale-pointer
                    // exception from now on.
                    m_oComRadLeaders = null;
                }

                m_bDisposed = true;
            }
        }
        #endregion

        #region Nested Classes

        // This class implements IEnumerator remotely.  When the client iterates GetEnumerator,
        // the returned IEnumerator object is an instance of a MarshalByRefObject wrapper
        // which references this object living in the server process.
        private partial class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass> where TItemClass : Leader where TItemCollectionClass : Leaders
        {
            /// <summary>
            /// This object's lease shall never expire, i.e. it lives for as long as the iterator is
            /// referenced on the client side.
            /// </summary>
            /// <remarks>
            /// Returning NULL from InitializeLifetimeService in an MBR object lets that object live forever.
            /// </remarks>
            /// <returns>null</returns>
            public override object InitializeLifetimeService()
            {
                return null;
            }


            /// <summary>
            /// Initializes a new instance of the RemotableEnumerator class.
            /// </summary>
            /// <param name="studColl"></param>
            /// <param name="bCheckForNullEntity">
            /// When true, MoveNext skips elements that are null.
            /// </param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts before the first element so that the first MoveNext moves to index 0.
                m_Index = -1;
                // Holds the collection wrapper itself, so every step goes back through its Count
                // and indexer and therefore through COM and the wrapper cache.
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Required for IEnumerator interface implementation.
            /// Returns the current element in a foreach loop.
            /// </summary>
            /// <returns></returns>
            public TItemClass Current
            {
                get
                {
                    // Uses the collection's zero-based indexer, so an m_Index of 2 reads COM item
                    // 3. The cast is to the generic item type, which is constrained to Leader.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Tear down anything necessary that the iterator accesses.
            /// </summary>
            public void Dispose()
            {
                // Returns the enumerator to its starting index and drops the collection reference.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Required for IEnumerator interface implementation.
            /// Returns the current element in a foreach loop.
            /// </summary>
            /// <returns></returns>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Same lookup as the generic Current. Only IndexOutOfRangeException is
                        // turned into InvalidOperationException, and any other exception from the
                        // indexer passes through unchanged.
                        TItemClass result = (TItemClass)m_CollectionInstance[m_Index];
                        return result;
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        // Invalid index!
                        throw new System.InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Required for IEnumerator interface implementation,
            /// Increments the index and returns false
            /// when the last element in the foreach has been called.
            /// </summary>
            /// <returns></returns>
            public bool MoveNext()
            {
                bool bRtnValue = false;
                // Count is queried from COM on every call. When the collection is empty, MoveNext
                // returns false without advancing m_Index.
                if (m_CollectionInstance.Count == 0) // Let's make sure there's at least 1 item
                    return bRtnValue;  // otherwise just return false, which is the same as there's no data.

                // This branch is reached only when the enumerator is built with true, which
                // Leaders.GetEnumerator never does.
                if (m_bCheckForNullElement == true)
                {
                    TItemClass oEntity = default(TItemClass);

                    do
                    {
                        // Advances and reads the element at the new index, and leaves the loop as
                        // soon as a non-null element is found.
                        m_Index++;
                        oEntity = (TItemClass)m_CollectionInstance[m_Index];
                        if (oEntity != default(TItemClass))
                            break;

                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    // Success here depends on the last element read, not on the index range.
                    if (oEntity != default(TItemClass))
                        bRtnValue = true;
                }
                else // bCheckForNullEntity == false
                {
                    // Preincrementing the index, which starts at -1.
                    m_Index++;

                    // Worked example with Count 3: successive calls set m_Index to 0, 1 and 2 and
                    // return true, then 3 returns false. Later calls keep incrementing and keep
                    // returning false. Because Count is re-read each time, the bound follows the
                    // live collection.
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count) // within valid range
                        bRtnValue = true;
                }

                return bRtnValue;
            }

            /// <summary>
            /// Flag to skip null elements while iterating.
            /// </summary>
            private bool m_bCheckForNullElement;

            /// <summary>
            /// Member variable for tracking current index while iterating through the collection.
            /// </summary>
            private int m_Index;

            /// <summary>
            /// Member variable to contain the instance of the collection being iterated.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            #region IEnumerator<TItemClass> Members
            /// <summary>
            /// The explicit interface members forward to the public members, so the generic and
            /// non-generic views share one index and one collection reference.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return this.Current; }
            }
            #endregion

            #region IDisposable Members

            void IDisposable.Dispose()
            {
                this.Dispose();
            }
            #endregion
            /// <summary>
            /// Restarting is not supported, as in the other collections' enumerators: get a new
            /// enumerator from GetEnumerator.
            /// </summary>
            public void Reset()
            {
                throw new System.NotSupportedException();
            }

            #region IEnumerator Members

            bool System.Collections.IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }
            void System.Collections.IEnumerator.Reset()
            {
                this.Reset();
            }
            #endregion
       }// class RemotableEnumerator<TItemClass, TItemCollectionClass>
        #endregion // end class Nested
    }
}
