/*
 * Wraps the engine's offset relation automation object so callers can read and set its distance
 * and side, walk its related elements and check its attribute sets. Each public member follows one
 * pattern: log entry and inputs when logging is on, fetch the COM object through
 * ComRadOffsetRelation2d, make one engine call inside a try, send any exception to HandleRADError,
 * then log outputs. ComPersistKey fetches the object's key once and caches it, and AttributeSets
 * depends on that key. Disposal is guarded by a local flag, so the base cleanup runs at most once,
 * whether it is reached from Dispose or from the finalizer.
 */
using System;
using System.Linq;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Holds no state of its own beyond the dispose flag; the COM object, the logger, the logging
    /// switch and the cached key all come from DrawingObjectBase.
    /// </summary>
    public class OffsetRelation2d : DrawingObjectBase
    {
        /// <summary>
        /// Set by the first Dispose(bool) call, so later calls, including the one from the
        /// finalizer, skip base.Dispose.
        /// </summary>
        private bool m_bDisposed = false;

        #region Constructor/Destructor
        /// <summary>
        /// Only code in the same assembly can create this wrapper; all four arguments go unchanged
        /// to the base constructor.
        /// </summary>
        internal OffsetRelation2d(Interop.RAD2D.OffsetRelation2d line2d, Interop.RAD2D.ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
            : base(line2d, (ObjectType)radObjectType, oidRoadmap, readOnlyFlag)
        {
        }

		/// <summary>
		/// Runs only if Dispose() did not suppress finalization, and passes false down to
		/// Dispose(bool).
		/// </summary>
		~OffsetRelation2d()
		{
			Dispose(false);
		}
        #endregion Constructor/Destructor

        private Interop.RAD2D.OffsetRelation2d ComRadOffsetRelation2d
        {
            get
            {
                // The explicit cast throws InvalidCastException if the base holds a different kind
                // of COM object; a null reference passes the cast and is caught by the check
                // below.
                Interop.RAD2D.OffsetRelation2d rad2dRelation = (Interop.RAD2D.OffsetRelation2d)ComRadObject;
                if (rad2dRelation == null)
                {
                    // Members call this getter inside their try blocks, so this exception goes to
                    // their catch handlers rather than straight to the caller.
                    throw new Rad2dStalePointerException("OffsetRelation2d is invalid/stale.", m_log);
                }
                return rad2dRelation;
            }
        }

        private int ComPersistKey
        {
            get
            {
                // Zero means the key has not been fetched yet, so a key that really parses to 0 is
                // requested from the engine again on every access.
                if (m_iComPersistKey == default(int))
                {
                    string sKey = null;
                    try
                    {
                        // Any failure here, including the stale-pointer exception from the getter,
                        // is replaced by the exception below, and the original exception is not
                        // kept.
                        sKey = ComRadOffsetRelation2d.get_Key(false);
                    }
                    catch
                    {
                        throw new Rad2dExpectedObjectIsNullException("Could not get PersistKey from Com Object", m_log);
                    }

                    // TryParse writes directly into the cached field and stores 0 on failure,
                    // including for a null key, so the next access retries. Example: a key of "42"
                    // caches 42, and later calls skip the engine.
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
                    m_log.LogFunctionStart("OffsetRelation2d.AttributeSets", this, 1);
                }
                try
                {
                    // Builds a new AttributeSets on every access from the roadmap, the cached key
                    // and the document, tagged with this relation's object type; nothing is cached
                    // here.
                    oAttributeSets = new AttributeSets(OIDRoadmap, ComPersistKey, Document, Interop.RAD2D.ObjectType.igOffsetRelation2d);

                    if (oAttributeSets == null) 
                    {
                        throw new RAD2dNullReturned("Could not return a valid AttributeSets object.", m_log);
                    }
                }
                catch (Exception ex)
                {
                    // This is logged even when m_bIsLogging is false, and the exception is then
                    // replaced by a RAD2dNullReturned, so callers of this getter only ever see
                    // that exception type.
                    m_log.LogException(ex.ToString());
                    throw new RAD2dNullReturned("oAttributeSets failed", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oAttributeSets);
                    m_log.LogFunctionEnd("OffsetRelation2d.AttributeSets");
                }
                return oAttributeSets;                
            }            
        }
        #endregion RADDrawingObject 

        #region OffsetRelation2d
        public double Distance
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetRelation2d.Distance", this, 1);
                }
                Interop.RAD2D.OffsetRelation2d comDistance = null;
                // Stays 0 if the engine call fails and HandleRADError returns instead of throwing,
                // so a 0 result can mean either a zero distance or a handled error.
                double value = 0; 
                try
                {
                    comDistance = ComRadOffsetRelation2d;
                    value = comDistance.Distance;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting OffsetRelation2d.Distance value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Double", value.ToString());
                    m_log.LogFunctionEnd("OffsetRelation2d.Distance");
                }
                return value;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetRelation2d.Distance", this, 1);
                    m_log.LogParameter("In", "System.Double", value.ToString());
                }
                Interop.RAD2D.OffsetRelation2d comDistance = null;
                try
                {
                    comDistance = ComRadOffsetRelation2d;
                    // The value goes to the engine unchecked; this wrapper applies no range or
                    // sign test, so any rejection comes from the engine and is passed to
                    // HandleRADError.
                    comDistance.Distance = value;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in setting OffsetRelation2d.Distance value"); 
                } 
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("OffsetRelation2d.Distance");
                }
            }
        }

		/// <summary>
		/// Fetches one related element by position and returns its wrapper, together with the
		/// keypoint index the engine reports for it; GetRelatedObjectCount gives the number of
		/// elements to walk.
		/// </summary>
		public void GetRelatedObject(int index, out Object GraphicObject, out int Keypoint_Index)
        {
            if (m_bIsLogging)
            {
				m_log.LogFunctionStart("OffsetRelation2d.GetRelatedObject", this, 3);
				m_log.LogParameter("In","System.Int32", index.ToString());
            }
            object comGraphicObject = null;
            Interop.RAD2D.OffsetRelation2d comDistance = null;
            // Both out parameters are assigned before the try, so they have values on every path;
            // callers get null and 0 when the call fails and the handler returns.
            GraphicObject = null;
            Keypoint_Index = 0;
            try
            {
                comDistance = ComRadOffsetRelation2d;
                // The engine fills both ref arguments, and Keypoint_Index is the caller's own out
                // parameter, so it can keep the engine's value even if the wrapping below fails.
                comDistance.GetRelatedObject(index, out comGraphicObject, out Keypoint_Index);
                // Maps the raw COM object to its wrapper through the shared cache manager, so
                // callers receive wrapper types rather than interop objects.
                GraphicObject = ApplicationStarter.WrapperCacheManager.GetWrappedObject(comGraphicObject);

                if (GraphicObject == null)
                {
                    // Thrown inside the try, so it is caught just below and handled by
                    // HandleRADError like an engine error.
                    throw new RAD2dNullReturned("Could not return a valid object", m_log);
                }
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in OffsetRelation2d.GetRelatedObject "); 
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", GraphicObject);
                m_log.LogParameter("Out", "System.Int32", Keypoint_Index.ToString());
                m_log.LogFunctionEnd("OffsetRelation2d.GetRelatedObject");
            }
        }

        public void GetRelatedObjectCount(out int Count)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("OffsetRelation2d.GetRelatedObjectCount", this, 1);
            }
            Interop.RAD2D.OffsetRelation2d comDistance = null;
            // Starts at 0, so the out parameter has a value even if the engine call throws before
            // it fills Count.
            Count = 0;
            try
            {
                comDistance = ComRadOffsetRelation2d;
                comDistance.GetRelatedObjectCount(out Count);
            }
            catch (Exception ex) 
            {
                HandleRADError(ex, "Error in OffsetRelation2d.GetRelatedObjectCount "); 
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out","System.Int32", Count.ToString());
                m_log.LogFunctionEnd("OffsetRelation2d.GetRelatedObjectCount");
            }
        }

        /// <summary>
        /// Returns the engine's index value unchanged, or 0 if the call fails and the handler
        /// returns.
        /// </summary>
        public int index
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetRelation2d.index", this, 1);
                }
                Interop.RAD2D.OffsetRelation2d comIndex = null;
                int value = 0; 
                try
                {
                    comIndex = ComRadOffsetRelation2d;
                    value = comIndex.index;
                }
                catch (Exception ex)
                {
                    HandleRADError(ex, "Error in getting OffsetRelation2d.index value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", value.ToString());
                    m_log.LogFunctionEnd("OffsetRelation2d.index");
                }
                return value;
            }
        }

        /// <summary>
        /// Asks the engine directly by name instead of building an AttributeSets collection, so it
        /// needs no persist key; it returns false after a handled error.
        /// </summary>
        public override bool IsAttributeSetPresent(string Name)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("OffsetRelation2d.IsAttributeSetPresent", this, 2);
                m_log.LogParameter("In", "System.String", Name);
            }
            Interop.RAD2D.OffsetRelation2d comObject = null;
            bool found = false;
            try
            {
                comObject = ComRadOffsetRelation2d;
                found = comObject.get_IsAttributeSetPresent(Name);
            }
            catch (Exception ex)
            {
                HandleRADError(ex, "Error in OffsetRelation2d.IsAttributeSetPresent "); 
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", "System.Boolean", found.ToString());
                m_log.LogFunctionEnd("OffsetRelation2d.IsAttributeSetPresent");
            }
            return found;
        }

        public OffsetSideConstants Side
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetRelation2d.Side", this, 1);
                }
                Interop.RAD2D.OffsetRelation2d comSide = null;
                // Default that is returned if the engine call fails and the handler returns, so
                // this value alone does not prove that the engine reported it.
                OffsetSideConstants value = OffsetSideConstants.igOffsetSideBspLeft;
                try
                {
                    comSide = ComRadOffsetRelation2d;
                    // The cast between enums goes by numeric value, so it depends on the wrapper
                    // and interop side constants sharing values; an unmatched value passes through
                    // unnamed rather than throwing.
                    value = (OffsetSideConstants)comSide.Side;
                }
                catch (Exception ex) 
                {
                    HandleRADError(ex, "Error in OffsetRelation2d.Side "); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", value.GetType().ToString(), value.ToString());
                    m_log.LogFunctionEnd("OffsetRelation2d.Side");
                }
                return value;
            }
            set 
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetRelation2d.Side", this, 1);
                    m_log.LogParameter("In", value.GetType().ToString(), value.ToString());
                }
                Interop.RAD2D.OffsetRelation2d comSide = null;
                try
                {
                    comSide = ComRadOffsetRelation2d;
                    // Converts back by number into the interop enum, so a wrapper value with no
                    // interop match reaches the engine as a raw number.
                    comSide.Side = (Interop.RAD2D.OffsetSideConstants)value;
                }
                catch (Exception ex) 
                { 
                    HandleRADError(ex, "Error in setting OffsetRelation2d.Side value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("OffsetRelation2d.Side");
                }
            }
        }

        public override ObjectType Type
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("OffsetRelation2d.Type", this, 1);
                }
                Interop.RAD2D.OffsetRelation2d comType = null;
                Interop.RAD2D.ObjectType value = Interop.RAD2D.ObjectType.igObjectAny;
                // If the engine call fails and the handler returns, igDocument is what the caller
                // receives, not the igObjectAny default above.
                ObjectType wrappedValue = ObjectType.igDocument;
                try
                {
                    comType = ComRadOffsetRelation2d;
                    // Two casts: the raw engine value to the interop enum, then by number to the
                    // wrapper enum, so the two ObjectType enums must keep matching numeric values.
                    value = (Interop.RAD2D.ObjectType)comType.Type;
                    wrappedValue = (ObjectType)value;
                }
                catch (Exception ex) 
                { 
                    HandleRADError(ex, "Error in getting OffsetRelation2d.Type value"); 
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", wrappedValue.GetType().ToString(), wrappedValue.ToString());
                    m_log.LogFunctionEnd("OffsetRelation2d.Type");
                }
                return wrappedValue;
            }
        }
        #endregion OffsetRelation2d

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        internal override void Dispose()
        {
            // Runs the cleanup with true, then removes this object from finalization so that the
            // finalizer's Dispose(false) does not follow.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// IDisposable.Dispose implementation to cleanup
        /// </summary>
        /// <param name="bDisposing"></param>
        protected override void Dispose(bool bDisposing)
        {
            // Ensures the base cleanup runs at most once for this instance, whichever of Dispose
            // and the finalizer gets here first.
            if (!m_bDisposed)
            {
                // The base is disposed before the flag is set; if base.Dispose throws, the flag
                // stays false and a later call tries again.
                base.Dispose(bDisposing);
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
