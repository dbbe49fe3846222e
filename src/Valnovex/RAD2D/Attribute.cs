/*
 * Wraps one named attribute in a named attribute set on a drawing element, sheet, document or
 * symbol properties object, keeping only the two names and a route back to the parent rather than
 * a live COM attribute. Every public member resolves the parent COM object and walks AttributeSets
 * and then AttributeSet by name to reach the attribute. It then does one read or write, logs the
 * call when logging is on, and releases the attribute in a finally block. Only one COM attribute
 * may be held at a time, so calls on one instance must not nest, and Dispose refuses to run while
 * one is held. The attribute type is cached after its first read.
 */
using System;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Each instance stands for one attribute found by set name and attribute name under its
    /// parent, and it holds no COM attribute between calls.
    /// </summary>
    public class Attribute : TransientObjectBase
    {
        #region DataMembers
        /// <summary>
        /// Guards Dispose(bool) so that base disposal runs only once.
        /// </summary>
        private bool m_bDisposed = false;
        /// <summary>
        /// Set only between ComRadObject and ReleaseComAttribute; a non-null value at any other
        /// time makes the next access and Dispose throw.
        /// </summary>
        private Interop.RAD2D.Attribute m_oComAttribute = null;
        /// <summary>
        /// Key used with the parent's AttributeSets indexer on every acquisition; it is fixed by
        /// the constructor.
        /// </summary>
        private string m_sAttributeSetName = null;
        /// <summary>
        /// Key used with the attribute set's indexer on every acquisition; it is fixed by the
        /// constructor.
        /// </summary>
        private string m_sAttributeName = null;
        /// <summary>
        /// Cache for AttributeType, where igAttrTypeNull marks a type that has not been read yet.
        /// </summary>
        private AttributeTypeConstants m_AttributeType = AttributeTypeConstants.igAttrTypeNull;
        #endregion
        #region Constructors
        /// <summary>
        /// Builds the wrapper from a parent identified by cache key, persist key and document; when
        /// no parent object is available, ComRadObject later fetches the parent again by key.
        /// </summary>
        internal Attribute(string sParentCachekey, int iParentKey, Document oDocument, Interop.RAD2D.ObjectType parentType, string sAttributeSetName, string sAttributeName)
            : base(sParentCachekey,iParentKey,oDocument,parentType)
        {
            m_sAttributeName = sAttributeName;
            m_sAttributeSetName = sAttributeSetName;
        }

        /// <summary>
        /// Builds the wrapper from a parent object; only the two names are stored here, and no
        /// lookup happens until a member is used.
        /// </summary>
        internal Attribute(object oComParent, Interop.RAD2D.ObjectType parentType, string sAttributeSetName, string sAttributeName)
            :base(oComParent,parentType)
        {              
            m_sAttributeName = sAttributeName;            
            m_sAttributeSetName = sAttributeSetName;
        }
        #endregion
        #region Destructor
        /// <summary>
        /// Runs the same disposal path with bDisposing false when the wrapper is collected without
        /// Dispose having been called.
        /// </summary>
        ~Attribute()
        {
            Dispose(false);
        }
        #endregion
        #region Private Methods
        
        /// <summary>
        /// Walks from a COM parent to the named attribute and leaves it in m_oComAttribute for the
        /// caller to release. The parent is cast to the interop interface matching ParentType,
        /// because each interface exposes its own AttributeSets property; a cast that does not fit
        /// the stated type raises InvalidCastException, which the outer catch passes to
        /// HandleRADError.
        /// </summary>
        private void GetComAttribute(object oComParent)
        {            
            Interop.RAD2D.AttributeSets oComAttributeSets = null;
            Interop.RAD2D.AttributeSet oComAttributeSet = null;
            int iCount;

            try
            {
                // The branches differ only in the interface used, and a ParentType that does not
                // match the actual object makes that cast fail.
                if (ParentType == Interop.RAD2D.ObjectType.igArc2d)
                {
                    Interop.RAD2D.Arc2d oComArc = (Interop.RAD2D.Arc2d)oComParent;
                    oComAttributeSets = oComArc.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igCircle2d)
                {
                    Interop.RAD2D.Circle2d oComCircle = (Interop.RAD2D.Circle2d)oComParent;
                    oComAttributeSets = oComCircle.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igComplexString2d)
                {
                    Interop.RAD2D.ComplexString2d oComCompStr = (Interop.RAD2D.ComplexString2d)oComParent;
                    oComAttributeSets = oComCompStr.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igDocument)
                {
                    Interop.RAD2D.Document oComDoc = (Interop.RAD2D.Document)oComParent;
                    oComAttributeSets = oComDoc.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igEllipse2d)
                {
                    Interop.RAD2D.Ellipse2d oComEllipse = (Interop.RAD2D.Ellipse2d)oComParent;
                    oComAttributeSets = oComEllipse.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igEllipticalArc2d)
                {
                    Interop.RAD2D.EllipticalArc2d oComEllipticalArc = (Interop.RAD2D.EllipticalArc2d)oComParent;
                    oComAttributeSets = oComEllipticalArc.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igLine2d)
                {
                    Interop.RAD2D.Line2d oComLine2d = (Interop.RAD2D.Line2d)oComParent;
                    oComAttributeSets = oComLine2d.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSymbol2d)
                {
                    // Multi symbols and smart symbols (below) are both read through Symbol2d.
                    Interop.RAD2D.Symbol2d oComMultiSym = (Interop.RAD2D.Symbol2d)oComParent;
                    oComAttributeSets = oComMultiSym.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igPoint2d)
                {
                    Interop.RAD2D.Point2d oComPt = (Interop.RAD2D.Point2d)oComParent;
                    oComAttributeSets = oComPt.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igRectangle2d)
                {
                    Interop.RAD2D.Rectangle2d oComRect = (Interop.RAD2D.Rectangle2d)oComParent;
                    oComAttributeSets = oComRect.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igLineString2d)
                {
                    Interop.RAD2D.LineString2d oComLnStr = (Interop.RAD2D.LineString2d)oComParent;
                    oComAttributeSets = oComLnStr.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igBsplineCurve2d)
                {
                    // Smart curves are read through BSplineCurve2d.
                    Interop.RAD2D.BSplineCurve2d oComBSpline = (Interop.RAD2D.BSplineCurve2d)oComParent;
                    oComAttributeSets = oComBSpline.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igDimension)
                {
                    Interop.RAD2D.Dimension oComDim = (Interop.RAD2D.Dimension)oComParent;
                    oComAttributeSets = oComDim.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSymbol2d)
                {
                    Interop.RAD2D.Symbol2d oComSmtSym = (Interop.RAD2D.Symbol2d)oComParent;
                    oComAttributeSets = oComSmtSym.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igTextBox)
                {
                    Interop.RAD2D.TextBox oComTxtBx = (Interop.RAD2D.TextBox)oComParent;
                    oComAttributeSets = oComTxtBx.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igBoundary2d)
                {
                    Interop.RAD2D.Boundary2d oComSmoothReg = (Interop.RAD2D.Boundary2d)oComParent;
                    oComAttributeSets = oComSmoothReg.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSimpleDependencyObject)
                {                    
                    Interop.RAD2D.SimpleDependencyObject oComSimpDep = (Interop.RAD2D.SimpleDependencyObject)oComParent;
                    oComAttributeSets = oComSimpDep.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSimpleGraphicsBag)
                {                 
                    Interop.RAD2D.SimpleGraphicsBag oComSimpBag = (Interop.RAD2D.SimpleGraphicsBag)oComParent;
                    oComAttributeSets = oComSimpBag.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igGroup)
                {
                    Interop.RAD2D.Group oComGroup = (Interop.RAD2D.Group)oComParent;
                    oComAttributeSets = oComGroup.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSheet)
                {
                    Interop.RAD2D.Sheet oComSheet = (Interop.RAD2D.Sheet)oComParent;
                    oComAttributeSets = oComSheet.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSmartFrame2d)
                {
                    Interop.RAD2D.SmartFrame2d oComSmtFrm = (Interop.RAD2D.SmartFrame2d)oComParent;
                    oComAttributeSets = oComSmtFrm.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igSymbolProperties)
                {
                    Interop.RAD2D.SymbolProperties oComSymProp = (Interop.RAD2D.SymbolProperties)oComParent;
                    oComAttributeSets = oComSymProp.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igRelation ||
                         ParentType == Interop.RAD2D.ObjectType.igRelation2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintDistance ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHint2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintDistance2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintOffset ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintDistance3d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintOffset2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationPoint ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationPoint2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintLine2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintOffset3d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintPoint2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintArc2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintCircle2d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintLine3d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintPoint3d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintArc3d ||
                         ParentType == Interop.RAD2D.ObjectType.igRelationHintCircle3d)
                {
                    // All the relation and relation hint types listed above share Relation2d for
                    // this lookup; the offset and distance-along relations that follow each need
                    // their own interface.
                    Interop.RAD2D.Relation2d oComRelation = (Interop.RAD2D.Relation2d)oComParent;
                    oComAttributeSets = oComRelation.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igRelationOffsetHint2d)
                {
                    Interop.RAD2D.OffsetWithHintRelation2d oComOffsetWithHint = (Interop.RAD2D.OffsetWithHintRelation2d)oComParent;
                    oComAttributeSets = oComOffsetWithHint.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igRelationOffset2d)
                {
                    Interop.RAD2D.OffsetRelation2d oComOffsetRelation = (Interop.RAD2D.OffsetRelation2d)oComParent;
                    oComAttributeSets = oComOffsetRelation.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igRelationDistanceAlong2d)
                {
                    Interop.RAD2D.DistanceAlongRelation2d oComDistAlong = (Interop.RAD2D.DistanceAlongRelation2d)oComParent;
                    oComAttributeSets = oComDistAlong.AttributeSets;
                }
                else if (ParentType == Interop.RAD2D.ObjectType.igAttributeSets || ParentType == Interop.RAD2D.ObjectType.igDependencyNetworkObject)
                {
                    try
                    {
                        // Late binding with dynamic resolves AttributeSets at run time, so a
                        // parent without that property surfaces as a runtime binder exception,
                        // which is handed to HandleRADError.
                        dynamic atts = oComParent;
                        oComAttributeSets = atts.AttributeSets;
                    }
                    catch (Exception e)
                    {
                        HandleRADError(e, "Error in getting AttributeSet from Com Object.");
                    }                    
                }
                else
                {
                    // Any other parent type is rejected, and the outer catch handles this
                    // exception like every other error.
                    throw new Rad2dTransientObjectInvalidParent("Invalid parent type for attribute " + ParentType.ToString(), m_log);
                }

                // Catches a null AttributeSets from any branch before it is indexed.
                if (oComAttributeSets == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("AttributeSets collection does not exist", m_log);
                }
                // The set and the attribute are both looked up by name through the collections'
                // indexers.
                oComAttributeSet = oComAttributeSets[m_sAttributeSetName];
                
                if(oComAttributeSet == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("AttributeSets does not exist " + m_sAttributeSetName, m_log);
                }
                // The attribute is not null-checked here; ComRadObject checks m_oComAttribute
                // after this method returns.
                m_oComAttribute = oComAttributeSet[m_sAttributeName];
            }
            catch (Exception e)
            {
                HandleRADError(e, e.Message);
            }
            finally
            {
                // The collection and the set are released on every path, success or failure, so
                // only the attribute reference outlives this method.
                if (oComAttributeSets != null)
                {
                    iCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComAttributeSets);
                }

                if (oComAttributeSet != null)
                {
                    iCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComAttributeSet);
                }
            }
        }
        /// <summary>
        /// Acquires the COM attribute for one access. It throws RAD2dComObjNotReleased if one is
        /// still held, so each caller pairs it with ReleaseComAttribute in a finally block before
        /// the next access. For example, GetArrayValue first reads ValueIsArray and AttributeType,
        /// each of which releases its own reference, and only then takes its own.
        /// </summary>
        private Interop.RAD2D.Attribute ComRadObject
        {
            get
            {
                if (m_oComAttribute != null)
                    throw new RAD2dComObjNotReleased("Calling GetComAttribute with COM object elevated.  m_oComAttribute should be null.",m_log);

                // ParentObject picks the route: when it is null, the parent is fetched again from
                // its persist key and document; otherwise the parent wrapper supplies the COM
                // object.
                object oParent = ParentObject;
                try
                {
                    if (oParent == null)
                    {
                        // A null result is reported as Rad2dStalePointerException, naming the
                        // attribute.
                        object oComParent = ApplicationStarter.GetComObject(ParentPersistKey, ParentDocument);
                        if (oComParent == null)
                        {
                            throw new Rad2dStalePointerException("Parent of Attribute is stale " + m_sAttributeName, m_log);
                        }

                        GetComAttribute(oComParent);
                        // Only the attribute reference is kept, so the parent fetched by key is
                        // released as soon as the lookup returns.
                        int c = System.Runtime.InteropServices.Marshal.ReleaseComObject(oComParent);
                    }
                    else
                    {
                        object oComParent = null;
                        // ParentType also chooses the wrapper cast here, so it must match the kind
                        // of object stored as the parent.
                        if (ParentType == Interop.RAD2D.ObjectType.igDocument)
                        {
                            Document oParentDoc = (Document)oParent;
                            oComParent = oParentDoc.GetInternalComDocument();
                        }
                        else if (ParentType == Interop.RAD2D.ObjectType.igSheet)
                        {
                            Sheet parent = (Sheet)oParent;
                            oComParent = parent.GetComSheet();
                        }
                        else if (ParentType == Interop.RAD2D.ObjectType.igSymbolProperties)
                        {
                            // For symbol properties, the parent document's internal COM
                            // document gives the SymbolProperties object that becomes the parent.
                            oComParent = ((Interop.RAD2D.Document)ParentDocument.GetInternalComDocument()).SymbolProperties;
                        }
                        else
                        {
                            // Every other parent type is cast to DrawingObjectBase, whose
                            // ComRadObject gives the COM parent.
                            DrawingObjectBase dObj = (DrawingObjectBase)oParent;
                            oComParent = dObj.ComRadObject;
                        }

                        try
                        {
                            GetComAttribute(oComParent);
                        }
                        finally
                        {
                            // The SymbolProperties object is fetched on each call, so it is
                            // released once the lookup returns.
                            if (ParentType == Interop.RAD2D.ObjectType.igSymbolProperties && oComParent != null)
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(oComParent);
                        }
                    }
                }
                catch (Exception e)
                {
                    string sErrMsg = "GetComAttributeSets failed" + e.Message.ToString();
                    HandleRADError(e, sErrMsg);
                }

                // Whatever the error handling above does, this getter never returns null: when no
                // attribute is held, it throws Rad2dInvalidComObject.
                if (m_oComAttribute == null)
                {
                    throw new Rad2dInvalidComObject("GetComAttribute failed",m_log);
                }
                return m_oComAttribute;
            }
        }

        /// <summary>
        /// Releases the held attribute and clears the field, so the next ComRadObject call can
        /// acquire again. It returns the reference count that ReleaseComObject reports, or 0 when
        /// nothing was held; that case is only logged, so a finally block that reaches it after a
        /// failed acquisition raises nothing new.
        /// </summary>
        private int ReleaseComAttribute()
        {
            int iCount = 0;

            if (m_oComAttribute == null)
            {
                m_log.LogException("Calling ReleaseComAttributeSet with null COM object.  m_oComAttributeSet should not be null.");
            }
            else
            {
                iCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(m_oComAttribute);
                m_oComAttribute = null;    
            }
            return iCount;
        }        
        #endregion
        #region Virtual Methods
        /// <summary>
        /// Returns a freshly acquired COM attribute to the caller and clears m_oComAttribute, so
        /// later members here and Dispose are not blocked.
        /// </summary>
        internal override object ComfromNet()
        {
            object oComAttribute = ComRadObject;
            m_oComAttribute = null;
            return oComAttribute;
        }
       

        #endregion
        #region Public Properties
        /// <summary>
        /// The type is read from COM only while the cache still holds igAttrTypeNull; after the
        /// first successful read, later reads return m_AttributeType without a COM call for the
        /// type.
        /// </summary>
        public AttributeTypeConstants AttributeType
        {
            get 
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Attribute.Type",this,1);

                try
                {
                    if (m_AttributeType == AttributeTypeConstants.igAttrTypeNull)
                    {
                        Interop.RAD2D.Attribute oComAtt = ComRadObject;
                        m_AttributeType = (Valnovex.RAD2D.AttributeTypeConstants)oComAtt.AttributeType;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, e.Message);
                }
                finally
                {
                    ReleaseComAttribute();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", m_AttributeType.GetType().ToString(), m_AttributeType.ToString());
                    m_log.LogFunctionEnd("Attribute.Type");
                }
                return m_AttributeType; 
            }
        }

        /// <summary>
        /// Returns the attribute's array in outArray as a new array whose element type follows the
        /// attribute type. outArray stays null when the attribute is not an array, when its element
        /// type is decimal, string, geometry or object, or when a COM call fails.
        /// </summary>
        public void GetArrayValue(out System.Array outArray)
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("Attribute.GetArrayValue",this,1);

            // These empty typed arrays are the initial ref argument for each element type; the COM
            // call replaces the reference with the array it returns, and the result is then cast
            // back to that type.
            int[] arInt = new int[0];
            bool[] arBool = new bool[0];
            double[] arDouble = new double[0];
            System.Int16[] arShort = new System.Int16[0];
            System.DateTime[] arDateTime = new System.DateTime[0];
            System.Single[] arSng = new System.Single[0];
            System.Byte[] arByte = new System.Byte[0];

            // Assigned before the try, so every early exit leaves null rather than an unassigned
            // out parameter.
            outArray = null;

            try
            {
                // ValueIsArray and AttributeType each take and release their own COM reference, so
                // both run before ComRadObject is taken below; reading either of them after that
                // point would hit the already-held check.
                bool bIsArray = ValueIsArray;
                if (bIsArray)
                {
                    AttributeTypeConstants eType = AttributeType;
                    // The reported type combines the element type with the array flag, and
                    // clearing the flag leaves only the element type; for example, a double array
                    // yields igAttrTypeDouble and takes the double case.
                    eType = eType & ~AttributeTypeConstants.igAttrTypeArray;

                    Interop.RAD2D.Attribute oComAttr = ComRadObject;

                    // Each case takes the same steps: it passes COM a typed empty array by ref,
                    // casts the returned object back, and copies it into an array of the same
                    // length made by Array.CreateInstance, so the caller gets an array distinct
                    // from the one COM returned.
                    switch (eType)
                    {
                        case AttributeTypeConstants.igAttrTypeInteger:
                            object oAr = arInt;
                            oComAttr.GetArrayValue(ref oAr);
                            arInt = (int[])oAr;

                            outArray = Array.CreateInstance(typeof(int), arInt.Length);
                            Array.Copy((Array)oAr, outArray, arInt.Length);
                            break;
                        case AttributeTypeConstants.igAttrTypeBoolean:
                            object oBo = arBool;
                            oComAttr.GetArrayValue(ref oBo);
                            arBool = (bool[])oBo;
                            outArray = Array.CreateInstance(typeof(bool), arBool.Length);
                            Array.Copy((Array)oBo, outArray, arBool.Length);
                            break;
                        case AttributeTypeConstants.igAttrTypeDouble:
                            object oDb = arDouble;
                            oComAttr.GetArrayValue(ref oDb);
                            arDouble = (double[])oDb;
                            outArray = Array.CreateInstance(typeof(double), arDouble.Length);
                            Array.Copy((Array)oDb, outArray, arDouble.Length);
                            break;
                        case AttributeTypeConstants.igAttrTypeShort:
                            object oSh = arShort;
                            oComAttr.GetArrayValue(ref oSh);
                            arShort = (System.Int16[])oSh;
                            outArray = Array.CreateInstance(typeof(System.Int16), arShort.Length);
                            Array.Copy((Array)oSh, outArray, arShort.Length);
                            break;
                        case AttributeTypeConstants.igAttrTypeDate:
                            object oDT = arDateTime;
                            oComAttr.GetArrayValue(ref oDT);
                            arDateTime = (System.DateTime[])oDT;
                            outArray = Array.CreateInstance(typeof(System.DateTime), arDateTime.Length);
                            Array.Copy((Array)oDT, outArray, arDateTime.Length);
                            break;
                        case AttributeTypeConstants.igAttrTypeSingle:
                            object oSi = arSng;
                            oComAttr.GetArrayValue(ref oSi);
                            arSng = (System.Single[])oSi;
                            outArray = Array.CreateInstance(typeof(System.Single), arSng.Length);
                            Array.Copy((Array)oSi, outArray, arSng.Length);
                            break;
                        case AttributeTypeConstants.igAttrTypeByte:
                            object oBy = arByte;
                            oComAttr.GetArrayValue(ref oBy);
                            arByte = (System.Byte[])oBy;
                            outArray = Array.CreateInstance(typeof(System.Byte), arByte.Length);
                            Array.Copy((Array)oBy, outArray, arByte.Length);
                            break;
                        // These element types have no copy step, so outArray stays null for them.
                        case AttributeTypeConstants.igAttrTypeDecimal:
                        case AttributeTypeConstants.igAttrTypeString:
                        case AttributeTypeConstants.igAttrTypeGeometry:
                        case AttributeTypeConstants.igAttrTypeObject:
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }
            finally
            {
                ReleaseComAttribute();
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", outArray);
                m_log.LogFunctionEnd("Attribute.GetArrayValue");
            }            
        }

        /// <summary>
        /// Reads Value and converts it by unboxing through object, so for value types T must be
        /// exactly the stored type. For example, an attribute holding a boxed int reads as
        /// GetValue&lt;int&gt;, but GetValue&lt;long&gt; raises InvalidCastException, which goes to
        /// HandleRADError and leaves value at default(T) unless the handler throws.
        /// </summary>
        public T GetValue<T>()
        {    
            T value = default(T);

            if (m_bIsLogging)
                m_log.LogFunctionStart("Attribute.GetValue",this,1);

            try
            {
                Interop.RAD2D.Attribute oComAttr = ComRadObject;
                value = (T)(object)oComAttr.Value;
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }
            finally
            {
                ReleaseComAttribute();
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", value == null ? typeof(T).ToString() : value.GetType().ToString(), Convert.ToString(value));
                m_log.LogFunctionEnd("Attribute.GetValue");
            }
            return value;
        }

        /// <summary>
        /// Writes Value with the argument passed as object; null is rejected before logging and
        /// before any COM reference is taken.
        /// </summary>
        public void SetValue<T>(T value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Attribute.SetValue", this, 1);
                m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
            }

            try
            {
                Interop.RAD2D.Attribute oComAttr = ComRadObject;                
                oComAttr.Value = value;
            }
            catch (Exception e)
            {
                HandleRADError(e, "");
            }
            finally
            {
                ReleaseComAttribute();
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Attribute.SetValue");
            }
        }

        // NOTE:  GetValue and SetValue methods are not directly callable from VB.NET due to
        // Generics issue (they do not default to type object).  Calling this functions directly
        // from a dll built with VB.NET (and are thus declared with the Public Function/Sub value<object> syntax)
        // must use the CallByName function/API to achieve the same results:
        // e.g. CallByName(oAtt, "GetValue", CallType.Method, retObj);
        public object GetValue()
        {
            // With T as object, the cast in GetValue<T> accepts whatever Value holds, so no type
            // mismatch can occur on this path.
            return this.GetValue<object>();
        }

        public void SetValue(object value)
        {
            // Null still raises ArgumentNullException, because the generic overload checks before
            // any COM access.
            this.SetValue<object>(value);
        }

        /// <summary>
        /// Reads or writes the hidden flag in one acquire, use and release cycle.
        /// </summary>
        public bool Hidden
        {
            get 
            {
                // Starts as true, and that is what the getter returns if the COM read fails and
                // the error handler returns.
                bool bRet = true;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Attribute.Hidden",this,1);
                
                try
                {
                    Interop.RAD2D.Attribute oComAttr = ComRadObject;
                    bRet = oComAttr.Hidden;  
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    ReleaseComAttribute();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bRet.ToString());
                    m_log.LogFunctionEnd("Attribute.Hidden");          
                }

                return bRet; 
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Attribute.Hidden",this,1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    Interop.RAD2D.Attribute oComAttr = ComRadObject;                    
                    oComAttr.Hidden = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    ReleaseComAttribute();
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Attribute.Hidden");
                }
            }
        }

        /// <summary>
        /// Read from the COM attribute on every call rather than taken from m_sAttributeName, which
        /// is only the lookup key.
        /// </summary>
        public string Name
        {
            get 
            {
                string sRetVal = null;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Attribute.Name",this,1);

                try
                {
                    Interop.RAD2D.Attribute oComAttr = ComRadObject;
                    sRetVal = oComAttr.Name;  
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    ReleaseComAttribute();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", sRetVal.ToString());
                    m_log.LogFunctionEnd("Attribute.Name");
                }
                return sRetVal;
            }
        }

        /// <summary>
        /// Reads or writes the read-only flag in one acquire, use and release cycle; like Hidden,
        /// the getter's fallback value is true.
        /// </summary>
        public bool Readonly
        {
            get 
            {
                bool bRet = true;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Attribute.Readonly",this,1);

                try
                {
                    Interop.RAD2D.Attribute oComAttr = ComRadObject;
                    bRet = oComAttr.Readonly;  
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    ReleaseComAttribute();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bRet.ToString());
                    m_log.LogFunctionEnd("Attribute.Readonly");
                }
                return bRet; 
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Attribute.Readonly",this,1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    Interop.RAD2D.Attribute oComAttr = ComRadObject;
                    oComAttr.Readonly = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    ReleaseComAttribute();
                }

                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("Attribute.Readonly");
                }
            }
        }

        /// <summary>
        /// Queried by GetArrayValue and SetArrayValue before they acquire the attribute; since this
        /// getter takes and releases its own reference, it must complete first.
        /// </summary>
        public bool ValueIsArray
        {
            get 
            {
                // Starts as true, and that is what is returned if the COM read fails and the error
                // handler returns.
                bool bRet = true;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Attribute.ValueIsArray",this,1);

                try
                {
                    Interop.RAD2D.Attribute oComAttr = ComRadObject;
                    bRet = oComAttr.ValueIsArray;  
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    ReleaseComAttribute();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", bRet.ToString());
                    m_log.LogFunctionEnd("Attribute.ValueIsArray");
                }
                return bRet; 
            }
        }
        /// <summary>
        /// Passes the caller's array to COM as it is, with no copy or element type check. When
        /// ValueIsArray reports false, nothing is written and no error is raised.
        /// </summary>
        public void SetArrayValue(Array AttrArray)
        {
            if(m_bIsLogging)
            {
                // The logging loop reads elements with GetValue(i), so AttrArray must be
                // one-dimensional and free of null elements when logging is on.
                m_log.LogFunctionStart("Attribute.SetArrayValue",this, AttrArray.Length);
                for(int i = 0; i < AttrArray.Length; ++i)
                {
                    m_log.LogParameter("In", "object", AttrArray.GetValue(i).ToString());
                }
            }

            // ValueIsArray runs and releases its reference before ComRadObject is taken inside the
            // try.
            if(ValueIsArray)
            {
                try
                {               
                    object oAr = AttrArray;
                    Interop.RAD2D.Attribute oComAttr = ComRadObject;
                    oComAttr.SetArrayValue(oAr);
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    ReleaseComAttribute();
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Attribute.SetArrayValue");
            }
        }
        #endregion
        #region Public Overridden Properties
        /// <summary>
        /// Returns the object type COM reports for the attribute, read on every call; igUnknownType
        /// is the starting value and is what remains if the read fails and the handler returns.
        /// </summary>
        public override ObjectType Type
        {
            get
            {
                ObjectType eRetType = ObjectType.igUnknownType;
                if (m_bIsLogging)
                    m_log.LogFunctionStart("Attribute.Type",this,1);

                try
                {
                    Interop.RAD2D.Attribute oComAttr = ComRadObject;
                    Interop.RAD2D.ObjectType oInteropType = oComAttr.Type;  
                    eRetType = (ObjectType)oInteropType;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "");
                }
                finally
                {
                    ReleaseComAttribute();
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eRetType.GetType().ToString(), eRetType.ToString());
                    m_log.LogFunctionEnd("Attribute.Type");
                }
                return eRetType; 
            }
        }
        #endregion
        #region Public/Private Overridden Methods
        /// <summary>
        /// Releases the object and suppresses finalization.  Calls protected overridden version of Dispose.
        /// </summary>
        internal override void Dispose()
        {
            // Finalization is suppressed only after Dispose(true) returns, so a throw from it
            // leaves the finalizer still scheduled.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected overridden implementation of Dispose - calls base class to release
        /// managed resources in base classes.  
        /// Destructor also invokes this method.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            // Disposal requires that no COM attribute be held; this check is skipped on the
            // finalizer path.
            if (bDisposing && m_oComAttribute != null)
                throw new RAD2dComObjNotReleased("Attribute being disposed with COM object elevated.  m_oComAttribute should be null.",m_log);
            
            // Repeated calls skip base disposal once m_bDisposed is set.
            if (m_bDisposed == false)
            {
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
