/*
 * Wraps one named attribute set that belongs to a drawing object, sheet, document or
 * symbol-properties collection, keeping only the parent's identifiers and the set's name rather
 * than a live COM pointer. Every member that needs the application goes through ComRadObject,
 * which reaches the parent (reattaching through the persist key when the parent wrapper is gone)
 * and hands it to GetComAttributeSet, which picks the parent's COM AttributeSets by ParentType and
 * looks the set up by name. The COM set is held in m_oComAttributeSet only for that one call and
 * is released in ReleaseComAttributeSet before the member returns, so calls must never nest.
 * Lookups and Add return new Attribute wrappers built from the parent keys, the set name and the
 * attribute name. Enumeration uses a MarshalByRefObject enumerator that calls Count and the
 * zero-based indexer on every step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    using RAD2D = Valnovex.RAD2D.Interop.RAD2D;

    /// <summary>
    /// A container of attributes.  Each drawing object has a default attributeset, which is 
    /// identical to the drawing file’s default attributeset.
    /// </summary>
    public class AttributeSet : TransientObjectBase, IEnumerable<Attribute> 
    {
        /// <summary>
        /// Set once by Dispose(bool) so a second Dispose or the finalizer after an explicit Dispose
        /// does not release the COM set twice.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Non-null only between ComRadObject and the matching ReleaseComAttributeSet or Dispose;
        /// ComRadObject throws if it is still set, which enforces one acquire and one release per
        /// call.
        /// </summary>
        private RAD2D.AttributeSet m_oComAttributeSet = null;
        /// <summary>
        /// The only link to the COM set that survives between calls: it is used to look the set up
        /// again in the parent's AttributeSets each time, and it is copied into every Attribute
        /// wrapper this class creates.
        /// </summary>
        private string m_sAttributeSetName = null;
        ///<summary>Constructer is internal and should never be used by a programmer.</summary>
        ///<param name="attributeSet">The RADAttribute COM Object</param>
        internal AttributeSet(RAD2D.AttributeSet attributeSet) 
        {
            // Building a wrapper straight from a COM attribute set always throws, so wrappers can
            // only be built from parent identifiers plus a set name.
            throw new Rad2dInvalidClass("Attribute with this constructor not supported", m_log);
        }
        /// <summary>
        /// Used for parents known by both a cache key and a persist key; the parent identifiers go
        /// to the base class and only the set name is kept here.
        /// </summary>
        internal AttributeSet(string sParentCacheKey, int iParentKey, Document oDocument, RAD2D.ObjectType parentType, string sAttributeSetName)
            : base(sParentCacheKey, iParentKey, oDocument, parentType)
        {
            m_sAttributeSetName = sAttributeSetName;
        }
        /// <summary>
        /// Variant with a cache key and document only; the set name is still the key used for every
        /// later COM lookup.
        /// </summary>
        internal AttributeSet(string sParentCacheKey, Document odocument, string sAttributeSetName)
            : base(sParentCacheKey, odocument)
        {
            m_sAttributeSetName = sAttributeSetName;
        }
        /// <summary>
        /// Variant that receives the parent as an object together with its type; for
        /// igAttributeSetsType, ComRadObject later casts that object to the COM Document.
        /// </summary>
        internal AttributeSet(object odocument, RAD2D.ObjectType parentType, string sAttributeSetName)
            : base(odocument, parentType)
        {
            m_sAttributeSetName = sAttributeSetName;
        }
        ~AttributeSet()
        {
            // Runs only when Dispose was not called, and releases a COM set that is still held at
            // that point.
            Dispose(false);
        }
        #region Implementation

        /// <summary>
        /// Fills m_oComAttributeSet from a COM parent: the branch for ParentType casts the parent
        /// to the matching interop interface, reads its AttributeSets and indexes it by
        /// m_sAttributeSetName. Example: ParentType igCircleType casts to Circle2d and reads
        /// Circle2d.AttributeSets. Any failure leaves the field null, and ComRadObject turns that
        /// into an exception.
        /// </summary>
        private void GetComAttributeSet(object oComParent)
        {
            // Holds the intermediate collection so that the finally block can release it on every
            // path, including after a failed lookup.
            RAD2D.AttributeSets attrSets = null;

            int hresult;
            // Failures here are logged and not rethrown, so callers detect them only through
            // m_oComAttributeSet staying null.
            try
            {
                //PersistKey is not available.  If the app died, grab the new object and get
                //the COM Attribute using the name of the Attribue from a unique COM instance.
                if (ParentType == RAD2D.ObjectType.igArc2d)
                {
                    // A ParentType that does not match the real COM object makes this cast throw
                    // InvalidCastException, which falls to the outer catch.
                    RAD2D.Arc2d parentObj = (RAD2D.Arc2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igCircle2d)
                {
                    RAD2D.Circle2d parentObj = (RAD2D.Circle2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igComplexString2d)
                {
                    RAD2D.ComplexString2d parentObj = (RAD2D.ComplexString2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igDocument)
                {
                    RAD2D.Document parentObj = (RAD2D.Document)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igEllipse2d)
                {
                    RAD2D.Ellipse2d parentObj = (RAD2D.Ellipse2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igEllipticalArc2d)
                {
                    RAD2D.EllipticalArc2d parentObj = (RAD2D.EllipticalArc2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igLine2d)
                {
                    RAD2D.Line2d parentObj = (RAD2D.Line2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igSymbol2d)
                {
                    RAD2D.Symbol2d parentObj = (RAD2D.Symbol2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igPoint2d)
                {
                    RAD2D.Point2d parentObj = (RAD2D.Point2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igRectangle2d)
                {
                    RAD2D.Rectangle2d parentObj = (RAD2D.Rectangle2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igLineString2d)
                {
                    RAD2D.LineString2d parentObj = (RAD2D.LineString2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igBsplineCurve2d)
                {
                    RAD2D.BSplineCurve2d parentObj = (RAD2D.BSplineCurve2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igDimension)
                {
                    RAD2D.Dimension parentObj = (RAD2D.Dimension)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igTextBox)
                {
                    RAD2D.TextBox parentObj = (RAD2D.TextBox)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igBoundary2d)
                {
                    RAD2D.Boundary2d parentObj = (RAD2D.Boundary2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igSimpleDependencyObject)
                {
                    RAD2D.SimpleDependencyObject parentObj = (RAD2D.SimpleDependencyObject)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igSimpleGraphicsBag)
                {
                    RAD2D.SimpleGraphicsBag parentObj = (RAD2D.SimpleGraphicsBag)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igGroup)
                {
                    RAD2D.Group parentObj = (RAD2D.Group)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igSheet)
                {
                    RAD2D.Sheet parentObj = (RAD2D.Sheet)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igSmartFrame2d)
                {
                    RAD2D.SmartFrame2d parentObj = (RAD2D.SmartFrame2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igAttributeSets)
                {
                    // Here the parent already is the AttributeSets collection, so it is used
                    // directly; because attrSets now refers to it, the finally block releases the
                    // passed-in collection itself and the caller must not release it again.
                    attrSets = (RAD2D.AttributeSets)oComParent;
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igOffsetRelation2d)
                {
                    RAD2D.OffsetRelation2d parentObj = (RAD2D.OffsetRelation2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igOffsetWithHintRelation2d)
                {
                    RAD2D.OffsetWithHintRelation2d parentObj = (RAD2D.OffsetWithHintRelation2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igDistanceAlongRelation2d)
                {
                    RAD2D.DistanceAlongRelation2d parentObj = (RAD2D.DistanceAlongRelation2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igMidRelationType ||
                    ParentType == RAD2D.ObjectType.igSymTransRelationType ||
                    ParentType == RAD2D.ObjectType.igLocatedRelationType ||
                    ParentType == RAD2D.ObjectType.igIndependentXRelationType || 
                    ParentType == RAD2D.ObjectType.igDependentXRelationType || 
                    ParentType == RAD2D.ObjectType.igParallelRelation2d || 
                    ParentType == RAD2D.ObjectType.igConstLengthRelationType || 
                    ParentType == RAD2D.ObjectType.igEqualRelation2d || 
                    ParentType == RAD2D.ObjectType.igAbsAngleRelationType || 
                    ParentType == RAD2D.ObjectType.igRelAngleRelationType || 
                    ParentType == RAD2D.ObjectType.igAnchorRelationType || 
                    ParentType == RAD2D.ObjectType.igBoundedIndependentXRelationType || 
                    ParentType == RAD2D.ObjectType.igFixedLengthDependentXRelationType || 
                    ParentType == RAD2D.ObjectType.igAntiParallelRelationType ||
                    ParentType == RAD2D.ObjectType.igAbsTangentRelationType ||
                    ParentType == RAD2D.ObjectType.igRelTangentRelationType ||
                    ParentType == RAD2D.ObjectType.igRelativeAngleRelationType ||
                    ParentType == RAD2D.ObjectType.igConnectRelationType ||
                    ParentType == RAD2D.ObjectType.igKeyPointRelation2d)
                {
                    // All relation kinds listed in the condition share the Relation2d interface,
                    // so one cast covers them.
                    RAD2D.Relation2d parentObj = (RAD2D.Relation2d)oComParent;
                    attrSets = parentObj.AttributeSets;
                    //use the name if a new instance is created
                    m_oComAttributeSet = attrSets[m_sAttributeSetName];
                }
                else if (ParentType == RAD2D.ObjectType.igTransientType || ParentType == RAD2D.ObjectType.igDependencyNetworkObject)
                {
                    // A transient parent has no fixed interop type, so the property is read
                    // through dynamic late binding; errors here go to HandleRADError rather than
                    // just being logged.
                    try
                    {
                        // Late binding resolves AttributeSets at run time; if the object has no
                        // such member a binder exception is raised and handled below.
                        dynamic parentObj = oComParent;
                        attrSets = parentObj.AttributeSets;
                        //use the name if a new instance is created
                        m_oComAttributeSet = attrSets[m_sAttributeSetName];
                    }
                    catch (System.Exception e)
                    {
                        HandleRADError(e, "Error in getting AttributeSet from Com Object.");
                    }
                }
            }
            catch
            {
                // A ParentType matching no branch also ends with the field null, but without
                // reaching this catch.
                m_log.LogException("Could not get AttributeSet from Com Object");
            }
            finally 
            {
                // Release only if we were able to obtain an object
                if (attrSets != null) 
                {
                    // Only the collection is released; the set taken from it stays referenced in
                    // m_oComAttributeSet until ReleaseComAttributeSet.
                    hresult = System.Runtime.InteropServices.Marshal.ReleaseComObject(attrSets);
                }
            }
        }
        #endregion
        #region Properties

        /// <summary>
        /// Acquires the COM attribute set for one operation. Precondition: no set is currently
        /// held. If the parent wrapper is gone, the parent is fetched again by its persist key;
        /// otherwise the parent wrapper supplies its own COM object. Either way the result is
        /// stored in m_oComAttributeSet and also returned, and the caller must release it with
        /// ReleaseComAttributeSet in a finally block.
        /// </summary>
        private RAD2D.AttributeSet ComRadObject
        {
            get
            {
                // Acquiring again while a set is held would overwrite the earlier reference before
                // it was released, so this is refused.
                if (m_oComAttributeSet != null)
                {
                    throw new RAD2dComObjNotReleased("Calling GetComLinearStyle with COM object elevated.  oComLInearStyle should be null.", m_log);
                }
                // ParentObject is the parent wrapper (or, for symbol properties, a COM document);
                // null means it is no longer reachable and the code must reattach.
                object comDocument = ParentObject;
                try
                {
                    // If comDocument is valid, we reattach to DrawingObject using our cached key.
                    // If comDocument is not valid, we reattach using the ParentPersistKey.
                    //
                    // case1: Obj with the handle has been released in which case this routine grabs the object and retrieves attribute
                    // case2: ObjPersistenceKey is invalid,
                    // case3: ObjPersistenceKey is valid where we need not have to grab the entire object
                    if (comDocument == null) // case1
                    {
                        // If we couldn't verify that the parent supporting object still exists, the best 
                        // we can do is try and reattach to this object using our cached key.  
                        // This will fail only if this object has moved to a new supporting object, in 
                        // which case we need to pass both the CacheKey and PersistKey, which we do not
                        object ComParentObj = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);
                        // A null result means the persist key no longer resolves in
                        // ParentDocument, so the set cannot be reached at all.
                        if (ComParentObj == null)
                        {
                            throw new Rad2dInvalidComObject("Could not retrieve COM object for AttributeSet.  AttributeSet is invalid", m_log);
                        }
                        // The freshly fetched parent is owned here, so it is released right after
                        // the set has been looked up.
                        GetComAttributeSet(ComParentObj);
                        System.Int32  hresult = System.Runtime.InteropServices.Marshal.ReleaseComObject(ComParentObj);
                    }
                    else
                    {
                        object ComParentObj = null;
                        // Each parent kind exposes its COM object through a different accessor, so
                        // ParentType picks the cast and call.
                        if (ParentType == RAD2D.ObjectType.igDocument)
                        {
                            Document oDoc = (Document)comDocument;
                            ComParentObj = oDoc.GetInternalComDocument();   // case2, case 3
                        }
                        else if (ParentType == RAD2D.ObjectType.igSheet)
                        {
                            Sheet oSheet = (Sheet)comDocument;
                            ComParentObj = oSheet.GetComSheet();    // case2, case3
                        }
                        else if (ParentType == RAD2D.ObjectType.igAttributeSets)
                        {
                            // For a symbol-properties set the parent object is the raw COM
                            // document, so the set is found under its
                            // SymbolProperties.AttributeSets, which GetComAttributeSet then
                            // releases.
                            ComParentObj = ((RAD2D.Document)comDocument).SymbolProperties.AttributeSets; // case2
                        }
                        else
                        {			
                            DrawingObjectBase oDObj = (DrawingObjectBase)comDocument;
                            // ComParentObj obtained in this branch is not released in this method,
                            // unlike the one fetched by persist key.
                            ComParentObj = oDObj.ComRadObject;  // case2, case3
                        }
                        GetComAttributeSet(ComParentObj);   // get the attribute sets and find out the attribute name
                    }
                }
                catch (System.Exception e)
                {
                    String msg = "GetComAttributeSets failed" + e.Message.ToString();
                    // The original exception message is appended so that the reported error keeps
                    // the COM failure reason.
                    HandleRADError(e, msg);
                }

                // Reached when the lookup failed quietly or HandleRADError returned without
                // throwing; either way the member cannot continue without a set.
                if (m_oComAttributeSet == null)
                {
                    throw new Rad2dInvalidComObject("GetComAttributeSet failed", m_log);
                }
                return m_oComAttributeSet;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Releases the COM interface pointer for the COM object in this Attribute.  
        /// Release COM interface after executing a all methods, get/set/getindexed/setindexed method
        /// </summary>
        private void ReleaseComAttributeSet()
        {
            if (m_oComAttributeSet != null)
            {
                // The field is cleared right after the release, so ComRadObject's "already held"
                // check sees that the set has been released.
                System.Int32 hresult = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComAttributeSet);
                m_oComAttributeSet = null;
            }
        }
        /// <summary>
        /// Get the Com object from this .NET object
        /// </summary>
        /// <returns>COM Object</returns>
        internal override object ComfromNet()
        {
            // Hands the acquired COM set to the caller and clears m_oComAttributeSet, so later
            // member calls on this wrapper are not blocked.
            object oComAttributeSet = ComRadObject;
            m_oComAttributeSet = null;
            return oComAttributeSet;
        }


        /// <summary>
        /// Adds a new attribute to an existing attribute set.
        /// </summary>
        public Attribute Add(string name, AttributeTypeConstants attrType)
        {
            // Logging is done only when enabled; the logging calls read the arguments before they
            // are validated.
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("AttributeSet.Add", this, 3);
                m_log.LogParameter("In", "System.String", name.ToString());
                m_log.LogParameter("In", attrType.GetType().ToString(), attrType.ToString());

            }
            // A null name is rejected before any COM access, so no set is acquired and nothing
            // needs releasing.
            if (name == null || attrType.GetType() != typeof(AttributeTypeConstants))
            {
                throw new RAD2dInvalidInput("Invalid input values for AttributeSet.Add", m_log);
            }

            Attribute retObj = null;
            try
            {
                RAD2D.AttributeSet origAttrSets = ComRadObject;
                // The COM attribute returned by Add is not kept; the wrapper built below refers to
                // the attribute by name and looks it up again when used.
                RAD2D.Attribute newAttr = origAttrSets.Add(name, (Valnovex.RAD2D.Interop.RAD2D.AttributeTypeConstants)attrType);
                // The wrapper's parent identifiers depend on the parent kind: a document parent
                // uses the document's cache key and persist key 0, a transient parent uses its own
                // cache key with 0, a symbol-properties parent uses the COM document with
                // igSymbolPropertiesType, and any other parent uses both of its keys.
                if (ParentType == RAD2D.ObjectType.igDocument)
                {
                    retObj = new Attribute(ParentDocument.DocumentCacheKey, 0, ParentDocument, ParentType, m_sAttributeSetName, name);
                }
                else if (ParentType == RAD2D.ObjectType.igTransientType)
                {
                    retObj = new Attribute(ParentCacheKey, 0, ParentDocument, ParentType, m_sAttributeSetName, name);
                }
                else if (ParentType == RAD2D.ObjectType.igAttributeSets)
                {
                    object ComDocument = ParentDocument.GetInternalComDocument();
                    retObj = new Attribute(ComDocument, RAD2D.ObjectType.igSymbolProperties, m_sAttributeSetName, name);
                }
                else
                {
                    retObj = new Attribute(ParentCacheKey, ParentPersistKey, ParentDocument, ParentType, m_sAttributeSetName, name);
                }
            }
            catch (System.Exception e)
            {
                String msg = "Could not create valid attribute. Error is : " + e.Message.ToString();
                HandleRADError(e, msg);
            }
            finally
            {
                // The release happens whether or not Add succeeded, so the next member call can
                // acquire the set again.
                ReleaseComAttributeSet();
            }

            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", retObj);
                m_log.LogFunctionEnd("AttributeSet.Add");
            }
            // Stays null if the COM call failed and HandleRADError returned instead of throwing.
            return retObj;
        }

        /// <summary>
        /// Number of attributes in this attribute set.
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("AttributeSet.Count", this, 1);
                }
                // 0 is the value returned when the COM lookup fails and HandleRADError does not
                // throw.
                int retVal = 0;

                try
                {
                    RAD2D.AttributeSet origAttrSets = ComRadObject;
                    retVal = origAttrSets.Count;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Int32", retVal.ToString());
                        m_log.LogFunctionEnd("AttributeSet.Count");
                    }
                    // Released after the count has been logged, on both the success and the
                    // failure path.
                    ReleaseComAttributeSet();
                }

                return retVal;
            }
        }

        /// <summary>
        /// Removes an existing attribute from the attribute set
        /// </summary>
        public void Remove(string attributeName)
        {
            if (m_log.IsLogging() == true)
            {
                m_log.LogFunctionStart("AttributeSet.Remove", this, 1);
                m_log.LogParameter("In", "System.String", attributeName.ToString());
            }
            // A null name is refused before the set is acquired, so no release is needed on this
            // path.
            if (attributeName == null)
            {
                throw new RAD2dInvalidInput("New attributeName name is null", m_log);

            }

            try
            {
                RAD2D.AttributeSet origAttrSets = ComRadObject;
                // The COM collection decides what happens when the name does not exist; any error
                // it raises goes to HandleRADError.
                origAttrSets.Remove(attributeName);
            }
            catch (System.Exception e)
            {
                HandleRADError(e, "");
            }
            finally
            {
                if (m_log.IsLogging() == true)
                {
                    m_log.LogFunctionEndToFile("AttributeSet.Remove");
                }
                // The release sits in finally so that a failed removal still frees the set.
                ReleaseComAttributeSet();
            }

        }
        /// <summary>
        /// Name of the attribute set
        /// </summary>
        public string SetName
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("AttributeSet.SetName", this, 1);
                }
                // Served from the cached name without touching COM, so this works even when the
                // parent can no longer be reached.
                string retVal = m_sAttributeSetName;


                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", "System.String", retVal.ToString());
                    m_log.LogFunctionEnd("AttributeSet.SetName");
                }
                return retVal;

            }
        }

        /// <summary>
        /// Type of this object.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("AttributeSet.Type", this, 1);
                }
                // igUnknownType is returned when the set cannot be acquired or read and
                // HandleRADError does not throw.
                RAD2D.ObjectType retVal = RAD2D.ObjectType.igUnknownType;

                try
                {
                    RAD2D.AttributeSet origAttrSets = ComRadObject;
                    retVal = origAttrSets.Type;
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "");
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", retVal.GetType().ToString(), retVal.ToString());
                    m_log.LogFunctionEnd("AttributeSet.Type");
                }
                // The release is done after the logging; the set is acquired only inside the try
                // block above.
                ReleaseComAttributeSet();

                return (ObjectType)retVal;
            }
        }

        /// <summary>
        /// Gets an attribute from its index, where the index ranges from 0 – (count – 1).
        /// </summary>
        /// <param name="index">index of Attribute to retrieve</param>
        /// <returns>An Attribute object</returns>
        public Attribute this[int index]
        {
            get
            {
                Attribute retAttribute = null;
                Valnovex.RAD2D.Interop.RAD2D.Attribute par = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("AttributeSet.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // Only the lower bound is checked here; an index at or past Count is left to the
                // COM collection, whose error reaches HandleRADError.
                if (index < 0)
                {
                    throw new RAD2dInvalidInput("AttributeSet.this, Index should be >= 0", m_log);

                }
                try
                {
                    // The wrapper index is zero-based and the COM collection is one-based: index 0
                    // reads item 1, and index Count - 1 reads item Count.
                    RAD2D.AttributeSet origAttrSets = ComRadObject;
                    // index should be index+1.
                    par = origAttrSets[index + 1];

                    // Only the COM attribute's Name is used; the returned wrapper finds the
                    // attribute again by that name when it is used.
                    if (null != par)
                    {
                        // The parent kinds map to wrapper arguments exactly as in Add, so
                        // attributes reached by index and those created by Add refer to their
                        // parent in the same way.
                        if (ParentType == RAD2D.ObjectType.igDocument)
                        {
                            retAttribute = new Attribute(ParentDocument.DocumentCacheKey, 0, ParentDocument, ParentType, m_sAttributeSetName, par.Name);
                        }
                        else if (ParentType == RAD2D.ObjectType.igTransientType)
                        {
                            retAttribute = new Attribute(ParentCacheKey, 0, ParentDocument, ParentType, m_sAttributeSetName, par.Name);
                        }
                        else if (ParentType == RAD2D.ObjectType.igAttributeSets)
                        {
                            object ComDocument = ParentDocument.GetInternalComDocument();
                            retAttribute = new Attribute(ComDocument, RAD2D.ObjectType.igSymbolProperties, m_sAttributeSetName, par.Name);
                        }
                        else
                        {
                            retAttribute = new Attribute(ParentCacheKey, ParentPersistKey, ParentDocument, ParentType, m_sAttributeSetName, par.Name);
                        }
                    }
                    else
                    {
                        // Thrown inside the try, so it goes to HandleRADError with the index
                        // message rather than propagating directly.
                        throw new Rad2dExpectedObjectIsNullException("AttributeSet.this[" + index.ToString() + "] failed to return a Attribute Object.");
                    }
                    if (retAttribute == null)
                    {
                        throw new RAD2dNullReturned("Null Attribute returned.", m_log);
                    }
                }
                catch (System.Exception e)
                {
                    String msg = "AttributeSet.this[" + index.ToString() + "] failed to return a Attribute Object.";
                    HandleRADError(e, msg);
                }
                finally
                {
                    // Release on every path, including the exceptions thrown above.
                    ReleaseComAttributeSet();
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", retAttribute);
                    m_log.LogFunctionEnd("AttributeSet.this");
                }

                return retAttribute;
            }

        }

        /// <summary>
        /// Gets an attribute from its name.
        /// </summary>
        /// <param name="index">Name</param>
        /// <returns>An Attribute object</returns>
        public Attribute this[string index]
        {
            get
            {
                Attribute retAttribute = null;
                Valnovex.RAD2D.Interop.RAD2D.Attribute par = null;
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("AttributeSet.this", this, 2);
                    m_log.LogParameter("In", "System.String", index);
                }
                // A null name is refused before COM access; an unknown name is left to the COM
                // indexer.
                if (index == null)
                {
                    throw new RAD2dInvalidInput("AttributeSet.this, Index should not be null.", m_log);

                }
                try
                {
                    RAD2D.AttributeSet origAttrSets = ComRadObject;
                    // Name lookup passes the string straight to COM, with no index shift.
                    par = origAttrSets[index];

                    if (null != par)
                    {
                        // Same parent-kind mapping as the integer indexer, only checked in another
                        // order; the branches are exclusive, so the order does not change the
                        // result.
                        if (ParentType == RAD2D.ObjectType.igAttributeSets)
                        {
                            object ComDocument = ParentDocument.GetInternalComDocument();
                            retAttribute = new Attribute(ComDocument, RAD2D.ObjectType.igSymbolProperties, m_sAttributeSetName, par.Name);
                        }
                        else if (ParentType == RAD2D.ObjectType.igDocument)
                        {
                            retAttribute = new Attribute(ParentDocument.DocumentCacheKey, 0, ParentDocument, ParentType, m_sAttributeSetName, par.Name);
                        }
                        else if (ParentType == RAD2D.ObjectType.igTransientType)
                        {
                            retAttribute = new Attribute(ParentCacheKey, 0, ParentDocument, ParentType, m_sAttributeSetName, par.Name);
                        }
                        else
                        {
                            retAttribute = new Attribute(ParentCacheKey, ParentPersistKey, ParentDocument, ParentType, m_sAttributeSetName, par.Name);
                        }
                    }
                    else
                    {
                        throw new Rad2dExpectedObjectIsNullException("AttributeSet.this[" + index.ToString() + "] failed to return a Attribute Object.");
                    }
                    if (retAttribute == null)
                    {
                        throw new RAD2dNullReturned("Null Attribute returned.", m_log);
                    }
                }
                catch (System.Exception e)
                {
                    String msg = "AttributeSet.this[" + index.ToString() + "] failed to return a Attribute Object.";
                    HandleRADError(e, msg);
                }
                finally
                {
                    // Release on every path so that enumeration, which calls this indexer
                    // repeatedly, can acquire the set again each time.
                    ReleaseComAttributeSet();
                }

                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", retAttribute);
                    m_log.LogFunctionEnd("AttributeSet.this");
                }

                return retAttribute;
            }

        }

        #endregion

        #region RemotableEnumeratorClass
        /// <summary>
        /// Enumerator over the attributes of an attribute set.  It derives from MarshalByRefObject
        /// so that it can be used from another application domain, and is declared private
        /// for internal use.
        /// </summary>
        /// <typeparam name="TItemClass"></typeparam>
        /// <typeparam name="TItemCollectionClass"></typeparam>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : MarshalByRefObject, IEnumerator<TItemClass>
            where TItemClass : Attribute
            where TItemCollectionClass : AttributeSet
        {
            /// <summary>
            /// When true, MoveNext skips entries that come back as null instead of ending on them.
            /// </summary>
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Zero-based position; -1 means before the first element.
            /// </summary>
            private Int32 m_Index;
            /// <summary>
            /// The attribute set being enumerated; Count and the indexer are called on it live, so
            /// every step makes fresh COM calls.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Under .NET Remoting a null lease means an infinite lifetime, so a remote client's
            /// proxy to this enumerator does not expire in the middle of a long enumeration.
            /// </summary>
            public override Object InitializeLifetimeService()
            {
                return null;
            }
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starting at -1 makes the first MoveNext land on index 0.
                this.m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }
            public TItemClass Current
            {
                get
                {
                    // Each read goes through the indexer, so reading Current twice makes two COM
                    // lookups and returns two separate wrappers.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // Resetting the index and dropping the collection means that any further use of
                // this enumerator fails instead of reading stale data.
                m_Index = -1;
                m_CollectionInstance = default(TItemCollectionClass);
            }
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
                        // IEnumerator.Current reports a position outside the sequence with
                        // InvalidOperationException, so an IndexOutOfRangeException from the
                        // indexer is converted to that type.
                        throw new InvalidOperationException();
                    }
                }
            }
            public bool MoveNext()
            {
                bool bRetVal = false;
                // Count is queried on every call, so an attribute added or removed during
                // enumeration changes where enumeration stops; an empty set returns false at once.
                if (0 == m_CollectionInstance.Count)
                {
                    return bRetVal;
                }
                // this is only given as a safe guard if there is a chance that the underlying collection has empty 
                // elements that we might want to skip
                if (m_bCheckForNullElement)
                {
                    // The default value of this reference type is null, so the comparisons below
                    // test for a null element.
                    TItemClass pd = default(TItemClass);
                    do
                    {
                        //Incremeting to next item
                        m_Index++;
                        //Streching till we find a non-empty entry
                        pd = (TItemClass)m_CollectionInstance[m_Index];
                        // Stops at the first non-null element; otherwise the loop continues while
                        // the index is still inside Count.
                        if (default(TItemClass) != pd)
                        {
                            break;
                        }
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);
                    if (default(TItemClass) != pd)
                    {
                        return true;
                    }
                }
                else
                {
                    //Incremeting to next item
                    m_Index++;
                    //Streching Over
                    if (!(m_Index < 0 || m_Index >= m_CollectionInstance.Count))
                    {
                        return true;
                    }
                }
                return bRetVal;
            }

            /// <summary>
            /// Not supported; a fresh enumeration needs a new enumerator from GetEnumerator.
            /// </summary>
            public void Reset() { throw new NotSupportedException(); }
            /// <summary>
            /// The explicit interface members only forward to the public members, so both views
            /// behave the same.
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current { get { return Current; } }
            void IDisposable.Dispose() { Dispose(); }
            bool IEnumerator.MoveNext() { return MoveNext(); }
            void IEnumerator.Reset() { Reset(); }
        }
        #endregion

        public IEnumerator<Attribute> GetEnumerator()
        {
            // Null skipping is off, so enumeration stops at Count and a null entry is left to the
            // indexer's own error handling.
            return new RemotableEnumerator<Attribute, AttributeSet>(this, false);
        }
        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic form shares the same enumerator, so foreach over either interface
            // behaves alike.
            return GetEnumerator();
        }

        #region IDisposable Members

        internal override void Dispose()
        {
            // The explicit path releases any held COM set and then removes the finalizer, so the
            // release happens only once.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Between member calls no COM set is normally held; the only resource here is a set left
        /// acquired. The m_bDisposed flag makes repeated calls
        /// harmless.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            Int32 hresult;
            // Check to see if Dispose has already been called. 
            if (!this.m_bDisposed)
            {
                // If disposing equals true, dispose all managed  and unmanaged 
                // resources. 
                if (bDisposing)
                {
                }

                // Release unmanaged resources. If disposing is false,  
                // only the following code is executed.

                // Release only if we were able to obtain an object
                if (m_oComAttributeSet != null)
                {
                    // Released on both the explicit and the finalizer path, because a COM
                    // reference must be released either way.
                    hresult = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComAttributeSet);
                    m_oComAttributeSet = null;
                }

                // Note disposing has been done.
                m_bDisposed = true;
            }
        }
        #endregion

    }
}
