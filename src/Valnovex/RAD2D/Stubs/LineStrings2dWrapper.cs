/*
 * Wraps the drafting application's COM LineStrings2d collection so .NET code can add line strings
 * from a geometry object or a point array, look them up by zero-based position or by name,
 * enumerate them, and reach the owning sheet and the application. Every member goes through
 * ComRadObject, which throws once the COM reference has been released, and turns returned COM
 * items into wrappers through the shared wrapper cache. Only the indexers catch errors, converting
 * failures into library exceptions; the add methods and the properties let exceptions through as
 * raised. The enumerator steps the int indexer, and Dispose or the finalizer releases the COM
 * collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    ///  Provides some hints to IntelliSense
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    internal class LineStrings2dStub
    {
    }
}

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Represents a list of LineString2d objects
    /// </summary>
    public class LineStrings2d : RADObject, IEnumerable<LineString2d>
    {
        #region Private Member Variables

        /// <summary>
        /// The only link to COM. The constructor sets it and disposal clears it, after which every
        /// member throws from ComRadObject.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.LineStrings2d m_oComRadLineStrings2d = null;
        /// <summary>
        /// Lets Dispose(bool) run its release once; later calls do nothing.
        /// </summary>
        private bool m_bDisposed = false;
        #endregion Private Member Variables

        #region Constructors

        /// <summary>
        /// This is an internal constructor to enable the wrapper classes
        /// to correctly wrap instances of their respective .net exposed
        /// types as seen by the COM object.
        /// </summary>
        /// <param name="oComRadLineStrings2d">An instance of a LineStrings2d object</param>
        internal LineStrings2d(Valnovex.RAD2D.Interop.RAD2D.LineStrings2d oComRadLineStrings2d)
        {
            // Stores the reference without a null check, so a null one first fails at ComRadObject
            // as a stale-pointer exception.
            m_oComRadLineStrings2d = oComRadLineStrings2d;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization. It takes
        /// the same release path, with false as the flag.
        /// </summary>
        ~LineStrings2d()
        {
            this.Dispose(false);
        }

        #endregion Constructors

        #region Private methods

        /// <summary>
        /// Gets the underlying COM object
        /// </summary>  
        private Valnovex.RAD2D.Interop.RAD2D.LineStrings2d ComRadObject
        {
            // Every member reaches COM through here, so a disposed wrapper fails with
            // Rad2dStalePointerException instead of calling into a released object.
            get
            {
                // If Underlying COM object is null,
                // throw Rad2dStalePointer Exception
                if (null == this.m_oComRadLineStrings2d)
                {
                    // Thrown without the log. The indexers log it themselves before rethrowing;
                    // the other members let it propagate unlogged.
                    throw new Rad2dStalePointerException("The underlying COM Rectangles2d object is invalid/stale.");
                }

                return this.m_oComRadLineStrings2d;
            }
        }
        #endregion Private methods

        #region internal Methods

        /// <summary>
        /// Gets the underlying COM LineStrings2d object 
        /// associated with this object. 
        /// This function insures the wrapper and the underlying object remain in sync.
        /// </summary>
        /// <returns>The underlying COM LineStrings2d object.</returns>
        internal override object ComfromNet()
        {
            // Throws instead of returning null when the wrapper has been disposed.
            return ComRadObject;
        }

        /// <summary>
        /// Provides 1-1 wrapping of underlying COM objects. Checks to see if there is an existing 
        /// wrapped instance for a given underlying COM object. If there is not an existing wrapper,
        /// instantiates a wrapper for the underlying COM object. 
        /// </summary>
        /// <param name="oComRadLineStrings2d">The LineString2d underlying COM object</param>
        /// <returns>The wrapped LineString2d instance</returns>
        internal LineString2d GetLineString2d(Interop.RAD2D.LineString2d oComRadLineStrings2d)
        {

            // use the GetWrappedObject method of WrapperCacheManager to
            // enable caching of object instances by reference
            LineString2d oWrapperLineString2dObj = (LineString2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadLineStrings2d);

            // The shared cache returns a wrapper for the COM object. The cast assumes a
            // LineString2d comes back; a null cache result passes through unchanged.
            return oWrapperLineString2dObj;
        }

        #endregion internal Methods

        #region Instance Methods

        /// <summary>
        /// Creates and adds a LineString2d to the collection using a LineStringGeometry2d object.
        /// </summary>
        /// <param name="geomObj">A LineStringGeometry2d object that contains sufficient information to create a new LineString2d object.</param>
        /// <returns>A LineString2d object.</returns>
        public LineString2d AddByGeometry(LineStringGeometry2d geomObj)
        {
            // There is no try block here. A failure in the geometry conversion or in the COM call
            // propagates as raised, this method does not log it, and the exit log entry is
            // skipped.
            bool bIsLogging = m_log.IsLogging();

            // If logging is on, log the method entry
            if (bIsLogging)
            {
                // Flag that we are entering the method
                m_log.LogFunctionStart("LineStrings2d.AddByGeometry", this, 1);

                // Log the input parameters
                m_log.LogParameter("In", geomObj);
            }

            // Get the underlying geometry
            Valnovex.RAD2D.Interop.RAD2D.LineStringGeometry2d comRadGeom = geomObj.GetInternalComRadLineStringGeometry2d();

            // Call the underlying COM function
            Valnovex.RAD2D.Interop.RAD2D.LineString2d comRadLineString =  ComRadObject.AddByGeometry(comRadGeom);

            // Hold on to return value
            LineString2d LineString2dReturn = null;

            // Wrap the underlying com value
            LineString2dReturn = GetLineString2d(comRadLineString);
            
            // If logging is on, we are no longer in the method and no exception was thrown
            if (bIsLogging)
            {
                // Log the return value
                m_log.LogParameter("Return", LineString2dReturn);

                // Flag that we are leaving the method
                m_log.LogFunctionEnd("LineStrings2d.AddByGeometry");
            }

            // Return the wrapped object
            return LineString2dReturn;

        }

        /// <summary>
        /// Creates and adds a LineString2d to the collection using the specified points.
        /// </summary>
        /// <param name="pointCount">The number of (x,y) pairs of points contained in the points array.</param>
        /// <param name="points"> An array of doubles that contains the points definition for the LineString2d object.</param>
        /// <returns>A LineString2d object</returns>
        public LineString2d AddByPoints(int pointCount, ref double[] points)
        {
            // Local flag to indicate if logging is turned on/off
            bool bIsLogging = m_log.IsLogging();

            // If logging is on, log the method entry
            if (bIsLogging)
            {
                // Flag that we are entering the method
                m_log.LogFunctionStart("LineStrings2d.AddByPoints", this, 2);

                // Log the input parameters
                m_log.LogParameter("In", "System.Int32", pointCount.ToString());
                // pointCount counts (x,y) pairs, so three points go in as pointCount 3 with an
                // array of six doubles. The array is logged before the COM call, which receives it
                // by ref and may therefore replace the caller's reference.
                m_log.LogParameter<double>("Ref", points);
            }
            
            // Call the underlying function
            Valnovex.RAD2D.Interop.RAD2D.LineString2d comRadLineString = ComRadObject.AddByPoints(pointCount, ref points);
            
            // Hold on to return value
            LineString2d LineString2dReturn = null;

            // Wrap the underlying com value
            LineString2dReturn = GetLineString2d(comRadLineString);
            
            // If logging is on, we are no longer in the method and no exception was thrown
            if (bIsLogging)
            {
                // Log the return value
                m_log.LogParameter("Return", LineString2dReturn);

                // Flag that we are leaving the method
                m_log.LogFunctionEnd("LineStrings2d.AddByPoints");
            }

            // Return the wrapped object
            return LineString2dReturn;

        }

        #endregion Instance Methods

        #region Instance Properties

        /// <summary>
        /// Returns the Application object.
        /// </summary>
        public Object Application
        {
            // Declared as Object even though the value returned is a WrapperApplication from the
            // cache, so a caller must cast it to use it as one.
            get
            {
                // Local flag to indicate if logging is turned on/off
                bool bIsLogging = m_log.IsLogging();

                // If logging is on, log the method entry
                if (bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("LineStrings2d.Application", this, 1);             
                }

                // Call the underlying function
                Object oApplication = this.ComRadObject.Application;
                // If the cache returns an object that is not a WrapperApplication, this cast
                // throws InvalidCastException straight to the caller, since nothing here catches
                // it.
                WrapperApplication oWrapperApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);

                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", oWrapperApplication);

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("LineStrings2d.Application");
                }

                // Return the value
                return oWrapperApplication;
            }
        }

        /// <summary>
        /// Returns the number of objects in a collection.
        /// </summary>
        public int Count
        {
            // With logging on, Count is read from COM twice, once for the log entry and once for
            // the return value. A collection that changes between the two reads can log one number
            // and return another.
            get
            {
                // Local flag to indicate if logging is turned on/off
                bool bIsLogging = m_log.IsLogging();

                // If logging is on, log the method entry
                if (bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("LineStrings2d.Count", this, 1);
                }

                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", "System.Int32", this.ComRadObject.Count.ToString());

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("LineStrings2d.Count");
                }

                // Return the value
                return this.ComRadObject.Count;
            }
        }

        /// <summary>
        /// Returns a Sheet object representing the Sheet object that is the logical owner of this object.
        /// </summary>
        public override RADObject Parent
        {
            // The COM property is typed as Sheet, so the result is always wrapped as a Sheet and
            // no type test is needed.
            get
            {
                // Local flag to indicate if logging is turned on/off
                bool bIsLogging = m_log.IsLogging();

                // If logging is on, log the method entry
                if (bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("LineStrings2d.Parent", this, 1);                    
                }

                // Call the underlying function
                Interop.RAD2D.Sheet oComSheet = this.ComRadObject.Parent;

                // Not caught: a stale pointer, a COM failure or an unexpected cache result reaches
                // the caller as raised.
                Sheet oParentSheet  = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComSheet);


                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", oParentSheet);

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("LineStrings2d.Parent");
                }

                // Return the value
                return oParentSheet;
            }
        }

        #endregion Instance Properties

        #region Indexers

        /// <summary>
        /// Returns a specific LineString2d object in the LineStrings2d collection.
        /// </summary>
        public LineString2d this[int index]
        {
            // Zero-based for callers; the getter adds one before asking the one-based COM
            // collection.
            get
            {
                // Local flag to indicate if logging is turned on/off
                bool bIsLogging = m_log.IsLogging();

                // If logging is on, log the method entry
                if (bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("LineStrings2d.this", this, 2);

                    // Log the input parameters
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Guard Clause for input arguments
                // 1.) VARIANT arrays use 1-based indexing if not using C++ or .NET
                if (index < 0)
                {
                    // Thrown before the try, so negative input reaches the caller directly as
                    // RAD2dInvalidInput.
                    throw new RAD2dInvalidInput("LineStrings2d.this, Index should be >= 0", m_log);
                }

                LineString2d LineStringObject = null;

                // Index 0 becomes COM item 1, so for a collection of 4 the valid range is 0 to 3.
                // Index 4 asks COM for item 5, and whatever that call throws ends in the general
                // catch as RAD2dNullReturned.
                try
                {
                    // Get the value for the underlying COM object
                    Valnovex.RAD2D.Interop.RAD2D.LineString2d oComRadLineString2d = this.ComRadObject[index + 1];

                    // A null item from COM is also treated as a failure.
                    if (null != oComRadLineString2d)
                    {
                        LineStringObject = GetLineString2d(oComRadLineString2d);
                    }
                    else
                    {
                        // Thrown inside the try. Unless it derives from one of the two types
                        // caught first, the general clause catches it, so the caller receives
                        // RAD2dNullReturned.
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("LineStrings2d.this[" + index.ToString() + "] failed to return a LineString2d Object.");
                    }
                }
                catch (Rad2dStalePointerException e)
                {
                    // Log the error
                    m_log.LogException(e.ToString());

                    // Throw exception
                    throw e;
                }
                catch (RAD2dInvalidInput e)
                {
                    // Log the error
                    m_log.LogException(e.ToString());

                    // Throw exception
                    throw e;
                }
                catch (Exception e)
                {
                    // Log the error
                    m_log.LogException(e.ToString());

                    // Throw exception
                    throw new Exceptions.RAD2dNullReturned("LineStrings2d.this[" + index.ToString() + "] failed to return a LineString2d Object.", m_log);
                }

                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", LineStringObject);

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("LineStrings2d.this");
                }

                // Return the value
                return LineStringObject;
            }
        }


        /// <summary>
        /// Returns the named LineString2d object in the LineStrings2d collection.
        /// </summary>
        public LineString2d this[string index]
        {
            // Looks an item up by name and passes the string to COM unchanged.
            get
            {
                // Local flag to indicate if logging is turned on/off
                bool bIsLogging = m_log.IsLogging();

                // If logging is on, log the method entry
                if (bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("LineStrings2d.this", this, 2);

                    // Log the input parameters
                    m_log.LogParameter("In", "System.String", index);
                }

                // Guard Clause for input arguments
                if (null == index)
                {
                    // Only null is rejected here; an empty name still reaches COM. If COM fails on
                    // that name, the caller gets RAD2dNullReturned from the general catch.
                    throw new RAD2dInvalidInput("LineStrings2d.this, Index should not be null", m_log);
                }

                LineString2d LineStringObject = null;

                // Every exception is logged whatever the logging flag says. Stale-pointer and
                // invalid-input exceptions then pass through; anything else becomes
                // RAD2dNullReturned naming the requested key.
                try
                {
                    // Get the value for the underlying COM object
                    Valnovex.RAD2D.Interop.RAD2D.LineString2d oComRadLineString2d = this.ComRadObject[index];

                    // A null result is handled like a failed lookup.
                    if (null != oComRadLineString2d)
                    {
                        LineStringObject = GetLineString2d(oComRadLineString2d);
                    }
                    else
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("LineStrings2d.this[" + index.ToString() + "] failed to return a LineString2d Object.");
                    }
                }
                catch (Rad2dStalePointerException e)
                {
                    // Log the error
                    m_log.LogException(e.ToString());

                    // Throw exception
                    throw e;
                }
                catch (RAD2dInvalidInput e)
                {
                    // Log the error
                    m_log.LogException(e.ToString());

                    // Throw exception
                    throw e;
                }
                catch (Exception e)
                {
                    // Log the error
                    m_log.LogException(e.ToString());

                    // Throw exception
                    throw new Exceptions.RAD2dNullReturned("LineStrings2d.this[" + index.ToString() + "] failed to return a LineString2d Object.", m_log);
                }

                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", LineStringObject);

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("LineStrings2d.this");
                }

                // Return the value
                return LineStringObject;
            }
        }

        #endregion Indexers

        #region IEnumerable Interface

        /// <summary>
        /// Gets an enumerator that iterates through a collection of objects.
        /// </summary>
        /// <returns>An enumerator type that can be used to iterate through the collection.</returns>
        public IEnumerator<LineString2d> GetEnumerator()
        {
            // Created with null checking off, so enumeration covers positions 0 to Count - 1
            // through the int indexer, with one COM call for each Current read.
            return new RemotableEnumerator<LineString2d, LineStrings2d>(this);
        }

        /// <summary>
        /// Gets an enumerator that iterates through a collection of objects.
        /// </summary>
        /// <returns>An enumerator type that can be used to iterate through the collection.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form hands back the same enumerator.
            return this.GetEnumerator();
        }

        /// <summary>
        /// Local Rad2dRemotableEnumerator class which implements
        /// IEnumerator interface
        /// </summary>
        /// <typeparam name="TItemClass">The element type to be enumerated, on which <typeparamref name="TItemCollectionClass"/> is based.</typeparam>
        /// <typeparam name="TItemCollectionClass">The collection to be enumerated</typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : LineString2d
            where TItemCollectionClass : LineStrings2d
        {
            #region Private memebers

            /// <summary>
            /// Chosen once by the constructor: false means MoveNext only steps and compares; true
            /// means it loops past null items.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// The zero-based position passed to the collection's int indexer, starting at -1 so
            /// the first MoveNext lands on 0.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The live collection wrapper that Count and the indexer are read from; Dispose drops
            /// it.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;
            #endregion Private members

            #region InitializeLifetimeService
            // Remoting API to get a lease object for a remote requset
            /// <summary>
            /// Returns null so that the remoted enumerator never expires
            /// </summary>
            /// <returns>Always null</returns>
            public override object InitializeLifetimeService()
            {
                // A null lease keeps .NET Remoting from ever expiring this enumerator while a
                // remote client holds it.
                return null;
            }
            #endregion

            #region Constructor

            /// <summary>
            /// Create an enumerator for a collection and whether to check for null elements or not.
            /// If <code>bCheckForNullENtity</code> is set to <code>true</code>, iteration will skip null
            /// items otherwise all items in the collection will be iterated
            /// </summary>
            /// <param name="studColl"></param>
            /// <param name="bCheckForNullENtity"></param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Sets the position to before the first item; MoveNext must be called before
                // Current.
                m_Index = -1;
                m_CollectionInstance = studColl;
                //to test for empty space elements in the elements
                m_bCheckForNullElement = bCheckForNullEntity;

            }

            #endregion Constructor

            #region IEnumerator interface
            /// <summary>
            /// Gets the current item
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Each read is a COM lookup through the int indexer. At position -1 it throws
                    // RAD2dInvalidInput; past the end it throws RAD2dNullReturned.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Implentation of IDispose
            /// </summary>
            public void Dispose()
            {
                // Only the enumerator's own state is reset. The collection wrapper and its COM
                // object are left untouched.
                m_Index = -1;
                // Can use the following to null out the collection instance to
                // force the GC to collect instance when there is memory pressure
                m_CollectionInstance = null;

            }
            /// <summary>
            /// Gets the current item (NONGENERIC INTERFACE)
            /// </summary>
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
                        // Only IndexOutOfRangeException is translated; the indexer's library
                        // exceptions pass through unchanged.
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Moves the iterator to next element in the collection.
            /// If this method returns false, then there are no elements remaining in the collection.
            /// </summary>
            /// <returns>true - if there are more elements in the collectio
            ///          false - if no more elements in collection</returns>  
            public bool MoveNext()
            {
                // The whole purpose of this method is to:
                // 1. Move the enumerator (to the next element in the collection)
                // 2. Check to make sure that this next element that it found in the previous step
                //    is valid (or more specifically - not null)
                // 
                // An alternative would be what is in the Microsoft platofrm SDK:
                //   while(myEnumerator.MoveNext()) 
                //   {
                //     if(myEnumerator.Current != null)
                //     {
                //       (do something with the current non-empty item)
                //     }
                // }
                //
                // Our implementation would insure that .Current will never be null when we do
                // a MoveNext and that the bool value returned by MoveNext indicates whether
                // or not the .Current item is valid

                // Indicates whether or not the .Current item is valid or not
                bool bMoveNextReturnedTrue = false;

                // Count is 0, return false before incrementing the counter.
                bool iCountIsZero = (m_CollectionInstance.Count == 0);

                // An empty collection returns false at once and leaves the position at -1. Count
                // is fetched from COM on every call.
                if (iCountIsZero)
                {
                    return bMoveNextReturnedTrue;
                }               

                // Are we checking elements in the collection for nullenness?
                // If so, this will mimic the behavior seen in .NET
                // in terms of finding remaining valid items in the collection.
                //
                // If not, then this will mimic the behavior seen in JAVA/VBA in terms
                // of what values are returned when there are remaining null elements in the collection
                bool bCheckForNullElem = this.m_bCheckForNullElement;

                // In the plain branch below, Count 2 gives true at positions 0 and 1 and false at
                // 2; further calls keep returning false.
                if (bCheckForNullElem)
                {
                    TItemClass tempCurrent = default(TItemClass);

                    do
                    {
                        // Each pass increments first, then reads. The loop ends on the first
                        // non-null item or when the position leaves the range 0 to Count - 1.
                        m_Index++;
                        // Get the element in the collection (may be null)
                        tempCurrent = (TItemClass)m_CollectionInstance[m_Index];

                        // Note - the reason we have to have this local variable to test the value before returning it to the caller
                        // is because Current is a property. When first calling Current, the user may get a null return value
                        // and then subsequently get a valid value. We do not want the caller of this method to see the iteration 
                        // through this process but rather to only see those items which are valid
                        if (tempCurrent != default(TItemClass))
                        {
                            // Found a non-null item in enumeration, break out to return true 
                            break;
                        }
                    }
                    // Test to ensure we don't iterate past the count of the collection as a result of moving through
                    // this while loop
                    while ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count));

                    // For the purposes of this null-checking enumeration - 
                    // only if we have found a non-null item do we want to set the return flag to true
                    // This is so that the MoveNext contract to return true when there are elements
                    // in the collection and false when we have reached the end will be maintained.
                    bool bTempCurrentValid = (tempCurrent != default(TItemClass));

                    // True only if the loop stopped on a non-null item; nulls all the way to the
                    // end yield false.
                    if (bTempCurrentValid)
                    {
                        bMoveNextReturnedTrue = true;
                    }
                }
                else // Not null checking the value
                {
                    // Increment the current index value
                    m_Index++;

                    // Test to ensure that we will be within the collection safely after moving to the next item
                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                    {
                        // We are with safe collection access indices
                        bMoveNextReturnedTrue = true;
                    }
                }

                // If we are within the collection access bounds, we want to indicate that the .Current
                // item is also valid
                return bMoveNextReturnedTrue;

            }

            /// <summary>
            /// Resets the collection iterator - not supported
            /// </summary>
            public void Reset()
            {
                // There is no restart; callers need a new enumerator from GetEnumerator for
                // another pass.
                throw new NotSupportedException();
            }

            #endregion IEnumerator interface

            #region Generic Interface
            /// <summary>
            /// Local implementation for interface as private methods to support
            /// public methods with the same name implementing the interface.
            /// </summary>

            #region Implementation of IEnumerator<TItemClass>

            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    // Returns the public Current, so both interface views use the same indexer
                    // lookup.
                    return Current;
                }
            }

            #endregion Implementation of IEnumerator<TItemClass>

            #region Implementation of IDisposable

            void IDisposable.Dispose()
            {
                // Explicit members forward to the public ones so that every interface view shares
                // the same state.
                Dispose();
            }

            #endregion Implementation of IDisposable

            #region Implementation of IEnumerator

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }

            #endregion Implementation of IEnumerator
            #endregion Generic Interface methods
        }
        #endregion IEnumerable Interface

        #region IDisposable Interface

        /// <summary>
        /// Hides the base Dispose with new, so it runs only when called through a reference typed
        /// as LineStrings2d.
        /// </summary>
        internal new void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer is suppressed, so the COM collection is not
            // released a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the COM collection on both the Dispose path and the finalizer path, then marks
        /// the instance disposed.
        /// </summary>
        private new void Dispose(bool bDisposing)
        {
            // If Dispose has not been called already
            if (!m_bDisposed)
            {
                // Dispose unmanaged resources.
            
                if (null != m_oComRadLineStrings2d)
                {
                    // As we no longer need the LineString2d object, we need to release the COM object
                    System.Int32 iReturn = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadLineStrings2d);
                    // From here on, ComRadObject throws Rad2dStalePointerException for every
                    // member.
                    m_oComRadLineStrings2d = null;
                }


                // Indicate that the instance has been disposed.
                m_bDisposed = true;
            }
        }

        #endregion IDisposable Interface
    } // end class LineStrings2d
} // end namespace Valnovex.RAD2D
