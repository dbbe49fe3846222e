/*
 * Holds what a short-lived child wrapper needs to find its parent again: the parent's object type,
 * the parent's cache key, the parent's persist key and the owning Document wrapper. Derived
 * classes pick a constructor to fill these, then read them back through the protected properties.
 * ParentObject uses the parent type to choose between the document's internal COM object, the
 * Document wrapper itself, or a wrapper-cache lookup by parent cache key within the document's
 * cache key. Properties that must have a value throw Rad2dTransientObjectInvalidParent instead of
 * returning null or zero.
 */
namespace Valnovex.RAD2D
{
    using System;
    using Valnovex.RAD2D.Interop.RAD2D;
    /// <summary>
    /// Base class for TransientObjects (Sheet, Section, Group, Plane)
    /// Loads meta data
    /// </summary>
    public abstract class TransientObjectBase : Valnovex.RAD2D.RADObject
    {
        /// <summary>
        /// Parent Type of this transientobject
        /// </summary>
        private Interop.RAD2D.ObjectType m_parentType;

        /// <summary>
        /// Disposer for ToBase objects
        /// </summary>
        internal abstract void Dispose();
        /// <summary>
        /// Null unless set by one of the key-taking constructors; ParentCacheKey returns it
        /// unchecked.
        /// </summary>
        private string m_sKeyToCheckInCache = null;
        /// <summary>
        /// flag whether this object is disposed or not
        /// </summary>
        private bool m_bDisposed = false;
        // Document and persist key of the parent object
        private Document m_oDocument = null;
        /// <summary>
        /// Zero means no parent persist key; ParentPersistKey treats 0 as missing and throws.
        /// </summary>
        private int m_iParentPersistKey = 0;

        /// <summary>
        /// Constructor for Drawing related objects - (sheet, section)
        /// </summary>
        /// <param name="sKeyToCheckInCache">cache key of the parent object.</param>
        /// <param name="iPersistKey">persist key of drawing.</param>
        /// <param name="oDocument">parent document</param>
        /// <param name="parentType">parent type of this object. COM defined type eg Constants.RAD_SHEET</param>
        internal TransientObjectBase(string sKeyToCheckInCache, int iPersistKey, Document oDocument, Interop.RAD2D.ObjectType parentType)
        {
            m_parentType = parentType;
            m_sKeyToCheckInCache = sKeyToCheckInCache;
            m_oDocument = oDocument;
            m_iParentPersistKey = iPersistKey;
        }

        /// <summary>
        /// Constructor for Document only object.A document can contain only a Document type transiet object
        /// </summary>
        /// <param name="sKeyToCheckInCache">cache key of the parent object.</param>
        /// <param name="oDocument">parent document</param>
        internal TransientObjectBase(string sKeyToCheckInCache, Document oDocument)
        {
            // The parent type is fixed to RAD_DOCUMENT and the persist key to 0, so ParentObject
            // returns the Document wrapper and ParentPersistKey always throws for such objects.
            m_parentType = Interop.RAD2D.ObjectType.igDocument;
            m_sKeyToCheckInCache = sKeyToCheckInCache;
            m_oDocument = oDocument;
            m_iParentPersistKey = 0;
        }

        /// <summary>
        /// Constructor for Transientobjects - groups and plane. !!!!!
        /// Since this constructor is never used we will not support it.
        /// </summary>
        /// <param name="oComParentObject">transient object com (parent)</param>
        /// <param name="parentType">parent type of this object - com defined RAD2D type</param>
        /// <param name="wrapperType">wrapper type of this object - com defined RAD2D type</param>
        internal TransientObjectBase(object oComParentObject, Interop.RAD2D.ObjectType parentType, Interop.RAD2D.ObjectType wrapperType)
        {
            // Always throws Rad2dInvalidClass, so no object can be built through this constructor.
            throw new Exceptions.Rad2dInvalidClass("TransientObjectBase with this constructor not supported", m_log); 
        }

        /// <summary>
        /// Constructor for Transientobjects
        /// </summary>
        /// <param name="obj">com object of the parent document</param>
        /// <param name="parentType">parent type of this object - com defined RAD2D type</param>
        internal TransientObjectBase(object obj, Interop.RAD2D.ObjectType parentType)
        {
            // The parent document is found by passing its COM object to the wrapper cache and
            // casting the result to Document; the cache key stays null and the persist key stays
            // 0.
            m_oDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(obj);
            m_parentType = parentType;
        }

        /// <summary>
        /// Leaves every field at its default: null document and cache key, persist key 0 and the
        /// default ObjectType value.
        /// </summary>
        internal TransientObjectBase()
            : base()
        {
        }
        /// <summary>
        /// Parent Type of this transientobject 
        /// </summary>
        [CLSCompliant(false)]
        protected Interop.RAD2D.ObjectType ParentType
        {
            get
            {
                return m_parentType;
            }
        }

        /// <summary>
        /// Parent object of this transientobject
        /// </summary>
        protected object ParentObject
        {
            get
            {
                object retVal = null;
                // Enum values are compared as integers; the document's internal COM object is
                // returned only when the parent is the application, the documents collection, a
                // document window or the document windows, and a document is set.
                if ((((int)ParentType == (int)Interop.RAD2D.ObjectType.igApplication)
                    ||
                    ((int)ParentType == (int)Interop.RAD2D.ObjectType.RAD_DOCUMENTS)
                    ||
                    ((int)ParentType == (int)Interop.RAD2D.ObjectType.RAD_DOCUMENT_WINDOW)
                    ||
                    ((int)ParentType == (int)Interop.RAD2D.ObjectType.RAD_DOCUMENT_WINDOWS))
                    && null != m_oDocument)
                {
                    retVal = m_oDocument.GetInternalComDocument();
                }
                else if ((int)ParentType == (int)Interop.RAD2D.ObjectType.igDocument)
                {
                    // For a document parent, the Document wrapper is returned, not its COM object.
                    retVal = ParentDocument;
                }
                else
                {
                    // Any other parent, including an application-type parent with no document, is
                    // fetched from the cache by parent cache key within the document's cache key;
                    // ParentDocument throws first if no document is set.
                    String cacheKey = ParentDocument.DocumentCacheKey;
                    retVal = ApplicationStarter.WrapperCacheManager.GetWrappedObject(ParentCacheKey, cacheKey);
                }
                return retVal;
            }
        }

        /// <summary>
        /// Parent Object PersistKey
        /// </summary>
        protected int ParentPersistKey
        {
            get
            {
                // Example: an object made with the document-only constructor holds 0 here and
                // throws, while one made with persist key 12 returns 12.
                if (m_iParentPersistKey == 0)
                {
                    throw new Exceptions.Rad2dTransientObjectInvalidParent("ParentPersistKey is 0", m_log);
                }
                return m_iParentPersistKey;
            }
        }

        /// <summary>
        /// Cache of parentobject
        /// </summary>
        protected String ParentCacheKey
        {
            get
            {
                return m_sKeyToCheckInCache;
            }
        }

        /// <summary>
        /// Parent document of this transient
        /// </summary>
        protected Document ParentDocument
        {
            get
            {
                if (null == m_oDocument)
                {
                    throw new Exceptions.Rad2dTransientObjectInvalidParent("Parent Document is null", m_log);
                }
                return m_oDocument;
            }
        }

        /// <summary>
        /// Clean out resources
        /// </summary>
        /// <param name="bDisposing">mark of finalizing or not</param>
        protected virtual void Dispose(bool bDisposing)
        {
            // Only marks the object as disposed; the abstract Dispose() in derived classes decides
            // what is actually released.
            if (!m_bDisposed)
            {
                if (bDisposing)
                {
                    // Clean up any managed resources here.
                }
                // Clean up any unmanaged resources here.

                m_bDisposed = true;
            }
        }
    }
}
