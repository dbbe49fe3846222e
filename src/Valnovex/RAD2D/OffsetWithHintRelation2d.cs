/*
 * Wraps the engine's offset-with-hint relation object and gives callers its distance, side, index,
 * type, related elements and attribute sets. Every public member has the same shape: log entry and
 * inputs when logging is enabled, get the COM object through ComRadOffsetWithHintRelation2d, make
 * a single engine call in a try, hand any exception to HandleRADError, then log results. The
 * persist key is read from the engine on first use and cached for AttributeSets. Unlike the plain
 * offset wrapper, AttributeSets also reports failures through HandleRADError, so every member
 * shares one error route. A private flag makes the base cleanup run at most once across Dispose
 * and the finalizer.
 */
using System;
using System.Linq;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Adds only a dispose flag; the COM reference, the logger, the logging switch and the cached
    /// persist key are inherited from DrawingObjectBase.
    /// </summary>
    public class OffsetWithHintRelation2d : DrawingObjectBase
    {
        /// <summary>
        /// Becomes true after the first Dispose(bool) call, so repeated calls and a later finalizer
        /// run do nothing.
        /// </summary>
        private bool m_bDisposed = false;

        #region Constructor/Destructor
        /// <summary>
        /// Internal, so instances are created only inside this assembly; all arguments go unchanged
        /// to the base constructor.
        /// </summary>
        internal OffsetWithHintRelation2d(Interop.RAD2D.OffsetWithHintRelation2d line2d, Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(line2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

		/// <summary>
		/// Reached only if Dispose() has not suppressed finalization, and calls Dispose(bool) with
		/// false.
		/// </summary>
		~OffsetWithHintRelation2d()
		{
			Dispose(false);
		}
        #endregion Constructor/Destructor

        private Interop.RAD2D.OffsetWithHintRelation2d ComRadOffsetWithHintRelation2d
        {
            get
            {
                // The explicit cast throws InvalidCastException if the base holds another kind of
                // COM object, while a null reference passes through to the check below.
                Interop.RAD2D.OffsetWithHintRelation2d rad2dRelation = (Interop.RAD2D.OffsetWithHintRelation2d)ComRadObject;
                if (rad2dRelation == null)
                {
                    // Every caller reads this property inside a try, so this exception is handled
                    // by that caller's catch block.
                    throw new Rad2dStalePointerException("OffsetWithHintRelation2d is invalid/stale.", m_log);
                }
                return rad2dRelation;
            }
        }

        private int ComPersistKey
        {
            get
            {
                // A cached value of 0 counts as not fetched yet, so a key that parses to 0 is
                // fetched again on every access.
                if (m_iComPersistKey == default(int))
                {
                    string sKey = null;
                    try
                    {
                        // Any exception here, including the stale-pointer exception from the
                        // getter, is swallowed and replaced by the exception below.
                        sKey = ComRadOffsetWithHintRelation2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // On a null or non-numeric key, TryParse leaves 0 in the cached field, so the
                    // next access retries the fetch. Example: a key of "17" caches 17, and later
                    // calls return it without an engine call.
                    if (!int.TryParse(sKey, out m_iComPersistKey))
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }
                }
                return m_iComPersistKey;
            }
        }


        #region RADDrawingObject
        public override AttributeSets AttributeSets
        {
            get
            {
                AttributeSets oAttributeSets = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetWithHintRelation2d.AttributeSets", this, 1);
                }
                try
                {
                    // Creates a new AttributeSets on every access, built from the roadmap, the
                    // cached key, the document and this relation's object type.
                    oAttributeSets = new AttributeSets(OIDRoadmap, ComPersistKey, Document, Interop.RAD2D.ObjectType.igOffsetWithHintRelation2d);

                    if (oAttributeSets == null) 
                    {
                        throw new RAD2dNullReturned("Could not return a valid AttributeSets object", m_log);
                    }
                }
                catch (Exception ex) 
                { 
                    // Errors go through HandleRADError here, including a failing ComPersistKey; if
                    // the handler returns, the getter returns null.
                    HandleRADError(ex, "Error in getting OffsetWithHintRelation2d.AttributeSets value"); 
                }
                if (m_bIsLogging)
                {
                    // Logs whatever is being returned, which is null after a handled error.
                    m_log.LogParameter("Return", oAttributeSets);
                    m_log.LogFunctionEnd("OffsetWithHintRelation2d.AttributeSets");
                }
                return oAttributeSets;                
            }            
        }
        #endregion RADDrawingObject  

        #region OffsetWithHintRelation2d
        public double Distance
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetWithHintRelation2d.Distance", this, 1);
                }
                Interop.RAD2D.OffsetWithHintRelation2d comDistance = null;
                // Stays 0 if the engine call fails and the handler returns, so 0 does not on its
                // own show that the distance is zero.
                double value = 0; 
                try
                {
                    comDistance = ComRadOffsetWithHintRelation2d;
                    value = comDistance.Distance;
                }
                catch (Exception ex) 
                { 
                    HandleRADError(ex, "Error in getting OffsetWithHintRelation2d.Distance value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", value.ToString());
                    m_log.LogFunctionEnd("OffsetWithHintRelation2d.Distance");
                }
                return value;
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetWithHintRelation2d.Distance", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                Interop.RAD2D.OffsetWithHintRelation2d comDistance = null;
                try
                {
                    comDistance = ComRadOffsetWithHintRelation2d;
                    // Passed to the engine unchecked; this wrapper applies no range or sign test,
                    // and any engine rejection goes to HandleRADError.
                    comDistance.Distance = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting OffsetWithHintRelation2d.Distance value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("OffsetWithHintRelation2d.Distance");
                }
            }
        }

        /// <summary>
        /// Returns the wrapped related element at the given position and the keypoint index the
        /// engine reports with it; GetRelatedObjectCount tells how many positions there are.
        /// </summary>
        public void GetRelatedObject(int index, out object GraphicObject, out int Keypoint_Index)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("OffsetWithHintRelation2d.GetRelatedObject", this, 3);
                m_log.LogParameter("In","System.Int32", index.ToString());
            }
            object comObject = null;
            Interop.RAD2D.OffsetWithHintRelation2d comOffsetWithHintRelation2d = null;
            // The out parameters are given null and 0 up front, so they always have values,
            // including after a handled failure.
            GraphicObject = null;
            Keypoint_Index = 0;
            try
            {
                comOffsetWithHintRelation2d = ComRadOffsetWithHintRelation2d;
                // The engine writes Keypoint_Index directly into the caller's out parameter, so
                // that value can remain even if wrapping fails afterwards.
                comOffsetWithHintRelation2d.GetRelatedObject(index, ref comObject, ref Keypoint_Index);
                // Looks up or creates the wrapper for the raw COM object through the shared cache
                // manager, so callers never handle interop objects directly.
                GraphicObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(comObject);

                if (GraphicObject == null)
                {
                    // Caught by the catch below and handed to HandleRADError like an engine
                    // failure.
                    throw new RAD2dNullReturned("Could not return a valid object", m_log);
                }
            }
            catch (Exception ex) 
            { 
                HandleRADError(ex, "Error in OffsetWithHintRelation2d.GetRelatedObject "); 
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", GraphicObject);
                m_log.LogParameter("Out", "System.Int32", Keypoint_Index.ToString());
                m_log.LogFunctionEnd("OffsetWithHintRelation2d.GetRelatedObject");
            }
        }

        public void GetRelatedObjectCount(out int Count)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("OffsetWithHintRelation2d.GetRelatedObjectCount", this, 1);
            }
            // Assigned before the try, so callers see 0 if the engine call throws and the handler
            // returns.
            Count = 0;
            Interop.RAD2D.OffsetWithHintRelation2d comValue = null;
            try
            {
                comValue = ComRadOffsetWithHintRelation2d;
                comValue.GetRelatedObjectCount(ref Count);
            }
            catch (Exception ex) 
            { 
                HandleRADError(ex, "Error in OffsetWithHintRelation2d.GetRelatedObjectCount "); 
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", "System.Int32", Count.ToString());
                m_log.LogFunctionEnd("OffsetWithHintRelation2d.GetRelatedObjectCount");
            }
        }

        public int index
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetWithHintRelation2d.index", this, 1);
                }
                // Starts at 0, which is returned if the engine call fails and the handler returns.
                int redValue = 0;
                Interop.RAD2D.OffsetWithHintRelation2d comIndex = null;
                try
                {
                    comIndex = ComRadOffsetWithHintRelation2d;
                    redValue = comIndex.index;
                }
                catch (Exception ex) 
                { 
                    HandleRADError(ex, "Error in getting OffsetWithHintRelation2d.index value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", redValue.ToString());
                    m_log.LogFunctionEnd("OffsetWithHintRelation2d.index");
                }
                return redValue;
            }
        }

        /// <summary>
        /// Queries the engine by name directly, without the persist key or an AttributeSets object;
        /// the result is false after a handled error.
        /// </summary>
        public override bool IsAttributeSetPresent(string Name)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("OffsetWithHintRelation2d.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", Name);
            }
            Interop.RAD2D.OffsetWithHintRelation2d comObject = null;
            bool found = false;
            try
            {
                comObject = ComRadOffsetWithHintRelation2d;
                found = comObject.get_IsAttributeSetPresent(Name);
            }
            catch (Exception ex) 
            {
                HandleRADError(ex, "Error in OffsetWithHintRelation2d.IsAttributeSetPresent "); 
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", found.ToString());
                m_log.LogFunctionEnd("OffsetWithHintRelation2d.IsAttributeSetPresent");
            }
            return found;
        }

        public OffsetSideConstants Side
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetWithHintRelation2d.Side", this, 1);
                }
                Interop.RAD2D.OffsetWithHintRelation2d comSide = null;
                // Returned unchanged after a handled error, so a result of igOffsetSideBspLeft may
                // not come from the engine.
                OffsetSideConstants value = OffsetSideConstants.igOffsetSideBspLeft;
                try
                {
                    comSide = ComRadOffsetWithHintRelation2d;
                    // The enum cast goes by numeric value, which relies on the interop and wrapper
                    // side constants sharing numbers; an unknown number is passed on without an
                    // exception.
                    value = (OffsetSideConstants)comSide.Side;
                }
                catch (Exception ex) 
                { 
                    HandleRADError(ex, "Error in getting OffsetWithHintRelation2d.Side value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", value.GetType().ToString(), value.ToString());
                    m_log.LogFunctionEnd("OffsetWithHintRelation2d.Side");
                }
                return value;
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetWithHintRelation2d.Side", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                Interop.RAD2D.OffsetWithHintRelation2d comSide = null;
                try
                {
                    comSide = ComRadOffsetWithHintRelation2d;
                    // Converts by number into the interop enum, so any wrapper value, named or
                    // not, reaches the engine as its number.
                    comSide.Side = (Interop.RAD2D.OffsetSideConstants)value;
                }
                catch (Exception ex) 
                { 
                    HandleRADError(ex, "Error in setting OffsetWithHintRelation2d.Application Side"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("OffsetWithHintRelation2d.Side");
                }
            }
        }

        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetWithHintRelation2d.Type", this, 1);
                }
                Interop.RAD2D.OffsetWithHintRelation2d comType = null;
                Interop.RAD2D.ObjectType value = Interop.RAD2D.ObjectType.igObjectAny;
                // If the engine call fails and the handler returns, igDocument is returned, not a
                // value derived from the igObjectAny default above.
                ObjectType wrappedValue = ObjectType.igDocument;
                try
                {
                    comType = ComRadOffsetWithHintRelation2d;
                    // Casts the raw value to the interop enum, then by number to the wrapper enum,
                    // so both ObjectType enums must keep matching numeric values.
                    value = (Interop.RAD2D.ObjectType)comType.Type;
                    wrappedValue = (ObjectType)value;
                }
                catch (Exception ex) 
                { 
                    HandleRADError(ex, "Error in getting OffsetWithHintRelation2d.Type value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", wrappedValue.GetType().ToString(), wrappedValue.ToString());
                    m_log.LogFunctionEnd("OffsetWithHintRelation2d.Type");
                }
                return wrappedValue;
            }
        }
        #endregion OffsetWithHintRelation2d         

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        internal override void Dispose()
        {
            // Runs the cleanup with true, then tells the garbage collector to skip the finalizer,
            // so Dispose(false) does not follow.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// IDisposable.Dispose implementation to cleanup
        /// </summary>
        /// <param name="bDisposing"></param>
        protected override void Dispose(bool bDisposing)
        {
            // Lets the base cleanup run at most once for this instance, whether it is reached
            // through Dispose or the finalizer.
            if (!m_bDisposed)
            {
                // The flag is set only after base.Dispose returns, so if the base throws, a later
                // call will try the cleanup again.
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
