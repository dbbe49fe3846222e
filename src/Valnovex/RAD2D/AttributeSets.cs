/*
 * Wraps an engine-side attribute-set collection that belongs to a drawing object, sheet, document
 * or related parent, and holds no COM reference between calls. Every public member first gets the
 * collection through ComRadObject. ComRadObject finds the parent's COM object, either by persist
 * key or through the managed parent, and GetComAttributeSets then reads the AttributeSets property
 * according to the parent type. The member uses the collection and releases it in a finally block
 * through ReleaseComAttributeSets. Items come back as new AttributeSet wrappers built from the
 * parent keys and the set name, so they hold no COM reference either. Enumeration goes through a
 * remotable enumerator that calls Count and the integer indexer on every step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Exceptions;
namespace Valnovex.RAD2D
{
    /// <summary>
    /// The collection is keyed on its parent. The base-class keys (ParentCacheKey,
    /// ParentPersistKey, ParentDocument, ParentType) are what every call uses to find the COM
    /// collection again.
    /// </summary>
    public class AttributeSets : TransientObjectBase, IEnumerable<AttributeSet>
    {
        /// <summary>
        /// Holds the COM collection only during a single member call and is null between calls.
        /// ComRadObject throws if it is already set, and Dispose throws if it is still set, so
        /// every acquire must be matched by ReleaseComAttributeSets.
        /// </summary>
        private Interop.RAD2D.AttributeSets m_oComAttributeSets = null;
        /// <summary>
        /// Set once the base dispose has run, so later Dispose calls skip it.
        /// </summary>
        private bool m_bDisposed = false;
        #region "Constructors"
        /// <summary>
        /// Defines the constructor for a new instance of the AttributeSets collection.
        /// </summary>
        /// <remarks>
        /// All collection item objects using the standard constructors will support limited
        /// persistence unless the host begins supporting persistence.
        /// </remarks>
        internal AttributeSets(string sParentCacheKey, int iParentKey, Document oDocument, Interop.RAD2D.ObjectType parentType)
            : base(sParentCacheKey, iParentKey, oDocument, parentType)
        {
        }

        /// <summary>
        /// Defines the constructor for a new instance of the AttributeSets collection.
        /// </summary>
        /// <remarks>
        /// All collection item objects using the standard constructors will support limited
        /// persistence unless the host begins supporting persistence.
        /// </remarks>
        internal AttributeSets(string sParentCacheKey, Document odocument)
            : base(sParentCacheKey, odocument)
        {
        }

        /// <summary>
        /// Defines the constructor for a new instance of the AttributeSets collection.
        /// </summary>
        /// <remarks>This constructor is mainly meant to support Common Model Geometry calls from external RADNet COM objects.</remarks>
        internal AttributeSets(Object oComParent, Interop.RAD2D.ObjectType parentType)
            : base(oComParent, parentType)
        {
        }

        /// <summary>
        /// Defines the constructor for a new instance of the AttributeSets collection.
        /// </summary>
        /// <remarks>RAD2DNet.AttributeSets should normally not be created directly.  This
        /// constructor is intended for use as an internal call only.</remarks>
        internal AttributeSets(Interop.RAD2D.AttributeSets oComRadAttributeSets)
        {
            // We don't accept the constructor with COM object for AttributeSets
            throw new Exceptions.Rad2dInvalidClass("AttributeSets with this constructor not supported", m_log);
        }

        /// <summary>
        /// Finalize for the AttributeSets collection.
        /// </summary>
        /// <remarks>Finalize disposes this object if the programmer did not.</remarks>
        ~AttributeSets()
        {
            // Runs with bDisposing false. Dispose(bool) still throws RAD2dComObjNotReleased if a
            // COM reference is held at this point.
            Dispose(false);
        }
        #endregion

        #region "Private/Internal Methods"
        /// <summary>
        /// Casts the parent COM object to the interop interface that matches ParentType and reads
        /// its AttributeSets property into m_oComAttributeSets. A ParentType that is not listed
        /// leaves the field null, which ComRadObject then reports as Rad2dInvalidComObject. A cast
        /// to the wrong interface throws InvalidCastException, which the outer catch forwards to
        /// HandleRADError.
        /// </summary>
        private void GetComAttributeSets(Object oComParent)
        {
            try
            {
                // Each branch compares ParentType with one engine object type, and the branches
                // are exclusive, so the first match alone decides the interop interface.
                if (this.ParentType == Interop.RAD2D.ObjectType.igArc2d)
                {
                    Interop.RAD2D.Arc2d e = (Interop.RAD2D.Arc2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igCircle2d)
                {
                    Interop.RAD2D.Circle2d e = (Interop.RAD2D.Circle2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igEllipse2d)
                {
                    Interop.RAD2D.Ellipse2d e = (Interop.RAD2D.Ellipse2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igEllipticalArc2d)
                {
                    Interop.RAD2D.EllipticalArc2d e = (Interop.RAD2D.EllipticalArc2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igLine2d)
                {
                    Interop.RAD2D.Line2d e = (Interop.RAD2D.Line2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igSymbol2d) 
                {
                    Interop.RAD2D.Symbol2d e = (Interop.RAD2D.Symbol2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igPoint2d)
                {
                    Interop.RAD2D.Point2d e = (Interop.RAD2D.Point2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igRectangle2d)
                {
                    Interop.RAD2D.Rectangle2d e = (Interop.RAD2D.Rectangle2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igDimension)
                {
                    Interop.RAD2D.Dimension e = (Interop.RAD2D.Dimension)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igLineString2d)
                {
                    Interop.RAD2D.LineString2d e = (Interop.RAD2D.LineString2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igBsplineCurve2d)
                {
                    Interop.RAD2D.BSplineCurve2d e = (Interop.RAD2D.BSplineCurve2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igTextBox)
                {
                    Interop.RAD2D.TextBox e = (Interop.RAD2D.TextBox)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igBoundary2d)
                {
                    Interop.RAD2D.Boundary2d e = (Interop.RAD2D.Boundary2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igGroup)
                {
                    Interop.RAD2D.Group e = (Interop.RAD2D.Group)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igSimpleDependencyObject)
                {
                    Interop.RAD2D.SimpleDependencyObject e = (Interop.RAD2D.SimpleDependencyObject)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igSimpleGraphicsBag)
                {
                    Interop.RAD2D.SimpleGraphicsBag e = (Interop.RAD2D.SimpleGraphicsBag)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igComplexString2d)
                {
                    Interop.RAD2D.ComplexString2d e = (Interop.RAD2D.ComplexString2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igDocument)
                {
                    Interop.RAD2D.Document e = (Interop.RAD2D.Document)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igSheet)
                {
                    Interop.RAD2D.Sheet e = (Interop.RAD2D.Sheet)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igSmartFrame2d)
                {
                    Interop.RAD2D.SmartFrame2d e = (Interop.RAD2D.SmartFrame2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igRadCircumCircleCBIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadCircumMRIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadInCircleCBIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadInCircleMRIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadSemiPerimeterIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadTriangleAreaIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRad3PointsAngleIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRad2xSymmetryIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadCircularPolygonIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadConstantIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadPointOnCircleIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadPointOnEllipseIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadCircleTangencyPtIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadPCTangencyToCircleIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadTangentPointsToCircleIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadFourPoints2LinesIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadIntersectionPointIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadCircularSequenceIntType ||
                         this.ParentType == Interop.RAD2D.ObjectType.igRadArcLengthCBIntType)
                {
                    // All the listed relation kinds expose their attribute sets through the shared
                    // Relation2d interface, so one cast serves them all.
                    Interop.RAD2D.Relation2d e = (Interop.RAD2D.Relation2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igOffsetRelation2d)
                {
                    Interop.RAD2D.OffsetRelation2d e = (Interop.RAD2D.OffsetRelation2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igOffsetWithHintRelation2d)
                {
                    Interop.RAD2D.OffsetWithHintRelation2d e = (Interop.RAD2D.OffsetWithHintRelation2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igDistanceAlongRelation2d)
                {
                    Interop.RAD2D.DistanceAlongRelation2d e = (Interop.RAD2D.DistanceAlongRelation2d)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igSymbolProperties)
                {
                    Interop.RAD2D.SymbolProperties e = (Interop.RAD2D.SymbolProperties)oComParent;
                    m_oComAttributeSets = e.AttributeSets;
                }
                else if (this.ParentType == Interop.RAD2D.ObjectType.igRadPropertyType || this.ParentType == Interop.RAD2D.ObjectType.igDependencyNetworkObject)
                {
                    try
                    {
                        // hack - due to Interop bug - see TR-162577
                        dynamic oCOMParent = oComParent;
                        // Property parents are read by late binding. dynamic resolves
                        // AttributeSets by name at run time through the C# runtime binder, so no
                        // interop interface cast is made.
                        this.m_oComAttributeSets = oCOMParent.AttributeSets;
                    }
                    catch (Exception ex)
                    {
                        HandleRADError(ex, "Error in getting AttributeSets from Com Object.");
                    }
                }
            
            }
            catch(Exception ex)
            {
                // Catches cast failures and property errors from every branch. The property branch
                // has its own inner catch with a more specific message.
                HandleRADError(ex, "GetComAttributeSets failed to get ParentType.");
            }
        }

        /// <summary>
        /// Acquires the COM collection for one call. Any failure goes to HandleRADError, and if the
        /// field is still null afterwards Rad2dInvalidComObject is thrown, so a normal return is
        /// never null.
        /// </summary>
        private Interop.RAD2D.AttributeSets ComRadObject
        {
            get
            {
                // Precondition: the previous call must have released its reference. A non-null
                // field here means an acquire was not paired with ReleaseComAttributeSets.
                if (m_oComAttributeSets != null)
                {
                    throw new Exceptions.RAD2dComObjNotReleased("Calling ComRadObject with COM object elevated.  m_oComAttributeSets should be null.", m_log);
                }

                try
                {
                    object oParent = this.ParentObject;
                    if (oParent == null)
                    {
                        // No managed parent is held, so the parent's COM object is looked up
                        // through ApplicationStarter by its persist key within the parent
                        // document.
                        Object oComParent = ApplicationStarter.GetComObject(this.ParentPersistKey, this.ParentDocument);
                        if (oComParent == null)
                        {
                            throw new Exceptions.Rad2dInvalidComObject("Could not retrieve COM object for AttributeSets.  AttributeSets is invalid", m_log);
                        }
                        GetComAttributeSets(oComParent);

                        // The parent reference came straight from the lookup and is needed only to
                        // read AttributeSets, so its count is dropped at once. The collection read
                        // from it is kept in the field.
                        int iRet = Marshal.ReleaseComObject(oComParent);
                    }
                    else
                    {
                        Object oComParent = null;
                        // Documents and sheets hand out their COM objects through their own
                        // accessors rather than through ComRadObject.
                        if (this.ParentType == Interop.RAD2D.ObjectType.igDocument)
                        {
                            Document oDoc = (Document)oParent;
                            oComParent = oDoc.GetInternalComDocument();
                        }
                        else if (this.ParentType == Interop.RAD2D.ObjectType.igSheet)
                        {
                            Sheet oSheet = (Sheet)oParent;
                            oComParent = oSheet.GetComSheet();
                        }
                        else if (this.ParentType == Interop.RAD2D.ObjectType.igSymbolProperties)
                        {
                            Interop.RAD2D.SymbolProperties oSymbProp = ((Interop.RAD2D.Document)ParentDocument.GetInternalComDocument()).SymbolProperties;
                            oComParent = oSymbProp;
                        }
                        else
                        {
                            // Every other parent type is treated as a DrawingObjectBase, whose
                            // ComRadObject yields its COM object.
                            DrawingObjectBase oDrawObj = (DrawingObjectBase)oParent;
                            oComParent = oDrawObj.ComRadObject;
                        }
                        if (oComParent == null)
                        {
                            throw new Exceptions.Rad2dInvalidComObject("Could not retrieve COM object for AttributeSets.  AttributeSets is invalid", m_log);
                        }

                        this.GetComAttributeSets(oComParent);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "");
                }

                // Also reached when HandleRADError returned without throwing, or when
                // GetComAttributeSets matched no parent type.
                if (m_oComAttributeSets == null)
                {
                    throw new Exceptions.Rad2dInvalidComObject("ComRadObject failed", m_log);
                }

                return this.m_oComAttributeSets;
            }
        }

        /// <summary>
        /// Releases the collection and clears the field, so the next ComRadObject call may acquire
        /// again. Returns the count from Marshal.ReleaseComObject, or 0 when nothing was held. A
        /// null field is only logged, because the finally blocks call this even when ComRadObject
        /// failed before assigning it.
        /// </summary>
        private int ReleaseComAttributeSets()
        {
            int iCount = 0;
            if (m_oComAttributeSets == null)
            {
                m_log.LogException("Calling ReleaseComAttributeSets with null COM object.  m_oComAttributeSets should not be null.");
            }
            else
            {
                iCount = Marshal.ReleaseComObject(m_oComAttributeSets);
                m_oComAttributeSets = null;
            }
            return iCount;
        }

        /// <summary>
        /// Returns the acquired COM collection to the caller and clears m_oComAttributeSets, so the
        /// next ComRadObject call and Dispose are not blocked.
        /// </summary>
        internal override object ComfromNet()
        {
            object oComAttributeSets = this.ComRadObject;
            m_oComAttributeSets = null;
            return oComAttributeSets;
        }

        /// <summary>
        /// Sets this AttributeSets to a specific AttributeSet COM Object.
        /// </summary>
        internal void SetComRADAttributeSet(Interop.RAD2D.AttributeSets oComRadAttributeSets)
        {
            // SetComRADAttributeSets not allowed
            throw new Exceptions.Rad2dInvalidClass("SetComRADAttributeSet not supported", m_log);
        }
        #endregion

        #region "Public Methods"
        #region "Read/Write Methods"
        /// <summary>Indicates the number of AttributeSet objects currently in the collection.</summary>
        public int Count
        {
            get
            {
                // Stays 0 if acquiring or reading the count fails and HandleRADError returns
                // instead of throwing.
                int iCount = 0;

                try
                {
                    if (m_bIsLogging == true)
                    {
                        m_log.LogFunctionStart("AttributeSets.Count", this, 1);
                    }

                    Interop.RAD2D.AttributeSets objCOMObject = this.ComRadObject;
                    iCount = objCOMObject.Count;
                }
                catch(Exception ex)
                {
                    HandleRADError(ex, "");
                }
                finally
                {
                    // Runs on success and on failure, so the collection reference never outlives
                    // the call. If acquisition failed, the field is null and this only logs.
                    this.ReleaseComAttributeSets();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", "System.Int32", iCount.ToString());
                        m_log.LogFunctionEnd("AttributeSets.Count");
                    }
                }
                return iCount;
            }
        }

        /// <summary>Returns a AttributeSet object from the collection, using an index number.</summary>
        public AttributeSet this[int index]
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("AttributeSets.this", this, 2);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                // Checked before any COM access, so nothing needs releasing on this path. An index
                // past the end is left for the COM collection to reject.
                if (index < 0)
                {
                    throw new Exceptions.RAD2dInvalidInput("AttributeSets.this, Index should be >= 0", m_log);
                }

                AttributeSet oAttributeSet = null;
                Interop.RAD2D.AttributeSet oComAttributeSet = null;
                try {
                    // Example: managed index 2 reads COM item 3, so the wrapper's valid range is 0
                    // to Count - 1.
                    Interop.RAD2D.AttributeSets objCOMAttributeSets = ComRadObject;
                    // Com collection is 1 based, so add 1 to make this 0 based
                    oComAttributeSet = objCOMAttributeSets[index + 1];
                    // The wrapper item is built according to the parent type from keys and the set
                    // name read from the COM item. The returned AttributeSet can therefore find
                    // its COM object again on its own, and the COM item can be released in the
                    // finally block.
                    if (null != m_oComAttributeSets) 
                    {
                        if (ParentType == Interop.RAD2D.ObjectType.igDocument)
                        {
                            // Document parents are keyed by the document cache key alone.
                            oAttributeSet = new AttributeSet(ParentDocument.DocumentCacheKey, ParentDocument, oComAttributeSet.SetName);
                        }
                        else if (ParentType == Interop.RAD2D.ObjectType.igRadPropertyType)
                        {
                            // Property parents pass 0 as the persist key.
                            oAttributeSet = new AttributeSet(ParentCacheKey, 0, ParentDocument, ParentType, oComAttributeSet.SetName);
                        }
                        else if(ParentType == Interop.RAD2D.ObjectType.igSymbolProperties)
                        {
                            // hack - due to Interop bug - see TR-162577
                            object oParentDoc = ParentDocument.GetInternalComDocument();
                            // Symbol-properties parents build the item directly on the internal
                            // COM document with a fixed ObjectType value instead of cache keys.
                            oAttributeSet = new AttributeSet(oParentDoc, (Interop.RAD2D.ObjectType)(-1744936112), oComAttributeSet.SetName);
                        }
                        else
                        {
                            // All other parents reuse this collection's own cache key, persist key
                            // and parent type.
                            oAttributeSet = new AttributeSet(ParentCacheKey, ParentPersistKey, ParentDocument, ParentType, oComAttributeSet.SetName);
                        }
                    }
                    else
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("AttributeSets.this[" + index.ToString() + "] failed to return a AttributeSet Object.");
                    }

                    if (oAttributeSet == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Null AttributeSet returned.", this.m_log);
                    }
                }
                catch(Exception ex)
                {
                    // Failures from acquisition, from indexing or from building the wrapper all
                    // reach HandleRADError with the index in the message.
                    String sError = "AttributeSets.this[" + index.ToString() + "] failed to return a AttributeSet Object.";
                    HandleRADError(ex, sError);
                }
                finally
                {
                    // The item is released before the collection, and both releases happen even
                    // when an exception was thrown above.
                    if (null != oComAttributeSet)
                    {
                        int iRet = Marshal.ReleaseComObject(oComAttributeSet);
                        oComAttributeSet = null;
                    }
                    ReleaseComAttributeSets();
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oAttributeSet);
                    m_log.LogFunctionEnd("AttributeSets.this");
                }
                return oAttributeSet;
            }
        }

        /// <summary>Returns an AttributeSet object using a string. Allows you to access the object's attribute set from the collection.</summary>
        public AttributeSet this[string index]
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("AttributeSets.this", this, 2);
                    // The null-coalescing lets a null name be logged before the check below
                    // rejects it.
                    m_log.LogParameter("In", "System.String", (index ?? String.Empty).ToString());
                }
                if (index == null)
                {
                    throw new Exceptions.RAD2dInvalidInput("AttributeSets.this, Index should not be null", m_log);
                }

                AttributeSet oAttributeSet = null;
                Interop.RAD2D.AttributeSet oComAttributeSet = null;
                try {
                    Interop.RAD2D.AttributeSets objCOMAttributeSets = ComRadObject;
                    // The name is passed through unchanged, so name matching is decided by the COM
                    // collection. An unknown name fails inside COM and reaches HandleRADError
                    // through the catch below.
                    oComAttributeSet = objCOMAttributeSets[index];
                    if (null != m_oComAttributeSets) 
                    {
                        if (ParentType == Interop.RAD2D.ObjectType.igDocument)
                        {
                            oAttributeSet = new AttributeSet(ParentDocument.DocumentCacheKey, ParentDocument, oComAttributeSet.SetName);
                        }
                        else if (ParentType == Interop.RAD2D.ObjectType.igRadPropertyType)
                        {
                            oAttributeSet = new AttributeSet(ParentCacheKey, 0, ParentDocument, ParentType, oComAttributeSet.SetName);
                        }
                        else if (ParentType == Interop.RAD2D.ObjectType.igSymbolProperties)
                        {
                            // hack - due to Interop bug - see TR-162577
                            object oParentDoc = ParentDocument.GetInternalComDocument();
                            oAttributeSet = new AttributeSet(oParentDoc, (Interop.RAD2D.ObjectType)(-1744936112), oComAttributeSet.SetName);
                        }
                        else
                        {
                            oAttributeSet = new AttributeSet(ParentCacheKey, ParentPersistKey, ParentDocument, ParentType, oComAttributeSet.SetName);
                        }
                    }
                    else
                    {
                        throw new Exceptions.Rad2dExpectedObjectIsNullException("AttributeSets.this[" + index.ToString() + "] failed to return a AttributeSet Object.");
                    }

                    if (oAttributeSet == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Null AttributeSet returned.", this.m_log);
                    }
                }
                catch(Exception ex)
                {
                    String sError = "AttributeSets.this[" + index.ToString() + "] failed to return a AttributeSet Object.";
                    HandleRADError(ex, sError);
                }
                finally
                {
                    if (null != oComAttributeSet)
                    {
                        int iRet = Marshal.ReleaseComObject(oComAttributeSet);
                        oComAttributeSet = null;
                    }
                    ReleaseComAttributeSets();
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogParameter("Return", oAttributeSet);
                    m_log.LogFunctionEnd("AttributeSets.this");
                }
                return oAttributeSet;
            }
        }

        /// <summary>Adds an attribute set object to the end of the collection.</summary>
        public AttributeSet Add(string attributeSetName) 
        {
            // Declared before the try so the finally block can log whatever was built, including
            // null after a failure.
            AttributeSet oAttributeSet = null;
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("AttributeSets.Add", this, 2);
                m_log.LogParameter("In", "System.String", (attributeSetName ?? String.Empty).ToString());
            }
            if(attributeSetName == null)
            {
                throw new Exceptions.RAD2dInvalidInput("New attributeSet name is null", m_log);
            }

            Interop.RAD2D.AttributeSet oComAttributeSet = null;
            try
            {
                Interop.RAD2D.AttributeSets objCOMAttributeSets = this.ComRadObject;
                // The new set is created in the engine first. The wrapper below is built from
                // attributeSetName, not from the returned COM item, which is only released.
                oComAttributeSet = objCOMAttributeSets.Add(attributeSetName);

                if (ParentType == Interop.RAD2D.ObjectType.igDocument)
                {
                    oAttributeSet = new AttributeSet(ParentDocument.DocumentCacheKey, ParentDocument, attributeSetName);
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igRadPropertyType)
                {
                    oAttributeSet = new AttributeSet(ParentCacheKey, 0, ParentDocument, ParentType, attributeSetName);
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSymbolProperties)
                {
                    // hack - due to Interop bug - see TR-162577
                    object oParentDoc = ParentDocument.GetInternalComDocument();
                    oAttributeSet = new AttributeSet(oParentDoc, (Interop.RAD2D.ObjectType)(-1744936112), attributeSetName);
                }
                else
                {
                    oAttributeSet = new AttributeSet(ParentCacheKey, ParentPersistKey, ParentDocument, ParentType, attributeSetName);
                }

                // The return value is fixed before the finally block releases the collection and
                // the new COM item, so the caller gets a wrapper with no COM reference attached.
                return oAttributeSet;
            }
            catch(Exception ex)
            {
                HandleRADError(ex, "");
                // Reached only if HandleRADError returns without throwing, and the caller then
                // gets null.
                return null;
            }
            finally
            {
                ReleaseComAttributeSets();
                if (null != oComAttributeSet)
                {
                    // The remaining count is not checked. The item is released whenever COM
                    // returned one, whether or not the wrapper was built.
                    int iRef = Marshal.ReleaseComObject(oComAttributeSet);
                }
                if (m_bIsLogging == true)
                { 
                    m_log.LogParameter("Return", oAttributeSet);
                    m_log.LogFunctionEnd("AttributeSets.Add");
                }
            }
        }

        /// <summary>Removes an attribute set object from the collection.</summary>
        public void Remove(string attributeSetName)
        {
            // Reads m_log.IsLogging() here, where the other members read the cached m_bIsLogging
            // flag.
            if (m_log.IsLogging())
            {
                m_log.LogFunctionStart("AttributeSets.Remove", this, 1);
                m_log.LogParameter("In", "System.String", (attributeSetName ?? String.Empty).ToString());
            }
            if (attributeSetName == null)
            {
                // The name is rejected before any COM access, so nothing needs releasing on this
                // path.
                throw new Exceptions.RAD2dInvalidInput("New attributeSet name is null", m_log);
            }

            try
            {
                Interop.RAD2D.AttributeSets objCOMAttributeSets = this.ComRadObject;
                objCOMAttributeSets.Remove(attributeSetName);
            }
            catch
            {
                // Any failure, whether from acquisition or from the engine's Remove, is replaced
                // by a Rad2dException that names the set. The original exception is not passed on.
                String sError = String.Format("Could not remove {0} from AttributeSets.", attributeSetName);
                throw new Rad2dException(sError, m_log);
            }
            finally
            {
                ReleaseComAttributeSets();
                if (m_log.IsLogging())
                {
                    // Ends the log entry with LogFunctionEndToFile, not LogFunctionEnd.
                    m_log.LogFunctionEndToFile("AttributeSets.Remove");
                }
            }
        }
        #endregion

        #region "Read-Only Methods"
        /// <summary>Returns the class type (igRadAttributeSetsType) of the object.</summary>
        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionStart("AttributeSets.Type", this, 1);
                }
                // Starts as igUnknownType so the finally block has a value to log if the call
                // fails.
                ObjectType eType = ObjectType.igUnknownType;
                try
                {
                    Interop.RAD2D.AttributeSets objCOMAttributeSets = this.ComRadObject;
                    Interop.RAD2D.ObjectType igType = objCOMAttributeSets.Type;
                    // The interop enum is cast to the wrapper's ObjectType by numeric value, so
                    // the two enums must keep matching values.
                    eType = (ObjectType)igType;
                }
                catch
                {
                    // As in Remove, any failure becomes a plain Rad2dException.
                    throw new Rad2dException("AttributeSets.Type failed", m_log);
                }
                finally
                {
                    this.ReleaseComAttributeSets();
                    if (m_bIsLogging == true)
                    {
                        m_log.LogParameter("Return", eType.GetType().ToString(), eType.ToString());
                        m_log.LogFunctionEnd("AttributeSets.Type");
                    }
                }
                return eType;
            }
        }
        #endregion

        #endregion

        #region "Enumerators"
        /// <summary>Returns an enumerator used in iterating through the collection.</summary>
        public IEnumerator<AttributeSet> GetEnumerator()
        {
            // The enumerator holds this collection and calls its Count and integer indexer on
            // every step, so each MoveNext and each Current read makes a fresh COM round trip.
            // Skipping of null items is left off.
            return new RemotableEnumerator<AttributeSet, AttributeSets>(this);
        }

        /// <summary>Returns an enumerator used in iterating through the collection.</summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion

        #region "Dispose Methods"
        /// <summary>
        /// Sets this object to inactive, so that any state cached for this object is terminated when ImpExp session ends.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after the explicit dispose keeps the finalizer from running
            // Dispose(false) later.
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            // Checked before the disposed flag, so even a repeated Dispose call throws while a COM
            // reference is held.
            if (m_oComAttributeSets != null)
            {
                throw new Exceptions.RAD2dComObjNotReleased("AttributeSets being disposed with COM object elevated.  objComAttributeSets should be null.", m_log);
            }

            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Free other state (managed objects).
                }
                // The base dispose runs only once, because m_bDisposed guards later calls.
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
        #endregion

        #region "Private/Internal Classes"
        #region "RemotableEnumerator"
        /// <summary>Provides the basis for a generic collection of a parent item type</summary>
        private class RemotableEnumerator<TItemClass, TItemCollectionClass>
        : System.MarshalByRefObject, IEnumerator<TItemClass>
        where TItemClass : AttributeSet
        where TItemCollectionClass : AttributeSets
        {
            /// <summary>
            /// When true, MoveNext skips positions whose item comes back null instead of stopping
            /// on them. GetEnumerator above leaves it false.
            /// </summary>
            private bool m_bCheckForNullElement;

            //this override fixes a "not backward compatible change" between .NET 3.5 and 4.0 which was causing a remoting client to time out. 
            //see http://msdn.microsoft.com/en-us/library/system.marshalbyrefobject.initializelifetimeservice.aspx
            public override object InitializeLifetimeService()
            {
                // Returning null gives the remoted enumerator an unlimited lease, so a client
                // holding it is not cut off by lease expiry in the middle of an iteration.
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                // Starts before the first item, so the first MoveNext moves to index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            #region IDisposable

            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            public TItemClass Current
            {
                get
                {
                    // Each read builds a new AttributeSet through the collection's indexer, so two
                    // reads at the same position return distinct wrapper objects.
                    return this.m_CollectionInstance[m_Index] as TItemClass;
                }
            }

            void IDisposable.Dispose()
            {
                Dispose();
            }

            public void Dispose()
            {
                // fail safe if somehow Dispose is called again.
                m_Index = -1;
                // Drops the collection so the enumerator no longer keeps it reachable, and moves
                // m_Index back before the first item.
                m_CollectionInstance = null;
            }
            #endregion IDisposable

            #region IEnumerator
            object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Does the same lookup as the typed Current, but reports an
                        // IndexOutOfRangeException as InvalidOperationException, the non-generic
                        // enumerator convention for a position outside the collection.
                        return m_CollectionInstance[m_Index] as TItemClass;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException(); // Enumerator is positioned before the first item of the collection or after the last item
                    }
                }
            }

            bool IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            public bool MoveNext()
            {
                // We intentionaly do not check object type because 
                // polymorphism would be broken if we do
                bool _bIsSuccess = false;

                // Count is read from the engine on every call, so an empty collection ends
                // enumeration at once without moving m_Index.
                if (m_CollectionInstance.Count == 0)
                {
                    return _bIsSuccess;
                }

                // Opt-in handling for collections that report non-null items but
                // whose item at a specific index can be null.
                if (m_bCheckForNullElement)
                {
                    TItemClass _CurrentItem = null;
                    // Move forward to next non null element / last element
                    do
                    {
                        // Each pass advances, fetches and stops at the first non-null item.
                        // Otherwise the loop continues while m_Index stays inside 0 to Count - 1,
                        // and success is reported only when a non-null item was found.
                        ++m_Index;
                        _CurrentItem = m_CollectionInstance[m_Index] as TItemClass;

                        if (_CurrentItem != null)
                            break;
                    } while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (null != _CurrentItem)
                    {
                        _bIsSuccess = true;
                    }
                }
                else
                {
                    // Example with Count 2: m_Index goes -1 to 0 (true), then 0 to 1 (true), then
                    // 1 to 2 (false). A further call moves to 3 and still returns false.
                    ++m_Index;

                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        _bIsSuccess = true;
                    }
                }

                return _bIsSuccess;
            }

            void IEnumerator.Reset()
            {
                Reset();
            }

            public void Reset()
            {
                // Rewinding is not offered, so a fresh pass needs a new enumerator from
                // GetEnumerator.
                throw new NotSupportedException();
            }
            #endregion IEnumerator
            /// <summary>
            /// The current position: -1 before the first MoveNext and after Dispose.
            /// </summary>
            int m_Index;

            /// <summary>
            /// The wrapped collection, reached only through its public Count and indexer.
            /// </summary>
            TItemCollectionClass m_CollectionInstance;
        }
        #endregion
        #endregion
    }
}

namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// An empty internal class with no members.
    /// </summary>
    internal class AttributeSetsStub {}
}
