/*
 * Wraps a COM group object behind a managed class, so callers can add, remove and nest members,
 * read the group's extent, key points and layer, and enumerate its members as wrappers. Nearly
 * every member follows one pattern: optional start logging, a call through ComRadGroup inside a
 * try block, any exception passed to HandleRADError, optional logging of the result, then a
 * return. If HandleRADError returns, the caller gets the default value the member set up first.
 * Members that change the group do nothing when ReadOnly is true. AttributeSets and Style are
 * built from OIDRoadmap, the cached persist key and Document, not from the COM pointer.
 * Enumeration uses a private remotable enumerator that reads members through the zero-based
 * indexer, which calls the one-based COM get_Item and maps each result back to its wrapper through
 * the shared wrapper cache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Valnovex.RAD2D.Exceptions;
using RadInterop = Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Holds the COM group through the base class and adds group-specific members. Members that the
    /// base declares as overridable are replaced here with calls on the group interface.
    /// </summary>
    public class Group : DrawingObjectBaseEx, IEnumerable<DrawingObjectBase>
    {
        /// <summary>
        /// Guards Dispose(bool) so the base disposal runs at most once, whether it is reached from
        /// the finalizer or from Dispose().
        /// </summary>
        private bool m_bDisposed = false;

        #region Constructor and Destructor
        /// <summary>
        /// Passes the COM group, its object type, the roadmap OID and the read-only flag unchanged
        /// to the base; the group adds no state of its own here.
        /// </summary>
        internal Group(RadInterop.Group line2d, RadInterop.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(line2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag) { }

        /// <summary>
        /// Reached only if Dispose() was not called, because Dispose() suppresses finalization;
        /// passes false so the base knows it is running on the finalizer path.
        /// </summary>
        ~Group() { Dispose(false); }

        #endregion Constructor and Destructor

        #region Internal Properties

        /// <summary>
        /// Every group call goes through this cast of the base's COM pointer. A null pointer raises
        /// the stale-pointer exception, and since callers read it inside their try blocks, a stale
        /// wrapper reaches HandleRADError like any other COM failure.
        /// </summary>
        internal RadInterop.Group ComRadGroup
        {
            get
            {
                RadInterop.Group ComRadGroupObject = (RadInterop.Group)ComRadObject;

                if (null == ComRadGroupObject)
                {
                    throw new Rad2dStalePointerException("Group is invalid/stale.", m_log);
                }

                return ComRadGroupObject;
            }
        }

        /// <summary>
        /// Fetches the key lazily and caches it in m_iComPersistKey, with 0 meaning not yet
        /// fetched. A key that parses to 0 is therefore fetched again on every access.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                if (0 == m_iComPersistKey)
                {
                    string tempKey = null;

                    try
                    {
                        // Any COM failure here is replaced by a null-object exception with a fixed
                        // message, so the original exception does not reach the caller.
                        tempKey = ComRadGroup.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // The key comes back as a string, and only integer text succeeds: "1234"
                    // caches 1234. On failure TryParse writes 0, so the cache stays in the
                    // not-fetched state.
                    if (!int.TryParse(tempKey, out m_iComPersistKey))
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }

                return m_iComPersistKey;
            }
        }

        /// <summary>
        /// Looks up the application-wide wrapper for a raw COM member. The cast throws
        /// InvalidCastException if the cached wrapper is not a DrawingObjectBase; a null lookup
        /// result passes through as null.
        /// </summary>
        internal DrawingObjectBase GetObject(object oComRadObject)
        {
            DrawingObjectBase drawingObjectBase =
                (DrawingObjectBase)(Valnovex.RAD2D.ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadObject));

            return drawingObjectBase;
        }

        #endregion Internal Properties

        #region Public Methods

        /// <summary>
        /// Turns the wrappers into an array of their COM pointers in collection order and sends
        /// that array with its length in one COM call. A null element throws inside the try and
        /// goes to HandleRADError, and no members are added because the COM call is never reached.
        /// </summary>
        public void AddObjectsToGroup(Collection<DrawingObjectBase> ObjectCollection)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.AddObjectsToGroup", this, 1);
                    m_log.LogParameter<DrawingObjectBase>("In", ObjectCollection);
                }

                // Declared before the try, but only the fill loop inside it uses it; it ends equal
                // to ObjectCollection.Count.
                int intIndex = 0;

                try
                {
                    object[] aComRadObjects = new object[ObjectCollection.Count];

                    foreach (DrawingObjectBase drawingObjectBase in ObjectCollection)
                    {
                        aComRadObjects[intIndex++] = drawingObjectBase.ComRadObject;
                    }

                    // The count passed always equals the array length, since both come from the
                    // same collection.
                    ComRadGroup.AddObjectsToGroup(ObjectCollection.Count, aComRadObjects);
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Group.AddObjectsToGroup");
                }
            }
        }

        /// <summary>
        /// Takes no arguments and acts only on this group's COM object. When ReadOnly is true it
        /// returns without logging anything.
        /// </summary>
        public void AddToGroup()
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.AddToGroup", this, 0);
                }

                try
                {
                    ComRadGroup.AddToGroup();
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Group.AddToGroup");
                }
            }
        }

        /// <summary>
        /// Gets all the attribute sets of the object.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                // Stays null if construction or the persist-key lookup fails, and that null is
                // returned when HandleRADError does not throw.
                AttributeSets result = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.AttributeSets", this, 1);
                }

                try
                {
                    // Builds a new AttributeSets on every read, keyed by roadmap OID and persist
                    // key rather than the COM pointer. A persist-key failure throws here, inside
                    // the try.
                    result = new AttributeSets(OIDRoadmap, ComPersistKey, Document, RadInterop.ObjectType.igGroup);

                    if (result == null)
                    {
                        throw new RAD2dNullReturned("Group.AttributeSets failed", m_log);
                    }
                }
                catch (Exception exp)
                {
                    HandleRADError(exp);
                }
                finally
                {
                    // The end log sits in finally, so it is written even when the try threw and
                    // HandleRADError rethrew.
                    if (m_bIsLogging)
                    {
                        // The result is logged only when it exists, so a failed read logs just the
                        // end marker.
                        if (null != result) m_log.LogParameter<AttributeSet>("Return", result);

                        m_log.LogFunctionEnd("Group.AttributeSets");
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Get the number of linear elements in a group object.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.Count", this, 1);
                }

                // Stays 0 if the COM call fails, so a failed read looks the same as an empty
                // group.
                int result = 0;

                try
                {
                    result = ComRadGroup.Count;
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", result.ToString());
                    m_log.LogFunctionEnd("Group.Count");
                }

                return result;
            }
        }

        /// <summary>
        /// Used to find the type of end-points and whether the group is closed or not.
        /// </summary>
        public void EndpointMatchedAndClosed(out bool is_endpoint_matched, out bool is_closed)
        {
            // Out parameters must be assigned on every path, including when the COM call throws.
            // These defaults are also the values passed by ref into COM.
            is_endpoint_matched = false;
            is_closed = false;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Group.EndpointMatchedAndClosed", this, 2);
            }

            try
            {
                ComRadGroup.EndpointMatchedAndClosed(ref is_endpoint_matched, ref is_closed);
            }
            catch (Exception exception)
            {
                HandleRADError(exception);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Boolean", is_endpoint_matched.ToString());
                m_log.LogParameter("Out", "System.Boolean", is_closed.ToString());
                m_log.LogFunctionEnd("Group.EndpointMatchedAndClosed");
            }
        }

        /// <summary>
        /// Returns the requested key point with its coordinates and enum kinds. The COM call fills
        /// interop enums, which are then cast by numeric value to the managed KeyPointType and
        /// HandleType, so both enum pairs must share their numeric values. If the call throws, the
        /// casts are skipped and the caller gets zeros, igKeyPointStart and igHandleNone.
        /// </summary>
        public override void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType)
        {
            x = 0;
            y = 0;
            z = 0;
            KeyPointType = KeyPointType.igKeyPointStart;
            HandleType = HandleType.igHandleNone;

            // Separate locals are needed because a managed-enum out parameter cannot be passed
            // where the COM method expects a ref to the interop enum type.
            RadInterop.KeyPointType ambientKeyPointType = default(RadInterop.KeyPointType);
            RadInterop.HandleType ambientHandleType = default(RadInterop.HandleType);

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Group.GetKeyPoint", this, 6);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            try
            {
                // The index is passed through unchanged, with no shift, unlike the member indexer,
                // which adds 1.
                ComRadGroup.GetKeyPoint(index, ref x, ref y, ref z, ref ambientKeyPointType, ref ambientHandleType);

                KeyPointType = (Valnovex.RAD2D.KeyPointType)ambientKeyPointType;
                HandleType = (Valnovex.RAD2D.HandleType)ambientHandleType;
            }
            catch (Exception exception)
            {
                HandleRADError(exception);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", x.ToString());
                m_log.LogParameter("Out", "System.Double", y.ToString());
                m_log.LogParameter("Out", "System.Double", z.ToString());
                m_log.LogParameter("Out", KeyPointType.GetType().ToString(), KeyPointType.ToString());
                m_log.LogParameter("Out", HandleType.GetType().ToString(), HandleType.ToString());
                m_log.LogFunctionEnd("Group.GetKeyPoint");
            }
        }

        /// <summary>
        /// Either its a nested group or its a group of nested groups
        /// </summary>
        public bool HasNested
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.HasNested", this, 1);
                }

                // Stays false if the COM call fails, so a failed read reports no nesting.
                bool result = false;

                try
                {
                    result = ComRadGroup.HasNested;
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", result.ToString());
                    m_log.LogFunctionEnd("Group.HasNested");
                }

                return result;
            }
        }

        /// <summary>
        /// Passes the set name straight to the COM property and returns false if the call fails.
        /// </summary>
        public override bool IsAttributeSetPresent(string sAttributeSetName)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Group.IsAttributeSetPresent", this, 1);
                m_log.LogParameter("In", "System.String", sAttributeSetName);
            }

            bool result = false;

            try
            {
                result = ComRadGroup.get_IsAttributeSetPresent(sAttributeSetName);
            }
            catch (Exception exception)
            {
                HandleRADError(exception);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", result.ToString());
                m_log.LogFunctionEnd("Group.IsAttributeSetPresent");
            }

            return result;
        }

        /// <summary>
        /// An RADGroup is nested if it is part of another group.
        /// </summary>
        public bool IsNested
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.IsNested", this, 1);
                }

                // Stays false on failure, the same result as a group that is not nested.
                bool result = false;

                try
                {
                    result = ComRadGroup.IsNested;
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", result.ToString());
                    m_log.LogFunctionEnd("Group.IsNested");
                }

                return result;
            }
        }

        /// <summary>
        /// Get and set the group layer name.
        /// </summary>
        public override string Layer
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.Layer", this, 1);
                }

                // Starts as an empty string, which is returned if the COM read fails.
                string result = "";

                try
                {
                    result = ComRadGroup.Layer;
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", result.ToString());
                    m_log.LogFunctionEnd("Group.Layer");
                }

                return result;
            }

            // Silently ignored when ReadOnly is true, with no log entry and no exception.
            set
            {
                if (!ReadOnly)
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionStart("Group.Layer", this, 1);
                        m_log.LogParameter("In", "System.String", value.ToString());
                    }

                    try
                    {
                        ComRadGroup.Layer = value;
                    }
                    catch (Exception exception)
                    {
                        HandleRADError(exception);
                    }

                    if (m_bIsLogging)
                    {
                        m_log.LogFunctionEnd("Group.Layer");
                    }
                }
            }
        }

        /// <summary>
        /// A GroupObject has a different retrieval bool for its name to SuperObject. 
        /// You can ask whether to retrieve the name of a Group or the name of the objects it contains. 
        /// Calling this property from Group.Name with the RecurseFlag set to True retrieves the name 
        /// of the last linear element in the group. When used with the RecurseFlag set to False, 
        /// the Name property returns DEFAULT_GROUP_NAME.
        /// </summary>
        public override string Name(bool RecurseFlag)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Group.Name", this, 2);
                m_log.LogParameter("In", "System.Boolean", RecurseFlag.ToString());
            }

            // Starts as an empty string and is returned unchanged when the COM call fails. The
            // flag is passed through as given.
            string result = "";

            try
            {
                result = ComRadGroup.get_Name(RecurseFlag);
            }
            catch (Exception exception)
            {
                HandleRADError(exception);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.String", result);
                m_log.LogFunctionEnd("Group.Name");
            }

            return result;
        }

        /// <summary>
        /// Returns the group's 2D extent. All four bounds start at zero and are passed by ref, so
        /// if the call fails the caller gets a zero-sized box at the origin.
        /// </summary>
        public override void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
        {
            XMinimum = 0;
            YMinimum = 0;
            XMaximum = 0;
            YMaximum = 0;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Group.Range", this, 4);
            }

            try
            {
                ComRadGroup.Range(ref XMinimum, ref YMinimum, ref XMaximum, ref YMaximum);
            }
            catch (Exception exception)
            {
                HandleRADError(exception);
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Double", XMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", YMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", XMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", YMaximum.ToString());
                m_log.LogFunctionEnd("Group.Range");
            }
        }

        /// <summary>
        /// Remove the group object from its group.
        /// </summary>
        public void RemoveFromGroup()
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.RemoveFromGroup", this, 0);
                }

                try
                {
                    ComRadGroup.RemoveFromGroup();
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Group.RemoveFromGroup");
                }
            }
        }

        /// <summary>
        /// Mirrors AddObjectsToGroup, but builds the pointer array before the try. A null element's
        /// NullReferenceException therefore goes straight to the caller instead of through
        /// HandleRADError, and the collection is not logged.
        /// </summary>
        public void RemoveObjectsFromGroup(Collection<DrawingObjectBase> ObjectCollection)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.RemoveObjectsFromGroup", this, 1);
                }

                object[] aComRadObjects = new object[ObjectCollection.Count];

                int intIndex = 0;

                foreach (DrawingObjectBase drawingObjectBase in ObjectCollection)
                {
                    aComRadObjects[intIndex++] = drawingObjectBase.ComRadObject;
                }

                try
                {
                    ComRadGroup.RemoveObjectsFromGroup(ObjectCollection.Count, aComRadObjects);
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Group.RemoveObjectsFromGroup");
                }
            }
        }

        /// <summary>
        /// Passes the factor unchanged to COM; nothing here checks its range or sign, so zero or
        /// negative values reach the group object as given.
        /// </summary>
        public void ScaleObject(double Factor)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.ScaleObject", this, 1);
                    m_log.LogParameter("In", "System.Double", Factor.ToString());
                }

                try
                {
                    ComRadGroup.ScaleObject(Factor);
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Group.ScaleObject");
                }
            }
        }

        public GroupStyle Style
        {
            get
            {
                GroupStyle result;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.Style", this, 1);
                }

                // Stays null if building the style or reading the persist key fails.
                result = null;

                try
                {
                    RadInterop.ObjectType objectType = RadInterop.ObjectType.igGroup;
                    // Like AttributeSets, builds a new style object on every read from roadmap
                    // OID, persist key and document, with the group object type.
                    result = new GroupStyle(OIDRoadmap, ComPersistKey, Document, (ObjectType)objectType, 0);

                    if (result == null)
                    {
                        throw new RAD2dNullReturned("Group.Style failed", m_log);
                    }
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                // Unlike AttributeSets, this logging is not in a finally block, so it is skipped
                // if HandleRADError rethrows.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", result);
                    m_log.LogFunctionEnd("Group.Style");
                }

                return result;
            }
        }

        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.Type", this, 1);
                }

                // Stays igUnknownType if the COM read fails.
                ObjectType result = ObjectType.igUnknownType;

                try
                {
                    RadInterop.ObjectType tmpResult = ComRadGroup.Type;
                    // Casts by numeric value from the interop enum to the managed ObjectType, so
                    // the two enums must share their numeric values.
                    result = (ObjectType)tmpResult;
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", result.GetType().ToString(), result.ToString());
                    m_log.LogFunctionEnd("Group.Type");
                }

                return result;
            }
        }

        /// <summary>
        /// Unlike the other mutating members, logs its start and end even when ReadOnly is true and
        /// the COM call is skipped.
        /// </summary>
        public void Ungroup()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Group.Ungroup", this, 0);
            }

            if (!ReadOnly)
            {
                try
                {
                    ComRadGroup.Ungroup();
                }
                catch (Exception exception)
                {
                    HandleRADError(exception);
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Group.Ungroup");
            }
        }

        /// <summary>
        /// Maps a zero-based managed index to the one-based COM collection and returns the member's
        /// existing wrapper from the cache. A negative index throws before the try, so it goes
        /// straight to the caller. Other failures, including the COM call rejecting an index past
        /// the end, go through HandleRADError, which may leave the result null.
        /// </summary>
        public DrawingObjectBase this[int index]
        {
            get
            {
                DrawingObjectBase result = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Group.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                if (index < 0)
                {
                    throw (new RAD2dInvalidInput("Group.this, Index should be >= 0.", m_log));
                }

                try
                {
                    // Adds 1 to convert to the COM numbering: index 0 reads item 1, and index
                    // Count-1 reads item Count.
                    object radObject = ComRadGroup.get_Item(index + 1);

                    if (null != radObject)
                    {
                        result = GetObject(radObject);
                    }
                    else
                    {
                        // Raised when COM returns no item. It is caught just below and passed to
                        // HandleRADError with the context message.
                        throw (new Rad2dExpectedObjectIsNullException("Group.this[" + index.ToString() + "] failed to return a Group Object."));
                    }

                    if (result == null)
                    {
                        // Raised when the COM item has no wrapper in the cache.
                        throw new RAD2dNullReturned("Group.this[" + index.ToString() + "] failed to return a DrawingObjectBase Object.", m_log);
                    }
                }
                catch (Exception exception)
                {
                    HandleRADError(exception, "Error in Group.this wrapper method.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", result);
                    m_log.LogFunctionEnd("Group.this");
                }

                return result;
            }
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// This method dispose of all the stuff in this wrapper class.
        /// </summary>
        internal override void Dispose()
        {
            // Disposes with the disposing flag set, then suppresses finalization so the finalizer
            // does not dispose again.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of any local data.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // The base disposal runs only on the first call; the flag is set afterwards, so any
            // later call skips it.
            if (!m_bDisposed)
            {
                base.Dispose(bDisposing);

            }

            m_bDisposed = true;
        }

        #endregion Protected Methods

        #region IEnumerable Members

        public IEnumerator<DrawingObjectBase> GetEnumerator()
        {
            // Each call returns a fresh enumerator that starts before the first member. The
            // null-skipping option keeps its default of false, so every index from 0 to Count-1 is
            // visited, including nulls.
            return new RemotableEnumerator<DrawingObjectBase, Group>(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Forwards to the generic version, so both enumeration paths use the same enumerator.
            return GetEnumerator();
        }

        /// <summary>
        /// This class implements the IEnumerator interface.
        /// The primary reason for having yet another implementation of IEnumerator is
        /// because we need an implementation that stores a wrapper object instead of
        /// a comObject.
        /// </summary>
        /// <typeparam name="TItemClass">
        /// Type of the item class.
        /// </typeparam>
        /// <typeparam name="TItemCollectionClass">
        /// Type of the item collection class.
        /// </typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> :
            System.MarshalByRefObject,
            System.Collections.Generic.IEnumerator<TItemClass>
            where TItemClass : DrawingObjectBase
            where TItemCollectionClass : Group
        {
            /// <summary>
            /// Selects the mode in which MoveNext skips members whose wrapper is null.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// The cursor; -1 means before the first element, the state after construction and
            /// Reset.
            /// </summary>
            private Int32 m_Index;
            /// <summary>
            /// The group being enumerated. Dispose sets it to null, so any later Current or
            /// MoveNext throws NullReferenceException.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Prevent the enumerator from being garbage collected.
            /// This point was brought up during the code-review.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                // Returning null gives the remoted enumerator an unlimited lease, so a remoting
                // lease does not expire it while a client still holds it.
                return null;
            }

            /// <summary>
            /// The simple constructor.
            /// </summary>
            /// <param name="studColl">
            /// targeted collection instance.
            /// </param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // The reset state.
                m_Index = -1;
                // Keeps a reference to the group rather than a snapshot, so each later access
                // reads the live COM collection.
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }


            /// <summary>
            /// Return the element at the current cursor position.
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Calls the group indexer on every read, which means a COM call and a
                    // wrapper-cache lookup each time. Read before the first MoveNext, index -1
                    // makes the indexer throw its invalid-input exception.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // Puts the cursor back to the reset position and drops the group reference.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Return the element at the current cursor position.
            /// </summary>
            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Converts IndexOutOfRangeException to InvalidOperationException, the
                        // exception IEnumerator expects from an invalid Current. The generic
                        // Current above does no such conversion.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// Reads Count from COM on every call, so a group that changes during enumeration
            /// changes where the walk stops.
            /// </summary>
            public bool MoveNext()
            {
                bool bResult = false;

                // If the collection is empty return false;
                if (m_CollectionInstance.Count == 0)
                {
                    // An empty group returns false without moving the cursor.
                    return bResult;
                }

                // Access the first available element
                if (m_bCheckForNullElement)
                {
                    TItemClass retMe = null;

                    // Move the cursor to next element
                    do
                    {
                        // Moves the cursor before reading. For example, with members [null, A, B],
                        // the first call reads index 0 (null) and loops, then reads index 1 (A),
                        // stops there and returns true.
                        m_Index += 1;

                        // Try accessing the element
                        retMe = (TItemClass)m_CollectionInstance[m_Index];

                        // If all the elements scanned and null object not found 
                        // return false;
                        if (retMe != null)
                        {
                            break;
                        }
                    }
                    while ((-1 < m_Index) && (m_Index < m_CollectionInstance.Count));

                    // True only when the loop stopped on a non-null wrapper.
                    if (retMe != null)
                    {
                        bResult = true;
                    }
                }
                else // Take the element at whatever index and return true
                    // even if they are nulls
                {
                    // Move the cursor to next element
                    m_Index += 1;

                    // Check whether the cursor is on some
                    // valid element and not null
                    if (-1 < m_Index && m_Index < m_CollectionInstance.Count)
                    {
                        // With Count 2, calls return true at index 0, true at 1, then false at 2.
                        // The cursor keeps growing on further calls, which keep returning false.
                        bResult = true;
                    }
                }

                return bResult;
            }

            public void Reset()
            {
                // Only the cursor is reset; the group reference stays, so enumeration can restart
                // on the live collection.
                m_Index = -1;
            }

            TItemClass IEnumerator<TItemClass>.Current
            {
                // Calls through the generic interface land here and use the same public Current.
                get { return Current; }
            }

            void IDisposable.Dispose()
            {
                // Calls through IDisposable, including the end of a foreach, reach the same
                // reset-and-release as the public Dispose.
                Dispose();
            }

            bool IEnumerator.MoveNext()
            {
                // Calls through the interface forward to the public MoveNext, so both routes move
                // the same cursor.
                return MoveNext();
            }

            void IEnumerator.Reset()
            {
                // Forwards to the public Reset, which returns the cursor to -1.
                Reset();
            }
        }

        #endregion IEnumerable Members
    }
}
