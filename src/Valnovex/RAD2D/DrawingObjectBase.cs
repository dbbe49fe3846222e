/*
 * Wraps one late-bound COM drawing element and forwards naming, selection, deletion, visibility,
 * stacking and lookups of its application, document, parent and dependencies to it. Every call
 * follows the same pattern: an optional start log entry, the dynamic COM call inside a try block,
 * HandleRADError for any exception, an optional end log entry, then the result. Results that are
 * COM objects are turned back into wrappers through the wrapper cache manager, or, for
 * dependencies, through the sheet cache of this element's CacheItem. When the read-only flag is
 * set, every method that changes the drawing returns at once. After Delete or Dispose releases the
 * COM handle, the wrapper can no longer reach the element.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.RAD2D;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// The DrawingObjectBase is the base object for all drawing objects that occur in 2D drawings. 
    /// </summary>
    public abstract class DrawingObjectBase : RadObjectEX
    {
        #region constructors and destructors

        /// <summary>
        /// Holds the four values that every later call relies on: the COM handle that all dynamic
        /// calls go through, its object type, its roadmap string and the read-only flag that gates
        /// every changing method.
        /// </summary>
        internal DrawingObjectBase(Object comRadObject, ObjectType radObjectType, string oidRoadmap, bool readOnlyFlag)
        {
            m_oComRadObject = comRadObject;
            m_eObjectType = radObjectType;
            m_sOIDRoadmap = oidRoadmap;
            m_bReadOnly = readOnlyFlag;
        }

        /// <summary>
        /// Each subclass defines its own cleanup. Delete calls it right after asking COM to remove
        /// the element, so a deleted wrapper is never left holding a live handle.
        /// </summary>
        internal abstract void Dispose();

        #endregion

        #region internal attributes

        /// <summary>
        /// Hands the raw COM handle back to whoever turns wrappers into COM arguments. This is null
        /// once ReleaseComObject has run.
        /// </summary>
        internal override object ComfromNet()
        {
            return ComRadObject;
        }

        /// <summary>
        /// Links the wrapper to its cache entry. Dependencies treats this entry's Cache as a
        /// SheetCacheItem, and Dispose(bool) disposes the entry and clears it.
        /// </summary>
        internal Internal.CacheItem CacheItem
        {
            get { return m_oCacheItem; }
            set { m_oCacheItem = value; }
        }

        #endregion


        #region fields
        
        /// <summary>
        /// Late-bound handle to the element. ReleaseComObject sets it to null, after which every
        /// dynamic call fails and is passed to HandleRADError.
        /// </summary>
        private object m_oComRadObject = null;
        private ObjectType m_eObjectType;
        private string m_sOIDRoadmap = "";
        /// <summary>
        /// When true, BringForward, BringToFront, Delete, SendBackward, SendToBack and the Visible
        /// setter do nothing and write no log entries. Select and all getters still work.
        /// </summary>
        private bool m_bReadOnly = false;
        private Internal.CacheItem m_oCacheItem = null;
        /// <summary>
        /// Makes Dispose(bool) do its work only once, so the cache item and COM handle are never
        /// released twice.
        /// </summary>
        private bool m_bDisposed = false;
        
        internal AttributeSets m_oAttributeSets = null;
        protected int m_iComPersistKey = 0;
        #endregion

        #region protected attributes
        /// <summary>
        /// Handle to COM object of Valnovex.RAD2D.RADObject.
        /// </summary>
        protected internal object ComRadObject
        {
            get { return m_oComRadObject; }
        }

        internal string OIDRoadmap
        {
            get { return m_sOIDRoadmap; }
        }

        [CLSCompliant(false)]
        protected ObjectType RADObjectType
        {
            get { return m_eObjectType; }
        }

        protected bool ReadOnly
        {
            get { return m_bReadOnly; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// With blnRecursive true, Name is called as a COM method with the flag. Otherwise it is
        /// read as a plain property. If HandleRADError returns instead of throwing, the result
        /// stays null.
        /// </summary>
        public virtual string Name(bool blnRecursive = false)
        {
            // Declared dynamic so that both forms of Name bind at run time against whatever the
            // COM object exposes.
            dynamic comObject = null;
            string sWrap = null;
            if (m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("DrawingObjectBase.Name", this, 0);
            }
            try
            {
                comObject = ComRadObject;
                if (blnRecursive == true)
                {
                    sWrap = comObject.Name((blnRecursive));
                }
                else
                {
                    sWrap = comObject.Name;
                }

            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in DrawingObjectBase.Name.");
            }
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionEnd("DrawingObjectBase.Name");
            }
            return sWrap;
        }

        /// <summary>
        /// Default for elements without key points: every coordinate is 0.0, the point type is
        /// igNullKeyPoint and the handle is igHandleNone, whatever the index. Subclasses that have
        /// key points override this.
        /// </summary>
        public virtual void GetKeyPoint(int index, out double x, out double y, out double z, out KeyPointType keyPtType, out HandleType HndlType)
        {
            x = 0.0;
            y = 0.0;
            z = 0.0;
            keyPtType = KeyPointType.igNullKeyPoint;
            HndlType = HandleType.igHandleNone;
            return;
        }

        /// <summary>
        /// Null by default. Only subclasses that expose relationships return a collection.
        /// </summary>
        public virtual Relationships2d Relationships
        {
            get { return null; }
        }
        #endregion
        #region protected methods

        /// <summary>
        /// Default layer access: the getter returns null and the setter discards the value, so
        /// subclasses with a real layer must override both.
        /// </summary>
        public virtual string Layer
        {
            get { return null; }
            set { return; }
        }

        /// <summary>
        /// Default extent of (0,0)-(0,0) for elements that report no range.
        /// </summary>
        public virtual void Range(out double xMinimum, out double yMinimum, out double xMaximum, out double yMaximum)
        {
            xMinimum = 0;
            yMinimum = 0;
            xMaximum = 0;
            yMaximum = 0;
            return;
        }
        #endregion
        #region public attributes

        /// <summary>
        /// Reads the COM Application and looks up its wrapper in the global wrapper cache.
        /// </summary>
        public virtual WrapperApplication Application
        {
            get
            {
                object comObject = null;
                WrapperApplication sWrap = null;
                if (m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("DrawingObjectBase.Application", this, 1);
                }
                try
                {
                    comObject = ((dynamic)this.ComRadObject).Application;
                    sWrap = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(
                        comObject);
                    // A null lookup is thrown as RAD2dNullReturned so that it goes through the
                    // same catch and HandleRADError path as a COM failure.
                    if (sWrap == null )
                    {
                        throw new Exceptions.RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjectBase.Application ");                
                }
                if (m_bIsLogging == true)
                {
                    m_log.LogFunctionEnd("DrawingObjectBase.Application");
                }
                return sWrap;
            }
        }

        public virtual void BringForward()
        {
            {
                // withBlock is only an alias for this. Every member access below goes to the
                // current wrapper.
                var withBlock = this;
                // Read-only wrappers skip the whole call, including logging, and return silently.
                if (withBlock.ReadOnly == false)
                {
                    if (withBlock.m_bIsLogging == true)
                    {
                        withBlock.m_log.LogFunctionStart("DrawingObjectBase.Bringforward", this);
                    }

                    try
                    {
                        ((dynamic)withBlock.ComRadObject).BringForward();

                    }
                    catch (Exception e)
                    {
                        withBlock.HandleRADError(e, "Error in DrawingObjectBase.Bringforward");
                    }

                    if (withBlock.m_bIsLogging == true)
                    {
                        withBlock.m_log.LogFunctionEnd("DrawingObjectBase.BringForward");
                    }
                }
            }
        }

        public virtual void BringToFront()
        {
            {
                // withBlock is again just this. As with BringForward, a read-only wrapper does
                // nothing.
                var withBlock = this;
                if (withBlock.ReadOnly == false)
                {
                    if (withBlock.m_bIsLogging == true)
                    {
                        withBlock.m_log.LogFunctionStart("DrawingObjectBase.BringtoFront", this);
                    }
                    try
                    {
                        ((dynamic)withBlock.ComRadObject).BringToFront();

                    }

                    catch (Exception e)
                    {
                        withBlock.HandleRADError(e, "Error in DrawingObjectBase.BringtoFront");
                    }

                    if (withBlock.m_bIsLogging == true)
                    {
                        withBlock.m_log.LogFunctionEnd("DrawingObjectBase.Bringfront");
                    }
                }
            }
        }

        /// <summary>
        /// Order matters: the COM element is deleted first, then the abstract Dispose releases the
        /// wrapper side.
        /// </summary>
        public virtual void Delete()
        {
            {
                
                if (this.ReadOnly == false)
                {
                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionStart("DrawingObjectBase.Delete", this);
                    }

                    try
                    {
                        ((dynamic)this.ComRadObject).Delete();
                    }
                    catch (Exception e)
                    {
                        // This passes an empty context message, so the error report has no text
                        // naming the method.
                        HandleRADError(e, "");
                    }

                    if (this.m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("DrawingObjectBase.Delete");
                    }
                    // Reached after the catch as well, so cleanup runs whenever HandleRADError
                    // returns instead of throwing, even if the COM delete failed.
                    Dispose();
                }
            }
        }

        /// <summary>
        /// Wraps the element's dependency collection through the sheet cache, not the global
        /// wrapper cache.
        /// </summary>
        public virtual DependencyObjects Dependencies
        {
            get
            {
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("DrawingObjectBase.Dependencies", this, 1);
                }
                DependencyObjects oWrappedSheetDependecies = null;

                try
                {
                    // Assigning to the interop interface type converts the dynamic result. A COM
                    // object that does not implement it raises an exception that goes to the
                    // catch.
                    Valnovex.RAD2D.Interop.RAD2D.DependencyObjects ocomNodeDependencyObjects = ((dynamic)this.ComRadObject).Dependencies;
                    if (ocomNodeDependencyObjects == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("Failed to return the DependencyObjects.", this.m_log);
                    }

                    // Precondition: CacheItem must be set and its Cache must be a SheetCacheItem.
                    // Otherwise this line throws and the getter returns null, unless
                    // HandleRADError throws.
                    Internal.SheetCacheItem oSheetCache = (Internal.SheetCacheItem)this.CacheItem.Cache;
                    // A new id is generated on every call and passed as the key string, so no two
                    // calls use the same key.
                    Int64 iSystemId = Internal.CacheItem.GenerateUniqueSystemId();
                    // The arguments give the object type igDependencyObjects, the id as a
                    // string, and false with null for the last two.
                    oWrappedSheetDependecies = (DependencyObjects)oSheetCache.GetWrappedObject(ocomNodeDependencyObjects, ObjectType.igDependencyObjects, iSystemId.ToString(), false, null);

                    if (oWrappedSheetDependecies == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("DrawingObjectBase.Dependencies failed. The dependencyobjects obtained is null.", this.m_log);
                    }    

                }
                catch (Exception e)
                {
                    this.HandleRADError(e, "Error in DrawingObjectBase.Dependencies wrapper method.");
                }

                if (this.m_bIsLogging == true)
                {
                    // The return value is logged even when it is null after a failure.
                    this.m_log.LogParameter<DrawingObjectBase>("Return", oWrappedSheetDependecies);
                    this.m_log.LogFunctionEnd("DrawingObjectBase.Dependencies");
                }

                return oWrappedSheetDependecies;
            }
        }

        /// <summary>
        /// Reads the COM Document and maps it to its wrapper through the global cache. A null
        /// mapping is reported like Application, through RAD2dNullReturned.
        /// </summary>
        public virtual Document Document
        {
            get
            {
                Document WrapDoc = null;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("DrawingObjectBase.Document", this, 1);
                }
                
                try
                {
                    Valnovex.RAD2D.Interop.RAD2D.Document comDoc = ((dynamic)ComRadObject).Document;
                    WrapDoc = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(comDoc);
                    if (WrapDoc == null)
                    {
                        throw new Exceptions.RAD2dNullReturned("DrawingObjectBase.Document failed", this.m_log);
                    }
                }
                catch (Exception e)
                {
                    // This also passes an empty message, unlike the other getters.
                    HandleRADError(e, "");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", WrapDoc);
                    this.m_log.LogFunctionEnd("DrawingObjectBase.Document");
                }

                return WrapDoc;
            }
        }

        /// <summary>
        /// Always calls Key as a method and passes recurseFlag through, even when it is false. The
        /// result starts as "" and stays "" if the call fails and HandleRADError returns.
        /// </summary>
        public virtual string Key(bool recurseFlag = false)
        {
            if (m_bIsLogging == true)
            {
                m_log.LogFunctionStart("DrawingObjectBase.Key", this, 2);
                m_log.LogParameter("In", "System.Boolean", recurseFlag.ToString());
            }
            string bWrap = "";
            try
            {
                bWrap = ((dynamic)ComRadObject).Key(recurseFlag);
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in DrawingObjectBase.Key wrapper method");                
            }
            if (m_bIsLogging == true)
            {
                m_log.LogParameter("Return", "System.String", bWrap);
                m_log.LogFunctionEnd("DrawingObjectBase.Key");
            }
            return bWrap;
        }

        /// <summary>
        /// Not gated by ReadOnly, because selecting changes no drawing data. Read-only wrappers can
        /// still be selected.
        /// </summary>
        public virtual void Select()
        {
            if (m_bIsLogging == true)
            {
                this.m_log.LogFunctionStart("DrawingObjectBase.Select", this);
            }
            try
            {
                ((dynamic)this.ComRadObject).Select();
            }
            catch (Exception e)
            {
                HandleRADError(e, "Error in DrawingObjectBase.Select wrapper method");
            }
            if (m_bIsLogging == true)
            {
                this.m_log.LogFunctionEnd("DrawingObjectBase.Select");
            }
        }

        public virtual void SendBackward()
        {
            // As with the bring methods, a read-only wrapper returns without calling COM or
            // logging.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("DrawingObjectBase.SendBackward", this);
                }
                try
                {
                    ((dynamic)this.ComRadObject).SendBackward();
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjectBase.SendBackward wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("DrawingObjectBase.SendBackward");
                }
            }
        }

        public virtual void SendToBack()
        {
            // Same read-only gate as SendBackward. SendToBack moves the element behind all others,
            // not one step.
            if (ReadOnly == false)
            {
                if (m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("DrawingObjectBase.SendToBack", this);
                }
                try
                {
                    ((dynamic)this.ComRadObject).SendToBack();
                }
                catch (System.Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjectBase.SendToBack wrapper method");
                }
                if (m_bIsLogging == true)
                {
                    this.m_log.LogFunctionEnd("DrawingObjectBase.SendToBack");
                }
            }
        }

        /// <summary>
        /// Maps the COM parent to its cached wrapper. Unlike Application and Document, a null
        /// lookup raises no error: the getter just returns null. Callers must therefore check for
        /// null themselves.
        /// </summary>
        public override RADObject Parent
        {
            get
            {
                object oWrappedParent = null;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("DrawingObjectBase.Parent", this, 1);
                }
            
                try
                {
                    object oComNode = ((dynamic)ComRadObject).Parent;
                    // The direct cast to RADObject throws inside the try if the cache returns some
                    // other wrapper type. That exception is handled by HandleRADError.
                    RADObject oRAdNode = (RADObject)ApplicationStarter.WrapperCacheManager.GetWrappedObject(oComNode);
                    if (oRAdNode != null)
                    {
                        oWrappedParent = oRAdNode;
                    }
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in getting DrawingObjectBase.Parent wrapper method");
                } 
                if (m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", oWrappedParent);
                    this.m_log.LogFunctionEnd("DrawingObjectBase.Parent");
                }
                return (RADObject)oWrappedParent;
            }
        }



        public virtual bool Visible
        {
            get
            {
                // False is the default, so a failed read reports the element as hidden.
                bool bGetVisible = false;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("DrawingObjectBase.Visible", this, 1);
                }
                try
                {
                    // Read regardless of ReadOnly. Only the setter is gated.
                    bGetVisible = ((dynamic)ComRadObject).Visible;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjectBase.Visible wrapper get method");
                }

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", "System.Boolean", bGetVisible.ToString());
                    this.m_log.LogFunctionEnd("DrawingObjectBase.Visible");
                }
                return bGetVisible;
            }
            set
            {
                // The new value is discarded for read-only wrappers, and nothing is logged.
                if (ReadOnly == false)
                {
                    if (m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionStart("DrawingObjectBase.Visible", this, 1);
                        this.m_log.LogParameter("In", "System.Boolean", value.ToString());
                    }
                    try
                    {
                        ((dynamic)this.ComRadObject).Visible = value;
                    }
                    catch (System.Exception e)
                    {
                        HandleRADError(e, "Error in DrawingObjectBase.Visible wrapper set method");
                    }
                    if (m_bIsLogging == true)
                    {
                        this.m_log.LogFunctionEnd("DrawingObjectBase.Visible");
                    }
                }
            }
        }

        /// <summary>
        /// Returns the element's stacking position as reported by COM. This is 0 when the read
        /// fails and HandleRADError returns.
        /// </summary>
        public virtual int ZOrder
        {
            get
            {
                int iGetZOrder = 0;
                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogFunctionStart("DrawingObjectBase.ZOrder", this, 1);
                }

                try
                {
                    iGetZOrder = ((dynamic)ComRadObject).ZOrder;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in DrawingObjectBase.ZOrder wrapper method");
                }                

                if (this.m_bIsLogging == true)
                {
                    this.m_log.LogParameter("Return", "System.Int32", iGetZOrder.ToString());
                    this.m_log.LogFunctionEnd("DrawingObjectBase.ZOrder");
                }
                return iGetZOrder;
            }
        }

        #endregion

        #region Attributes

        #endregion      

        #region IDisposable

        /// <summary>
        /// Runs only once because of m_bDisposed. The cache entry is disposed with false and
        /// cleared before the COM handle is released.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                }

                // The cache entry may be unset, for example if it was never assigned, so it is
                // checked before disposing.
                if (m_oCacheItem != null)
                    m_oCacheItem.Dispose(false);
                m_oCacheItem = null;


                // This comes last among the cleanup steps, so the cache entry is torn down while
                // the handle is still present.
                ReleaseComObject();
                m_bDisposed = true;
            }
        }

        #endregion

        #region ReleaseComObject
        /// <summary>
        /// Marshal.ReleaseComObject decrements the runtime callable wrapper's reference count.
        /// Setting the field to null afterwards makes a second call a no-op. It also makes any
        /// later dynamic call on this wrapper fail.
        /// </summary>
        protected internal void ReleaseComObject()
        {
            if (m_oComRadObject != null)
            {
                Marshal.ReleaseComObject(m_oComRadObject);
                m_oComRadObject = null;
            }
        }
        #endregion

    }
}
