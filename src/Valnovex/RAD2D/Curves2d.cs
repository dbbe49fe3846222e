/*
 * Wraps a COM curve collection as a .NET enumerable of Curve2d wrappers. Every member reaches the
 * COM object through the ComRadCurves2d accessor. That accessor throws once disposal has nulled
 * the field, and each COM item it returns is mapped to its wrapper through the shared
 * WrapperCacheManager. Public members share one pattern: optionally log the call and its inputs,
 * run the COM call inside a try, hand any exception to HandleRADError, then log and return the
 * result. Positions are zero-based on the .NET side and shifted up by one before they reach COM.
 * The nested enumerator gets items by calling the integer indexer and Count again on every step.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Valnovex.RAD2D.Stubs;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{

    /// <summary>
    /// Represents a collection of Curve2d
    /// </summary>
    /// <example>This example creates a sketched shape by first creating Curve2ds collection object, then create a new Curve2d objectand assign it to the Curve2ds collection object.
    /// <code lang="CS"><![CDATA[
    /// Curve2ds oCurves2ds;
    /// double[] arrCoords;
    /// arrCoords = new double[9];
    /// oCurves2ds = oRegion.Curves;
    /// arrCoords[0] = -4.25;
    /// arrCoords[1] = 4;
    /// arrCoords[2] = 10;
    /// arrCoords[3] = 1.5;
    /// arrCoords[4] = -4.25;
    /// arrCoords[5] = 35;
    /// arrCoords[6] = 0;
    /// arrCoords[7] = 0;
    /// Curve2d oCurve2d;
    /// oCurve2d = oCurves2ds.AddByPoints(4, arrCoords, Valnovex.RAD2D.CurveFitTypeConstants.Line, True);/]]></code></example>
    public class Curves2d : RADObject, System.Collections.Generic.IEnumerable<Curve2d>
    {

        /// <summary>
        /// COM collection that every member forwards to. The constructor sets it once and only
        /// Dispose nulls it; after that, ComRadCurves2d throws.
        /// </summary>
        Valnovex.RAD2D.Interop.RAD2D.Curves2d m_oComRadCurves2d = null;

        /// <summary>
        /// Makes disposal happen once: after it is set, a second Dispose call or the finalizer does
        /// nothing.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Creates .NET Curves2d wrapper from the underlying RAD COM Curves2d object.
        /// </summary>
        /// <param name="oComRadCurves2d">RAD COM Curves2d object.</param>
        internal Curves2d(Valnovex.RAD2D.Interop.RAD2D.Curves2d oComRadCurves2d)
        {
            // Stores the reference as given without a null check, so a null argument only shows up
            // on first use, as Rad2dStalePointerException.
            m_oComRadCurves2d = oComRadCurves2d;
        }
        /// <summary>
        ///  Destructor
        /// </summary>
        ~Curves2d()
        {
            // Runs with false from the finalizer. Dispose(bool) still releases the COM reference
            // in that case, because the release sits outside the bDisposing branch.
            Dispose(false);
        }

        /// <summary>
        /// Returns the COM Curves2d out of the type safe RADObject
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Curves2d ComRadCurves2d
        {
            get
            {
                // A null field means the reference was never set or has been released by Dispose.
                // Every member goes through this check, so use after disposal fails with the
                // stale-pointer exception rather than a NullReferenceException.
                if (null == m_oComRadCurves2d)
                {
                    throw new Rad2dStalePointerException("The underlying COM Curves2d object is invalid/stale.", m_log);
                }
                return (Valnovex.RAD2D.Interop.RAD2D.Curves2d)m_oComRadCurves2d;
            }
        }

        /// <summary>
        /// Returns a Curve2d object
        /// </summary>
        /// <param name="oComRadCurve2d">pointer to Interop.RAD2D.Curve2d</param>
        /// <returns>Curve2d object</returns>
        internal Curve2d GetCurve2d(Valnovex.RAD2D.Interop.RAD2D.Curve2d oComRadCurve2d)
        {
            // Asks the shared cache for the wrapper of this COM object. A null result stays null
            // through the cast, and each caller checks for it. A wrapper of another type fails the
            // cast with InvalidCastException.
            Curve2d oCurve2d = (Curve2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadCurve2d);
            return oCurve2d;
        }


        /// <summary>
        /// Creates a curve by specifying the surface points to be used in a spline fit calculation, 
        /// or by specifying the endpoints to be used as line endpoints.
        /// </summary>
        /// <param name="PointCount">Long - Number of points. This is also the number of elements in the PointArray.</param>
        /// <param name="PointArray">Double() - Array containing the pairs of endpoints in the following order: x1, y1, x2, y2, ..., xn, yn.</param>
        /// <param name="FitType">Valnovex.RAD2D.CurveFitTypeConstants - Type of curve. This must be a valid value from the CurveFitTypeConstants enumeration.</param>
        /// <param name="bClosed">Bool - Whether the created curve is closed.</param>
        /// <returns>Curve2d</returns>
        public Curve2d AddByPoints(int PointCount, ref double[] PointArray, CurveFitTypeConstants FitType, bool bClosed)
        {
            Curve2d oRetVal = null;
            // Reads the logging flag once so the start and end log entries stay paired even if
            // logging is switched on or off during the call.
            bool bLogThis = m_bIsLogging;
            if (bLogThis)
            {
                m_log.LogFunctionStart("Curves2d.AddByPoints", this, 4);
                m_log.LogParameter("In", "System.Int32", PointCount.ToString());
                m_log.LogParameter<double>("Ref", PointArray);
                m_log.LogParameter("In", FitType.GetType().ToString(), FitType.ToString());
                m_log.LogParameter("In", "System.Boolean", bClosed.ToString());
            }
            oRetVal = null;
            try
            {
                // PointArray is passed by ref to the interop call, so afterwards the caller's
                // variable holds whatever array that call leaves in the parameter.
                Valnovex.RAD2D.Interop.RAD2D.Curve2d oRADRetVal = ComRadCurves2d.AddByPoints(PointCount, ref PointArray, (Valnovex.RAD2D.Interop.RAD2D.CurveFitTypeConstants)FitType, bClosed);
                // Create RAD.NET Curve2d
                oRetVal = GetCurve2d(oRADRetVal);
                // A null wrapper is raised as RAD2dNullReturned inside the try, so it reaches
                // HandleRADError the same way a COM failure does.
                if (oRetVal == null)
                {
                    throw new RAD2dNullReturned("Curves2d.AddByPoints failed", m_log);
                }
            }
            catch (Exception oEx)
            {
                // Receives every failure, including the null-return exception above. If
                // HandleRADError returns instead of throwing, logging continues and oRetVal is
                // returned, possibly null.
                HandleRADError(oEx, "");
            }
            if (bLogThis)
            {
                m_log.LogParameter("Return", oRetVal);
                m_log.LogFunctionEnd("Curves2d.AddByPoints");
            }
            return oRetVal;
        }


        /// <summary>
        /// Parent Application managed in WrapperApplication
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                bool bLogThis = m_bIsLogging;
                if (bLogThis)
                {
                    m_log.LogFunctionStart("Curves2d.Application", this, 1);
                }
                WrapperApplication oRetVal = null;
                try
                {
                    // COM types Application as object, so the wrapper is found through the cache
                    // and cast. No null check is applied, so a null from the cache is returned as
                    // is.
                    object oRADRetVal = ComRadCurves2d.Application;
                    oRetVal = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRADRetVal);
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx, "");
                }
                if (bLogThis)
                {
                    m_log.LogParameter("Return", oRetVal);
                    m_log.LogFunctionEnd("Curves2d.Application");
                }
                return oRetVal;
            }
        }


        /// <summary>
        /// Number of objects in the collection
        /// </summary>
        public Int32 Count
        {
            get
            {
                Int32 oRetVal = 0;
                bool bLogThis = m_bIsLogging;
                if (bLogThis)
                {
                    m_log.LogFunctionStart("Curves2d.Count", this, 1);
                }
                try
                {
                    // On failure this assignment never happens, so 0 is returned if HandleRADError
                    // does not throw.
                    oRetVal = ComRadCurves2d.Count;
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx, "");
                }
                if (bLogThis)
                {
                    // The logged figure comes from a second COM read, not from oRetVal.
                    m_log.LogParameter("Return", "System.Int32", ComRadCurves2d.Count.ToString());
                    m_log.LogFunctionEnd("Curves2d.Count");
                }
                return oRetVal;
            }
        }


        /// <summary>
        /// Specific item in the collection
        /// </summary>
        /// <param name="index">Object - The reference. Can be either the item position (integer, the first item being one) or the Entity name (string)</param>
        public Curve2d this[Int32 index]
        {
            get
            {
                bool bLogThis = m_bIsLogging;
                if (bLogThis)
                {
                    m_log.LogFunctionStart("Curves2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // Checked before the try, so a negative index throws RAD2dInvalidInput straight to
                // the caller without passing through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Curves2d.this, Index should be >= 0", m_log);
                }
                Curve2d oRetVal = null;
                // Shifts the zero-based .NET position to the one-based COM position, then boxes it
                // because the COM indexer takes an object that may be a number or a name. For
                // example, index 0 becomes 1 and index 2 becomes 3.
                object objarg0 = index + 1;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Curve2d oRADRetVal = ComRadCurves2d[objarg0];
                    if (null != oRADRetVal)
                    {
                        // Create RAD.NET Curve2d
                        oRetVal = GetCurve2d(oRADRetVal);

                        if (oRetVal == null)
                        {
                            throw new RAD2dNullReturned("Curves2d.this failed", m_log);
                        }
                    }
                    else
                    {
                        // A null COM item is raised inside the try, so this exception is also
                        // handed to HandleRADError rather than reaching the caller directly.
                        throw new Rad2dExpectedObjectIsNullException("Curves2d.this[" + index.ToString() + "] failed to return a Boundary2d Object.");
                    }
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx, "");
                }
                if (bLogThis)
                {
                    if (null != oRetVal)
                    {
                        m_log.LogException("\tOut : Curves2d.this");
                        m_log.LogException("\tSuccessfully obtained a Curve2d.");
                    }
                    else
                    {
                        m_log.LogException("\tFailed to obtain a Curve2d.");
                    }
                    m_log.LogParameter("Return", oRetVal);
                    m_log.LogFunctionEnd("Curves2d.this");
                }
                return oRetVal;
            }
        }


        /// <summary>
        /// Object - Specific item in the collection
        /// </summary>
        /// <param name="index">Variant - The reference. Can be either the item position (integer, the first item being one) or the Entity name (String)</param>
        /// <returns>Object</returns>
        public Curve2d this[string index]
        {
            get
            {
                // Unlike the other members, this reads the flag from the log object instead of the
                // cached m_bIsLogging field.
                bool bLogThis = m_log.IsLogging();
                if (bLogThis)
                {
                    m_log.LogFunctionStart("Curves2d.this", this, 1);
                    m_log.LogParameter("In", "System.String", index ?? "null");
                }
                // Null and empty names are rejected outside the try, before any COM call.
                if (string.IsNullOrEmpty(index))
                {
                    throw new RAD2dInvalidInput("Curves2d.this, Index should not be null", m_log);
                }
                Curve2d oRetVal = null;
                // A name goes to COM unchanged; the plus-one shift applies only to integer
                // positions.
                object objarg0 = index;
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Curve2d oRADRetVal = ComRadCurves2d[objarg0];
                    if (null != oRADRetVal)
                    {
                        // Create RAD.NET Curve2d
                        oRetVal = GetCurve2d(oRADRetVal);

                        if (oRetVal == null)
                        {
                            throw new RAD2dNullReturned("Curves2d.this failed", m_log);
                        }
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("Curves2d.this[" + index.ToString() + "] failed to return a Boundary2d Object.");
                    }
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx, "");
                }
                if (bLogThis)
                {
                    if (oRetVal != null)
                    {
                        m_log.LogParameter("Return", oRetVal);
                        m_log.LogFunctionEnd("Curves2d.this");
                    }
                    else
                    {
                        m_log.LogParameter("Return", "null", "null");
                        m_log.LogFunctionEnd("Curves2d.this");
                    }
                }
                return oRetVal;
            }
        }

        /// <summary>
        /// Parent object, in this case it is sheet
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                bool bLogThis = m_bIsLogging;
                if (bLogThis)
                {
                    m_log.LogFunctionStart("Curves2d.Parent", this, 1);
                }
                Sheet oSheet = null;
                try
                {
                    // COM reports the parent as a Sheet, and the cached wrapper is cast to Sheet.
                    // A different wrapper type fails that cast inside the try and is handled like
                    // any other failure.
                    Valnovex.RAD2D.Interop.RAD2D.Sheet oRADSheet = ComRadCurves2d.Parent;
                    oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRADSheet);

                    if (oSheet == null)
                    {
                        throw new RAD2dNullReturned("Null oSheet object returned.", m_log);
                    }
                }
                catch (Exception oEx)
                {
                    HandleRADError(oEx, "");
                }
                if (bLogThis)
                {
                    m_log.LogParameter("Return", oSheet);
                    m_log.LogFunctionEnd("Curves2d.Parent");
                }
                return oSheet;
            }
        }



        /// <summary>
        ///  Returns an Enumeration
        /// </summary>
        /// <returns>Enumeration interface</returns>
        public IEnumerator<Curve2d> GetEnumerator()
        {
            // Each call creates a new enumerator positioned before the first item, with
            // null-skipping off.
            return new RemotableEnumerator<Curve2d, Curves2d>(this);
        }

        /// <summary>
        /// Holds no copy of the items. Current and MoveNext go back to the collection's indexer and
        /// Count on every call, so adding or removing items during a loop changes what is visited.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject, System.Collections.Generic.IEnumerator<TItemClass>
            where TItemClass : Curve2d where TItemCollectionClass : Curves2d
        {
            bool m_bCheckForNullElement;
            private int m_Index = -1;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoting lease no expiry, so a proxy to this enumerator is
            /// not cleaned up while a remote caller is still iterating.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// An iterator for the Curves2ds collection class, which enumerates all the Curve2d objects in the collection
            /// </summary>
            /// <param name="studColl">The TItemCollectionClass object to emumerate</param>
            /// <param name="bCheckForNullEntity">true to check for null item objects while enumerating</param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Gets the Current item in the list
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Fetches through the integer indexer on every read. Before the first MoveNext
                    // the position is -1, which the indexer rejects with RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }
            /// <summary>
            /// Dispose the Enumerator
            /// </summary>
            public void Dispose()
            {
                // Drops the collection reference, so any later Current or MoveNext fails with
                // NullReferenceException.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Returns the value of Enumerator
            /// </summary>
            object System.Collections.IEnumerator.Current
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
            /// Moves the Enumerator to next object in the list
            /// </summary>
            /// <returns>Bool - True if the index of the items within the Collection is valid, else False</returns>
            public bool MoveNext()
            {
                bool bRet = false;
                // An empty collection ends enumeration at once, without moving the position.
                if (m_CollectionInstance.Count == 0)
                {
                    return bRet;
                }
                // Null-skipping mode advances until the indexer yields a non-null wrapper or the
                // position leaves the range. It returns true only when a non-null item was found.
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
                    // Plain mode advances by one and compares against a fresh Count. With Count 3,
                    // successive calls return true at positions 0, 1 and 2, and false at 3.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < this.m_CollectionInstance.Count)
                    {
                        bRet = true;
                    }
                }
                return bRet;
            }

            /// <summary>
            /// Resets the Enumerator
            /// </summary>
            public void Reset()
            {
                throw new NotImplementedException();
            }


            #region IEnumerator<TItemClass> Members

            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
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
        /// Returns the Enumerator
        /// </summary>
        /// <returns>Type Enumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM reference, then stops the finalizer from running because nothing is
            // left for it to release.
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
                if (null != m_oComRadCurves2d)
                {
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero. Any other .NET holder of the same wrapper loses the object too.
                    int iRetVal = Marshal.FinalReleaseComObject(m_oComRadCurves2d);
                    // Nulling the field after release makes ComRadCurves2d throw the stale-pointer
                    // exception on any later member call.
                    m_oComRadCurves2d = null;
                }
                m_bDisposed = true;
            }
        }

    }
}
