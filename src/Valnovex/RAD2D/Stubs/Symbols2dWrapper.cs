/*
 * Wraps the drafting application's COM Symbols collection so .NET callers can add symbols, look
 * them up by zero-based position or by name, enumerate them, and reach the parent and application.
 * Every member reads the COM object through ComRadObject, which throws a stale-pointer exception
 * once the reference has been released. Each COM item that comes back is turned into a wrapper
 * through the shared wrapper cache rather than wrapped afresh. Most members log on entry and exit
 * when logging is on, and send failures through HandleError or the indexers' own catch blocks so
 * they become library exceptions. The enumerator walks the int indexer, and Dispose disposes the
 * held wrappers before releasing the COM collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Stubs
{
    // Provide some hints to IntelliSense
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    internal class Symbol2dStub
    {
    } // class Symbol2dStub

    // Provide some hints to IntelliSense
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    internal class Symbols2dStub
    {
    } // class Symbols2dStub

} // namespace Valnovex.RAD2D.Stubs

namespace Valnovex.RAD2D
{
    /// <summary>
    /// A collection of Symbol2d objects.
    /// </summary>
    public class Symbols2d : RADObject, IEnumerable<Symbol2d>
    {
        #region Private Member Variables

        /// <summary>
        /// Every member delegates to this COM collection. The constructor sets it, and only Dispose
        /// sets it back to null; after that, each access through ComRadObject throws
        /// Rad2dStalePointerException.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Symbols m_oComRadSymbols = null;
        /// <summary>
        /// Holds wrappers for Dispose to dispose one by one before it clears the list. The
        /// constructor creates it empty, and Dispose sets it to null.
        /// </summary>
        private Collection<Symbol2d> m_oSymbols2dCol = null;
        /// <summary>
        /// Guards Dispose(bool) so that a second call neither disposes the child wrappers again nor
        /// releases the COM object again.
        /// </summary>
        private bool m_bDisposed = false;

        #endregion

        #region constructors
        /// <summary>
        /// This is an internal constructor to enable the wrapper classes
        /// to correctly wrap instances of their respective .net exposed 
        /// types as seen by the COM object. 
        /// </summary>
        /// <param name="oSymbols">An instance of a Symbols object</param>
        internal Symbols2d(Valnovex.RAD2D.Interop.RAD2D.Symbols oSymbols)
        {
            // The reference is stored as given, with no null check. A null argument first fails
            // when a member reaches ComRadObject, and it fails there as a stale-pointer exception.
            m_oComRadSymbols = oSymbols;
            // Starts empty. Only Dispose reads it, and Dispose disposes whatever wrappers it holds
            // at that moment.
            m_oSymbols2dCol = new Collection<Symbol2d>();

        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the underlying COM object
        /// </summary>  
        private Valnovex.RAD2D.Interop.RAD2D.Symbols ComRadObject
        {
            // This is the single way into the COM collection, so after disposal every member fails
            // the same way instead of calling into a released object.
            get
            {
                // If Underlying COM object is null,
                // throw Rad2dStalePointer Exception
                if (null == this.m_oComRadSymbols)
                {
                    // The log goes to the exception with the message. HandleError and the indexers
                    // let this type through unchanged rather than wrapping it.
                    throw new Rad2dStalePointerException("The underlying COM Symbols object is invalid/stale.", m_log);
                }

                return this.m_oComRadSymbols;
            }
        }

        // General strategy for error handling
        // If we get and NET specific exception (e.g. Rad2dStalePointerException)
        // rethrow the exception up the chain
        //
        // If we get another exception (e.g. COM exception ), 
        // then wrap it in a NET exception and throw it up the Chain
        //
        // If a NET method catches an exception from a method call
        // and does not explicitly return a value, then return null
        // For methods that return a value rethrow up the chain (Full stop)
        //
        // Basically, exceptions should percolate up through NET layers until they
        // eventually reach the user code (or Client level).
        /// <summary>
        /// Handles all the exceptions thrown in the class
        /// </summary>
        /// <param name="e">Exception thrown in the class</param>
        private void HandleError(Exception e)
        {
            // Get the type of exception
            Type exType = e.GetType();

            // If logging is on dump the exception to the log file
            if (m_bIsLogging)
            {
                // Dump the exception to the log file
                m_log.LogException(e.ToString());
            }

            // If the exception is a Rad2dStalePointerException, rethrow
            // the exception
            if (typeof(Rad2dStalePointerException) == exType)
            {
                // The check compares exact types, so only this exact class is rethrown as is; a
                // derived type would go on to be wrapped. HandleError throws on every path, so a
                // caller never continues past it after a failure.
                throw e;
            }

            // If the exception is a RAD2dNullReturned, rethrow
            // the exception
            if (typeof(RAD2dNullReturned) == exType)
            {
                // RAD2dNullReturned, which Parent raises when the cache yields no wrapper, also
                // passes through unchanged. Anything else, such as a COM exception or the plain
                // Exception from Parent, reaches the last throw and becomes a Rad2dException that
                // carries only the original message.
                throw e;
            }

            // Create an exception
            // Throw the exception up the chain
            throw new Rad2dException(e.Message);
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the underlying COM Symbols object 
        /// associated with this object. 
        /// This function insures the wrapper and the underlying object remain in sync.
        /// </summary>
        /// <returns>The underlying COM Symbols object.</returns>
        internal override object ComfromNet()
        {
            // Goes through ComRadObject, so asking a disposed wrapper for its COM object throws
            // Rad2dStalePointerException instead of returning null.
            return ComRadObject;
        }

        /// <summary>
        /// Provides 1-1 wrapping of underlying COM objects. Checks to see if there is an existing 
        /// wrapped instance for a given underlying COM object. If there is not an existing wrapper,
        /// instantiates a wrapper for the underlying COM object.
        /// </summary>
        /// <param name="comRadSymbol2d">The underlying COM Symbol2d object.</param>
        /// <returns>An instance of the wrapper class that wraps the specified underlying COM object.</returns>
        internal Symbol2d GetSymbol2d(Interop.RAD2D.Symbol2d comRadSymbol2d)
        {
            // Asks the shared wrapper cache for the wrapper of this COM item. If the cache returns
            // something other than a Symbol2d, the cast throws InvalidCastException. Add turns
            // that into a Rad2dException through HandleError, and the indexers turn it into
            // RAD2dNullReturned.
            return (Symbol2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRadSymbol2d);
        }

        #endregion Internal Methods

        #region Instance Methods

        /// <summary>
        /// Creates a symbol instance based on the DXF object information and the insertion geometry.
        /// </summary>
        /// <param name="insertionType">An OLEInsertionTypeConstant value that indicates how the symbol is to be created; one of: rdOLEInsertionTypeLink, rdOLEInsertionTypeEmbed or rdOLEInsertionTypeFile</param>
        /// <param name="filePath">The source OLE file specification (or path) of the symbol to be created.</param>
        /// <param name="x">The X location of the insertion point in view coordinates.</param>
        /// <param name="y">The Y location of the insertion point in view coordinates.</param>
        /// <param name="bHandle">An optional flag that, if set to true, guarantees that the symbol being created has a unique reference handle.</param>
        /// <returns>A new Symbol2d object with the corresponding group data settings.</returns>
        public Symbol2d Add(OLEInsertionTypeConstant insertionType, string filePath, double x, double y, bool bHandle)
        {
            // Local flag to indicate if logging is turned on/off
            bool bIsLogging = m_log.IsLogging();

            // If logging is on, log the method entry
            if (bIsLogging)
            {
                // Flag that we are entering the method
                m_log.LogFunctionStart("Symbols2d.Add", this, 8);

                // Log the input parameters
                m_log.LogParameter("In", insertionType.GetType().ToString(), insertionType.ToString());
                m_log.LogParameter("In", "System.String", filePath);
                // The doubles and the flag are logged as text through Convert.ToString, which
                // formats with the current culture, so in some cultures 1.5 is written as 1,5 in
                // the log.
                m_log.LogParameter("In", "System.Double", Convert.ToString(x));
                m_log.LogParameter("In", "System.Double", Convert.ToString(y));
                m_log.LogParameter("In", "System.Boolean", Convert.ToString(bHandle));
            }

            // Declared outside the try so that both the COM result and its wrapper stay null
            // unless both steps succeed.
            Valnovex.RAD2D.Interop.RAD2D.Symbol2d comRadSymbol2d = null;
            // Hold a reference to Symbol2d to be returned
            Symbol2d oReturnSymbol2d = null;

            // The insertion type goes to COM as its integer value, the fifth argument as null, and
            // the last two as Type.Missing so COM treats them as omitted. HandleError always
            // throws, so the exit logging and the return below run only when the COM call and the
            // wrapping both succeed; a failure never returns null.
            try
            {
                // Call underlying COM function
                comRadSymbol2d = ComRadObject.Add((int)insertionType, filePath, x, y, null, bHandle, System.Type.Missing, System.Type.Missing);

                // Wrap Underlying COM object in RAD2D.NET wrapper class
                oReturnSymbol2d = GetSymbol2d(comRadSymbol2d);
            }
            catch (Exception e)
            {
                // Handle the error
                HandleError(e);
            }

            // If logging is on, we are no longer in the method and no exception was thrown
            if (bIsLogging)
            {
                // Log the return value
                m_log.LogParameter("Return", oReturnSymbol2d);

                // Flag that we are leaving the method
                m_log.LogFunctionEnd("Symbols2d.Add");
            }

            // Return the wrapped object
            return oReturnSymbol2d;
        }

        #endregion Instance Methods

        #region Instance Properties

        /// <summary>
        /// Returns the Application object 
        /// </summary>
        public WrapperApplication Application
        {
            // Follows the same shape as Add: an optional entry log, the COM read and cache lookup
            // inside a try, HandleError on failure, then the exit log and the return.
            get
            {
              // Local flag to indicate if logging is turned on/off
              bool bIsLogging = m_log.IsLogging();

              // If logging is on, log the method entry
              if (bIsLogging)
              {
                  // Flag that we are entering the method
                  m_log.LogFunctionStart("Symbols2d.Application", this, 1);             
              }

                object oApplication = null;
                // Stays null if the cache returns null. If the cache returns an object that is not
                // a WrapperApplication, the cast throws, and HandleError turns that into a
                // Rad2dException.
                WrapperApplication oReturnApplication = null;

                try
                {
                    // Get the value for Underlying COM object
                    oApplication = ComRadObject.Application;

                    // Wrap Underlying COM object in RAD2D.NET wrapper class
                    oReturnApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);
                }
                catch (Exception e)
                {
                    // Handle the error
                    HandleError(e);
                }

                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", oReturnApplication);

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("Symbols2d.Application");
                }

                // Return the result
                return oReturnApplication;
            }
        }

        /// <summary>
        /// Returns the number of objects in a collection.
        /// </summary>
        public int Count
        {
            // Each read goes to the COM collection, so the value is live. The enumerator's
            // MoveNext reads it on every step.
            get
            {
                // Local flag to indicate if logging is turned on/off
                bool bIsLogging = m_log.IsLogging();

                // If logging is on, log the method entry
                if (bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("Symbols2d.Count", this, 1);
                }

                // Starts at zero, but a failed read never returns that zero, because HandleError
                // throws. A zero that reaches the caller therefore means the COM collection
                // reported no items.
                int iCount = 0;

                try
                {
                    // Get the value for the underlying COM object
                    iCount = ComRadObject.Count;
                }
                catch (Exception e)
                {
                    // Lets a stale-pointer exception through as is and wraps a COM failure in
                    // Rad2dException. Either way the getter does not return a value.
                    HandleError(e);
                }

                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", "System.Int32", Convert.ToString(iCount));

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("Symbols2d.Count");
                }

                // Return the value
                return iCount;
            }
        }

        /// <summary>
        /// Returns the parent of the object.
        /// </summary>
        public override RADObject Parent
        {
            // Reads the inherited m_bIsLogging flag for both entry and exit logging, and logs
            // under the name Symbols.Parent.
            get
            {
                // If logging is on, log the method entry
                if (m_bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("Symbols.Parent", this, 1);
                }

                // Ends up holding either a Sheet wrapper or a Symbol2d wrapper, the only two
                // parent kinds this getter accepts. The final cast to RADObject assumes both types
                // derive from it.
                object oRadObject = null;
                // Read before the try, so a stale pointer or a COM failure here goes straight to
                // the caller without passing through HandleError or its logging.
                object oReturnObject = this.ComRadObject.Parent;

                try
                {
                    // Dynamically get the type of the returned parent                
                    Interop.RAD2D.Sheet comRadSheet = oReturnObject as Interop.RAD2D.Sheet;

                    // Wrap Underlying COM object in RAD2D.NET wrapper class
                    if (comRadSheet != null)
                    {
                        // A Sheet parent is wrapped through the same cache as the items.
                        Sheet oSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRadSheet);

                        if (oSheet != null)
                        {
                            oRadObject = oSheet;
                        }
                        else
                        {
                            // A null from the cache counts as an error. HandleError lets
                            // RAD2dNullReturned through unchanged, so the caller sees this exact
                            // exception.
                            throw new Exceptions.RAD2dNullReturned("Null oSheet object returned.", m_log);
                        }
                    }
                    else
                    {
                        // Get the Symbol2d object
                        Interop.RAD2D.Symbol2d comRadSymbol2d = oReturnObject as Interop.RAD2D.Symbol2d;

                        // The parent was not a Sheet, so the getter tests whether it is a symbol
                        // itself.
                        if (comRadSymbol2d != null)
                        {
                            Symbol2d oSymbol2d = (Symbol2d)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comRadSymbol2d);

                            if (oSymbol2d != null)
                            {
                                oRadObject = oSymbol2d;
                            }
                            else
                            {
                                // As with the sheet, a missing wrapper becomes RAD2dNullReturned
                                // and reaches the caller unwrapped.
                                throw new Exceptions.RAD2dNullReturned("Null oSymbol2d object returned.", m_log);
                            }
                        }
                        else
                        {
                            // Any other parent type is not handled. This plain Exception reaches
                            // the caller as a Rad2dException by way of HandleError.
                            throw new System.Exception("Wrapper class not available for Symbols parent.");
                        }
                    }
                }
                catch (Exception e)
                {
                    // Handle the error
                    HandleError(e);
                }

                // If logging is on, we are no longer in the method and no exception was thrown
                if (m_bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", oRadObject);

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("Symbols.Parent");
                }

                // Return the item to the caller
                return (RADObject)oRadObject;
            }
        }

        #endregion Instance Properties

        #region Indexers

        /// <summary>
        /// Returns a specific Symbol2d object in the Symbols2d collection.
        /// </summary>
        public Symbol2d this[int index]
        {
            // Callers use this getter, and so does the enumerator, which passes its running
            // zero-based position here on every Current read.
            get
            {
                // Local flag to indicate if logging is turned on/off
                bool bIsLogging = m_log.IsLogging();

                // If logging is on, log the method entry
                if (bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("Symbols2d.this", this, 2);

                    // Log the input parameters
                    m_log.LogParameter("In", "System.Int32", Convert.ToString(index));
                }

                // Guard clause for input arguments
                // 1.) VARIANT arrays use 1-based indexing if not using C++ or .NET
                if (index < 0)
                {
                    // Negative indexes are rejected before COM is touched. This throw sits outside
                    // the try, so it reaches the caller directly rather than through the catch
                    // blocks below.
                    throw new RAD2dInvalidInput("Symbols2d.this, Index should be >= 0", m_log);
                }

                // Hold reference for Symbol2d object instance
                Symbol2d oSymbol2d = null;

                // The COM collection counts from one, so the getter asks COM for index + 1; for
                // index 2 it requests COM item 3. An index at or past Count is not checked here.
                // Whatever the COM call then throws lands in the general catch and becomes
                // RAD2dNullReturned.
                try
                {
                    // Get the value for the underlying COM object
                    Valnovex.RAD2D.Interop.RAD2D.Symbol2d comRadSymbol2d = this.ComRadObject[index + 1];

                    // A null item from COM is treated as a failure as well.
                    if (null != comRadSymbol2d)
                    {
                        oSymbol2d = GetSymbol2d(comRadSymbol2d);
                    }
                    else
                    {
                        // This is thrown inside the try. Unless it derives from one of the two
                        // types caught first, the general clause catches it, so the caller
                        // receives RAD2dNullReturned instead.
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("Symbols2d.this[" + index.ToString() + "] failed to return a Symbol2d Object.");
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
                    throw new Exceptions.RAD2dNullReturned("Symbols2d.this[" + index.ToString() + "] failed to return a Symbol2d Object.", m_log);
                }

                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", oSymbol2d);

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("Symbols2d.this");
                }

                // Return the wrapped object
                return oSymbol2d;
            }
        }

        /// <summary>
        /// Returns the named Symbol2d object in the Symbols2d collection.
        /// </summary>
        public Symbol2d this[string index]
        {
            // Looks an item up by name, and hands the string to COM unchanged.
            get
            {
                // Local flag to indicate if logging is turned on/off
                bool bIsLogging = m_log.IsLogging();

                // If logging is on, log the method entry
                if (bIsLogging)
                {
                    // Flag that we are entering the method
                    m_log.LogFunctionStart("Symbols2d.this", this, 2);

                    // Log the input parameters
                    m_log.LogParameter("In", "System.String", index);
                }

                // Guard clause for input arguments
                if (String.IsNullOrEmpty(index))
                {
                    // Rejects both null and the empty string before any COM call. The throw sits
                    // outside the try, so the caller gets RAD2dInvalidInput directly.
                    throw new RAD2dInvalidInput("Symbols2d.this,Index should not be null", m_log);
                }

                // Hold reference for Symbol2d object instance
                Symbol2d oSymbol2d = null;

                // A name that COM cannot resolve ends the same way as an out-of-range position:
                // the general catch logs the COM error and throws RAD2dNullReturned naming the
                // requested key.
                try
                {
                    // Get the value for the underlying COM object
                    Valnovex.RAD2D.Interop.RAD2D.Symbol2d comRadSymbol2d = this.ComRadObject[index];

                    // A null result is treated as a failure and converted in the same way as a COM
                    // error.
                    if (null != comRadSymbol2d)
                    {
                        oSymbol2d = GetSymbol2d(comRadSymbol2d);
                    }
                    else
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("Symbols2d.this[" + index.ToString() + "] failed to return a Symbol2d Object.");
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
                    throw new Exceptions.RAD2dNullReturned("Symbols2d.this[" + index.ToString() + "] failed to return a Symbol2d Object.", m_log);
                }

                // If logging is on, we are no longer in the method and no exception was thrown
                if (bIsLogging)
                {
                    // Log the return value
                    m_log.LogParameter("Return", oSymbol2d);

                    // Flag that we are leaving the method
                    m_log.LogFunctionEnd("Symbols2d.this");
                }

                // Return the wrapped object
                return oSymbol2d;
            }
        }

        #endregion Indexers

        #region IEnumerable Interface

        /// <summary>
        /// Gets an enumerator that iterates through a collection of objects.
        /// </summary>
        /// <returns>An enumerator type that can be used to iterate through the collection.</returns>
        public IEnumerator<Symbol2d> GetEnumerator()
        {
            // The enumerator is created with null checking off, so it steps from 0 to Count - 1
            // and never skips items. Each step reads Count, and each Current reads the int
            // indexer, live from COM.
            return new RemotableEnumerator<Symbol2d, Symbols2d>(this);
        }

        /// <summary>
        /// Gets an enumerator that iterates through a collection of objects.
        /// </summary>
        /// <returns>An enumerator type that can be used to iterate through the collection.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form returns the same remotable enumerator.
            return this.GetEnumerator();
        }

        /// <summary>
        /// Local Rad2dRemotableEnumerator class which implements
        /// IEnumerator interface
        /// </summary>
        /// <typeparam name="TItemClass">The element type to be enumerated, on which <typeparamref name="TItemCollectionClass"/> is based.</typeparam>
        /// <typeparam name="TItemCollectionClass">The collection to be enumerated</typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Symbol2d
            where TItemCollectionClass : Symbols2d
        {
            #region Private memebers

            /// <summary>
            /// Set only by the constructor. False makes MoveNext step the index plainly; true makes
            /// it loop past null items.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// The zero-based position fed to the collection's int indexer. A value of -1 means
            /// before the first item, which is where both the constructor and Dispose leave it.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The live collection wrapper, not a snapshot. Dispose clears it, after which MoveNext
            /// and Current can no longer run.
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
                // A null lease tells .NET Remoting never to expire this object, so a remote client
                // keeps its enumerator for as long as it iterates.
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
                // MoveNext increments before it reads, so the first call lands on index 0.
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
                    // Reads through the collection's int indexer every time, so each access is a
                    // COM call. At position -1 the indexer's guard throws RAD2dInvalidInput; past
                    // the end, the COM failure becomes RAD2dNullReturned.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Implentation of IDispose
            /// </summary>
            public void Dispose()
            {
                // Resets the position and drops the collection reference. Nothing is released on
                // the COM side, because the collection wrapper owns that.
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
                        // Only an IndexOutOfRangeException becomes InvalidOperationException.
                        // Library exceptions raised by the indexer pass through as they are.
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

                // Returns false without advancing, so on an empty collection the position stays at
                // -1. Count is read from COM on every call, so items added meanwhile are seen.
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

                // With null checking off, the else branch below only increments and compares. For
                // Count 3, successive calls return true at positions 0, 1 and 2, then false at 3;
                // later calls keep advancing and keep returning false.
                if (bCheckForNullElem)
                {
                    TItemClass tempCurrent = default(TItemClass);

                    // The loop advances at least once, then keeps going while the item just read
                    // is null and the position is still inside the collection.
                    do
                    {
                        // Example with Count 3 where item 0 is null: the first call reads index 0,
                        // finds null, moves to index 1, and stops there if that item is present.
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

                    // True only when the loop stopped on a non-null item. A run of nulls to the
                    // end yields false.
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
                // Enumeration cannot restart; a new pass needs a fresh enumerator from
                // GetEnumerator.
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
                    // Forwards to the public Current, so both views read the indexer the same way.
                    return Current;
                }
            }

            #endregion Implementation of IEnumerator<TItemClass>

            #region Implementation of IDisposable

            void IDisposable.Dispose()
            {
                // The explicit interface members forward to the public ones, so every interface
                // view shares one position and one collection reference.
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
        /// Hides the base Dispose with new, so a call reaches this method only through a reference
        /// typed as Symbols2d.
        /// </summary>
        internal new void Dispose()
        {
            Dispose(true);
            // Tells the garbage collector that finalization is no longer needed for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the child wrappers only when bDisposing is true. On both paths it then releases
        /// the COM collection and marks the instance disposed.
        /// </summary>
        private new void Dispose(bool bDisposing)
        {
            // If Dispose has not been called already
            if (!m_bDisposed)
            {
                // If disposing equals true, dispose all managed resources.
                if (bDisposing)
                {
                    // Dispose managed resources.
                    if (null != m_oSymbols2dCol)
                    {
                        // Dispose the RAD2D.NET objects in the collection
                        foreach (var stylePlacement in m_oSymbols2dCol)
                        {
                            // Dispose of the RAD2D.NET object
                            stylePlacement.Dispose();
                        }

                        // Clear the collection
                        m_oSymbols2dCol.Clear();
                        // Nulling the list makes the null check above skip this block on any later
                        // call.
                        m_oSymbols2dCol = null;
                    }
                }

                // Dispose unmanaged resources.
                if (null != m_oComRadSymbols)
                {
                    // As we no longer need the Symbols object, we need to release the COM object
                    System.Int32 iReturn = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadSymbols);
                    // FinalReleaseComObject drops the runtime callable wrapper's reference count
                    // to zero. Nulling the field makes every later member call throw
                    // Rad2dStalePointerException through ComRadObject.
                    m_oComRadSymbols = null;
                }

                // Indicate that the instance has been disposed.
                m_bDisposed = true;
            }
        }

        #endregion IDisposable Interface

    } // end of class Symbols2d

} // end of namespace Valnovex.RAD2D
