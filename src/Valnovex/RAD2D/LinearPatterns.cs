/*
 * Exposes the document's linear hatch pattern collection through a wrapper that fetches the COM
 * collection from the parent Document on each call and releases it before returning. Every member
 * follows the same sequence: optionally log the call, validate input, obtain the collection
 * through ComRadObject, do the COM work, build a LinearPattern wrapper from a style name, then
 * release the item and the collection in a finally block and log the result. Only one collection
 * reference may be held at a time, so each ComRadObject access must be matched by
 * ReleaseComRadLinearPatterns before the next one. Enumeration goes through a remotable enumerator
 * that calls Count and the integer indexer for each step.
 */
using System;
using Valnovex;
using Valnovex.RAD2D;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Wrap of RADOM LinearPatterns
    /// Primary Interface:  MRM
    /// Primary Inheritance:  IndexedCollection
    /// </summary>
    public class LinearPatterns : TransientObjectBase, IEnumerable<LinearPattern>
    {
         //Members area
         private Interop.RAD2D.LinearPatterns m_oComLinearPatterns = null;
         /// <summary>
         /// Set once base disposal has run, so repeated Dispose calls skip base.Dispose.
         /// </summary>
         private bool m_bDisposed = false;

        /// <summary>
        /// Constructor for the Wrapper class LinearPatterns.
        /// </summary>
        internal LinearPatterns(string sParentCacheKey, Document oParentDocument) 
        : base(sParentCacheKey, oParentDocument)
        {
            // The COM collection is not fetched here; it is obtained from the parent Document only
            // when a member needs it.
            return;
        }

        /// <summary>
        /// Same as the other constructor, but also passes the parent persist key and parent object
        /// type to the base.
        /// </summary>
        internal LinearPatterns(string sParentCacheKey, int iParentPersistKey, Document oParentDocument, Interop.RAD2D.ObjectType parentType)
        : base(sParentCacheKey, iParentPersistKey, oParentDocument, parentType)
        {
            return;
        }

        /// <summary>
        /// Destructor for the LinearPatterns wrapper.
        /// </summary>
        ~LinearPatterns()
        {
            // Finalizer path runs disposal with bDisposing false; it still throws
            // RAD2dComObjNotReleased if a collection reference is held at that moment.
            Dispose(false);
            return;
        }
    #region Private functions

        /// <summary>
        /// Gets the internal COM RAD2D Com object in this wrapper.
        /// </summary>
        private Interop.RAD2D.LinearPatterns ComRadObject
        {
            // Enforces the single-reference rule by throwing RAD2dComObjNotReleased while
            // m_oComLinearPatterns is still set. Otherwise it reads LinearPatterns from the parent
            // Document's internal COM document and stores it, so ReleaseComRadLinearPatterns can
            // free it later. The parent must be a Document; the cast below throws
            // InvalidCastException for any other type.
            get
            {
                if (m_oComLinearPatterns != null)
                {
                    throw new Exceptions.RAD2dComObjNotReleased("Calling GetComRadLinearPatterns with COM object elevated.  objComRadLinearPatterns should be null.", m_log);
                }

                object oParent = ParentObject;

                if (oParent == null)
                {
                    throw new Exceptions.Rad2dTransientObjectInvalidParent("Missing parent for LinearPatterns", m_log);
                }


                Document doc = (Document)oParent;
                Interop.RAD2D.Document oComDoc = doc.GetInternalComDocument();
                // Stored in the field as well as returned, because release works from the field
                // rather than from the caller's local copy.
                m_oComLinearPatterns = oComDoc.LinearPatterns;
                return m_oComLinearPatterns;
            }
        }

        /// <summary>
        /// Releases the COM RAD2D Com object in this wrapper.
        /// </summary>
        private int ReleaseComRadLinearPatterns()
        {
            // Must follow every successful ComRadObject access and throws RAD2dComObjNotReleased
            // when nothing is held. Clearing the field after Marshal.ReleaseComObject is what lets
            // the next ComRadObject call succeed. The returned count is the runtime callable
            // wrapper's remaining reference count, which every shown caller ignores.
            if (m_oComLinearPatterns == null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("Calling ReleaseComRadLinearPatterns with null COM object.  objComRadLinearPatterns should not be null.", m_log);
            }

            int iRefCount =  Marshal.ReleaseComObject(m_oComLinearPatterns);
            m_oComLinearPatterns = null;
            return iRefCount;
        }

        /// <summary>
        /// Creates the LinearPattern wrapper for the given style name.
        /// </summary>
        private LinearPattern CreateLinearPatternWrapper(string sName)
        {
            // The wrapper is built only from the document cache key, the document and the style
            // name; each caller releases the COM item that prompted it separately.
            LinearPattern objLinearPattern = new LinearPattern(ParentDocument.DocumentCacheKey, ParentDocument, sName);

            return objLinearPattern;
        }

    #endregion

    #region Public functions

        /// <summary>
        /// Get the wrapped COM RADObject 
        /// </summary>
        internal override object ComfromNet()
        {
            // Hands out the collection through ComRadObject and clears m_oComLinearPatterns, so
            // further ComRadObject calls on this wrapper are not blocked.
            object oComLinearPatterns = ComRadObject;
            m_oComLinearPatterns = null;
            return oComLinearPatterns;
        }
        
        /// <summary>
        /// Creates a default Linear Hatch Pattern and Adds it to the Collection
        /// Input new Pattern Name and oBaseStyle if available
        /// </summary>
        /// <param name="strNewStyleName"></param>
        /// <param name="strBaseStyleName"></param>
        public LinearPattern Add(string strNewStyleName, string strBaseStyleName)
        {
            // Adds a pattern named strNewStyleName based on strBaseStyleName through the COM
            // collection, then returns a wrapper built from the new name rather than from the COM
            // item. Both the COM item and the collection are released in finally, whether or not
            // the add succeeded.
            Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;
            Interop.RAD2D.LinearPattern objComRadLinearPattern = null;
            LinearPattern objLinearPattern;

            if(m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPatterns.Add", this, 3);
                m_log.LogParameter("In", "System.String", strNewStyleName);
                m_log.LogParameter("In", "System.String", strBaseStyleName);
            }


            // A null or empty name is rejected before any COM object is acquired, so this path
            // needs no release.
            if (string.IsNullOrEmpty(strNewStyleName))
            {
                throw new Exceptions.RAD2dInvalidInput("New TextCharStyle name is null", m_log);
            }

            objLinearPattern = null;

            try
            {
                objComRadLinearPatterns = ComRadObject;
                objComRadLinearPattern = objComRadLinearPatterns.Add(strNewStyleName, strBaseStyleName);
                objLinearPattern = CreateLinearPatternWrapper(strNewStyleName);
            }
            catch (Exception ex)
            {
                 // If HandleRADError returns instead of throwing, objLinearPattern stays null and
                 // the check after finally throws RAD2dNullReturned.
                 HandleRADError(ex, "Error in getting LinearPatterns.Add");   
            }

            finally
            {
                // The item is null when Add failed, so it is released only if COM returned one.
                if (objComRadLinearPattern != null)
                {
                    Marshal.ReleaseComObject(objComRadLinearPattern);
                }

                if (objComRadLinearPatterns != null)
                {
                    ReleaseComRadLinearPatterns();
                }

                if(m_bIsLogging)
                {
                    m_log.LogParameter("Return", objLinearPattern);
                    m_log.LogFunctionEnd("LinearPatterns.Add");
                }
            }
            if (objLinearPattern == null)
            {
                throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
            }
            return objLinearPattern;

        }
        /// <summary>
        /// Create default Linear Hatch Pattern with Character Attributes and Adds it to the Collection
        /// Input new Pattern Name and the base LinearPattern
        /// </summary>
        /// <param name="name"></param>
        /// <param name="graphic"></param>
        public LinearPattern Add(string name, Object graphic)
        {
            // Copied once so that the start and end log entries use the same setting even if
            // m_bIsLogging changes during the call.
            bool bIsLogging = m_bIsLogging;
            Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;
            Interop.RAD2D.LinearPattern objComRadLinearPattern = null;
            LinearPattern objLinearPattern;
            LinearPattern linearPatternGraphic;
            Object com_linearPatternGraphic;

            if(bIsLogging)
            {
                m_log.LogFunctionStart("LinearPatterns.Add", this, 3);
                m_log.LogParameter("In", "System.String", name);
                m_log.LogParameter("In", graphic);
            }


            if (string.IsNullOrEmpty(name))
            {
                throw new Exceptions.RAD2dInvalidInput("New TextCharStyle name is null", m_log);
            }

            // graphic must be a LinearPattern; any other type makes this cast throw
            // InvalidCastException before any COM object is acquired.
            linearPatternGraphic = (LinearPattern)graphic;

            objLinearPattern = null;
            com_linearPatternGraphic = null;


            try
            {
                // The source pattern's COM object is fetched before the collection. It is released
                // in finally through the source wrapper's ReleaseComLinearPattern, so the source
                // holds no reference after the call.
                com_linearPatternGraphic =  linearPatternGraphic.ComRadObject;
                objComRadLinearPatterns = ComRadObject;
                objComRadLinearPattern = objComRadLinearPatterns.Add(name, com_linearPatternGraphic);
                objLinearPattern = CreateLinearPatternWrapper(name);
            }
            catch (Exception ex)
            {
                 HandleRADError(ex, "Error in getting LinearPatterns.Add");   
            }
            
            finally
            {
                if (objComRadLinearPattern != null)
                {
                    Marshal.ReleaseComObject(objComRadLinearPattern);
                }

                linearPatternGraphic.ReleaseComLinearPattern();
                com_linearPatternGraphic = null;
                if (objComRadLinearPatterns != null)
                {
                    ReleaseComRadLinearPatterns();
                }
                if(bIsLogging)
                {
                    m_log.LogParameter("Return", objLinearPattern);
                    m_log.LogFunctionEnd("LinearPatterns.Add");
                }
            }

            if (objLinearPattern == null)
            {
                throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
            }
            return objLinearPattern;
        }
        /// <summary>
        /// Gets the root application object.
        /// </summary>
        public WrapperApplication Application 
        { 
            // Resolves the COM collection's Application object to its managed wrapper through the
            // wrapper cache instead of creating a new wrapper. If the lookup yields null, the
            // check after finally throws RAD2dNullReturned.
            get 
            {
                if(m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPatterns.Application", this, 1);
                }
                Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;
                WrapperApplication objApplication = null;

                try
                {
                    objComRadLinearPatterns = ComRadObject;
                    Object oApp = objComRadLinearPatterns.Application;

                    
                    objApplication = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApp);




                }
                catch (Exception ex)
                {
                     HandleRADError(ex, "Error in getting LinearPatterns.Application");   
                }
                
                finally
                {
                    if (objComRadLinearPatterns != null)
                    {
                        ReleaseComRadLinearPatterns();
                    }
                    if(m_bIsLogging)
                    {
                        m_log.LogParameter("Return", objApplication);
                        m_log.LogFunctionEnd("LinearPatterns.Application");
                    }
                }
                if (objApplication == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }
                return objApplication;
            } 
        }

        /// <summary>
        /// Gets the collection item Count.
        /// </summary>
        public int Count 
        { 
            // Every read fetches and releases the COM collection, so callers such as the
            // enumerator's MoveNext make a COM round trip on each check. If HandleRADError returns
            // without throwing, the result is 0 rather than an exception, unlike the members that
            // return objects.
            get 
            {
                 int iCount = 0;
                 Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;
                if(m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPatterns.Count", this, 1);
                }
                
                try
                {
                    objComRadLinearPatterns = ComRadObject;
                    iCount = objComRadLinearPatterns.Count;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting LinearPatterns.Count");
                }
                
                finally
                {
                    if (objComRadLinearPatterns != null)
                    {
                        ReleaseComRadLinearPatterns();
                    }
                    if(m_bIsLogging)
                    {
                        m_log.LogParameter("Return", "System.Int32", iCount.ToString());   
                        m_log.LogFunctionEnd("LinearPatterns.Count");
                    }
                }
                
                
                return iCount;
            } 
        }

        /// <summary>
        /// Import the Linear Hatch Style to the current document
        /// </summary>
        /// <param name="sName"></param>
        public LinearPattern Import(string sName)
        {
            // Imports the named pattern into the document and returns a wrapper built from the
            // requested name. System.Reflection.Missing.Value is how COM interop marks the Import
            // call's second, optional argument as not supplied.
            Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;
            Interop.RAD2D.LinearPattern objComRadLinearPattern = null;
            LinearPattern objLinearPattern;
            if(m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPatterns.Import", this, 3);
                m_log.LogParameter("In", "System.String", sName);
            }
            
            objLinearPattern = null;

            // Validation comes after the log start and outside the try, so a rejected name leaves
            // a logged call start with no matching end entry.
            if (string.IsNullOrEmpty(sName))
            {
                throw new Exceptions.RAD2dInvalidInput("Import TextCharStyle name is null", m_log);
            }
            try
            {
                    objComRadLinearPatterns = ComRadObject;
                    objComRadLinearPattern = objComRadLinearPatterns.Import(sName, System.Reflection.Missing.Value);
                    objLinearPattern = CreateLinearPatternWrapper(sName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in getting LinearPatterns.Import");
            }
            
            finally
            {
                if (objComRadLinearPattern != null)
                {
                    Marshal.ReleaseComObject(objComRadLinearPattern);
                }

                if (objComRadLinearPatterns != null)
                {
                    ReleaseComRadLinearPatterns();
                }
                if(m_bIsLogging)
                {
                    m_log.LogParameter("Return", objLinearPattern);
                    m_log.LogFunctionEnd("LinearPatterns.Import");
                }

            }
            if (objLinearPattern == null)
            {
                throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
            }
            return objLinearPattern;
        }
        /// <summary>
        /// Import the Linear Hatch Style in to the Collection
        /// Overwrites the Linear pattern existing with the same Name but different style.
        /// </summary>
        /// <param name="sName"></param>
        /// <param name="bOverride"></param>
        public LinearPattern Import(string sName, bool bOverride)
        {
            // Same flow as Import(sName), except that bOverride is passed through as the COM
            // call's second argument instead of Missing.Value.
            Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;
            Interop.RAD2D.LinearPattern objComRadLinearPattern = null;
            LinearPattern objLinearPattern;
            if(m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPatterns.Import", this, 3);
                m_log.LogParameter("In", "System.String", sName);
                m_log.LogParameter("In", "System.Boolean", bOverride.ToString());
            }
            objLinearPattern = null;

            if (string.IsNullOrEmpty(sName))
            {
                throw new Exceptions.RAD2dInvalidInput("Import TextCharStyle name is null", m_log);
            }
            try
            {
                objComRadLinearPatterns = ComRadObject;
                objComRadLinearPattern = objComRadLinearPatterns.Import(sName, bOverride);
                objLinearPattern = CreateLinearPatternWrapper(sName);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in getting LinearPatterns.Import");
            }
            
            finally
            {
                if (objComRadLinearPattern != null)
                {
                    Marshal.ReleaseComObject(objComRadLinearPattern);
                }

                if (objComRadLinearPatterns != null)
                {
                    ReleaseComRadLinearPatterns();
                }
                if(m_bIsLogging)
                {
                    m_log.LogParameter("Return", objLinearPattern);
                    m_log.LogFunctionEnd("LinearPatterns.Import");
                }
            }
            if (objLinearPattern == null)
            {
                throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
            }
            return objLinearPattern;
        }

        /// <summary>Interface IRADOMWrapper Implementation: Property Method Parent.</summary>
        ///<returns> 
        /// Returns Parent class objects.
        /// Not meant to be called explicitly by RAD2D Object Model developers.
        ///</returns>    
        public override RADObject Parent 
        { 
            // Returns the parent Document held by the base class without touching COM, so there is
            // nothing to release. A parent of another type makes the cast throw, and that
            // exception is handed to HandleRADError.
            get 
            {
                Document objDocument = null;
                if(m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPatterns.Parent", this, 1);
                }
                
                try
                {
                    objDocument = (Document)ParentObject;
                }
                catch (Exception ex)
                {
                     HandleRADError(ex, "Error in getting LinearPatterns.Parent");
                }
               
                if(m_bIsLogging)
                {
                    m_log.LogParameter("Return", objDocument);
                    m_log.LogFunctionEnd("LinearPatterns.Parent");
                }

                
                if (objDocument == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }
                return objDocument;

            } 
        }

        /// <summary>
        /// Removes a LinearPattern item from collection.
        /// </summary>
        /// <param name="strIndex"></param>
        public void Remove(string strIndex)
        {
            // The given string is passed unchanged to the COM Remove; a null or empty value is
            // rejected first. Nothing is returned, so a failure surfaces only through
            // HandleRADError.
            Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;

            if(m_bIsLogging)
            {
                m_log.LogFunctionStart("LinearPatterns.Remove", this, 1);
                m_log.LogParameter("In", "System.String", strIndex);
            }
             
            if (string.IsNullOrEmpty(strIndex))
            {
                throw new Exceptions.RAD2dInvalidInput("New TextCharStyle name/oBaseStyle is null", m_log);
            }

            try
            {
                objComRadLinearPatterns = ComRadObject;
                objComRadLinearPatterns.Remove(strIndex);
            }
            catch (Exception ex)
            {
                 HandleRADError(ex, "Error in getting LinearPatterns.Remove");   
            }

            finally
            {
                if (objComRadLinearPatterns != null)
                {
                    ReleaseComRadLinearPatterns();
                }
                if(m_bIsLogging)
                {
                    m_log.LogFunctionEnd("LinearPatterns.Remove");
                }
            }
        }

        /// <summary>Interface IIndexedCollection Implementation: IndexedCollection accessor.</summary>
        ///<param name="index"> 
        /// 0-based offset.
        ///</param>    
        public LinearPattern this[int index] 
        { 
            // Looks up an item by 0-based position and names the wrapper from the StyleName that
            // the COM item reports. The bare catch turns every failure inside the try into
            // Rad2dStyleNotFound.
            get 
            {
                LinearPattern objLinearPattern;
                if(m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPatterns.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;
                Interop.RAD2D.LinearPattern objComRadLinearPattern = null;
                objLinearPattern = null;
                try
                {
                    // This check sits inside the try, so the RAD2dInvalidInput it throws is caught
                    // and replaced by Rad2dStyleNotFound.
                    if (index < 0)
                    {
                        throw new Exceptions.RAD2dInvalidInput("LinearPartterns.this, Index should be >= 0", m_log);
                    }

                    objComRadLinearPatterns = ComRadObject;
                    // COM positions start at 1: index 0 reads item 1, and for a collection of 3
                    // the last valid index is 2, which reads item 3.
                    objComRadLinearPattern = objComRadLinearPatterns[index + 1];
                    // The name comes from the item rather than the argument, so the wrapper
                    // matches whatever pattern COM returned at that position.
                    string strLinearPatternsName = objComRadLinearPattern.StyleName;
                    objLinearPattern = CreateLinearPatternWrapper(strLinearPatternsName);

                }
                catch
                {
                    throw new Exceptions.Rad2dStyleNotFound("Requested Style is not Found.", m_log);
                }

                finally
                {
                    if (objComRadLinearPattern != null)
                    {
                        // __RefCount is discarded; the release only drops this call's reference to
                        // the item.
                        int __RefCount = Marshal.ReleaseComObject(objComRadLinearPattern);
                    }

                    if (objComRadLinearPatterns != null)
                    {
                        ReleaseComRadLinearPatterns();
                    }
                    if(m_bIsLogging)
                    {
                        m_log.LogParameter("Return", objLinearPattern);
                        m_log.LogFunctionEnd("LinearPatterns.this");   
                    }
                }
                if (objLinearPattern == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }
                return objLinearPattern;
            } 
        }

        /// <summary>Interface IIndexedCollection Implementation: IndexedCollection accessor.</summary>
        ///<param name="strIndex"> 
        /// Style name.
        ///</param>    
        public LinearPattern this[string strIndex] 
        { 
            // Looks the pattern up by name in the COM collection and builds the wrapper from the
            // StyleName the item reports. Null is rejected, but an empty string is passed on to
            // COM. As with the integer indexer, the bare catch turns any failure, including the
            // null check, into Rad2dStyleNotFound.
            get 
            {
                LinearPattern objLinearPattern;
                if(m_bIsLogging)
                {
                    m_log.LogFunctionStart("LinearPatterns.this", this, 2);
                    m_log.LogParameter("In", "System.String", strIndex);
                }
                Interop.RAD2D.LinearPatterns objComRadLinearPatterns = null;
                Interop.RAD2D.LinearPattern objComRadLinearPattern = null;
                objLinearPattern = null;
                try
                {
                    if (strIndex == null)
                    {
                        throw new Exceptions.RAD2dInvalidInput("LinearPartterns.this, Index should not be null", m_log);
                    }

                    objComRadLinearPatterns = ComRadObject;
                    objComRadLinearPattern = objComRadLinearPatterns[strIndex];
                    string strLinearPatternsName = objComRadLinearPattern.StyleName;
                    
                    objLinearPattern = CreateLinearPatternWrapper(strLinearPatternsName);
                }
                catch
                {
                    throw new Exceptions.Rad2dStyleNotFound("Requested Style is not Found.", m_log);
                }

                finally
                {
                    if (objComRadLinearPattern != null)
                    {
                        int __RefCount = Marshal.ReleaseComObject(objComRadLinearPattern);
                    }

                    if (objComRadLinearPatterns != null)
                    {
                        ReleaseComRadLinearPatterns();
                    }
                    if(m_bIsLogging)
                    {
                        m_log.LogParameter("Return", objLinearPattern);
                        m_log.LogFunctionEnd("LinearPatterns.this");   
                    }

                }
                if (objLinearPattern == null)
                {
                    throw new Exceptions.RAD2dNullReturned("Could not return a valid object", m_log);
                }
                return objLinearPattern;
            } 
        }
    

        /// <summary>
        /// Each enumeration gets its own RemotableEnumerator with the null-element check off, so
        /// items are read straight through positions 0 to Count minus one.
        /// </summary>
        public IEnumerator<LinearPattern> GetEnumerator()
        {
            return new RemotableEnumerator<LinearPattern, LinearPatterns>(this, false);
        }
        /// <summary>
        /// Non-generic form required by IEnumerable; it delegates to the generic enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    	{
            return this.GetEnumerator();
      	}

        /// <summary>
        /// Frees up COM object.
        /// </summary>
        internal override void Dispose()
        {

            // Suppressing finalization after disposal keeps the finalizer from running
            // Dispose(false) a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
            return;
        }
        /// <summary>
        /// Throws before any disposal work if a COM collection reference is still held, so Dispose
        /// must come only after every ComRadObject access has been released. The m_bDisposed guard
        /// makes later calls do nothing beyond that check.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (m_oComLinearPatterns != null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("LinearPatterns being disposed with COM object elevated.  objComRadLinearPatterns should be null.", m_log);
            }

            if (!m_bDisposed)
            {
                base.Dispose(bDisposing);
                
                m_bDisposed = true;
            }
          
            return;
        }

        #endregion

        /// <summary>
        /// Remotable enumerator over the items of the LinearPatterns collection.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : LinearPattern
            where TItemCollectionClass : LinearPatterns
        {
            /// <summary>
            /// When true, MoveNext skips positions whose item is null; GetEnumerator always passes
            /// false.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Current 0-based position; -1 means before the first item, the value set by the
            /// constructor, Reset and Dispose.
            /// </summary>
            private int m_Index;
            /// <summary>
            /// The enumerated collection; MoveNext and Current go back to it on every step, so
            /// changes made during enumeration are seen at once.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoted enumerator an infinite lifetime lease, so a
            /// client's proxy does not expire while it is still enumerating.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Builds a new wrapper through the integer indexer each time, so reading Current twice
            /// does two COM lookups. Before the first MoveNext, m_Index is -1 and the indexer
            /// throws.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// Resets the position and drops the reference to the collection.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }

            /// <summary>
            /// Maps IndexOutOfRangeException to InvalidOperationException, the exception
            /// IEnumerator.Current is expected to raise outside the valid range; other exceptions
            /// pass through unchanged.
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
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// An empty collection returns false without moving m_Index. Otherwise the default mode
            /// advances by one and reports whether the new position is below Count. With Count 3,
            /// successive calls move to 0, 1 and 2 and return true, then move to 3 and return
            /// false. Count is read from COM on every call.
            /// </summary>
            public bool MoveNext()
            {
                bool bResult = false;

                if (m_CollectionInstance.Count == 0)
                {
                    return bResult;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass oItem = default(TItemClass);
                    // Advances until a non-null item is found or the position leaves the range;
                    // the item at the new position is fetched before the range test.
                    do
                    {
                        m_Index++;
                        oItem = (TItemClass)m_CollectionInstance[m_Index];
                        if (oItem != null)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (oItem != null)
                    {
                        bResult = true;
                    }
                }
                else
                {
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bResult = true;
                    }
                }
                return bResult;
            }

            /// <summary>
            /// Moves back before the first item, so the next MoveNext starts at position 0.
            /// </summary>
            public void Reset()
            {
                m_Index = -1;
            }
        }
    }
}
