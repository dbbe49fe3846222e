/*
 * Wraps an engine relation COM object so callers can read its index, its type, its related objects
 * and its attribute sets. Each member gets the COM object through ComRadRelation2d, which throws a
 * stale-pointer exception when the base's ComRadObject is null. The engine call runs inside a try
 * block, and any failure goes to HandleRADError. When m_bIsLogging is set, each call is bracketed
 * by start and end log entries. Attribute sets are built from a persist key that is parsed from
 * the COM key once and then cached. Disposal runs once and hands the release to the base class.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// The COM object, object type, roadmap and read-only flag are passed straight to
    /// DrawingObjectBase, and this class keeps only its own disposal flag.
    /// </summary>
    public class Relation2d : DrawingObjectBase
    {
        /// <summary>
        /// constructor for Relation2d - create from com object
        /// </summary>
        /// <param name="line2d">Com object for Relation2d</param>
        internal Relation2d(Valnovex.RAD2D.Interop.RAD2D.Relation2d line2d, Valnovex.RAD2D.Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, Boolean readOnlyFlag):base(line2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~Relation2d()
        {
            // Do not re-create Dispose clean-up code here.
            Dispose(false);
        }

        /// <summary>
        /// Set after the first Dispose(bool) call, so the base cleanup is not repeated if Dispose
        /// is called again.
        /// </summary>
        private bool m_bDisposed = false;

        private Valnovex.RAD2D.Interop.RAD2D.Relation2d ComRadRelation2d
        {
            get
            {
                // The explicit cast gives null only when ComRadObject is null, which is the case
                // the check below turns into a stale-pointer exception.
                Valnovex.RAD2D.Interop.RAD2D.Relation2d rad2d = (Valnovex.RAD2D.Interop.RAD2D.Relation2d)ComRadObject;

                // throw an exception if we couldn't retrieve a valid com object - possibly because the pointer is invalid
                if (rad2d == null)
                {
                    throw new Rad2dStalePointerException("Relation2d is invalid/stale.", m_log);
                }

                return rad2d;
            }
        }

        /// <summary>
        /// retrieves the Com Map Persist Key and stores it in m_iComPersistKey - this uniquely identifies the Attribute Sets of the object
        /// </summary>
        /// <returns>Com Map Persist Key if success - throws if failure</returns>
        private int ComPersistKey
        {
            get
            {
                // Zero means the key has not been fetched yet, so a key that really parses to 0 is
                // fetched again on every access, while a key such as "42" is cached as 42 after
                // the first call.
                if (m_iComPersistKey == 0)
                {
                    string sKey = null;
                    try
                    {
                        // Any COM failure here is replaced by Rad2dExpectedObjectIsNullException,
                        // so the original exception is not passed on.
                        sKey = ComRadRelation2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // On a parse failure TryParse writes 0 into the field, which leaves the cache
                    // in its not-fetched state so the next access tries again.
                    if (int.TryParse(sKey, out m_iComPersistKey) == false)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }

                return m_iComPersistKey;
            }
        }

        #region "RAD object model wrapper methods"


        /// <summary>
        /// returns the AttributeSets on this object
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {
                AttributeSets oAttributeSets = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Relation2d.AttributeSets", this, 1);
                }

                try
                {
                    //build oAttributeSets from main map table for this object
                    oAttributeSets = new AttributeSets(OIDRoadmap, ComPersistKey, Document, (Interop.RAD2D.ObjectType)RADObjectType);
                    if (oAttributeSets == null)
                    {
                        throw new RAD2dNullReturned("Could not return a valid AttributeSets object", m_log);
                    }
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in Relation2d.AttributeSets.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<AttributeSet>("Return", oAttributeSets);
                    m_log.LogFunctionEnd("Relation2d.AttributeSets");
                }

                // If HandleRADError returns instead of throwing, callers get null here.
                return oAttributeSets;
            }
        }

        public void GetRelatedObject(int index, out object GraphicObject, out int Keypoint_Index)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Relation2d.GetRelatedObject", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());
            }

            object oRawGraphicObject = null;
            Valnovex.RAD2D.Interop.RAD2D.Relation2d oCom2d = null;

            // The out parameters are assigned before the try block, so they still hold null and 0
            // when the COM call or the wrapping fails.
            GraphicObject = null;
            Keypoint_Index = 0;

            try
            {
                oCom2d = ComRadRelation2d;
                // The engine fills the raw related object and the keypoint index by reference. The
                // raw object is then mapped through WrapperCacheManager to its wrapper, and a null
                // result there is treated as an error.
                oCom2d.GetRelatedObject(index, ref oRawGraphicObject, ref Keypoint_Index);
                GraphicObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRawGraphicObject);
                if (GraphicObject == null)
                {
                    throw new RAD2dNullReturned("Could not return a valid GraphicObject object", m_log);
                }
            }
            catch (Exception exc)
            {
                HandleRADError(exc, "Error in Relation2d.GetRelatedObject.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("In", GraphicObject);
                m_log.LogParameter("In", "System.Int32", Keypoint_Index.ToString());
                m_log.LogFunctionEnd("Relation2d.GetRelatedObject");
            }
        }

        public void GetRelatedObjectCount(out int Count)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Relation2d.GetRelatedObjectCount", this, 1);
            }

            Valnovex.RAD2D.Interop.RAD2D.Relation2d oCom2d = null;
            // Count is preset to 0, so a failed engine call that HandleRADError does not rethrow
            // reports zero related objects.
            Count = 0;

            try
            {
                oCom2d = ComRadRelation2d;
                oCom2d.GetRelatedObjectCount(ref Count);
            }
            catch (Exception exc)
            {
                HandleRADError(exc, "Error in Relation2d.GetRelatedObjectCount.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", Count.ToString());
                m_log.LogFunctionEnd("Relation2d.GetRelatedObjectCount");
            }
        }

        public int index
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Relation2d.index", this, 1);
                }

                // Stays 0 if the engine call fails and HandleRADError returns.
                int iValue = 0;
                Valnovex.RAD2D.Interop.RAD2D.Relation2d oCom2d = null;

                try
                {
                    oCom2d = ComRadRelation2d;
                    iValue = oCom2d.index;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc, "Error in getting  Relation2d.index value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iValue.ToString());
                    m_log.LogFunctionEnd("Relation2d.index");
                }

                return iValue;
            }
        }


        public override bool IsAttributeSetPresent(String Name)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Relation2d.IsAttributeSetPresent", this, 0);
                m_log.LogParameter("In", "System.String", Name);
            }

            Valnovex.RAD2D.Interop.RAD2D.Relation2d com = null;
            bool bIsSet = false;

            try
            {
                com = ComRadRelation2d;
                // Name is passed unchanged to the engine, which decides whether the named set
                // exists. False is returned if the call fails without a rethrow.
                bIsSet = com.get_IsAttributeSetPresent(Name);
            }
            catch (Exception exc)
            {
                HandleRADError(exc, "Error in  Relation2d.IsAttributeSetPresent.");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bIsSet.ToString());
                m_log.LogFunctionEnd("Relation2d.IsAttributeSetPresent");
            }

            return bIsSet;
        }

        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Relation2d.Type", this, 1);
                }
                Valnovex.RAD2D.Interop.RAD2D.Relation2d oCom2d = null;
                Valnovex.RAD2D.Interop.RAD2D.ObjectType iValue = Valnovex.RAD2D.Interop.RAD2D.ObjectType.igRelation;
                // This default is what callers get on failure, so a failed call reports igDocument
                // rather than igRelation.
                ObjectType objType = ObjectType.igDocument;
                try
                {
                    oCom2d = ComRadRelation2d;
                    iValue = ComRadRelation2d.Type;
                    // The interop enum is converted to the wrapper's ObjectType by its numeric
                    // value, so the two enums must keep matching values.
                    objType = (ObjectType)iValue;
                }
                catch (Exception exc)
                {
                    HandleRADError(exc, "Error in getting  Relation2d.Type value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objType.GetType().ToString(), objType.ToString());
                    m_log.LogFunctionEnd("Relation2d.Type");
                }

                return objType;
            }
        }
        #endregion




        #region Cleanup code
        /// <summary>
        /// After Dispose(true) the finalizer is suppressed, so the destructor's Dispose(false) path
        /// does not run for an object that has already been released.
        /// </summary>
        internal override void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this); // This object will be cleaned up by the Dispose method.
        }

        /// <summary>
        /// bDisposing is passed to the base unchanged, and the flag is set only after the base
        /// cleanup returns, so a throwing base cleanup leaves the object marked as not disposed.
        /// </summary>
        protected override void Dispose(Boolean bDisposing)
        {
            //once only.
            if (!m_bDisposed)
            {
                //Cleanup Unmanaged code
                base.Dispose(bDisposing);
                
                m_bDisposed = true;              
            }
        }
        #endregion
    }
}
