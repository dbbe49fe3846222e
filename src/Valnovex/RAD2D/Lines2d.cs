/*
 * Wraps a drawing application's COM line collection so .NET callers can add lines, count them,
 * look them up and enumerate them. Every public member follows the same pattern. It logs entry and
 * inputs when logging is on, then calls COM through ComRadObject inside a try block. A null COM
 * result becomes a wrapper exception, and any exception goes to HandleRADError; if that returns,
 * the method logs and returns null or 0. COM lines become Line2d wrappers through GetLine2d and
 * the shared WrapperCacheManager. The nested RemotableEnumerator walks the collection through the
 * zero-based integer indexer, and Dispose or the finalizer releases the COM reference.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Holds one COM Lines2d reference for its whole life. Every member reaches it through
    /// ComRadObject, so use after release is caught there rather than reaching COM.
    /// </summary>
    public class Lines2d : RADObject, IEnumerable<Line2d>
    {
        /// <summary>
        /// The wrapped COM collection. It is null only after Dispose(bool) has released it, which
        /// is the state ComRadObject tests for.
        /// </summary>
        private Interop.RAD2D.Lines2d m_oComRadLines2d = null;
        /// <summary>
        /// Becomes true after the first Dispose(bool) call, so later calls skip the release.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Internal, so only library code that already holds a COM Lines2d can build this wrapper.
        /// The reference is stored without a null check, so a null argument shows up on first use
        /// as a stale-pointer exception.
        /// </summary>
        internal Lines2d(Interop.RAD2D.Lines2d oComRadLines2d)
        {
            m_oComRadLines2d = oComRadLines2d;
        }

        /// <summary>
        /// Runs Dispose(false) when the wrapper is collected without an explicit Dispose, so the
        /// COM reference is still released; Dispose() suppresses this after an explicit release.
        /// </summary>
        ~Lines2d()
        {
            // Clean up when finalized
            Dispose(false);
        }


        /// <summary>
        /// Guard used by every member. Once Dispose has nulled the field, any further call throws
        /// Rad2dStalePointerException instead of touching a released COM object.
        /// </summary>
        private Interop.RAD2D.Lines2d ComRadObject
        {
            get
            {
                if (m_oComRadLines2d == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM Lines2d object is invalid/stale.");
                }
                return m_oComRadLines2d;
            }
        }

        // Internal method to helpfully convert back to RAD COM Object
        internal override object ComfromNet()
        {
            // Goes through the guard, so after Dispose this throws rather than handing out null.
            return ComRadObject as object;
        }

        /// <summary>
        /// Asks the shared WrapperCacheManager for the wrapper of a COM line, passing the line
        /// object type. The result is cast straight to Line2d, so a cached wrapper of another type
        /// would throw InvalidCastException in the calling try block.
        /// </summary>
        internal Line2d GetLine2d(Interop.RAD2D.Line2d oComRadLine2d)
        {
            Line2d oLine2d = (Line2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadLine2d, Interop.RAD2D.ObjectType.igLine2d);
            return oLine2d;
        }

    #region Property Implements
        /// <summary>
        /// Adds a chamfer line between two existing lines, passing the direction and setback values
        /// to COM unchanged. Both lines are unwrapped first, so a null or disposed line argument
        /// fails inside the try block and is handled like a COM error.
        /// </summary>
        public Line2d AddAsChamfer(Line2d line1, Line2d line2, double xDirection, double yDirection, double setBackA, double setBackB)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Lines2d.AddAsChamfer", this, 6);
                m_log.LogParameter("In", line1);
                m_log.LogParameter("In", line2);
                m_log.LogParameter("In", "System.Double", xDirection.ToString());
                m_log.LogParameter("In", "System.Double", yDirection.ToString());
                m_log.LogParameter("In", "System.Double", setBackA.ToString());
                m_log.LogParameter("In", "System.Double", setBackB.ToString());
            }

            Line2d oRetLine2d = null;
            try
            {
                // The casts assume ComRadObject on a Line2d yields a COM Line2d; any other object
                // throws InvalidCastException and goes to HandleRADError.
                Interop.RAD2D.Line2d oCom_Line2dSrc1 = (Interop.RAD2D.Line2d)line1.ComRadObject;
                Interop.RAD2D.Line2d oCom_Line2dSrc2 = (Interop.RAD2D.Line2d)line2.ComRadObject;
                // Validate
                if (oCom_Line2dSrc1 == null || oCom_Line2dSrc2 == null)
                {
                    // Both COM references must be present before COM is called, so nothing is
                    // added when either is missing.
                    throw new Exceptions.Rad2dInvalidComObject("Line.ComRADObject method returned null COM object", m_log);
                }

                Interop.RAD2D.Line2d oCom_RetLine2d = ComRadObject.AddAsChamfer(oCom_Line2dSrc1, oCom_Line2dSrc2, xDirection, yDirection, setBackA, setBackB);
                if (oCom_RetLine2d == null)
                {
                    // A COM call that succeeds but returns no line is treated as a failure rather
                    // than wrapped.
                    throw new Exceptions.Rad2dInvalidComObject("AddAsChamfer method returned null COM object", m_log);
                }
                oRetLine2d = GetLine2d(oCom_RetLine2d);

            }
            catch (Exception oExp)
            {
                // If HandleRADError returns, execution continues to the return log below and the
                // method returns null.
                HandleRADError(oExp, "Error in Lines2d.AddAsChamfer wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oRetLine2d);
                m_log.LogFunctionEnd("Lines2d.AddAsChamfer");
            }
            return oRetLine2d;
        }

        /// <summary>
        /// Adds a line from (x1, y1) to (x2, y2). For example, AddBy2Points(0, 0, 10, 0) passes
        /// those four values straight to COM and wraps the line it returns.
        /// </summary>
        public Line2d AddBy2Points(double x1, double y1, double x2, double y2)
        {
            Line2d oLine2d = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Lines2d.AddBy2Points", this, 5);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
            }
            try
            {
                Interop.RAD2D.Line2d oInterval2d = ComRadObject.AddBy2Points(x1, y1, x2, y2);
                if (oInterval2d == null)
                {
                    // Both the COM result and the wrapper from the cache are checked, so on
                    // success the caller never receives null.
                    throw new Exceptions.Rad2dInvalidComObject("AddBy2Points method returned null object", m_log);
                }
                oLine2d = GetLine2d(oInterval2d);
                if (oLine2d == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Lines2d.AddBy2Points failed", m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Lines2d.AddBy2Points wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLine2d);
                m_log.LogFunctionEnd("Lines2d.AddBy2Points");
            }
            return oLine2d;
        }

        /// <summary>
        /// Builds a line from a LineGeometry2d by handing COM the geometry's internal COM object. A
        /// null geomObj fails when that object is read, inside the try block, and is handled like
        /// any other error.
        /// </summary>
        public Line2d AddByGeometry(LineGeometry2d geomObj)
        {
            Line2d oLine2d = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Lines2d.AddByGeometry", this, 1);
                m_log.LogParameter("In", geomObj);
            }

            try
            {
                // COM needs the COM geometry, not the .NET wrapper, so it is fetched and checked
                // for null before the add.
                Interop.RAD2D.LineGeometry2d oInternalLineGeom = geomObj.GetInternalComRadLineGeometry2d();
                if (oInternalLineGeom == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadArcGeometry2d method returned null object", m_log);
                }

                Interop.RAD2D.Line2d oLine2dTemp = ComRadObject.AddByGeometry(oInternalLineGeom);
                if (oLine2dTemp == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("AddByGeometry method returned null object", m_log);
                }

                oLine2d = GetLine2d(oLine2dTemp);
                if (oLine2d == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Arc2d object retrieved is null", m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in Lines2d.AddByGeometry wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLine2d);
                m_log.LogFunctionEnd("Lines2d.AddByGeometry");
            }
            return oLine2d;
        }

        /// <summary>
        /// Adds a line that starts at (x, y) with the given angle and length, all passed unchanged
        /// to COM. The COM result is null-checked, but the wrapper returned by GetLine2d is
        /// returned as is.
        /// </summary>
        public Line2d AddByPointAngleLength(double x, double y, double angle, double length)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Lines2d.AddByPointAngleLength", this, 4);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", angle.ToString());
                m_log.LogParameter("In", "System.Double", length.ToString());
            }

            Line2d oLine2d = null;
            try
            {
                Interop.RAD2D.Line2d oCom_Line2dSrc1 = ComRadObject.AddByPointAngleLength(x, y, angle, length);
                if (oCom_Line2dSrc1 == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("AddByGeometry method returned null object", m_log);
                }
                oLine2d = GetLine2d(oCom_Line2dSrc1);
            }
            catch (Exception oExp)
            {
                HandleRADError(oExp, "Error in Lines2d.AddByPointAngleLength wrapper method");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oLine2d);
                m_log.LogFunctionEnd("Lines2d.AddByPointAngleLength");
            }
            return oLine2d;
        }

        /// <summary>
        /// Returned as object although the value is always a WrapperApplication or null. The COM
        /// application is looked up in WrapperCacheManager and cast, so a cached wrapper of another
        /// type throws and is handled.
        /// </summary>
        public object Application
        {
            get
            {
                WrapperApplication oApplication = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Lines2d.Application", this, 1);
                }
                try
                {
                    object oTempApp = ComRadObject.Application;
                    if (oTempApp == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("Application method returned null object", m_log);
                    }

                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oTempApp);
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Lines2d.Application wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oApplication);
                    m_log.LogFunctionEnd("Lines2d.Application");
                }
                return oApplication;
            }
        }

        /// <summary>
        /// Passes through the COM count. The value stays 0 if the call fails and HandleRADError
        /// returns, so 0 alone does not prove the collection is empty.
        /// </summary>
        public int Count
        {
            get
            {
                int nCnt = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Lines2d.Count", this, 1);
                }
                try
                {
                    nCnt = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Lines2d.Count wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", nCnt.ToString());
                    m_log.LogFunctionEnd("Lines2d.Count");
                }
                return nCnt;
            }
        }

        /// <summary>
        /// Returns the owning Sheet. The COM parent is cast to Sheet, so a parent of any other type
        /// throws InvalidCastException inside the try block and goes to HandleRADError.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Sheet oSheetColl = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Lines2d.Parent", this, 1);
                }
                try
                {
                    Interop.RAD2D.Sheet oComSheetColl = (Interop.RAD2D.Sheet)ComRadObject.Parent;
                    if (oComSheetColl == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("Parent method returned null object", m_log);
                    }

                    oSheetColl = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComSheetColl);
                    if (oSheetColl == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Getwrapped method returned null object for Sheet wrapper", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Lines2d.Parent wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheetColl);
                    m_log.LogFunctionEnd("Lines2d.Parent");
                }
                return oSheetColl;
            }
        }

        /// <summary>
        /// Zero-based lookup, which the enumerator uses for every item: index 0 reads COM item 1,
        /// and index 4 reads item 5.
        /// </summary>
        public Line2d this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Lines2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // This check runs before the try block, so a negative index reaches the caller
                // directly and skips HandleRADError and the end log.
                if (index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("Lines2d.this, Index should be >= 0", m_log);
                }
                Line2d oLine2d = null;
                try
                {
                    // COM items are one-based, which is why one is added to the zero-based index.
                    Interop.RAD2D.Line2d oTempLine2d = ComRadObject[index+1];
                    if (oTempLine2d != null)
                    {
                        oLine2d = GetLine2d(oTempLine2d);
                    }
                    else
                    {
                        // An empty COM slot is reported as an error, so a successful lookup never
                        // yields null.
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("Lines2d.this[" + index.ToString() + "] failed to return a Line2d Object.");
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Lines2d.this wrapper method");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oLine2d);
                    m_log.LogFunctionEnd("Lines2d.this");
                }
                return oLine2d;
            }
        }

        /// <summary>
        /// Looks a line up by a string key passed to COM unchanged, with no offset as the integer
        /// indexer applies.
        /// </summary>
        public Line2d this[string index]
        {
            get
            {
                // Reads the logging state from m_log once and reuses it, so the start and end
                // entries follow the same decision.
                bool bIsLogging = m_log.IsLogging();
                if (bIsLogging)
                {
                    m_log.LogFunctionStart("Lines2d.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                if (index == null)
                {
                    throw new Exceptions.RAD2dInvalidInput("Lines2d.this, Index should not be null", m_log);
                }
                Line2d oLine2d = null;
                try
                {
                    Interop.RAD2D.Line2d oTempLine2d = ComRadObject[index];
                    if (oTempLine2d != null)
                    {
                        oLine2d = GetLine2d(oTempLine2d);
                    }
                    else
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("Lines2d.this[" + index.ToString() + "] failed to return a Line2d Object.");
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Lines2d.this wrapper method");
                }
                if (bIsLogging)
                {
                    m_log.LogParameter("Return", oLine2d);
                    m_log.LogFunctionEnd("Lines2d.this");
                }
                return oLine2d;
            }
        }

    #endregion

    #region IEnumerable Members

        /// <summary>
        /// Each call returns a fresh enumerator positioned before the first line. It is built
        /// without null-skipping, so MoveNext stops when the index reaches Count.
        /// </summary>
        public IEnumerator<Line2d> GetEnumerator()
        {
            return new RemotableEnumerator<Line2d, Lines2d>(this);
        }

        #endregion

    #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

    #region IDisposable methods

        /// <summary>
        /// Dispose method to release all unmanaged
        /// object
        /// </summary>
        internal void Dispose()
        {
            // Implement IDisposable.
            // Do not make this method virtual.
            // A derived class should not be able to override this method.
            Dispose(true);
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(bool bDisposing) executes in two distinct scenarios.
        /// If bDisposing equals true, the method has been called directly
        /// or indirectly by a user's code. Managed and unmanaged resources
        /// can be disposed.
        /// If bDisposing equals false, the method has been called by the 
        /// runtime from inside the finalizer and you should not reference 
        /// other objects. Only unmanaged resources can be disposed.
        /// </summary>
        /// <param name="bDisposing">Check for managed objects</param>
        private void Dispose(bool bDisposing)
        {
            // Check to see if Dispose has already been called.
            if (!m_bDisposed)
            {
                // If bDisposing equals true, dispose all managed 
                // and unmanaged resources.
                if (bDisposing)
                {
                    // Dispose managed resources.
                }

                // FinalReleaseComObject drops every reference the runtime wrapper holds at once.
                // Nulling the field afterwards makes ComRadObject throw on later use.
                if (m_oComRadLines2d != null)
                {
                    int nRet = Marshal.FinalReleaseComObject(m_oComRadLines2d);
                    m_oComRadLines2d = null;
                }

                // Note that this is not thread safe.
                // Another thread could start disposing the object
                // after the managed resources are disposed,
                // but before the disposed flag is set to true.
                // If thread safety is necessary, it must be
                // implemented by the client.
            }
            // Set outside the check, so repeated calls leave it true and never release twice.
            m_bDisposed = true;
        }


        /// <summary>
        /// Class Lines2d.RemotableEnumerator enumerates the collection for remote
        /// .NET clients used under COM interop, it inherits
        /// from System.MarshalByRefObject class where it overrides
        /// InitializeLifetimeService so the instance never expires.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> :
                                System.MarshalByRefObject,
                                System.Collections.Generic.IEnumerator<TItemClass> 
            where TItemClass : Valnovex.RAD2D.Line2d
            where TItemCollectionClass : Lines2d
        {
            /// <summary>
            /// When true, MoveNext steps past positions whose element is null.
            /// Lines2d.GetEnumerator leaves it false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position. It is -1 before the first MoveNext, so the first successful
            /// call moves to 0.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The collection being walked. Count and every item are read back through it on each
            /// step, so each read is a separate COM call.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            public override object InitializeLifetimeService()
            {
                // No lease, the instance lives as long as it is referenced.
                return null;
            }

            //If bCheckNullEntity = true for the class IEnumerator when FIndex has
            //the default(T) is considered the next element is the next with not
            //default(T), if bCheckNullEntity = false all entity is considered for iteration.
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts before the first element, as IEnumerator requires until MoveNext is
                // called.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }


            #region IEnumerator<TItemClass> implementation

            /// <summary>
            /// Each access calls the collection indexer again. Reading before the first MoveNext
            /// passes -1, which the indexer rejects as a negative index.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)this.m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Drops the collection reference, so a disposed enumerator cannot be used again.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }
            #endregion

            #region IEnumerator implementation

            /// <summary>
            /// The non-generic view turns an IndexOutOfRangeException from the indexer into
            /// InvalidOperationException, the exception IEnumerator uses for a position outside the
            /// collection.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)this.m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Advances one position and reports whether it lies in 0..Count-1. Count is read from
            /// COM on every call, so lines added or removed during iteration move the stopping
            /// point.
            /// </summary>
            public bool MoveNext()
            {
                bool bMoveOk = false;
                // Over count is not necesary to continue iteration, if this below two lines are
                // not present it thorwing exception, with default(T) we avoid this behavior
                // returning false, also default(T) is for these class always null.

                if (m_CollectionInstance.Count == 0)
                    return bMoveOk;

                // Null-skipping path: keeps advancing until a non-null element is read or the
                // index reaches Count. Example with Count 3, item 1 null and the index at 0: the
                // loop reads index 1, finds null with 1 < 3, moves to 2, finds a line and returns
                // true.
                if (m_bCheckForNullElement)
                {
                    // The FIndex has the error prone to have to follow element as null
                    TItemClass currentElement = default(TItemClass);
                    do
                    {
                        m_Index++;
                        currentElement = (TItemClass)m_CollectionInstance[m_Index];
                        if (currentElement != default(TItemClass))
                            break;

                    } while ( (m_Index >= 0) && (m_Index < this.m_CollectionInstance.Count ));

                    // Success depends only on the last element read, so a run of nulls at the end
                    // finishes iteration with false.
                    if (currentElement != default(TItemClass))
                        bMoveOk = true;
                }
                else
                {
                    // The simplest case no checking null elements, a element in this collection
                    // never has the state null object instance.
                    m_Index++;
                    // Simple path: with Count 2, successive calls move the index to 0 and 1 and
                    // return true, then move it to 2 and return false.
                    if (  (m_Index >= 0 ) && (m_Index < this.m_CollectionInstance.Count)  )
                        bMoveOk = true;
                }
                return bMoveOk;
            }


            public void Reset()
            {
                throw new NotImplementedException();
            }

            #endregion

            #region IEnumerator<TItemClass> Members
              /// <summary>
              /// The explicit interface members forward to the public ones, so the generic and
              /// non-generic views share one position.
              /// </summary>
              TItemClass IEnumerator<TItemClass>.Current
              {
                  get { return Current;  }
              }

              void IDisposable.Dispose()
              {
                  Dispose();
              }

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

    #endregion

    }
}
