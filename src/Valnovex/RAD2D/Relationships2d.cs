/*
 * Wraps the COM relationships collection of a 2-D drawing element and exposes it as a counted,
 * indexable and enumerable list of wrapped DrawingObjectBase items. The COM collection is never
 * held between calls. Each member obtains it through ComRadObject, which finds the parent's COM
 * object and reads its Relationships member into m_oComRelationships2d. The same member then gives
 * it back with ReleaseComRelationships, in a finally block or on its error path. The pairing is
 * enforced in both directions: acquiring while the collection is held throws, and so does
 * releasing when nothing is held. Enumeration uses a nested remotable enumerator that calls back
 * into Count and the indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{

    // Class to contain all of the Relation2d objects that are related to a single 2-D object.

    public class Relationships2d : TransientObjectBase, IEnumerable<DrawingObjectBase>
    {
        /// <summary>
        /// Set once the base cleanup has run, so that repeated Dispose calls do not reach
        /// base.Dispose again.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// Holds the COM collection only between a ComRadObject read and the matching
        /// ReleaseComRelationships. It must be null at every other time, including when the object
        /// is disposed.
        /// </summary>
        Interop.RAD2D.Relationships2d m_oComRelationships2d = null;

        #region Constructors / Internals
        /// <summary>
        /// Always throws, because the collection is identified only through its parent's cache key,
        /// key and document, which this overload does not take.
        /// </summary>
        internal Relationships2d(object oComParent,
         Interop.RAD2D.ObjectType parentType,
         Interop.RAD2D.ObjectType wrapperType)
        {
            // This class is a child/associate class, and should act like an GUID struct. Hence
            // it can only be instantiated using an identified GUID. (i.e. use the parent id, child type, and grand child id).
            throw new Exceptions.Rad2dInvalidClass("Relationships2d with this constructor not supported", m_log);
        }

        /// <summary>
        /// Only records how to find the parent. No COM reference is taken here; one is fetched on
        /// each member access through ComRadObject.
        /// </summary>
        internal Relationships2d(string sParentCacheKey, int iParentKey, Document oDocument,
         Interop.RAD2D.ObjectType parentType)
            : base(sParentCacheKey, iParentKey, oDocument, parentType)
        {
        }

        /// <summary>
        /// Runs only when Dispose() was not called, since that method suppresses finalization.
        /// </summary>
        ~Relationships2d()
        {
            Dispose(false);
        }

        /// <summary>
        /// Always throws; the members use ComRadObject instead.
        /// </summary>
        private Interop.RAD2D.Relationships2d ComRadRelationships2d
        {
            get
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidClass("Invalid Relationships constructor", m_log);
            }
        }

        /// <summary>
        /// Fills m_oComRelationships2d from the parent's Relationships member, casting oComParent
        /// to the interop type that matches ParentType. An unrecognised ParentType raises
        /// Rad2dInvalidParentTypeException, and the first catch passes it on to the caller. Any
        /// other failure, such as a cast that does not match, is only logged and leaves the field
        /// null. ComRadObject then reports that null as a stale pointer.
        /// </summary>
        private void GetComRelationships(object oComParent)
        {
            try
            {
                if (ParentType == RAD2D.Interop.RAD2D.ObjectType.igLine2d)
                {
                    Interop.RAD2D.Line2d comLine = (Interop.RAD2D.Line2d)oComParent;
                    m_oComRelationships2d = comLine.Relationships;
                }
                else if (ParentType == RAD2D.Interop.RAD2D.ObjectType.igCircle2d)
                {
                    Interop.RAD2D.Circle2d comCircle = (Interop.RAD2D.Circle2d)oComParent;
                    m_oComRelationships2d = comCircle.Relationships;
                }
                else if (ParentType == RAD2D.Interop.RAD2D.ObjectType.igEllipse2d)
                {
                    Interop.RAD2D.Ellipse2d comEllipse = (Interop.RAD2D.Ellipse2d)oComParent;
                    m_oComRelationships2d = comEllipse.Relationships;
                }
                else if (ParentType == RAD2D.Interop.RAD2D.ObjectType.igArc2d)
                {
                    Interop.RAD2D.Arc2d comArc = (Interop.RAD2D.Arc2d)oComParent;
                    m_oComRelationships2d = comArc.Relationships;
                }
                else if (ParentType == RAD2D.Interop.RAD2D.ObjectType.igBsplineCurve2d)
                {
                    Interop.RAD2D.BSplineCurve2d combsCurve = (Interop.RAD2D.BSplineCurve2d)oComParent;
                    m_oComRelationships2d = combsCurve.Relationships;
                }
                else if (ParentType == RAD2D.Interop.RAD2D.ObjectType.igSymbol2d)
                {
                    Interop.RAD2D.Symbol2d comSymbol = (Interop.RAD2D.Symbol2d)oComParent;
                    m_oComRelationships2d = comSymbol.Relationships;
                }
                else if (ParentType == RAD2D.Interop.RAD2D.ObjectType.igEllipticalArc2d)
                {
                    Interop.RAD2D.EllipticalArc2d comArc = (Interop.RAD2D.EllipticalArc2d)oComParent;
                    m_oComRelationships2d = comArc.Relationships;
                }
                else if (ParentType == RAD2D.Interop.RAD2D.ObjectType.igPoint2d)
                {
                    Interop.RAD2D.Point2d comPoint = (Interop.RAD2D.Point2d)oComParent;
                    m_oComRelationships2d = comPoint.Relationships;
                }
                else
                {
                    string message = String.Format("Invalid parent type for Relationships{0}",  ParentType.ToString() );
                    throw new Valnovex.RAD2D.Exceptions.Rad2dInvalidParentTypeException(message, m_log);
                }
            }
            catch (RAD2D.Exceptions.Rad2dInvalidParentTypeException e)
            {
                throw e;
            }
            catch (Exception e)
            {
                m_log.LogException(e.ToString());
            }
        }

        /// <summary>
        /// Returns the held COM collection. As with any ComRadObject read, the caller must call
        /// ReleaseComRelationships afterwards, or the next access will throw.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Acquires the COM collection for one use, and requires that nothing is held, otherwise it
        /// throws RAD2dComObjNotReleased. With no live parent wrapper, the parent COM object is
        /// looked up by ParentPersistKey and ParentDocument, then released once its collection has
        /// been read. With a wrapper, the wrapper's own ComRadObject is used and is not released
        /// here. The result stays in m_oComRelationships2d until ReleaseComRelationships is called.
        /// </summary>
        internal Interop.RAD2D.Relationships2d ComRadObject
        {
            get
            {
                if (m_oComRelationships2d != null)
                {
                    throw new Valnovex.RAD2D.Exceptions.RAD2dComObjNotReleased("Calling GetComRelationships with COM object elevated.  m_oComRelationships2d should be null.", m_log);
                }

                object oParent = ParentObject;

                if (oParent == null)
                {
                    object oComParent = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);

                    if (oComParent == null)
                    {
                        throw new Exceptions.Rad2dInvalidComObject("Could not retrieve COM object for RelationShips.  RelationShips is invalid", m_log);
                    }

                    // Now we have the parent object to look on.  So do your lookup here and initial the COM
                    // object.

                    GetComRelationships(oComParent);
                    // The looked-up parent is not needed once its Relationships member has been
                    // read into the field; the returned count is not used.
                    int iRefCount = Marshal.ReleaseComObject(oComParent);  //Decrement ref count when not needed
                }
                else
                {
                    Object oComParent = null;
                    // The cast assumes every live parent is a DrawingObjectBase; any other type
                    // throws InvalidCastException out of this getter.
                    DrawingObjectBase oWrapperObject = (DrawingObjectBase)oParent;
                    oComParent = oWrapperObject.ComRadObject;

                    // Now we have the parent object to look on.  So do your lookup here and initial the COM
                    // object.

                    GetComRelationships(oComParent);
                }

                // Reached when GetComRelationships logged and swallowed a failure, or when the
                // parent gave no collection.
                if (m_oComRelationships2d == null)
                {
                    throw new Exceptions.Rad2dStalePointerException("Relationships2d is invalid/stale.", m_log);
                }

                return m_oComRelationships2d;
            }
        }

        /// <summary>
        /// Ends the use begun by ComRadObject. It decrements the runtime callable wrapper's
        /// reference count and clears the field, so the next ComRadObject call is allowed. Calling
        /// it with nothing held throws, so a caller that may not have acquired the collection
        /// checks the field first, as the indexer does.
        /// </summary>
        internal void ReleaseComRelationships()
        {
            if (m_oComRelationships2d == null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("Calling ReleaseComRelationships with null COM object.  m_oComRelationships2d should not be null.", m_log);
            }

            int iRefCount = Marshal.ReleaseComObject(m_oComRelationships2d);
            m_oComRelationships2d = null;
        }

        #endregion

        #region Methods

        #endregion

        #region Properties
        /// <summary>
        /// Maps the COM Application object to its wrapper through the cache manager. A null wrapper
        /// is turned into RAD2dNullReturned, so it goes through HandleRADError like any other
        /// failure.
        /// </summary>
        public WrapperApplication Application
        {
            get
            {
                WrapperApplication oApplicationObject = null;
                Interop.RAD2D.Relationships2d oComRels = null;
                object oApplication = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Relationships2d.Application", this);
                }

                try
                {

                    oComRels = ComRadObject;

                    // Get the OM/COM value according to the template.
                    oApplication = oComRels.Application;

                    // Now call CacheMgr.
                    oApplicationObject = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oApplication);

                    if (oApplicationObject == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid Application object", m_log);
                    }
                }
                catch (Exception ex)
                {
                    // The HandleRADError routine is for logging only.  It does not 
                    // deal with recovery efforts.
                    HandleRADError(ex, "Error in getting  Relationships2d.Application value.");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oApplicationObject);
                        m_log.LogFunctionEnd("Relationships2d.Application");
                    }

                    // Pairs with the ComRadObject read above, so the next member access can
                    // acquire the collection again.
                    if (m_oComRelationships2d != null)
                    {
                        ReleaseComRelationships();
                    }
                    oComRels = null;
                }

                return oApplicationObject;

            }
        }

        /// <summary>
        /// Returns the COM collection's count. If a failure goes through HandleRADError and that
        /// call returns, the preset 0 is returned.
        /// </summary>
        public int Count
        {
            get
            {
                Int32 iTempInt32 = 0;
                Interop.RAD2D.Relationships2d oComRels = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Relationships2d.Count", this);
                }

                // For the OM that do not have default values, initialize value here.
                iTempInt32 = 0;

                try
                {
                    oComRels = ComRadObject;

                    iTempInt32 = oComRels.Count;

                }
                catch (Exception ex)
                {
                    // The HandleRADError routine is for logging only.  It does not 
                    // deal with recovery efforts.
                    HandleRADError(ex, "Error in getting  Relationships2d.Count value.");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", typeof(Int32).FullName, iTempInt32.ToString());
                        m_log.LogFunctionEnd("Relationships2d.Count");
                    }

                    if (m_oComRelationships2d != null)
                    {
                        ReleaseComRelationships();
                    }
                    oComRels = null;
                }

                return iTempInt32;
            }
        }

        /// <summary>
        /// Overrides the base Parent by asking the COM collection for its parent and mapping that
        /// to the cached wrapper. The result is cast to DrawingObjectBase, so any other wrapped
        /// type fails the cast and is reported through HandleRADError.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                Interop.RAD2D.Relationships2d oComRels = null;
                DrawingObjectBase oParentAsWrapper = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Relationships2d.Parent", this);
                }

                try
                {
                    
                    oComRels = ComRadObject;

                    Object oParentObject = oComRels.Parent;

                    oParentAsWrapper = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oParentObject);

                    if (oParentAsWrapper == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid Parent object", m_log);
                    }
                }
                catch (Exception ex)
                {
                    //  The HandleRADError routine is for logging only.  It does not 
                    // deal with recovery efforts.
                    HandleRADError(ex, "Error in getting Relationships2d.Parent value.");
                }
                finally
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogParameter("Return", oParentAsWrapper);
                        m_log.LogFunctionEnd("Relationships2d.Parent");
                    }

                    if (m_oComRelationships2d != null)
                    {
                        ReleaseComRelationships();
                    }
                    oComRels = null;
                }

                return oParentAsWrapper;
            }
        }

        /// <summary>
        /// Gives zero-based access to the relationships, while the COM collection starts at 1:
        /// index 0 reads COM item 1, and index 2 reads COM item 3. A negative index throws before
        /// any COM access and so bypasses HandleRADError. An index past the end is left to the COM
        /// call and reported through HandleRADError.
        /// </summary>
        public DrawingObjectBase this[int index]
        {
            get
            {
                DrawingObjectBase oRadObj = null;
                Interop.RAD2D.Relationships2d oComRels = null;
                Object oReturnedObject = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Relationships2d.this", this);
                }

                if (index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("Relationships2d.this, Index should be >= 0", m_log);
                }

                // Set the out variable to a default state
                oRadObj = null;

                // Setup our local variables to NULL
                oComRels = null;
                oReturnedObject = null;

                try
                {
                    oComRels = ComRadObject;

                    oReturnedObject = oComRels[index + 1];

                    if (null != oReturnedObject)
                    {
                        oRadObj = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oReturnedObject);
                        // The collection is released as soon as the item is wrapped, before the
                        // null check, so the catch below must not release it a second time.
                        ReleaseComRelationships();

                        if (oRadObj == null)
                        {
                            throw new Exceptions.RAD2dNullReturned("Could not return a valid Relation2d object", m_log);
                        }
                    }
                    else
                    {
                        throw new Exceptions.RAD2dNullReturned("Relationships2d.this[" + index.ToString() + "] failed to return a Relationship2d Object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    // Releases only if the collection is still held. A failure before the release
                    // above leaves it held and one after does not, and ReleaseComRelationships
                    // throws when nothing is held.
                    if (m_oComRelationships2d != null)
                    {
                        ReleaseComRelationships();
                    }

                    HandleRADError(ex, "Relationships2d.this[" + index.ToString() + "] failed to return a Relationship2d Object.");
                }

                // The end entry is logged only on success; when null is returned, no matching end
                // entry is written.
                if (oRadObj != null)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Relationships2d: " + oRadObj.ToString());
                    }
                }

                return oRadObj;
    
            }
        }

        /// <summary>
        /// Returns a new remotable enumerator over this collection with null-element checking off,
        /// so MoveNext stops at Count without skipping null items.
        /// </summary>
        public IEnumerator<DrawingObjectBase> GetEnumerator()
        {
            return new RemotableEnumerator<DrawingObjectBase, Relationships2d>(this);
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IDisposable Implementation
        /// <summary>
        /// SuppressFinalize stops the finalizer from running Dispose(false) again after this call.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Refuses to dispose while a COM collection is still held, on both the explicit path and
        /// the finalizer path. Otherwise the base cleanup runs once, guarded by m_bDisposed.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Release only our references to the COM object if the
            // caller's are all done with the COM object.
            if (m_oComRelationships2d != null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("Relationships2d being disposed COM object elevated.  m_oComRelationships2d should be null.", m_log);
            }

            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Because ComRelO is a System.__ComObject type, we can just set them to null.
                    // The GC will take care of releasing the COM object itself.
                }

                // Call the parent Dispose (cleanup) function
                base.Dispose(bDisposing);

                m_bDisposed = true;
            }
        }
        #endregion


        /// <summary>
        /// Enumerator that stays in the collection's application domain and is reached by reference
        /// over remoting. It keeps only an index and the collection, and every step calls back into
        /// Count and the indexer, so each MoveNext and each Current read makes fresh COM calls.
        /// </summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject,
            IEnumerator<TItemClass>
            where TItemClass : DrawingObjectBase
            where TItemCollectionClass : Relationships2d
        {
            private bool m_bCheckForNullElement;
            private int m_Index;
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Returning null gives the remoting lease no expiry, so a remote client's enumerator
            /// is not disconnected while it sits idle.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }

            /// <summary>
            /// The index starts at -1 so that the first MoveNext moves to element 0.
            /// </summary>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// Reads the element again through the indexer on each access instead of caching it
            /// from MoveNext.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    return ((TItemClass)m_CollectionInstance[m_Index]);
                }
            }

            /// <summary>
            /// Drops the collection reference, so using the enumerator afterwards fails with a null
            /// reference.
            /// </summary>
            public void Dispose()
            {
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Maps IndexOutOfRangeException to the InvalidOperationException that
                        // IEnumerator.Current uses for a position before the first element or
                        // after the last.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Advances one position and returns whether that position is valid. Count is read on
            /// every call, so an empty collection returns false before the index moves, and items
            /// added or removed during enumeration change where it stops. Without null checking and
            /// with Count 2, the calls move the index to 0 and 1 and return true, then move it to 2
            /// and return false.
            /// </summary>
            public bool MoveNext()
            {
                bool bReturnValue = false;
                TItemClass oItem;

                if (m_CollectionInstance.Count == 0)
                {
                    return bReturnValue;
                }

                // With null checking, steps forward until the indexer returns a non-null item,
                // skipping entries that give no wrapper.
                if (m_bCheckForNullElement)
                {
                    oItem = null;
                    // We need to check that the component is not null
                    // At times, RAD might retain an element in the collection
                    // even if the element is deleted.  We don't want to waste
                    // the caller's time using an element that does not exist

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
                        bReturnValue = true;
                    }
                }
                else
                {
                    ++m_Index;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bReturnValue = true;
                    }
                }

                return bReturnValue;
            }

            /// <summary>
            /// Always throws, so enumerating again needs a new enumerator from GetEnumerator.
            /// </summary>
            public void Reset()
            {
                throw new NotImplementedException();
            }

            /// <summary>
            /// The explicit interface members below forward to the public ones.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            void IDisposable.Dispose()
            {
                Dispose();
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                Reset();
            }
        }
    }
}
