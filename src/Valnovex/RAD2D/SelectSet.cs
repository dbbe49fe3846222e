/*
 * Wraps the document's COM select set as a .NET collection of drawing objects and forwards each
 * public operation to it. Every operation follows one pattern: log the call when logging is on,
 * fetch a fresh COM select set through ComRadObject, make one COM call, then release that
 * reference through ReleaseComSelectSet in a finally block. The m_oComSelectSet field is the
 * shared state linking those two steps, so fetches must never nest, and each must be released
 * before the next fetch and before disposal. Bad input and null results are rethrown as they are;
 * any other failure is logged and rethrown as RAD2dInvalidSelectSet. Enumeration goes through a
 * remotable enumerator that re-reads Count and the indexer on every step.
 */
namespace Valnovex.RAD2D
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Valnovex.RAD2D.Interop.RAD2D;
    using Valnovex.RAD2D.Exceptions;

    /// <summary>
    /// This is a Collection Class which represents a collection of RAD 
    /// Objects on which we can perform some common actions such as Copy, 
    /// Transform, and so on.
    /// 
    /// ATTRIBUTE		:	TYPE		ACCESS
    /// Count   		:	Long		Read only
    /// 
    /// Item			: 	Item		Read only
    /// Add			:	Add		Method
    /// Remove 		:	Remove	Method
    /// 
    /// Copy        		:	Copy    	Method
    /// Cut			:	Cut		Method
    /// Delete		:	Delete	Method
    /// Transform	:	Transform	Method
    /// 
    /// 
    /// DESCRIPTION
    ///          
    /// Details of objects are in the following paragraphs.
    /// 
    /// Count
    ///  
    /// This attribute is the number of objects that have been collected 
    /// into the SelectSet object.
    /// 
    /// Item
    /// 
    /// With this attribute we can get any SelectSet's item. The index in 
    /// Item is 0 based.
    /// 
    /// 'Get Item at Index 5. 
    /// Dim oRADObject As Object
    /// Set oRADObject = TempSelectSet.Item(4)
    /// 
    /// Copy
    /// 
    /// This method copies all objects in the SelectSet.
    /// 
    /// Cut
    /// 
    /// This method cuts (deletes while copying to the clipboard) all objects 
    /// in the SelectSet.
    /// 
    /// Delete
    /// 
    /// This method deletes all objects in the SelectSet.
    /// 
    /// Transform
    /// 
    /// This method can take a custom transformation and a boolean as argument 
    /// to apply to a SelectSet.
    /// 
    /// Dim oAppConnection As New AppConnection
    /// Dim oActiveDoc As Document
    /// Dim oSelectSet As SelectSet
    /// Dim TempPoint3dColln As Point3dCollection
    /// Dim Origin As Point3D
    /// Dim XAxis As Vector3D
    /// Dim ZAxis As Vector3D
    /// Dim oTransform As Transform
    /// 
    /// 'Form a transform
    /// Set oAppConnection = New AppConnection
    /// Set oActiveDoc = oAppConnection.ActiveDocument
    /// Set oSelectSet = oActiveDoc.SelectSet
    /// Set TempPoint3dColln = New Point3dCollection
    /// 
    ///
    /// Set Origin = New Point3D 'New origin
    /// Origin.x = 1.5
    /// Origin.y = 1.5
    /// Origin.z = 0
    /// 
    /// Set XAxis = New Vector3D
    /// XAxis.x = Cos(Pi / 4)
    /// XAxis.y = Sin(Pi / 4)
    /// XAxis.z = 0
    /// 
    /// Set ZAxis = New Vector3D
    /// ZAxis.x = 0
    /// ZAxis.y = 0
    /// ZAxis.z = 1
    /// 
    /// Set oTransform = New Transform
    /// oTransform.SetByRotation Origin, XAxis, ZAxis
    /// 
    /// 'Make transformation
    /// oSelectSet.Transform oTransform, True
    /// </summary>
    public class SelectSet : TransientObjectBase, IEnumerable<DrawingObjectBase>
    {
        /// <summary>
        /// Set once Dispose(bool) has run its body, so base disposal happens at most once per
        /// instance.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Holds the COM select set only between a ComRadObject get and the matching
        /// ReleaseComSelectSet, and is null at all other times. Both the getter and Dispose(bool)
        /// throw RAD2dComObjNotReleased if they find it set.
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComSelectSet = null;

        /// <summary>
        /// Both constructors only forward their arguments to TransientObjectBase. No COM select set
        /// is fetched here; that happens anew on each ComRadObject get.
        /// </summary>
        internal SelectSet(string sParentCacheKey, Valnovex.RAD2D.Document oParentDocument)
            : base(sParentCacheKey, oParentDocument)
        {
        }

        internal SelectSet(
            object oComParentObject,
            Valnovex.RAD2D.Interop.RAD2D.ObjectType parentType,
            Valnovex.RAD2D.Interop.RAD2D.ObjectType wrapperType)
            : base(oComParentObject, parentType, wrapperType)
        {
        }

        /// <summary>
        /// Finalizer path: disposes with bDisposing false and so reaches the same check that no COM
        /// reference is still held.
        /// </summary>
        ~SelectSet()
        {
            Dispose(false);
        }

        #region TransientObjectBase abstract
        /// <summary>
        /// Returns a freshly fetched COM select set and leaves m_oComSelectSet set. The caller must
        /// call ReleaseComSelectSet before any other member of this class fetches again or the
        /// instance is disposed.
        /// </summary>
        internal override object ComfromNet()
        {
            return this.ComRadObject;
        }
        #endregion

        /// <summary>
        /// Fetches the document's COM select set on every get instead of caching it, and records it
        /// in m_oComSelectSet so ReleaseComSelectSet can release it. Each get must be paired with
        /// exactly one release, as every public member does in its finally block.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.SelectSet ComRadObject
        {
            get
            {
                // Guard against nested fetches: the field can track only one reference at a time.
                // A member that called Count, the indexer or another member while holding the COM
                // object would end up here.
                if (m_oComSelectSet != null)
                {
                    throw new RAD2dComObjNotReleased(
                        "Calling GetComSelectSet with COM object elevated.  m_oComSelectSet should be null.",
                        m_log);
                }

                // Only a document parent is accepted, because the COM select set is read from the
                // parent's internal COM document below.
                if (ParentType != Interop.RAD2D.ObjectType.igDocument)
                {
                    throw new Rad2dInvalidParentTypeException(
                        "SelectSet parent should be document.",
                        m_log);
                }

                Object obj = ParentObject;
                if (obj == null)
                {
                    throw new Rad2dTransientObjectInvalidParent("Missing parent for SelectSet", m_log);    
                }

                // The cast relies on the parent type checked above. GetInternalComDocument
                // supplies the COM document whose SelectSet property is read.
                Document doc = (Document)obj;
                Valnovex.RAD2D.Interop.RAD2D.Document comDoc = doc.GetInternalComDocument();
                // Assigned before the null check, so a null result leaves the field null, and the
                // caller's finally then takes the logging branch of ReleaseComSelectSet.
                m_oComSelectSet = comDoc.SelectSet;

                // All SelectSet method calls must use ComRadObject to retrieve a valid COM object every method call.
                // If this object ever returns null, there is an issue with RAD and the failed object.  The SelectSet
                // is therefore stale and can not be used any more.
                if (m_oComSelectSet == null)
                {
                    throw new Rad2dStalePointerException("SelectSet is invalid/stale.");
                }

                return m_oComSelectSet;
            }
        }

        /// <summary>
        /// Releases the runtime callable wrapper with Marshal.ReleaseComObject, which decrements
        /// its reference count. It then clears the field so the next ComRadObject get passes its
        /// guard.
        /// </summary>
        internal void ReleaseComSelectSet() 
        {
            // This code makes sure that the SelectSet RCW was properly released when the method exited.
            if (m_oComSelectSet == null)
            {
                // Reached when the fetch failed or never ran, for example when Add, Remove or
                // Transform reject null input before fetching. It only logs, so the original
                // exception still propagates.
                m_log.LogException("Calling ReleaseComSelectSet with null COM object.  m_oComSelectSet should not be null.");
            }
            else
            {
                Int32 releaseReturn = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComSelectSet);
                // Clearing the field is what lets the next fetch and Dispose(bool) pass their
                // non-null checks.
                m_oComSelectSet = null;
            }
        }

        /// <summary>
        /// Maps a raw COM object to its .NET wrapper through the shared wrapper cache. The cast
        /// throws InvalidCastException if the cached wrapper is not a DrawingObjectBase; in the
        /// indexer that lands in the general catch and surfaces as RAD2dInvalidSelectSet.
        /// </summary>
        internal DrawingObjectBase GetObject(object objComRadObject)
        {
            DrawingObjectBase oWrappedObject = (DrawingObjectBase)Valnovex.RAD2D.ApplicationStarter.WrapperCacheManager.GetWrappedObject(objComRadObject);
            return oWrappedObject;
        }
        #region "Methods"
        /// <summary>
        /// Adds the graphic object to the SelectSet.
        /// </summary>
        /// <param name="GraphicObject">.  The graphic object.</param>
        public void Add(Valnovex.RAD2D.RADObject GraphicObject)
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            object objComRadObject = null;
            bool bIsPureDotNetObject = false;

            // Logging starts before validation, so a null argument is still recorded as the input.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.Add", this, 1);
                m_log.LogParameter("In", GraphicObject);

            }

            try
            {
                // Checked inside the try so the finally still runs. The RAD2dInvalidInput catch
                // rethrows it as it is, instead of turning it into RAD2dInvalidSelectSet.
                if (GraphicObject == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("GraphicObject is null, please provide object to add", m_log);
                }

                // Dynamic binding lets the code call getDependencyObject or ComRadObject on
                // whatever wrapper type was passed. If the runtime type lacks that member, the
                // binder exception reaches the general catch and surfaces as
                // RAD2dInvalidSelectSet.
                dynamic oDynObject = GraphicObject;

                // Determine how to wrap the passed in .Net object.
                bIsPureDotNetObject = GraphicObject.GetType().IsSubclassOf(typeof(Valnovex.RAD2D.DrawingObjectBase));

                // IsSubclassOf is true only for types derived from DrawingObjectBase, not for
                // DrawingObjectBase itself, so every other RADObject takes this branch. The two
                // branches are mutually exclusive, so exactly one COM Add call is made.
                if (!bIsPureDotNetObject)
                {
                    // If It has a com pointer then it is an internal .NET object wrapper and we need to get 
                    // the internal wrapped .NET object through the wrapper.
                    DependencyObject oDependentObject = oDynObject.getDependencyObject();
                    if (oDependentObject == null)
                    {
                        throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("Passed an Invalid Object", m_log);
                    }
                    // Only the dependency object's COM pointer is handed to COM. The select set is
                    // fetched right before the call and released in the finally.
                    objComRadObject = oDependentObject.ComRadObject;

                    m_oComObj = ComRadObject;    
                    m_oComObj.Add(objComRadObject);
                }

                if (bIsPureDotNetObject)
                {
                    // we need to get the com object from the pure wrapper and add it
                    objComRadObject = oDynObject.ComRadObject;

                    m_oComObj = ComRadObject;
                    m_oComObj.Add(objComRadObject);
                }
            }
            catch (Valnovex.RAD2D.Exceptions.RAD2dInvalidInput ex)
            {
                // Keeps argument errors as RAD2dInvalidInput so callers can tell bad input apart
                // from a failing select set.
                throw ex;
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                // Runs on every path, including validation failures that happen before any fetch.
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.Add");
                }
            }
        }

        /// <summary>
        /// If SelectSet Is empty, then it gets filled with all Elements of the ElementCollection. 
        /// If SelectSet Is Not empty, only objects Not currently in the  SelectSet Are appended to it. 
        /// If All Of the ElementCollection elements Are already in the SelectSet, calling this method will result in no changes.
        /// </summary>
        public void AddAll()
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.AddAll", this, 0);
            }

            try
            {
                // One fetch and one COM call. The fill-or-append behaviour described in the
                // summary is carried out by the COM AddAll.
                m_oComObj = ComRadObject;
                m_oComObj.AddAll();
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.AddAll");
                }
            }
        }

        ///// <summary>
        ///// Adds the specified objects collection to the SelectSet.
        ///// </summary>
        ///// <param name="ObjectCollection">.The Collection of objects .</param>
        public void AddObjects(Collection<DrawingObjectBase> ObjectCollection)
        {
            // Sized before the try block. A null collection therefore throws a plain
            // NullReferenceException, without wrapping, logging or release.
            object[] pComRadObjects = new object[ObjectCollection.Count];
            int count = 0;

            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            object comObject;
            DrawingObjectBase listObject;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.AddObjects", this, ObjectCollection.Count);
            }

            try
            {
                // Gathers each item's COM pointer in collection order. An empty collection sends
                // an empty array with a count of 0. A null item throws inside the try and surfaces
                // as RAD2dInvalidSelectSet before any COM call.
                foreach (var item in ObjectCollection)
                {
                    comObject = item;
                    listObject = (DrawingObjectBase)comObject;
                    pComRadObjects[count++] = listObject.ComRadObject;

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("In", listObject);
                    }
                }

                // The select set is fetched only after all item pointers are gathered. If an item
                // fails, nothing is held, and the finally only logs.
                m_oComObj = ComRadObject;
                // The count goes with the array because the COM method takes both. The two always
                // agree, since the array was sized from the same Count.
                m_oComObj.AddObjects(pComRadObjects, ObjectCollection.Count);
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.AddObjects");
                }
            }
        }
        ///// <summary>
        ///// Gets the application.
        ///// </summary>
        ///// <value>.The application.</value>
        public Valnovex.RAD2D.WrapperApplication Application
        {
            get
            {
                Valnovex.RAD2D.WrapperApplication oReturnObj = null;
                Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
                object objComRadObject = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectSet.Application", this, 1);
                }

                try
                {
                    m_oComObj = ComRadObject;
                    // The COM application object is resolved to its .NET wrapper through the cache
                    // rather than wrapped anew.
                    objComRadObject = m_oComObj.Application;

                    oReturnObj = (Valnovex.RAD2D.WrapperApplication)Valnovex.RAD2D.ApplicationStarter.WrapperCacheManager.GetWrappedObject(objComRadObject);

                    // A null result from the cache is reported as RAD2dNullReturned, which the
                    // next catch rethrows as it is.
                    if (oReturnObj == null)
                    {
                        throw new RAD2dNullReturned("Could not return Application for SelectSet", m_log);
                    }
                }
                catch (RAD2dNullReturned ex)
                {
                    throw ex;
                }
                catch (Exception e)
                {
                    m_log.LogException(e.ToString());
                    throw new RAD2dInvalidSelectSet(m_log);
                }
                finally
                {
                    ReleaseComSelectSet();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oReturnObj);
                        m_log.LogFunctionEnd("SelectSet.Application");
                    }
                }
                // Returned after the finally, so the COM select set is already released and the
                // end of the call already logged.
                return oReturnObj;
            }
        }

        /// <summary>
        /// Saves the current contents of the SelectSet.
        /// </summary>
        public void Copy()
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.Copy", this, 0);
            }

            try
            {
                // Copies the whole current selection in one COM call; this wrapper does not handle
                // the individual objects.
                m_oComObj = ComRadObject;
                m_oComObj.Copy();
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.Copy");
                }
            }
        }

        /// <summary>
        /// Gets the number of objects in the SelectSet.
        /// </summary>
        /// <value>.Number of objects in the SelectSet.</value>
        public int Count
        {
            get
            {
                // Stays 0 if the COM read fails; that 0 is what the finally logs before the
                // exception propagates.
                int returnObject = default(int);
                Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectSet.Count", this, 1);
                }

                try
                {
                    m_oComObj = ComRadObject;
                    // Each read is a full fetch-and-release round trip, and the enumerator
                    // performs one on every MoveNext.
                    returnObject = m_oComObj.Count;
                }
                catch (Exception e)
                {
                    m_log.LogException(e.ToString());
                    throw new RAD2dInvalidSelectSet(m_log);
                }
                finally
                {
                    ReleaseComSelectSet();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", returnObject.GetType().ToString(), returnObject.ToString());
                        m_log.LogFunctionEnd("SelectSet.Count");
                    }
                }
                return returnObject;
            }
        }

        /// <summary>
        /// Saves an image of the current SelectSet and then deletes (erases) all
        /// objects in the SelectSet.
        /// </summary>
        public void Cut()
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.Cut", this, 0);
            }

            try
            {
                // Cut is a single COM call for the whole selection, like Copy and Delete.
                m_oComObj = ComRadObject;
                m_oComObj.Cut();
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.Cut");
                }
            }
        }

        /// <summary>
        /// Undoably deletes all objects in the SelectSet.
        /// </summary>
        public void Delete()
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.Delete", this, 0);
            }

            try
            {
                m_oComObj = ComRadObject;
                // Deletion of the whole selection is done entirely by the COM Delete.
                m_oComObj.Delete();
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.Delete");
                }
            }
        }

        /// <summary>
        /// Gets the document object.
        /// </summary>
        /// <value>. The document object.</value>
        public override RADObject Parent
        {
            get
            {
                Document oReturnObject = null;
                Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
                Valnovex.RAD2D.Interop.RAD2D.Document pDocument = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectSet.Parent", this, 1);
                }

                try
                {
                    m_oComObj = ComRadObject;
                    // The COM parent document is resolved to its .NET wrapper through the cache. A
                    // null result becomes RAD2dNullReturned, which is rethrown as it is.
                    pDocument = m_oComObj.Parent;
                    oReturnObject = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(pDocument);

                    if (oReturnObject == null)
                    {
                        throw new RAD2dNullReturned("Could not return parent for SelectSet", m_log);
                    }
                }
                catch (RAD2dNullReturned ex)
                {
                    throw ex;
                }
                catch (Exception e)
                {
                    m_log.LogException(e.ToString());
                    throw new RAD2dInvalidSelectSet(m_log);
                }
                finally
                {
                    ReleaseComSelectSet();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oReturnObject);
                        m_log.LogFunctionEnd("SelectSet.Parent");
                    }
                }
                return oReturnObject;
            }
        }

        /// <summary>
        /// Removes the Specified Graphic Object.
        /// </summary>
        /// <param name="GraphicObject">.The graphic object.</param>
        public void Remove(Valnovex.RAD2D.DrawingObjectBase GraphicObject)
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            object objComRadObject = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.Remove", this, 1);
                m_log.LogParameter("In", GraphicObject);
            }

            try
            {
                // Checked before the fetch, so the finally's release only logs on this path.
                if (GraphicObject == null)
                {
                    throw new RAD2dInvalidInput("GraphicObject is null, please provide object to remove", m_log);
                }

                m_oComObj = ComRadObject;
                // The wrapper's COM pointer tells COM which member to remove.
                objComRadObject = GraphicObject.ComRadObject;

                m_oComObj.Remove(objComRadObject);
            }
            catch (RAD2dInvalidInput ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.Remove");
                }
            }
        }

        /// <summary>
        /// Removes the object at the specified index (index starts from 1).
        /// </summary>
        /// <param name="Index">.The index.</param>
        public void Remove(int Index)
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.Remove", this, 1);
                m_log.LogParameter("In", Index.GetType().ToString(), Index.ToString());
            }

            try
            {
                m_oComObj = ComRadObject;
                // The index goes to COM unchanged, so it follows COM numbering, which starts at 1
                // per the summary, unlike the zero-based indexer. The item read by this[0] is
                // removed by Remove(1). No bounds check happens here; an index COM rejects
                // surfaces as RAD2dInvalidSelectSet.
                m_oComObj.Remove(Index);
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.Remove");
                }
            }
        }

        /// <summary>
        /// Removes all the objects in the SelectSet.
        /// </summary>
        public void RemoveAll()
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.RemoveAll", this, 0);
            }

            try
            {
                // Clears the selection in one COM call.
                m_oComObj = ComRadObject;
                m_oComObj.RemoveAll();
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.RemoveAll");
                }
            }
        }

        ////////////////////////////////////////////
        /// <summary>
        /// Removes the specified objects collection.
        /// </summary>
        /// <param name="ObjectCollection">.The Collection of objects to remove.</param>
        public void RemoveObjects(Collection<DrawingObjectBase> ObjectCollection)
        {
            // Sized before the try block, as in AddObjects, so a null collection escapes as a
            // plain NullReferenceException.
            object[] pComRadObjects = new object[ObjectCollection.Count];
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            DrawingObjectBase listObject;
            int count = 0;
            object comObject;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.RemoveObjects", this, ObjectCollection.Count);
            }

            try
            {
                // Same gathering as AddObjects. Null items fail inside the try before any COM
                // call, and an empty collection sends count 0.
                foreach (var item in ObjectCollection)
                {
                    comObject = item;
                    listObject = (DrawingObjectBase)comObject;
                    pComRadObjects[count++] = listObject.ComRadObject;

                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("In", comObject);
                    }
                }

                // Fetched only after every item pointer is gathered, so a failing item leaves no
                // COM reference held.
                m_oComObj = ComRadObject;
                m_oComObj.RemoveObjects(pComRadObjects, ObjectCollection.Count);
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.RemoveObjects");
                }
            }
        }
        ///// <summary>
        ///// Transforms the SelectSet.
        ///// </summary>
        ///// <param name="objTransform">.The transform matrix.</param>
        ///// <param name="bCopy">.if set to <c>true</c> [b copy].</param>
        public void Transform(Valnovex.RAD2D.Transform objTransform, bool bCopy)
        {
            Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
            Valnovex.RAD2D.Interop.RAD2D.Transform m_oComRADTransformObj = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SelectSet.Transform", this, 2);
                m_log.LogParameter("In", objTransform);
                m_log.LogParameter("In", bCopy.GetType().ToString(), bCopy.ToString());
            }

            try
            {
                // Validated before the fetch; the error is rethrown as RAD2dInvalidInput by the
                // first catch.
                if (objTransform == null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("Please give valid transform object", m_log);
                }

                m_oComObj = ComRadObject;
                // The .NET transform supplies its internal COM transform, which COM applies to the
                // whole selection. bCopy is passed through unchanged.
                m_oComRADTransformObj = objTransform.GetInternalComRadTransform();

                m_oComObj.Transform(m_oComRADTransformObj, bCopy);
            }
            catch (Valnovex.RAD2D.Exceptions.RAD2dInvalidInput ex)
            {
                throw ex;
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
                throw new RAD2dInvalidSelectSet(m_log);
            }
            finally
            {
                ReleaseComSelectSet();
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("SelectSet.Transform");
                }
            }
        }
       
        #endregion
        #region "Properties"
        /// <summary>
        /// Gets the item.
        /// </summary>
        /// <param name="index">.The index which is zero based unlike com version of SelectSet.</param>
        public DrawingObjectBase this[int index]
        {
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
                DrawingObjectBase oReturnObj = null;
                object objComRadObject = null;

                // Negative indexes are rejected before logging and outside the try, so no fetch,
                // release or log end takes place. No upper bound is checked here; COM decides what
                // an index past the end yields.
                if (!(index >= 0))
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dInvalidInput("SelectSet.this, Index should be >= 0", m_log);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectSet.this", this, 2);
                    m_log.LogParameter("In", index.GetType().ToString(), index.ToString());
                }

                try
                {
                    m_oComObj = ComRadObject;
                    // Converts the zero-based .NET index to COM numbering: this[0] reads
                    // get__Item(1), and this[4] reads get__Item(5).
                    objComRadObject = m_oComObj.get__Item(index + 1);

                    // A null raw item and a null wrapped item both raise RAD2dNullReturned, which
                    // the first catch rethrows as it is.
                    if (objComRadObject == null)
                    {
                        throw new RAD2dNullReturned("SelectSet.this[" + index.ToString() + "] failed to return a DrawingObjectBase Object.", m_log);
                    }

                    oReturnObj = GetObject(objComRadObject);
                    // Null here means the wrapper cache had no wrapper for the returned COM
                    // object.
                    if (oReturnObj == null)
                    {
                        throw new RAD2dNullReturned("SelectSet.this[" + index.ToString() + "] failed to return a DrawingObjectBase Object.", m_log);
                    }
                }
                catch (RAD2dNullReturned ex)
                {
                    throw ex;
                }
                catch (Exception e)
                {
                    m_log.LogException(e.ToString());
                    throw new RAD2dInvalidSelectSet(m_log);
                }
                finally
                {
                    ReleaseComSelectSet();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oReturnObj);
                        m_log.LogFunctionEnd("SelectSet.this");
                    }
                }
                return oReturnObj;
            }
        }

        /// <summary>
        /// Gets the type of the object.
        /// </summary>
        /// <value>.The type of the object.</value>
        public override Valnovex.RAD2D.ObjectType Type
        {
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.SelectSet m_oComObj = null;
                // Fallback values are seen only by the finally's log entry when the COM read
                // fails, since a failure rethrows.
                Valnovex.RAD2D.Interop.RAD2D.ObjectType returnObject = Interop.RAD2D.ObjectType.igDocument;
                Valnovex.RAD2D.ObjectType oRetType = ObjectType.igDocument;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("SelectSet.Type", this, 1);
                }

                try
                {
                    m_oComObj = ComRadObject;
                    returnObject = m_oComObj.Type;
                    // The interop enum value is cast to the wrapper enum by its underlying number,
                    // so both enums must keep matching values.
                    oRetType = (Valnovex.RAD2D.ObjectType)returnObject;
                }
                catch (Exception e)
                {
                    m_log.LogException(e.ToString());
                    throw new RAD2dInvalidSelectSet(m_log);
                }
                finally
                {   
                    ReleaseComSelectSet();
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oRetType.GetType().ToString(), oRetType.ToString());
                        m_log.LogFunctionEnd("SelectSet.Type");
                    }
                }
                return oRetType;
            }
        }
        #endregion

        #region "Data Members"
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Explicit disposal runs the managed path with bDisposing true.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);

            // Remove the instance from the finalization queue to prevent finalization code for this
            // instance from executing a second time.
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // Checked before the m_bDisposed test, so even a repeated Dispose throws while a fetch
            // is unreleased. Every public member releases in its finally, so disposing between
            // calls passes.
            if (m_oComSelectSet != null)
            {
                throw new RAD2dComObjNotReleased(
                    "SelectSet being disposed COM object elevated.  m_oComSelectSet should be null.",
                    m_log);
            }

            // base.Dispose runs only on the first call; later calls do nothing past the COM check.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Free managed resources.
                }

                base.Dispose(bDisposing);

                m_bDisposed = true;
            }
        }
        #endregion
        #region IEnumerable Members

        /// <summary>
        /// The enumerator keeps a reference to this set and reads it live through Count and the
        /// indexer, so selection changes during a loop show up at the next step. Null-entry
        /// skipping is left off.
        /// </summary>
        public IEnumerator<DrawingObjectBase> GetEnumerator()
        {
            return new RemotableEnumerator<DrawingObjectBase, SelectSet>(this);
        }
        /// <summary>
        /// The non-generic form returns the same remotable enumerator.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        // This class is used to return items in the collection.
        private class RemotableEnumerator<TItemClass, TItemCollectionClass>
                : MarshalByRefObject, IEnumerator<TItemClass>
             where TItemClass : DrawingObjectBase
             where TItemCollectionClass : SelectSet
        {
            /// <summary>
            /// When true, MoveNext skips null entries. GetEnumerator never sets it, so it stays
            /// false there.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position matching the indexer; -1 before the first MoveNext.
            /// </summary>
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the object an infinite .NET Remoting lease, so an enumerator
            /// held by a remote caller is not disconnected while idle.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// Starts before the first item; the set passed in is read on every step rather than
            /// copied.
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
                    // Each read makes a COM round trip through the indexer. Reading before the
                    // first MoveNext passes -1, which the indexer rejects with RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // Drops the set reference; a later MoveNext or Current then throws
                // NullReferenceException.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            #region IEnumerator Members

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Only IndexOutOfRangeException is mapped to InvalidOperationException;
                        // other exceptions from the indexer pass through unchanged.
                        return m_CollectionInstance[m_Index];
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        throw new System.InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bRetVal = false;

                // An empty set returns false without moving the index.
                if (m_CollectionInstance.Count == 0)
                {
                    return bRetVal;
                }

                // Null-skipping path: advances and reads until a non-null item turns up. The loop
                // test runs after each read, so the indexer is called at least once per MoveNext.
                if (m_bCheckForNullElement)
                {
                    TItemClass curItem = null;
                    do
                    {
                        m_Index++;
                        curItem = (TItemClass)m_CollectionInstance[m_Index];
                        if (curItem != null)
                        {
                            break;
                        }
                    } while ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count));

                    if (curItem != null)
                    {
                        bRetVal = true;
                    }
                }
                else
                {
                    // Plain path: with Count 3 and the index starting at -1, calls move it to 0, 1
                    // and 2 and return true, then to 3 and return false. Later calls keep
                    // incrementing and keep returning false, and Count is re-read each time.
                    m_Index++;
                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                    {
                        bRetVal = true;
                    }
                }

                return bRetVal;
            }

            public void Reset()
            {
                // Restarting is not supported; a new enumerator from GetEnumerator is needed for
                // another pass.
                throw new System.NotSupportedException();
            }
            #endregion

            #region IEnumerator<TItemClass> Members

            /// <summary>
            /// The explicit interface members below forward to the public ones, so both call paths
            /// behave the same.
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

            bool IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            void IEnumerator.Reset()
            {
                this.Reset();
            }
        }

        #endregion
    }
}
