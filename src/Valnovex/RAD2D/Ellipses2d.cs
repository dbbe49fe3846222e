/*
 * Wraps the application's COM collection of 2D ellipses so .NET callers can add ellipses from
 * center data or from existing geometry, read Count, Application and Parent, and fetch items by
 * zero-based position or by string key. Every member reaches the COM object through ComRadObject,
 * which throws once the wrapper has been disposed. COM objects that come back are turned into
 * managed wrappers through the shared wrapper cache. When logging is on, each member logs its
 * start, inputs and result, and any exception goes to HandleRADError. A nested enumerator walks
 * positions 0 to Count-1 through the integer indexer.
 */
using System;
using System.Runtime;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices ;

using Valnovex.RAD2D.Exceptions;

#pragma warning disable 618
namespace Valnovex.RAD2D
{
	// --------------------------------------------
	// Ellipses2d COM Interface wrapper for .NET
	// --------------------------------------------
	
	/// <summary>
	/// Represents a collection of ellipses in 2D space. Each ellipse is defined by its center and the length of its major and minor axes.
	/// </summary>
	/// <remarks>See RAD Help for more information</remarks>
	public class Ellipses2d : RADObject, System.Collections.Generic.IEnumerable<Ellipse2d>
	{

        #region "Constructors/Destructor (public & internal) & Private Data Members"

        //Data members
        private Interop.RAD2D.Ellipses2d m_oComRadEllipses2d = null;
        /// <summary>
        /// Set once the COM reference has been released, so a second Dispose call, or the finalizer
        /// running after Dispose, does nothing.
        /// </summary>
        private bool m_bDisposed = false;

        //En-sure that only RAD NET Wrapper can call this constructor
        internal Ellipses2d(Interop.RAD2D.Ellipses2d oComRadEllipses2d)
        {
            // The wrapper keeps this COM reference until Dispose releases it; all later COM calls
            // go through ComRadObject rather than this field.
            this.m_oComRadEllipses2d = oComRadEllipses2d;
        }

        //Destructor.
        ~Ellipses2d()
        {
            // Finalizer path; it releases the COM reference just as an explicit Dispose does,
            // unless Dispose already ran and suppressed finalization.
            Dispose(false);
        }

        #endregion

        #region "Private Methods/Properties Not Accessible Publicly"

        //Make sure m_oComRadEllipses2d is valid
        private Interop.RAD2D.Ellipses2d ComRadObject
        {
            get
            {
                // The field is null only if construction got null or after Dispose cleared it, so
                // any member used on a disposed wrapper fails here with a stale-pointer exception.
                if (this.m_oComRadEllipses2d == null)
                {
                    throw new Rad2dStalePointerException("Ellipses2d is invalid/stale.");
                }
                return this.m_oComRadEllipses2d;
            }
        }

        /// <summary>
        /// Gives the raw COM collection to code that must pass it back to COM, and applies the same
        /// stale check as every other member.
        /// </summary>
        internal override Object ComfromNet()
        {
            return ComRadObject;
        }


        internal Ellipse2d GetEllipse2d(Interop.RAD2D.Ellipse2d oComRadEllipse2d)
        {
            // The cache hands back the managed wrapper for this COM ellipse; the cast throws
            // InvalidCastException if the cached object is not an Ellipse2d.
            Ellipse2d oEllipse2d = (Ellipse2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadEllipse2d);
            return oEllipse2d;
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Adds an ellipse object by its center, major and minor axes and its orientation and return an Ellipse2d object.
        /// </summary>
        /// <param name="xCenter">The X-coordinate of ellipse's center point.</param>
        /// <param name="yCenter">The Y-coordinate of ellipse's center point.</param>
        /// <param name="xMajor">X coordinate of the ellipse's radial vector that defines the length and the orientation of the ellipse's major axis.</param>
        /// <param name="yMajor">Y coordinate of the ellipse's radial vector that defines the length and the orientation of the ellipse's major axis.</param>
        /// <param name="ratio">Specifies the ratio of the ellipse's major to minor axis.</param>
        /// <param name="orientation">Specifies the ellipse's orientation in 2d space.</param>
        /// <returns>New Ellipse2d object</returns>
        /// <remarks>ACAD Help</remarks>
        public Ellipse2d AddByCenter(double xCenter, double yCenter, double xMajor, double yMajor,
            double ratio, Geom2dOrientationConstants orientation)
        {
            // The logging state is read once and reused at the end, so the start and end entries
            // stay paired for this call.
            bool bIsLogging = m_log.IsLogging();
            if (bIsLogging)
            {
                m_log.LogFunctionStart("Ellipses2d.AddByCenter", this, 6);

                m_log.LogParameter("In", "System.Double", xCenter.ToString());
                m_log.LogParameter("In", "System.Double", yCenter.ToString());
                m_log.LogParameter("In", "System.Double", xMajor.ToString());
                m_log.LogParameter("In", "System.Double", yMajor.ToString());
                m_log.LogParameter("In", "System.Double", ratio.ToString());

                m_log.LogParameter("In", orientation.GetType().ToString(), orientation.ToString());
            }

            Ellipse2d wrapperRetVal = null;

            try
            {
                // The cast keeps the underlying numeric value, so each wrapper orientation member
                // must have the same value as its interop counterpart.
                Interop.RAD2D.Geom2dOrientationConstants orientation1 = (Interop.RAD2D.Geom2dOrientationConstants)orientation;

                Interop.RAD2D.Ellipse2d newComRadEllipse2dRetVal = ComRadObject.AddByCenter(xCenter, yCenter, xMajor,
                    yMajor, ratio, orientation1);

                // A null COM result becomes an exception that the catch below sends to
                // HandleRADError, so callers see the same error path as for COM failures.
                if (newComRadEllipse2dRetVal == null)
                {
                    throw new Rad2dInvalidComObject("Ellipses2d.AddByCenter method returned null COM object", m_log);
                }
                wrapperRetVal = GetEllipse2d(newComRadEllipse2dRetVal);
            }
            catch (Exception ex)
            {
                string strErrorMessage = "Error in Ellipses2d.AddByCenter wrapper method";
                // If HandleRADError returns instead of throwing, execution continues and the
                // method returns null.
                HandleRADError(ex, strErrorMessage);
            }

            if (bIsLogging)
            {
                m_log.LogParameter("Return", wrapperRetVal);
                m_log.LogFunctionEnd("Ellipses2d.AddByCenter");
            }

            return wrapperRetVal;
        }

        /// <summary>
        /// Adds an ellipse object by the internal data of another Ellipse2d object to this collection Ellipse2ds.
        /// </summary>
        /// <param name="geomObj">Ellipse geometry.</param>
        /// <returns>New Ellipse2d object</returns>
        /// <remarks>ACAD Help</remarks>
        public Ellipse2d AddByGeometry(EllipseGeometry2d geomObj)
        {
            // Unlike AddByCenter, this reads the logging flag separately at start and end.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Ellipses2d.AddByGeometry", this, 1);
                m_log.LogParameter("In", geomObj);
            }

            Ellipse2d wrapperRetVal = null;

            try
            {
                // The geometry wrapper hands over its COM object; a null geomObj raises
                // NullReferenceException inside the try, which then goes through HandleRADError.
                Interop.RAD2D.EllipseGeometry2d internalObj = geomObj.GetInternalComRadEllipseGeometry2d();
                if (internalObj == null)
                {
                    throw new Rad2dInvalidComObject("GetInternalComRadEllipseGeometry2d method returned null object", m_log);
                }
                Interop.RAD2D.Ellipse2d newComRadEllipse2dRetVal = ComRadObject.AddByGeometry(internalObj);
               
                if (newComRadEllipse2dRetVal == null)
                {
                    throw new Rad2dInvalidComObject("AddByGeometry method returned null object", m_log);
                }
                wrapperRetVal = GetEllipse2d(newComRadEllipse2dRetVal);
                // Even after a non-null COM result, the cache lookup is checked so a missing
                // wrapper is reported instead of returned.
                if (wrapperRetVal == null)
                {
                    throw new RAD2dNullReturned("Ellipse2d object retrieved is null", m_log);
                }
            }
            catch (Exception ex)
            {
                string strErrorMessage = "Error in Ellipses2d.AddByGeometry wrapper method";
                HandleRADError(ex, strErrorMessage);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", wrapperRetVal);
                m_log.LogFunctionEnd("Ellipses2d.AddByGeometry");
            }

            return wrapperRetVal;
        }


        #endregion

        #region "Properties"

        /// <summary>
        /// Returns the RAD application object that provides status information about the current IDispatch object. 
        /// </summary>
        /// <remarks>ACAD Help</remarks>
        public object Application
        {
            get
            {
                // Typed as WrapperApplication internally but returned through the object-typed
                // property, so callers must cast it.
                WrapperApplication wrapperRetVal = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Ellipses2d.Application", this, 1);
                }
                try
                {
                    // The COM property is late-bound object, so its type is only checked by the
                    // cast after the cache lookup.
                    object comRetVal = ComRadObject.Application;

                    if (comRetVal == null)
                    {
                        throw new Rad2dInvalidComObject("Application method returned null object", m_log);
                    }

                    //Sending comRetVal ending in 'Dispatch', GetWrappedObject() will call 
                    //GetType().InvokeMember on it to get its ID using the underlying unmanaged COM                     
                    wrapperRetVal = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRetVal);
                }
                catch (Exception ex)
                {
                    string strErrorMessage = "Error in Ellipses2d.Application wrapper method";
                    HandleRADError(ex, strErrorMessage);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", wrapperRetVal);
                    m_log.LogFunctionEnd("Ellipses2d.Application");
                }
                return wrapperRetVal;
            }
        }

        /// <summary>
        /// Returns the number of objects in the collection.
        /// </summary>
        /// <remarks>ACAD Help</remarks>
        public int Count
        {
            get
            {
                // Stays 0 if the COM call fails and HandleRADError returns, so a failure can look
                // like an empty collection.
                int retVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Ellipses2d.Count", this, 1);
                }
                try
                {
                    // Each read is a live COM call; nothing is cached, so the value follows adds
                    // made since the last read.
                    retVal = ComRadObject.Count;
                }
                catch (Exception ex)
                {
                    string strErrorMessage = "Error in Ellipses2d.Count wrapper method";
                    HandleRADError(ex, strErrorMessage);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retVal.ToString());
                    m_log.LogFunctionEnd("Ellipses2d.Count");
                }
                return retVal;
            }
        }

        /// <summary>
        /// Used to support the Me.Collectionname(Index) Langauge syntax where Index is the
        /// position of the object in the collection to be retrieved.
        /// This is the COM Wrapper to the DEFAULT Indexer in the Intrinsic Interface
        /// COM Implementation of the RADEllipse2d Collection which permits retrieval of
        /// Individual Ellipse2d Objects Stored in Collection Ellipses2d Given Their Index
        /// (Object Position Within the Collection) Value.
        /// The [] operator is used to retrieve the ellipse2d at the specified index in the collection Ellipses2d.
        /// Allows the Entire Collection Object to Be Referenced As A Zero-Indexed Array.
        /// </summary>
        /// <param name="index">
        /// Integer corresponding to one of the valid ellipses in Ellipses2d collection and ranges from 0 through Count-1
        /// </param>
        /// <remarks>ACAD Help</remarks>
        public Ellipse2d this[int index]
        {
            get
            {
                // Logging state is read once here as in AddByCenter, keeping the start and end log
                // entries paired.
                bool bIsLogging = m_log.IsLogging();
                if (bIsLogging)
                {
                    m_log.LogFunctionStart("Ellipses2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                Ellipse2d wrapperRetVal = null;

                // Negative positions are rejected before the try, so this exception reaches the
                // caller directly and does not pass through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("Ellipses2d.this, Index should be >= 0", m_log);
                }

                try
                {
                    // The wrapper is zero-based and the COM call gets index + 1: position 0 asks
                    // COM for item 1, and with Count 3 positions 0 to 2 ask for items 1 to 3.
                    Interop.RAD2D.Ellipse2d comRetVal = ComRadObject[index + 1];

                    if (null != comRetVal)
                    {
                        //Sending comRetVal ending in 'Dispatch', GetWrappedObject() will call 
                        //GetType().InvokeMember on it to get its ID using the underlying unmanaged COM                         
                        wrapperRetVal = GetEllipse2d(comRetVal);
                    }
                    else
                    {
                        // Thrown inside the try, so a null COM item is reported through
                        // HandleRADError with the message below.
                        throw new Rad2dExpectedObjectIsNullException("Ellipses2d.this[" + index.ToString() + "] failed to return a Ellipse2d Object.");
                    }
                }
                catch (Exception ex)
                {
                    string strErrorMessage = "Ellipses2d.this[" + index.ToString() + "] failed to return a Ellipse2d Object.";
                    HandleRADError(ex, strErrorMessage);
                }

                if (bIsLogging)
                {
                    m_log.LogParameter("Return", (object)wrapperRetVal);
                    m_log.LogFunctionEnd("Ellipses2d.this");
                }

                return wrapperRetVal;
            }
        }

        /// <summary>
        /// Used to support the Me.Collectionname(Key) Language syntax where key is a string
        /// and returns the object from the collection.
        /// This is the COM Wrapper to the DEFAULT Indexer in the Intrinsic Interface
        /// COM Implementation of the RADEllipse2d Collection which permits retrieval of
        /// Individual Ellipse2d Objects Stored in Collection Ellipses2d Given Their Key.
        /// </summary>
        /// <param name="index">
        /// Key of the ellipse to retrieve from the Ellipses2d collection.
        /// </param>
        /// <remarks>ACAD Help</remarks>
        public Ellipse2d this[string index]
        {
            get
            {
                bool bIsLogging = m_log.IsLogging();
                if (bIsLogging)
                {
                    m_log.LogFunctionStart("Ellipses2d.this", this, 2);
                    // Convert.ToString turns a null key into an empty string, so logging does not
                    // throw before the null check below.
                    m_log.LogParameter("In", "System.String", Convert.ToString(index));
                }

                // The cast to object makes this a plain reference test; null keys are rejected
                // before the try and bypass HandleRADError.
                if (null == (object)index)
                {
                    throw new RAD2dInvalidInput("Ellipses2d.this, Index should not be null" , m_log);
                }

                Ellipse2d wrapperRetVal = null;

                try
                {
                    // Unlike the integer indexer, the key is passed to COM unchanged.
                    Interop.RAD2D.Ellipse2d comRetVal = ComRadObject[index];

                    if (null != comRetVal)
                    {
                        //Sending comRetVal ending in 'Dispatch', GetWrappedObject() will call 
                        //GetType().InvokeMember on it to get its ID using the underlying unmanaged COM                         
                        wrapperRetVal = GetEllipse2d(comRetVal);
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("Ellipses2d.this[" + index.ToString() + "] failed to return a Ellipse2d Object.");
                    }
                }
                catch (Exception ex)
                {
                    // The key is known to be non-null here, so index.ToString() cannot throw.
                    string strErrorMessage = "Ellipses2d.this[" + index.ToString() + "] failed to return a Ellipse2d Object.";
                    HandleRADError(ex, strErrorMessage);
                }

                if (bIsLogging)
                {
                    m_log.LogParameter("Return", (object)wrapperRetVal);
                    m_log.LogFunctionEnd("Ellipses2d.this");
                }

                return wrapperRetVal;

            }
        }

        /// <summary>
        /// Returns the parent object. The parent for this collection is the Sheet object
        /// </summary>
        /// <remarks>ACAD Help</remarks>
        public override RADObject Parent
        {
            get
            {
                Sheet wrapperRetVal = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Ellipses2d.Parent", this, 1);
                }
                try
                {
                    // The COM property is typed as Sheet, so the collection's parent is always
                    // returned as a Sheet wrapper.
                    Interop.RAD2D.Sheet comRetVal = ComRadObject.Parent;

                    if (comRetVal == null)
                    {
                        throw new Rad2dInvalidComObject("Parent method returned null object", m_log);
                    }

                    //Sending comRetVal ending in 'Dispatch', GetWrappedObject() will call 
                    //GetType().InvokeMember on it to get its ID using the underlying unmanaged COM                     
                    wrapperRetVal = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRetVal);

                    // The cache lookup is checked apart from the COM result, so a missing Sheet
                    // wrapper is reported instead of returned as null.
                    if (wrapperRetVal == null)
                    {
                        throw new RAD2dNullReturned("Getwrapped method returned null object for Sheet wrapper", m_log);
                    }

                }
                catch (Exception ex)
                {
                    string strErrorMessage = "Error in Ellipses2d.Parent wrapper method";
                    HandleRADError(ex, strErrorMessage);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", (object)wrapperRetVal);
                    m_log.LogFunctionEnd("Ellipses2d.Parent");
                }
                return wrapperRetVal;
            }
        }        

        #endregion

        #region "Enumerator"

        /// <summary>
        /// Get an enumerator object for the Ellipses2ds collection.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerator<Ellipse2d> GetEnumerator()
        {
            // No null-check flag is passed, so enumeration yields every position from 0 to
            // Count-1, reading each item live through the indexer.
            return new RemotableEnumerator<Ellipse2d, Ellipses2d>(this);
        }

        /// <summary>
        /// Get an enumerator object for the Ellipses2ds collection.
        /// </summary>
        /// <returns></returns>
        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator is the same object as the generic one, so both foreach
            // forms behave alike.
            return GetEnumerator();
        }

        #endregion

        #region " Dispose Pattern Implementation(Private Method Only)"

        //Do Not Make Dispose Public in case Static Type Needs to Be Early Bound
        //for Type Equivalence Checking with ComImportedTypeTypeEquivalence Checking Overload
        internal void Dispose()
        {
            // Releases the COM reference now and suppresses the finalizer, which would only repeat
            // the release.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                // Release Unmanaged Resources

                if (m_oComRadEllipses2d != null)
                {
                    int refCOMobj;
                    // FinalReleaseComObject drops the runtime wrapper's reference count to zero,
                    // so any other managed reference to the same COM object can no longer call it.
                    refCOMobj = Marshal.FinalReleaseComObject(m_oComRadEllipses2d);
                    // Clearing the field makes later use of this wrapper fail in ComRadObject with
                    // a stale-pointer exception.
                    m_oComRadEllipses2d = null;
                }

                m_bDisposed = true;
            }
        }


        #endregion

        /// <summary>
        /// Remotable Enumerator.
        /// </summary>
        /// <typeparam name="TItemClass"></typeparam>
        /// <typeparam name="TItemCollectionClass"></typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject, System.Collections.Generic.IEnumerator<TItemClass>,
            System.IDisposable, System.Collections.IEnumerator
            where TItemClass : Ellipse2d
            where TItemCollectionClass : Ellipses2d
        {
            /// <summary>
            /// When true, MoveNext skips positions whose item comes back null; GetEnumerator leaves
            /// it false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position in the collection; -1 means MoveNext has not yet been called.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// Items are read through this collection's indexer on every Current access, so nothing
            /// is copied ahead of time.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoted enumerator an unlimited lease, so remoting does not
            /// disconnect it while a client is still iterating.
            /// </summary>
            public override System.Object InitializeLifetimeService()
            {
                //Indicate that this object will remain alive until GC is ready to remove it from memory
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                //initialize the index to -1
                m_Index = -1;
                // Holding the collection instead of a snapshot means items added during iteration
                // can appear, because Count is read again on each MoveNext.
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }


            public TItemClass Current
            {
                get
                {
                    // Each read goes through the indexer and the COM call again; before the first
                    // MoveNext the position is -1, which the indexer rejects with
                    // RAD2dInvalidInput.
                    return (TItemClass)((TItemCollectionClass) this.m_CollectionInstance)[m_Index];
                }
            }

            public void Dispose()
            {
                // reset index as it is not necessary, but also Init to soft NULL
                m_Index = -1;
                // Drops the reference to the collection; the enumerator is not meant to be used
                // after this.
                m_CollectionInstance = default(TItemCollectionClass);
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only IndexOutOfRangeException is turned into InvalidOperationException;
                        // other indexer exceptions pass through unchanged.
                        return (TItemClass)((TItemCollectionClass) this.m_CollectionInstance)[m_Index];
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool moveNext = false;
                // An empty collection ends iteration at once, without moving the position or
                // calling the indexer.
                if (m_CollectionInstance.Count == 0)
                {
                    //Nothing to iterate through
                    return moveNext;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass retVal = default(TItemClass);
                    while (true)
                    {
                        // In null-skipping mode the loop advances one position at a time until it
                        // finds a non-null item or leaves the range 0 to Count-1.
                        m_Index ++;
                        retVal = (TItemClass)((TItemCollectionClass) this.m_CollectionInstance)[m_Index];

                        if (retVal != default(TItemClass))
                        {
                            break;
                        }
                        else
                        {
                            if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                            {
                                continue;
                            }
                            else
                            {
                                // Break when Index goes out of bounds
                                break;
                            }                            
                        }
                    }

                    // Returns true only if the loop stopped on a non-null item; running out of
                    // range leaves retVal null and ends iteration.
                    if (retVal != default(TItemClass))
                    {
                        moveNext = true;
                    }                    
                }
                else
                {
                    //Move to next element
                    m_Index ++;

                    // Example with Count 2: the first three calls move the position to 0, 1 and 2
                    // and return true, true and false.
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        moveNext = true;
                    }
                }

                return moveNext;
            }

            public void Reset()
            {
                // throwing NotSupported which is the default for this interface    
                throw new System.NotSupportedException();
            }

            #region IEnumerator<TItemClass> Members

            TItemClass System.Collections.Generic.IEnumerator<TItemClass>.Current
            {
                get
                {
                    // Forwards to the public Current, so the typed and untyped views read the same
                    // position.
                    return Current;
                }
            }

            #endregion

            #region IDisposable Members

            void System.IDisposable.Dispose()
            {
                // Explicit IDisposable forwards to the public Dispose, so foreach clearing the
                // enumerator has the same effect as a direct call.
                Dispose();
            }

            #endregion

            #region IEnumerator Members

            bool System.Collections.IEnumerator.MoveNext()
            {
                // The untyped MoveNext shares the same position and null-skipping rule as the
                // typed one.
                return MoveNext();
            }



            void System.Collections.IEnumerator.Reset()
            {
                // Forwards to Reset, so this path also throws NotSupportedException.
                Reset();
            }

            #endregion
        }
    }
}
#pragma warning restore 618
