/*
 * Wraps a COM collection of circles on a sheet as a managed, enumerable collection of Circle2d
 * wrappers. Every member fetches the COM object through ComRadObject, which throws once the object
 * has been released. It then calls into COM, maps any returned COM object to its managed wrapper
 * through the shared wrapper cache, and sends any exception to HandleRADError with a
 * method-specific message. When logging is on, each member records its start, inputs, return value
 * and end around that work. Enumeration uses a nested MarshalByRefObject enumerator that walks the
 * zero-based indexer up to Count, so it can be handed to remoting clients. Dispose releases the
 * COM object fully, after which every member fails as stale.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Valnovex.RAD2D;
using Exceptions = Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Implements wrapper for COM DotNetCorba.RAD2D.Circles2d interface
    /// </summary>
    public class Circles2d : RADObject, IEnumerable<Circle2d> 
    {
        #region "Private Member Variables"

        /// <summary>
        /// Null after Dispose runs, or if the constructor was given null; ComRadObject turns a null
        /// here into a stale-pointer exception.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Circles2d m_oComRadCircles2d = null;
        /// <summary>
        /// Guards Dispose(bool) so the COM release happens at most once, whether it is reached from
        /// Dispose or from the finalizer.
        /// </summary>
        bool m_bDisposed = false;

        #endregion //private member variables

        #region "CTOR and DTOR"

        /// <summary>
        /// The caller passes in the COM collection, and this wrapper later releases it in Dispose
        /// with FinalReleaseComObject.
        /// </summary>
        internal Circles2d(Valnovex.RAD2D.Interop.RAD2D.Circles2d oComRadCircles2d)
        {
            this.m_oComRadCircles2d = oComRadCircles2d;
        }

        /// <summary>
        /// Runs only if Dispose was never called, because Dispose suppresses finalization; it still
        /// releases the COM object.
        /// </summary>
        ~Circles2d()
        {
            Dispose(false);
        } // end of ~Circles2d()
        #endregion //ctor and dtor

        #region "Private Helpers"

        /// <summary>
        /// Single access point to the COM object for all members, so a released wrapper fails with
        /// a stale-pointer exception instead of a NullReferenceException inside a call.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Circles2d ComRadObject
        {
            get
            {
                if (m_oComRadCircles2d == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("The underlying COM Circles2d object is invalid/stale.", m_log);
                }

                return m_oComRadCircles2d;

            }
        } // end of ComRadObject

        /// <summary>
        /// Looks the COM circle up in the shared wrapper cache and names the circle object type
        /// explicitly; the cast throws InvalidCastException if the cache hands back a wrapper of
        /// another type.
        /// </summary>
        private Circle2d GetCircle2d(Valnovex.RAD2D.Interop.RAD2D.Circle2d oComRadCircle2d)
        {
            Circle2d oCircle2d = 
                (Circle2d)
                        (ApplicationStarter.WrapperCacheManager.
                        GetWrappedObject(
                         oComRadCircle2d,
                         Valnovex.RAD2D.Interop.RAD2D.ObjectType.igCircle2d));

            return oCircle2d;

        } // end of GetCircle2d

        #endregion //private helpers

        #region IComSerializable Members

        /// <summary>
        /// Hands back the raw COM object so it can be passed to COM calls; because it goes through
        /// ComRadObject, this throws after Dispose.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        #endregion //IComSerializable Members

        #region Circles2d Members

        /// <summary>
        /// Adds a circle through three points given as x/y pairs and returns its wrapper. The
        /// result is assigned only after every check passes, so if any step throws and
        /// HandleRADError returns instead of rethrowing, the method returns null.
        /// </summary>
        public Circle2d AddBy3Points(double x1, 
                                    double y1, 
                                    double x2, 
                                    double y2, 
                                    double x3, 
                                    double y3)
        {
            Circle2d oCircle2dObject = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circles2d.AddBy3Points", this, 6);
                m_log.LogParameter("In", "System.Double", x1.ToString());
                m_log.LogParameter("In", "System.Double", y1.ToString());
                m_log.LogParameter("In", "System.Double", x2.ToString());
                m_log.LogParameter("In", "System.Double", y2.ToString());
                m_log.LogParameter("In", "System.Double", x3.ToString());
                m_log.LogParameter("In", "System.Double", y3.ToString());
            }
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Circle2d oCOMReturn = 
                         (ComRadObject.AddBy3Points(x1,y1,x2,y2,x3,y3));
                // A null COM return is turned into an exception here so it takes the same
                // HandleRADError path as a COM failure.
                if (oCOMReturn  == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("Circles2d.AddBy3Points method returned null COM object",m_log);
                }

                oCircle2dObject = GetCircle2d(oCOMReturn);
            }
            catch (System.Exception e)
            {
                string str = "Error in Circles2d.AddBy3Points wrapper method";
                HandleRADError(e, str);
            }
            // Logging of the return runs after the catch, so a failed call is still logged, with a
            // null result.
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oCircle2dObject);
                m_log.LogFunctionEnd("Circles2d.AddBy3Points");
            }
            return oCircle2dObject;
        } // end of AddBy3Points

        /// <summary>
        /// Adds a circle from a center point and radius; no range check is made here, so a zero or
        /// negative radius reaches COM as given.
        /// </summary>
        public Circle2d AddByCenterRadius(double x, 
                                         double y, 
                                         double radius)
        {
            Circle2d oCircle2dObject = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circles2d.AddByCenterRadius", this, 3);
                m_log.LogParameter("In", "System.Double", x.ToString());
                m_log.LogParameter("In", "System.Double", y.ToString());
                m_log.LogParameter("In", "System.Double", radius.ToString());
            }
            try
            {
                Valnovex.RAD2D.Interop.RAD2D.Circle2d oCOMReturn = (ComRadObject.AddByCenterRadius(x,y,radius));
                if (oCOMReturn  == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("Circles2d.AddByCenterRadius method returned null COM object",m_log);
                }

                oCircle2dObject = GetCircle2d(oCOMReturn);
            }
            catch (System.Exception e)
            {
                string str = "Error in Circles2d.AddByCenterRadius wrapper method";
                HandleRADError(e, str);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oCircle2dObject);
                m_log.LogFunctionEnd("Circles2d.AddByCenterRadius");
            }
            return oCircle2dObject;
        } // end of AddByCenterRadius

        /// <summary>
        /// Adds a circle from a managed CircleGeometry2d by first unwrapping it to its COM
        /// geometry; unlike the other Add methods, it also checks the cached wrapper for null.
        /// </summary>
        public Circle2d AddByGeometry(CircleGeometry2d geomObj)
        {
            Circle2d oCircle2dObject = null;
            
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Circles2d.AddByGeometry", this, 1);
                 
                m_log.LogParameter("In", geomObj);
            }
            try
            {
                // The call on geomObj sits inside the try, so a null argument becomes a
                // NullReferenceException that HandleRADError receives.
                Valnovex.RAD2D.Interop.RAD2D.CircleGeometry2d oCOMObject = 
                    geomObj.GetInternalComRadCircleGeometry2d();
                if (oCOMObject  == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("GetInternalComRadCircleGeometry2d method returned null object",m_log);
                }
                Valnovex.RAD2D.Interop.RAD2D.Circle2d oCOMReturn = 
                    (ComRadObject.AddByGeometry(oCOMObject));
                if (oCOMReturn  == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("AddByGeometry method returned null object",m_log);
                }

                oCircle2dObject = GetCircle2d(oCOMReturn);
                if (oCircle2dObject == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Circle2d object retrieved is null",m_log);
                }

            }
            catch (System.Exception e)
            {
                string str = "Error in Circles2d.AddByGeometry wrapper method";
                HandleRADError(e, str);
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", oCircle2dObject);            
                m_log.LogFunctionEnd("Circles2d.AddByGeometry");
            }
            return oCircle2dObject;
        } // end of AddByGeometry

        /// <summary>
        /// Typed as Object, but it yields the WrapperApplication that the cache maps the COM
        /// application to; a cache entry of another type makes the cast throw, and HandleRADError
        /// then receives that exception.
        /// </summary>
        public Object Application
        {
            get
            {
                WrapperApplication oApplication = null;
                
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circles2d.Application", this, 1);
                    //No parameters
                }
                try
                {
                    Object oObject = ComRadObject.Application;
                    if (oObject  == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("Application method returned null object",m_log);
                    }

                    oApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.
                                   GetWrappedObject(oObject);
                    if (oApplication == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Getwrapped method returned null object for application wrapper",m_log);
                    }

                }
                catch (System.Exception e)
                {
                    string str = "Error in Circles2d.Application wrapper method";
                    HandleRADError(e, str);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", oApplication);
                    m_log.LogFunctionEnd("Circles2d.Application");
                }
                return oApplication;
            } // end of get
        } // end of Application

        /// <summary>
        /// Passes the COM count through. If the COM call throws and HandleRADError returns, the
        /// result stays 0, the same value an empty collection gives. The enumerator reads this on
        /// every MoveNext, so each step makes a COM call and, with logging on, a log entry.
        /// </summary>
        public int Count
        {
            get
            {   
                int iCount=0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circles2d.Count", this, 1);
                    //No parameters
                }
                try
                {
                    iCount =  ComRadObject.Count;
                }
                catch (System.Exception e)
                {
                    string str = "Error in Circles2d.Count wrapper method";
                    HandleRADError(e, str);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("Circles2d.Count");
                }
                return iCount;
            } // end of get            
        } // end of Count

        #endregion //Circles2d Members

        #region RADObject Members

        /// <summary>
        /// Resolves the COM parent to its Sheet wrapper through the cache; the Sheet cast throws if
        /// the cache maps it to another wrapper type.
        /// </summary>
        public override RADObject Parent
        {
            get 
            {
                Sheet oSheet = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circles2d.Parent", this, 1);
                    //No parameters
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Sheet oCOMSheet = ComRadObject.Parent;
                    if (oCOMSheet  == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("Parent method returned null object",m_log);
                    }

                    oSheet = (Sheet)ApplicationStarter.
                                    WrapperCacheManager.GetWrappedObject(oCOMSheet);
                    if (oSheet == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Getwrapped method returned null object for Sheet wrapper",m_log);
                    }

                }
                catch (System.Exception e)
                {
                    string str = "Error in Circles2d.Parent wrapper method";
                    HandleRADError(e, str);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSheet);            
                    m_log.LogFunctionEnd("Circles2d.Parent");
                }
                return oSheet ;

            } // end of get
 
        } // end of Parent

        #endregion //RADObject Members

        #region IEnumerable<Circle2d> Members

        /// <summary>
        /// Returns a fresh remotable enumerator on each call, with null-element checking left off,
        /// so iteration reads items by index from 0 to Count - 1.
        /// </summary>
        public IEnumerator<Circle2d> GetEnumerator()
        {

            return (new RemotableEnumerator<Circle2d, Circles2d>(this));
        }

        #endregion //IEnumerable<Circle2d> Members

        #region IEnumerableCustom  (Index based Members)


        /// <summary>
        /// Zero-based index over a one-based COM collection: index 0 reads COM item 1, and index 2
        /// reads item 3.
        /// </summary>
        public  Circle2d this[int index]
        {
            get 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Circles2d.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                Circle2d oCircle2d = null;

                // This check sits before the try, so a negative index throws to the caller
                // directly instead of going through HandleRADError.
                if (index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("Circles2d.this, Index should be >= 0",m_log);
                }
                try
                {
                    // The +1 converts to the COM numbering; an index at or past Count still
                    // reaches COM, and its failure goes through HandleRADError.
                    Valnovex.RAD2D.Interop.RAD2D.Circle2d oCOMReturn = ComRadObject[index + 1];
                    if (null != oCOMReturn)
                    {
                        oCircle2d = GetCircle2d(oCOMReturn);
                    }
                    else
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException(
                                        "Circles2d.this[" +
                                        index.ToString() +
                                        "] failed to return a Circle2d Object.",m_log);
                    }
                }
                catch (System.Exception e)
                {
                    string str = "Circles2d.this[" +
                                                index.ToString() +
                                                "] failed to return a Circle2d Object.";
                    HandleRADError(e, str);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oCircle2d);
                    m_log.LogFunctionEnd("Circles2d.this");
                }
                return oCircle2d;

            } // end of get
        } // end of IEnumerableCustom int Indexing
       
        /// <summary>
        /// Looks a circle up by a string key passed to COM unchanged; unlike the int indexer, it
        /// reads the logging state from the log on every call rather than from m_bIsLogging.
        /// </summary>
        public Circle2d this[string index]
        {
            get
            {
                    
                bool bIsLogging = m_log.IsLogging();

                if (bIsLogging)
                {
                    m_log.LogFunctionStart("Circles2d.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }

                Circle2d oCircle2d = null;
                // Like the negative-index check, this null check throws outside the try and so
                // bypasses HandleRADError.
                if (index == null)
                {
                    throw new Exceptions.RAD2dInvalidInput("Circles2d.this, Index should not be null", m_log);
                }
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Circle2d oCOMReturn = ComRadObject[index];
                    if(null != oCOMReturn )
                    {
                    oCircle2d = GetCircle2d(oCOMReturn);
    
                    }
                    else
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException(
                                        "Circles2d.this[" +
                                        index.ToString() +
                                        "] failed to return a Circle2d Object.",m_log);
                    }
                }
                catch (System.Exception e)
                {
                    string str = "Circles2d.this[" +
                                                index.ToString() +
                                                "] failed to return a Circle2d Object.";
                    HandleRADError(e, str);
                }
                if (bIsLogging)
                {
                    m_log.LogParameter("Return", oCircle2d);
                    m_log.LogFunctionEnd("Circles2d.this");
                }
                return oCircle2d;
            } // end of get

        } // end of IEnumerableCustom string Indexing


        #endregion //IEnumerableCustom (Index based Members)
        
        #region IEnumerable Members

        /// <summary>
        /// Non-generic IEnumerable support; it delegates to the generic enumerator, so both forms
        /// of foreach walk the items the same way.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (this.GetEnumerator());
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// The new modifier hides an inherited Dispose, so only calls made through a
        /// Circles2d-typed reference run this one; SuppressFinalize stops the finalizer from
        /// running after the release.
        /// </summary>
        internal new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
        }

		/// <summary>
		/// Shared by Dispose, which passes true, and the finalizer, which passes false; both paths
		/// do the same COM release, since nothing here depends on bDisposing.
		/// </summary>
		private void Dispose(bool bDisposing)
		{
			int iCounter;
			if (!m_bDisposed)
			{
				if (bDisposing)
				{
				}
                if (m_oComRadCircles2d != null)
                {
					// FinalReleaseComObject drops every reference count the runtime wrapper holds,
					// so the COM object is released even if it was handed out several times.
					iCounter = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(m_oComRadCircles2d);
					// Clearing the field makes later ComRadObject calls throw the stale-pointer
					// exception.
					m_oComRadCircles2d = null;
				}

				m_bDisposed = true;
			}
		}
        #region Remotable enumerator nested class
                /// <summary>
        ///  Remotable enumerator wrapper class in support of the IEnumerator interface
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass>: MarshalByRefObject, 
                                                                             IEnumerator<TItemClass>,
                                                                             IDisposable,
                                                                             IEnumerator
                            where TItemClass : Circle2d
                            where TItemCollectionClass : Circles2d
        {
            /// <summary>
            /// GetEnumerator passes only the collection, so this stays false; when true, MoveNext
            /// skips null items.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Starts at -1 so the first MoveNext lands on index 0.
            /// </summary>
            private Int32 m_Index; // current element index

            // The collection over which we are iterating.
            private TItemCollectionClass m_CollectionInstance = null;

 

            /// <summary>
            /// This method is required to set the lease lifetime service configuration for this object
            /// </summary>
            public override object InitializeLifetimeService()
            {
                /// Returns a null lease for this object
                return null;
            } // end of InitializeLifetimeService tag

            /// <summary>
            ///  CTOR.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Reads through the collection's indexer on every access, so each read of Current is a
            /// COM call with its logging and the +1 index shift.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)this.m_CollectionInstance[this.m_Index];
                }
            }
            /// <summary>
            /// Drops the collection reference so the enumerator no longer keeps the wrapper
            /// reachable.
            /// </summary>
            public void Dispose()
            {
                this.m_Index = -1;
                this.m_CollectionInstance = null;
            }

            /// <summary>
            /// The non-generic Current turns an IndexOutOfRangeException from the indexer into an
            /// InvalidOperationException.
            /// </summary>
            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)this.m_CollectionInstance[this.m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                } // end of get
            } // end of Current

            /// <summary>
            /// Re-reads Count from COM on every call. On the default path with Count 3, calls move
            /// the index to 0, 1 and 2 and return true, then move it to 3 and return false. The
            /// index keeps growing on later calls, so those also return false.
            /// </summary>
            public bool MoveNext()
            {
                bool bSuccess = false;
                // An empty collection returns false without moving the index.
                if (this.m_CollectionInstance.Count == 0)
                {
                    return bSuccess;
                }

                if (m_bCheckForNullElement)
                {
                    // Iterate until we reach a non-null element.  Double-safety, if for some reason we don't
                    // get a null pointer, we use a try-catch block to avoid index exception, which is expensive.

                    TItemClass pNewItem = default(TItemClass);
                    do
                    {
                        ++this.m_Index;
                        pNewItem = (TItemClass)this.m_CollectionInstance[this.m_Index]; // Get the next item in the array.
                        
                        if (pNewItem != default(TItemClass))
                        {
                            break;
                        }

                    }//end do
                    while (this.m_Index >= 0 && this.m_Index < this.m_CollectionInstance.Count);

                    if (pNewItem != default(TItemClass))
                    {
                        bSuccess = true;
                    }
                }//end if m_bCheckForNullElement
                else
                {
                    ++this.m_Index;
                    if (this.m_Index >= 0 && (this.m_Index < this.m_CollectionInstance.Count))
                    {
                        bSuccess = true;
                    }
                }

                return bSuccess;
            } // end of MoveNext()

            /// <summary>
            /// Reset is unsupported, so walking the collection again needs a new enumerator.
            /// </summary>
            public void Reset()
            {
                throw new System.NotSupportedException();
            }
        }//end of RemotableEnumerator class
        #endregion // remotable enumerator nested class
        #endregion //IDisposable Members
    } // end of Circles2d - DOTNETWRAPPER Class 


} // end of namespace Valnovex.RAD2d
