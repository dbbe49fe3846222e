/*
 * Wraps a COM distance-along relation as a drawing object. Its distance, distance index, index,
 * type and related objects are reached through members that each get the COM object by a
 * stale-checked cast of the base class's COM reference. Every member follows the same pattern:
 * optional logging, then a try block whose failures go to HandleRADError, with a default value
 * returned if that handler returns. The persistent key is read once from the COM object, parsed to
 * an integer, cached, and then used to build attribute sets for this relation. Related objects
 * come back from COM as raw objects and are wrapped through the shared wrapper cache before the
 * caller sees them.
 */
using System;
using System.Windows.Forms;
using Valnovex.RAD2D.Exceptions;

using StubComRad = Valnovex.RAD2D.Interop.RAD2D;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D
{
    public class DistanceAlongRelation2d : DrawingObjectBase
    {
        /// <summary>
        /// Kept separate from the base class's state so that this class's Dispose(bool) forwards to
        /// the base at most once.
        /// </summary>
        private bool m_bDisposed = false;

        /// <summary>
        /// The COM reference, object type, OID roadmap and read-only flag are all handed to the
        /// base class; this class declares no other field besides its dispose flag.
        /// </summary>
        internal DistanceAlongRelation2d(StubComRad.DistanceAlongRelation2d line2d, StubComRad.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(line2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {

        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~DistanceAlongRelation2d()
        {
            // Runs only if Dispose was not called, and passes bDisposing as false.
            Dispose(false);
        }

        //**********************************************************************
        // Private Member Property : ComRadDistanceAlongRelation2d
        // Return Type :  StubComRad.DistanceAlongRelation2d
        //
        // Description : Conversion of object from .NET class object to raw COM object
        //
        //**********************************************************************
        private StubComRad.DistanceAlongRelation2d ComRadDistanceAlongRelation2d
        {

            get
            {
                // This is an explicit cast, so a base COM object of another type throws
                // InvalidCastException, while a null one passes the cast and is caught by the
                // check below.
                StubComRad.DistanceAlongRelation2d oComRad = (StubComRad.DistanceAlongRelation2d)ComRadObject;
                if (null == oComRad)
                {
                    throw new Rad2dStalePointerException("DistanceAlongRelation2d is invalid/stale.", m_log);
                }
                return oComRad;
            }
        }
        /// <summary>
        /// The key is fetched lazily: m_iComPersistKey equal to 0 means it has not been read yet.
        /// </summary>
        private int ComPersistKey
        {

            get
            {
                if (0 == m_iComPersistKey)
                {
                    string sPersistKey = null;
                    try
                    {
                        // get_Key(false) returns the key as a string; any COM failure is replaced
                        // by Rad2dExpectedObjectIsNullException, and the original exception is not
                        // passed on.
                        sPersistKey = ComRadDistanceAlongRelation2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);

                    }
                    // For a key string of "1234" the field becomes 1234, and later reads return it
                    // with no COM call. A non-numeric string makes TryParse store 0, so the field
                    // stays unset and the exception below is thrown. A key that parses to 0 looks
                    // the same as unset and is fetched again on every read.
                    bool bParseOk = int.TryParse(sPersistKey, out m_iComPersistKey);
                    if (!bParseOk)
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                }


                return m_iComPersistKey;
            }
        }

        /// <summary>
        /// Will return an AttributeSets object for currently supported ICM Objects.
        /// We only return attributes for feature objects such as Line_2D and Text_2D...and not for
        /// supportive objects such as Smart Frame or SmartSection.
        /// </summary>
        public override AttributeSets AttributeSets
        {
            get
            {

                AttributeSets attributeSets = null;

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("DistanceAlongRelation2d.AttributeSets", this, 1);
                }
                try
                {
                    
                    // A new AttributeSets is built on every get from the OID roadmap, the cached
                    // persist key and the document; reading ComPersistKey here can throw, and that
                    // is routed to HandleRADError.
                    attributeSets = new AttributeSets(this.OIDRoadmap, this.ComPersistKey, Document, StubComRad.ObjectType.igDistanceAlongRelation2d);
                    if (null == attributeSets)
                    {
                        throw new RAD2dNullReturned("Could not return a valid AttributeSets object.", m_log); 
                    }

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting DistanceAlongRelation2d.AttributeSets ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter<AttributeSet>("Return", attributeSets);
                    this.m_log.LogFunctionEnd("DistanceAlongRelation2d.AttributeSets");
                }
                // Null when building the attribute sets failed and HandleRADError returned.
                return attributeSets;
            }

        }

        public double Distance
        {
            get
            {
                StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;

                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("DistanceAlongRelation2d.Distance", this, 1);
                }
                // 0 is returned if the COM read fails and HandleRADError does not throw, so a
                // distance of 0 cannot be told apart from a handled failure.
                double bRetVal = 0;
                try
                {                   
                    oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
                    bRetVal = oDistanceAlongRelation2d.Distance;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting DistanceAlongRelation2d.Distance ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", bRetVal.ToString());
                    this.m_log.LogFunctionEnd("DistanceAlongRelation2d.Distance");
                }

                return bRetVal;
            }

            set
            {
                StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;

                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("DistanceAlongRelation2d.Distance", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }

                try
                {                   
                    oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
                    // The value is passed straight to COM with no range check here; if the COM
                    // side rejects it, the error goes through HandleRADError.
                    oDistanceAlongRelation2d.Distance = value;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in setting DistanceAlongRelation2d.Distance ");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionEnd("DistanceAlongRelation2d.Distance");
                }

            }
        }

        public DistanceAlongIndexConstants DistanceIndex
        {
            get
            {
                StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;

                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("DistanceAlongRelation2d.DistanceIndex", this, 1);
                }
                // This default is returned when the COM read fails and HandleRADError returns, so
                // igDistanceAlongIndexEnd alone does not prove the read succeeded.
                DistanceAlongIndexConstants bRetVal = DistanceAlongIndexConstants.igDistanceAlongIndexEnd;
                try
                {
                    
                    oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
                    bRetVal = (Valnovex.RAD2D.DistanceAlongIndexConstants)oDistanceAlongRelation2d.DistanceIndex;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting DistanceAlongRelation2d.DistanceIndex value ");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", bRetVal.GetType().ToString(), bRetVal.ToString());
                    this.m_log.LogFunctionEnd("DistanceAlongRelation2d.DistanceIndex");
                }

                return bRetVal;
            }

            set
            {
                StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;

                if (this.m_bIsLogging)
                {
                    m_log.LogFunctionStart("DistanceAlongRelation2d.DistanceIndex", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                try
                {                   
                    oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
                    oDistanceAlongRelation2d.DistanceIndex = (Valnovex.RAD2D.Interop.RAD2D.DistanceAlongIndexConstants)value;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in setting DistanceAlongRelation2d.DistanceIndex ");
                }

                if (m_bIsLogging)
                {
                    this.m_log.LogFunctionEnd("DistanceAlongRelation2d.DistanceIndex");
                }


            }
        }

        public void GetRelatedObject(int index, out object GraphicObject, out int Keypoint_Index)
        {
            if (this.m_bIsLogging)
            {
                this.m_log.LogFunctionStart("DistanceAlongRelation2d.GetRelatedObject", this, 3);
                m_log.LogParameter("In", "System.Int32", index.ToString());

            }
            object oRelatedObject = null;

            StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;
                        

            // Fetched outside the try, so a stale or wrongly typed COM object throws straight to
            // the caller instead of going through HandleRADError.
            oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
            // Both out values are preset, GraphicObject to null and Keypoint_Index to 0, so they
            // are assigned even when the COM call fails and HandleRADError returns.
            GraphicObject = null;
            Keypoint_Index = 0;
            try
            {

                // index selects the related object on the COM side, which fills both the raw
                // object and Keypoint_Index by reference.
                oDistanceAlongRelation2d.GetRelatedObject(index, ref oRelatedObject, ref Keypoint_Index);
                // Wrap the COM object.
                GraphicObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(oRelatedObject);
                // If the cache gives back null for the COM object, RAD2dNullReturned is thrown and
                // HandleRADError handles it like any COM failure.
                if (null == GraphicObject)
                {
                    throw new RAD2dNullReturned( "Could not return a valid object", m_log);
                }


            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in  DistanceAlongRelation2d.GetRelatedObject ");
            }

            if (m_bIsLogging)
            {

                m_log.LogParameter("Out", GraphicObject);
                m_log.LogParameter("Out", "System.Int32", Keypoint_Index.ToString());
                this.m_log.LogFunctionEnd("DistanceAlongRelation2d.GetRelatedObject");
            }

        }

        public void GetRelatedObjectCount(out int Count)
        {
            StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;

            if (this.m_bIsLogging)
            {
                this.m_log.LogFunctionStart("DistanceAlongRelation2d.GetRelatedObjectCount", this, 1);              

            }
            
            // Preset to 0, so a failed call reports no related objects unless HandleRADError
            // throws.
            Count = 0;
            try
            {                
                oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
                // The COM side fills the count by reference rather than returning it.
                oDistanceAlongRelation2d.GetRelatedObjectCount(ref Count);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in DistanceAlongRelation2d.GetRelatedObjectCount ");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", Count.ToString());
                this.m_log.LogFunctionEnd("DistanceAlongRelation2d.GetRelatedObjectCount");
            }
        }

        public int Index
        {
            get
            {
                StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;

                if (this.m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("DistanceAlongRelation2d.index", this, 1);

                }
                 int iRetVal = 0;
                try
                {
                    oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
                    // Reads the COM property named index; 0 is returned if that read fails and
                    // HandleRADError returns.
                    iRetVal = oDistanceAlongRelation2d.index;
                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting DistanceAlongRelation2d.index value");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", iRetVal.ToString());
                    this.m_log.LogFunctionEnd("DistanceAlongRelation2d.index");
                }

                return iRetVal;
            }

        }

        public override bool IsAttributeSetPresent(string Name)
        {
            StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;

            if (this.m_bIsLogging)
            {
                this.m_log.LogFunctionStart("DistanceAlongRelation2d.SmartFrame2d", this, 2);


                m_log.LogParameter("In", "System.String", Name);
            }

            bool bIsPresent = false;
            try
            {                
                oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
                // The name is passed to COM unchanged; false is returned both when the set is
                // absent and when the query failed and HandleRADError returned.
                bIsPresent = oDistanceAlongRelation2d.get_IsAttributeSetPresent(Name);
            }
            catch (System.Exception ex)
            {
                HandleRADError(ex, "Error in DistanceAlongRelation2d.IsAttributeSetPresent ");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", bIsPresent.ToString());
                this.m_log.LogFunctionEnd("DistanceAlongRelation2d.SmartFrame2d");
            }
            return bIsPresent;

        }


        public override ObjectType Type
        {
            get
            {
                StubComRad.DistanceAlongRelation2d oDistanceAlongRelation2d = null;
                StubComRad.ObjectType eType = StubComRad.ObjectType.igCm;
                ObjectType eCmObjectType = ObjectType.igDocument; 


                if (this.m_bIsLogging)
                {
                    this.m_log.LogFunctionStart("DistanceAlongRelation2d.Type", this, 1);
                }

                try
                {

                    oDistanceAlongRelation2d = this.ComRadDistanceAlongRelation2d;
                    eType = this.ComRadDistanceAlongRelation2d.Type;
                    // Converts between the two enums by numeric value, so it depends on the
                    // wrapper ObjectType using the same numbers as the COM ObjectType; on a
                    // handled failure igDocument is returned.
                    eCmObjectType = (ObjectType)eType;

                }
                catch (System.Exception ex)
                {
                    HandleRADError(ex, "Error in getting DistanceAlongRelation2d.Type value");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", eCmObjectType.GetType().ToString(), eCmObjectType.ToString());
                    this.m_log.LogFunctionEnd("DistanceAlongRelation2d.Type");
                }
                return eCmObjectType;

            }
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose (override for base class's dispose)
        /// </summary>
        internal override void Dispose()
        {
            // Runs the release path now and suppresses the finalizer, so Dispose(false) does not
            // run again later.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose Implementation
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {           
                if (!m_bDisposed)
                {
                    if (bDisposing)
                    {
                    }

                    // The base class does the actual release; the flag set below keeps this class
                    // from calling it twice.
                    base.Dispose(bDisposing);

                    m_bDisposed = true;
                        
                }
            
        }

        #endregion
        //End IDisposable

    }//End Class
}
