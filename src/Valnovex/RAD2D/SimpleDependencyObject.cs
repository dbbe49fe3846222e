/*
 * Wraps one group object from the drafting engine so that automation clients can work with it as a
 * DrawingObjectBase. Each member follows the same pattern: when m_bIsLogging is set it logs its
 * start and parameters, then calls the COM object freshly fetched through
 * ComRadSimpleDependencyObject, sends any exception to HandleRADError and, if that returns, logs
 * its end and hands back a default value. Most changing members check ReadOnly first and silently
 * do nothing when it is set. Child wrappers such as AttributeSets and GroupStyle are built from
 * OIDRoadmap, Document and the cached ComPersistKey. Members are read through a zero-based indexer
 * over the engine's one-based collection, and foreach uses a remotable enumerator that calls Count
 * and the indexer again at every step.
 */
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System;

using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Stubs;

namespace Valnovex.RAD2D
{

    /// <summary>
    /// Group wrapper. Because it implements IEnumerable, clients can foreach over the member
    /// wrappers, and each member is resolved only as it is reached.
    /// </summary>
    public class SimpleDependencyObject : DrawingObjectBaseEx, IEnumerable<DrawingObjectBase>
    {

        #region Private and protected declarations

        // Dispose flag
        private bool m_bDisposed = false;

        #endregion Private and protected declarations

        #region Constructors

        /// <summary>
        /// Passes the COM group, its object type, the OID roadmap and the read-only flag unchanged
        /// to the base class, which keeps them; this class adds no state beyond the dispose flag.
        /// </summary>
        internal SimpleDependencyObject(Valnovex.RAD2D.Interop.RAD2D.SimpleDependencyObject simpleDependencyObject, ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag) : base(simpleDependencyObject, radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        #endregion Constructors

        #region Destructor

        /// <summary>
        /// Runs only when Dispose() was not called, because Dispose() suppresses finalization.
        /// </summary>
        ~SimpleDependencyObject()
        {
            // False marks the call as coming from the finalizer rather than from Dispose().
            Dispose(false);
        }

        #endregion Destructor

        #region Properties

        /// <summary>
        /// Re-reads ComRadObject on every access, so a released COM pointer is caught here and
        /// never passed on as null.
        /// </summary>
        internal Valnovex.RAD2D.Interop.RAD2D.SimpleDependencyObject ComRadSimpleDependencyObject
        {
            get
            {
                Valnovex.RAD2D.Interop.RAD2D.SimpleDependencyObject comRadSimpleDependencyObject = (Valnovex.RAD2D.Interop.RAD2D.SimpleDependencyObject)ComRadObject;
                if (comRadSimpleDependencyObject == null)
                {
                    // Every member reads the COM object through this property, so a stale pointer
                    // surfaces as this exception and is normally routed through HandleRADError.
                    throw new Rad2dStalePointerException("SimpleDependencyObject is invalid/stale.", m_log);
                }
                return comRadSimpleDependencyObject;
            }
        }

        /// <summary>
        /// Lazily fetched numeric engine key that AttributeSets and Style pass to their wrappers,
        /// so the key is read from the engine at most once per wrapper.
        /// </summary>
        private int ComPersistKey
        {
            get
            {
                // Zero means not fetched yet, so a key that really parses to 0 is fetched again on
                // every access.
                if (m_iComPersistKey == 0)
                {
                    //Key property can return object a non settable object so we can throw 
                    string comKey = null;
                    try
                    {
                        // The flag passed to get_Key is false. The result is cast to string, so a
                        // non-string result throws here and is turned into the exception below.
                        comKey = (string)ComRadSimpleDependencyObject.get_Key(false);
                    }
                    catch
                    {
                        // Every failure of the COM read, whatever its cause, becomes the same
                        // null-object exception, and the original exception is dropped.
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                    // The key must be a decimal Int32. For example, "42" stores 42, while "abc" or
                    // a value above Int32.MaxValue fails to parse and throws below.
                    bool parsed = Int32.TryParse(comKey, out m_iComPersistKey);
                    if (!parsed)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;
            }
        }

        #endregion Properties

        #region Internal Methods

        /// <summary>
        /// Turns a raw COM object returned by the engine into its managed wrapper through the
        /// shared wrapper cache. The indexer uses it, so repeated reads of the same member go
        /// through that cache.
        /// </summary>
        internal DrawingObjectBase GetObject(object oComRadObject)
        {
            // The cast throws InvalidCastException when the cached wrapper is not a
            // DrawingObjectBase.
            DrawingObjectBase RADObject = (DrawingObjectBase)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComRadObject);
            return RADObject;
        }

        #endregion Internal Methods

        #region Public Methods

        #region MemberFunctions & Methods

        /// <summary>
        /// Adds the given wrappers to this group in one engine call. When ReadOnly is set it
        /// returns at once, with no log entry and no error.
        /// </summary>
        public void AddObjectsToGroup(Collection<DrawingObjectBase> ObjectCollection)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging == true)
                {
                    // Reads ObjectCollection.Count before the try block, so with logging on, a
                    // null collection throws here without going through HandleRADError.
                    m_log.LogFunctionStart("SimpleDependencyObject.AddObjectsToGroup", this, ObjectCollection.Count);
                }

                Int32 i = 0;

                try
                {
                    // The engine takes a plain object array of COM objects, so each wrapper is
                    // unwrapped to its ComRadObject in the collection's order.
                    object[] ObjectArray = new object[ObjectCollection.Count];

                    foreach (DrawingObjectBase oDrawingObject in ObjectCollection)
                    {
                        ObjectArray[i++] = oDrawingObject.ComRadObject;
                        if (m_bIsLogging == true)
                        {
                            m_log.LogParameter("In", oDrawingObject);
                        }
                    }
                    // The count passed is the collection's Count, which matches the array length
                    // filled above.
                    ComRadSimpleDependencyObject.AddObjectsToGroup(ObjectCollection.Count, ObjectArray);
                }
                catch (Exception oRAD2DException)
                {
                    HandleRADError(oRAD2DException);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("SimpleDependencyObject.AddObjectsToGroup");
                }
            }
        }

        /// <summary>
        /// Unlike the member-adding methods, this has no ReadOnly check and is forwarded even on
        /// read-only wrappers.
        /// </summary>
        public void AddToGroup()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SimpleDependencyObject.AddToGroup", this, 0);
            }
            try
            {
                // The property throws on a stale pointer, so that case reaches HandleRADError
                // through the catch below.
                Valnovex.RAD2D.Interop.RAD2D.SimpleDependencyObject comRadSimpleDependencyObject = ComRadSimpleDependencyObject;
                if (comRadSimpleDependencyObject != null)
                {
                    comRadSimpleDependencyObject.AddToGroup();
                }
            }
            catch (Exception oRAD2DException)
            {
                HandleRADError(oRAD2DException);
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("SimpleDependencyObject.AddToGroup");
            }
        }

        #endregion

        #region Member Properties & Attributes

        /// <summary>
        /// Builds a new AttributeSets wrapper on each read instead of caching one.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                AttributeSets oReturnedObject = null;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.AttributeSets", this, 1);
                }

                try
                {
                    // Fetches ComPersistKey on first use. If the key cannot be read,
                    // HandleRADError gets the exception and null may be returned.
                    oReturnedObject = new AttributeSets(OIDRoadmap, ComPersistKey, Document, Interop.RAD2D.ObjectType.igSimpleDependencyObject);

                    if (oReturnedObject == null)
                    {
                        throw new RAD2dNullReturned("SimpleDependencyObject.AttributeSets failed", m_log);
                    }
                }
                catch (Exception oRAD2DError)
                {
                    HandleRADError(oRAD2DError);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter<AttributeSet>("Return", oReturnedObject);
                    m_log.LogFunctionEnd("SimpleDependencyObject.AttributeSets");
                }

                return oReturnedObject;
            }
        }

        /// <summary>
        /// Number of members, read live from the engine on each call. The enumerator calls it at
        /// every MoveNext step, so each step costs a COM round trip.
        /// </summary>
        public int Count
        {
            get
            {
                int iCountOfDependents = 0;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.Count", this, 1);
                }

                try
                {
                    // Stays 0 if the engine call fails and HandleRADError returns, which makes the
                    // enumerator yield nothing.
                    iCountOfDependents = ComRadSimpleDependencyObject.Count;
                }
                catch (Exception oRAD2DError)
                {
                    HandleRADError(oRAD2DError);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Int32", iCountOfDependents.ToString());
                    m_log.LogFunctionEnd("SimpleDependencyObject.Count");
                }

                return iCountOfDependents;
            }
        }

        /// <summary>
        /// Both flags go to the engine by reference and hold whatever it writes back. If the call
        /// fails, they keep the caller's values.
        /// </summary>
        public void EndpointMatchedAndClosed(ref bool is_endpoint_matched, ref bool is_closed)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SimpleDependencyObject.EndpointMatchedAndClosed", this, 2);
            }
            try
            {
                ComRadSimpleDependencyObject.EndpointMatchedAndClosed(ref is_endpoint_matched, ref is_closed);
            }
            catch (Exception oRAD2DException)
            {
                HandleRADError(oRAD2DException);
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("In", "System.Boolean", is_endpoint_matched.ToString());
                m_log.LogParameter("In", "System.Boolean", is_closed.ToString());
                m_log.LogFunctionEnd("SimpleDependencyObject.EndpointMatchedAndClosed");
            }
        }

        /// <summary>
        /// Asks the engine whether an attribute set with this name exists on the group. It returns
        /// false both when none exists and when a failure was handled.
        /// </summary>
        public override bool IsAttributeSetPresent(string sAttributeSetName)
        {
            bool bResult = false;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SimpleDependencyObject.IsAttributeSetPresent", this, 1);
                m_log.LogParameter("In", "System.String", sAttributeSetName);
            }

            try
            {
                bResult = ComRadSimpleDependencyObject.get_IsAttributeSetPresent(sAttributeSetName);
            }
            catch (Exception oRAD2DError)
            {
                HandleRADError(oRAD2DError);
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                m_log.LogFunctionEnd("SimpleDependencyObject.IsAttributeSetPresent");
            }

            return bResult;
        }

        /// <summary>
        /// Always throws, so any caller reaching a group through the base type must not ask for key
        /// points.
        /// </summary>
        public override int KeyPointCount
        {
            get
            {
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Reads and writes the engine's HasNested flag directly. Neither accessor checks ReadOnly,
        /// so the setter also works on read-only wrappers.
        /// </summary>
        public bool HasNested
        {
            get
            {
                bool bResult = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.HasNested", this, 1);
                }

                try
                {
                    bResult = ComRadSimpleDependencyObject.HasNested;
                }
                catch (Exception oRAD2DError)
                {
                    HandleRADError(oRAD2DError);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                    m_log.LogFunctionEnd("SimpleDependencyObject.HasNested");
                }

                return bResult;
            }
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.HasNested", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadSimpleDependencyObject.HasNested = value;
                }
                catch (Exception oRAD2DException)
                {
                    HandleRADError(oRAD2DException);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("SimpleDependencyObject.HasNested");
                }
            }
        }
        /// <summary>
        /// Same pass-through pattern as HasNested for the engine's IsNested flag, again with no
        /// ReadOnly check on the setter.
        /// </summary>
        public bool IsNested
        {
            get
            {
                bool bResult = false;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.IsNested", this, 1);
                }

                try
                {
                    bResult = ComRadSimpleDependencyObject.IsNested;
                }
                catch (Exception oRAD2DError)
                {
                    HandleRADError(oRAD2DError);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.Boolean", bResult.ToString());
                    m_log.LogFunctionEnd("SimpleDependencyObject.IsNested");
                }

                return bResult;
            }
            set
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.IsNested", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }
                try
                {
                    ComRadSimpleDependencyObject.IsNested = value;
                }
                catch (Exception oRAD2DException)
                {
                    HandleRADError(oRAD2DException);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("SimpleDependencyObject.IsNested ");
                }
            }
        }

        /// <summary>
        /// Engine layer name of the group. The getter returns an empty string if the read fails and
        /// HandleRADError returns.
        /// </summary>
        public override string Layer
        {
            get
            {
                string stmLayer = "";

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.Layer", this, 1);
                }

                try
                {
                    stmLayer = ComRadSimpleDependencyObject.Layer;
                }
                catch (Exception oRAD2DError)
                {
                    HandleRADError(oRAD2DError);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", stmLayer);
                    m_log.LogFunctionEnd("SimpleDependencyObject.Layer");
                }

                return stmLayer;
            }
            set
            {
                // A read-only wrapper ignores the new layer without logging or raising anything.
                if (!ReadOnly)
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("SimpleDependencyObject.Layer", this, 1);
                        m_log.LogParameter("In", "System.String", value);
                    }
                    try
                    {
                        ComRadSimpleDependencyObject.Layer = value;
                    }
                    catch (Exception oRAD2DException)
                    {
                        HandleRADError(oRAD2DException);
                    }
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionEnd("SimpleDependencyObject.Layer ");
                    }
                }
            }
        }

        /// <summary>
        /// Passes RecurseFlag to the engine's get_Name unchanged. The result is an empty string on
        /// a handled failure.
        /// </summary>
        public override string Name(bool RecurseFlag)
        {
            string stmName = "";

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SimpleDependencyObject.Name", this, 2);
                m_log.LogParameter("In", "System.Boolean", RecurseFlag.ToString());
            }

            try
            {
                stmName = ComRadSimpleDependencyObject.get_Name(RecurseFlag);
            }
            catch (Exception oRAD2DError)
            {
                HandleRADError(oRAD2DError);
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", "System.String", stmName);
                m_log.LogFunctionEnd("SimpleDependencyObject.Name");
            }

            return stmName;
        }

        /// <summary>
        /// Returns the group's bounding box from the engine as minimum and maximum X and Y.
        /// </summary>
        public override void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum)
        {
            // C# requires out parameters to be assigned before they can be passed by ref to the
            // COM call. On a handled failure the caller gets an all-zero box.
            XMinimum = 0;
            YMinimum = 0;
            XMaximum = 0;
            YMaximum = 0;

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SimpleDependencyObject.Range", this, 4);
            }

            try
            {
                ComRadSimpleDependencyObject.Range(ref XMinimum, ref YMinimum, ref XMaximum, ref YMaximum);
            }
            catch (Exception oRAD2DError)
            {
                HandleRADError(oRAD2DError);
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Out", "System.Double", XMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", YMinimum.ToString());
                m_log.LogParameter("Out", "System.Double", XMaximum.ToString());
                m_log.LogParameter("Out", "System.Double", YMaximum.ToString());
                m_log.LogFunctionEnd("SimpleDependencyObject.Range");
            }
        }

        /// <summary>
        /// Forwarded without a ReadOnly check, unlike RemoveObjectsFromGroup.
        /// </summary>
        public void RemoveFromGroup()
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("SimpleDependencyObject.RemoveFromGroup", this, 0);
            }

            try
            {
                ComRadSimpleDependencyObject.RemoveFromGroup();
            }
            catch (Exception oRAD2DException)
            {
                HandleRADError(oRAD2DException);
            }

            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("SimpleDependencyObject.RemoveFromGroup");
            }
        }

        /// <summary>
        /// Mirror of AddObjectsToGroup: unwraps each wrapper to its COM object in the collection's
        /// order and removes them all in one engine call; it does nothing when ReadOnly is set.
        /// </summary>
        public void RemoveObjectsFromGroup(Collection<DrawingObjectBase> ObjectCollection)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging == true)
                {
                    // As in AddObjectsToGroup, Count is read outside the try block when logging is
                    // on, so a null collection is not routed through HandleRADError.
                    m_log.LogFunctionStart("SimpleDependencyObject.RemoveObjectsFromGroup", this, ObjectCollection.Count);
                }

                try
                {
                    object[] ObjectArray = new object[ObjectCollection.Count];

                    int i = 0;
                    foreach (DrawingObjectBase oDrawingObject in ObjectCollection)
                    {
                        ObjectArray[i++] = oDrawingObject.ComRadObject;
                        if (m_bIsLogging == true)
                        {
                            m_log.LogParameter("In", oDrawingObject);
                        }
                    }
                    ComRadSimpleDependencyObject.RemoveObjectsFromGroup(ObjectCollection.Count, ObjectArray);
                }
                catch (Exception oRAD2DException)
                {
                    HandleRADError(oRAD2DException);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("SimpleDependencyObject.RemoveObjectsFromGroup");
                }
            }
        }

        /// <summary>
        /// Always throws; key points cannot be edited through this wrapper.
        /// </summary>
        public override void SetKeyPoint(int index, double x, double y, double z)
        {
            throw new System.NotSupportedException();
        }

        /// <summary>
        /// Passes the factor to the engine as it is, with no range check here, so values such as
        /// zero or a negative number are the engine's to accept or reject.
        /// </summary>
        public void ScaleObject(double Factor)
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.ScaleObject", this, 1);
                    m_log.LogParameter("In", "System.Double", Factor.ToString());
                }
                try
                {
                    ComRadSimpleDependencyObject.ScaleObject(Factor);
                }
                catch (Exception oRAD2DException)
                {
                    HandleRADError(oRAD2DException);
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("SimpleDependencyObject.ScaleObject");
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="Valnovex.RAD2D.GroupStyle"/> object of an Element.
        /// </summary>
        /// <value>The <see cref="Valnovex.RAD2D.GroupStyle"/> object of an Element.</value>
        public GroupStyle Style
        {
            get
            {
                GroupStyle oReturnObject = null;
                ObjectType radObjectType;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.Style", this, 1);
                }

                try
                {
                    // The type passed is always SimpleDependencyObject and not the live engine
                    // type, and the trailing 0 goes unchanged into the GroupStyle constructor.
                    radObjectType = ObjectType.igSimpleDependencyObject;
                    oReturnObject = new GroupStyle(OIDRoadmap, ComPersistKey, Document, radObjectType, 0);
                    if (oReturnObject == null)
                    {
                        throw new RAD2dNullReturned("SimpleDependencyObject.Style failed", m_log);
                    }
                }
                catch (Exception oRAD2DError)
                {
                    HandleRADError(oRAD2DError);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oReturnObject);
                    m_log.LogFunctionEnd("SimpleDependencyObject.Style");
                }

                return oReturnObject;
            }
            set
            {
                // Style can only be read; assigning to it always throws.
                throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Asks the engine for its live type instead of using the type given to the constructor.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                // If the engine call fails and HandleRADError returns, igUnknownType is returned.
                Interop.RAD2D.ObjectType emObjectType  = Interop.RAD2D.ObjectType.igUnknownType;

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.Type", this, 1);
                }

                try
                {
                    emObjectType = ComRadSimpleDependencyObject.Type;
                }
                catch (Exception oRAD2DError)
                {
                    HandleRADError(oRAD2DError);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", emObjectType.GetType().ToString(), emObjectType.ToString());
                    m_log.LogFunctionEnd("SimpleDependencyObject.Type");
                }

                return (ObjectType)emObjectType;
            }
        }

        /// <summary>
        /// Dissolves the group in the engine. It does nothing when ReadOnly is set, and any member
        /// wrappers the caller already holds are left unchanged here.
        /// </summary>
        public void Ungroup()
        {
            if (!ReadOnly)
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.Ungroup", this, 0);
                }

                try
                {
                    ComRadSimpleDependencyObject.Ungroup();
                }
                catch (Exception oRAD2DException)
                {
                    HandleRADError(oRAD2DException);
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("SimpleDependencyObject.Ungroup");
                }
            }
        }

        /// <summary>
        /// Zero-based access to one member as its cached wrapper. Only negative indexes are checked
        /// here; the upper bound is left to the engine.
        /// </summary>
        public DrawingObjectBase this[int index]
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("SimpleDependencyObject.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Thrown before the try block, so a negative index reaches the caller directly and
                // never goes through HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("SimpleDependencyObject.this, Index should be >= 0", m_log);
                }

                //Index is passed in zero based
                //Increment it to account for the one based COM collection
                int iVBIndex = index;
                // For example, index 0 becomes item 1 and index 2 becomes item 3 in the COM
                // collection.
                iVBIndex++;

                // get_Item takes the position boxed as an object.
                object member = iVBIndex;
                DrawingObjectBase oDetachedObject = null;

                try
                {
                    // Every access is a fresh COM call, so the enumerator's Current fetches the
                    // member again on each read.
                    object oElement = (ComRadSimpleDependencyObject.get_Item(member));
                    if (null != oElement)
                    {
                        oDetachedObject = GetObject(oElement);
                        if (oDetachedObject == null)
                        {
                            throw new RAD2dNullReturned("SimpleDependencyObject.this failed", m_log);
                        }
                    }
                    //Collection does not contain objects
                    else
                    {
                        // A null member from the engine is turned into this exception and routed
                        // through HandleRADError; if that returns, the indexer yields null.
                        throw new Rad2dExpectedObjectIsNullException(
                            "SimpleDependencyObject.this[" + index + "] failed to return a Boundary2d Object.");
                    }
                }
                catch (Exception oRAD2DError)
                {
                    HandleRADError(oRAD2DError);
                }

                // The outcome is written with LogException in both branches, so a successful read
                // also appears in the exception log.
                if (m_bIsLogging == true)
                {
                    if (null != oDetachedObject)
                    {
                        m_log.LogException("\tOut : SimpleDependencyObject.this");
                        m_log.LogException("\tSuccessfully obtained a object.");
                    }
                    else
                    {
                        m_log.LogException("\tFailed to obtain a object.");
                    }
                    m_log.LogParameter("Return", oDetachedObject);
                    m_log.LogFunctionEnd("SimpleDependencyObject.this");

                }
                return oDetachedObject;
            }
        }

        #endregion Properties

        #region Generic enumerators

        /// <summary>
        /// Uses the enumerator's default of not skipping null members, so every position from 0 up
        /// to Count minus 1 is read through the indexer.
        /// </summary>
        public IEnumerator<DrawingObjectBase> GetEnumerator()
        {
            return new RemotableEnumerator<DrawingObjectBase, SimpleDependencyObject>(this);
        }

        /// <summary>
        /// The non-generic form returns the same remotable enumerator.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion Generic enumerators


        #region MemberFunctions & Methods

        /// <summary>
        /// Releases all resources used by this object.
        /// </summary>
        internal override void Dispose()
        {
            // Runs the managed cleanup path first, then removes the object from the finalization
            // queue so the finalizer never repeats the cleanup.
            Dispose(true);

            // Take yourself off FineliziationQueue
            System.GC.SuppressFinalize(this);
        }

        #endregion MemberFunctions & Methods

        #region Private and protected MemberFunctions & Methods

        /// <summary>
        /// The m_bDisposed flag makes this idempotent: base.Dispose runs only once, however often
        /// Dispose or the finalizer calls here.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing == true)
                {
                }
                // override from base dispose
                base.Dispose(bDisposing);
                // Set only after base.Dispose returns, so if the base throws, a later call tries
                // again.
                m_bDisposed = true;
            }
        }

        #endregion  Private and protected MemberFunctions & Methods

        #region RemotableEnumerator class declaration

        //This class facilitates easy implementation of type specific collection accessors
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : DrawingObjectBase
            where TItemCollectionClass : SimpleDependencyObject
        {

            //member data
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position in the group; -1 means before the first member.
            /// </summary>
            private Int32 m_Index;
            /// <summary>
            /// Live group being enumerated; set to null by Dispose, after which MoveNext and
            /// Current throw NullReferenceException.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            //infinite remoting lifetime
            public override object InitializeLifetimeService()
            {
                // Returning null gives this remoted enumerator an unlimited lease under .NET
                // Remoting, so a remote client holding it across calls does not lose it to lease
                // expiry.
                return null;
            }

            //ctor. This requires an instance of the collection, and whether null elements are skipped.
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts before the first member, as IEnumerator requires, so the first MoveNext
                // moves to index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            //Interface requires a 'current' property
            public TItemClass Current
            {
                // Goes through the group's indexer on every read, so each read is a new engine
                // call and may return a different member if the group changed.
                get
                {
                    //return the object at the current index.
                    return ((TItemClass)m_CollectionInstance[m_Index]);
                }
            }

            //strongly typed dispose
            public void Dispose()
            {
                // Leaves the enumerator unusable rather than ready for reuse.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            //weakly typed
            object IEnumerator.Current
            {
                get
                {
                    // Only the non-generic Current turns IndexOutOfRangeException into
                    // InvalidOperationException; the generic Current lets it through unchanged.
                    try
                    {
                        return ((TItemClass)m_CollectionInstance[m_Index]);

                    }
                    catch (IndexOutOfRangeException)
                    {
                        //collection changed while enumerating!!!!
                        throw new InvalidOperationException();
                    }

                }
            }

            //this facilitates the foreach language construct.
            public bool MoveNext()
            {
                //are there even any elements in the collection?
                bool bNextOut = false;

                // An empty group ends enumeration at once without touching the indexer.
                if (m_CollectionInstance.Count == 0)
                {
                    return (bNextOut);
                }

                // When null members are to be skipped, it keeps advancing until the indexer yields
                // a non-null member or the index leaves the range 0 to Count minus 1.
                if (m_bCheckForNullElement)
                {
                    TItemClass oReturnedObject = null;
                    do
                    {
                        // The index is advanced before the member is read, so each pass reads the
                        // next position.
                        m_Index++;
                        oReturnedObject = (TItemClass)m_CollectionInstance[m_Index];
                        if (oReturnedObject != null)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (oReturnedObject != null)
                    {
                        bNextOut = true;
                    }
                }
                else
                {
                    // For example, with Count 3, successive calls move the index to 0, 1 and 2 and
                    // return true, then to 3 and return false. Count is read again every time.
                    m_Index++;
                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bNextOut = true;
                    }
                }
                return (bNextOut);
            }

            //undefined reset.
            public void Reset()
            {
                // Always throws, so a finished foreach cannot be restarted; call GetEnumerator
                // again for a new pass.
                throw new System.NotSupportedException();
            }

            //explicit Current implementation
            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    // Forwards to the public Current, so both interface views return the same
                    // member.
                    return (this.Current);
                }
            }

            //explicit Dispose implementation
            void IDisposable.Dispose()
            {
                // Forwards to the public Dispose, which drops the reference to the group.
                this.Dispose();
            }

            //explicit MoveNext implementation
            bool IEnumerator.MoveNext()
            {
                // Forwards to the public MoveNext, so both interface views share one index.
                return (this.MoveNext());
            }

            //explicit reset implementation...don't use Reset.
            void IEnumerator.Reset()
            {
                // Forwards to Reset, which always throws NotSupportedException.
                this.Reset();
            }
        }

        #endregion RemotableEnumerator class declaration
    }


    #endregion Public Methods
}
