/*
 * Supplies the behaviour shared by every drawing element: identity (ID, SPID, GID), a link to a
 * database item held through a proxy, collections of child and related elements, and dirty-state
 * counters. Creating, retrieving, saving, deleting and duplicating are handed to the
 * IPersistentGraphic in GraphicPersistent, so that object must be assigned before any of those
 * calls. Association, dissociation and refresh first ask every listener in
 * Application.ApplicationEventsListners, stop if any one cancels, and notify the listeners again
 * after the change. Save, Refresh, Delete and UnBind walk down through Childs, so one call on a
 * parent covers its whole tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Abstract class for all Graphics
    /// </summary>
    public abstract class Graphic : IGraphic
    {
        #region Private member
        /// <summary>
        /// Key under which this graphic is stored in a parent's Childs and in the one-element
        /// collections passed to listeners. The SPID setter fills it when it is empty, and Create,
        /// Get and Clone fill it with a new GUID.
        /// </summary>
        private string _id;
        private string _gid;
        /// <summary>
        /// Backs SPID, which is separate from ApplicationItem.SPID: IsAssociated looks only at the
        /// item's SPID, while Get requires this one to be non-null.
        /// </summary>
        private string _spid;
        private bool _isDuplicated;
        private bool _isLocked;
        private bool _isReadOnly;
        /// <summary>
        /// Created empty in the constructor and exposed read-only through Relations; nothing in
        /// this class adds to it.
        /// </summary>
        private IGraphics _relations;
        /// <summary>
        /// Created empty in the constructor and replaced by ResetProperties, so a clone never
        /// shares the source's child collection.
        /// </summary>
        private IGraphics _childs;
        /// <summary>
        /// Has no default value; Create, Get, Save, Delete and Duplicate call through it, so an
        /// unset value makes them throw a NullReferenceException, which is logged and rethrown.
        /// </summary>
        private IPersistentGraphic _persistent;
        /// <summary>
        /// Created on demand by the ApplicationItem getter. Setting it to null discards the link,
        /// and the next read builds a fresh proxy; dissociation works this way.
        /// </summary>
        private IApplicationItem _applicationItemProxy;
        #endregion
        #region Properties

        /// <summary>
        /// Get Application Type
        /// </summary>
        public abstract IApplicationTypes ApplicationType { get; }
        /// <summary>
        /// Get Graphic Type
        /// </summary>
        public abstract GraphicTypes GraphicType { get; }

        /// <summary>
        /// Update Dirty state by incrementing DirtyCount
        /// </summary>
        public abstract bool UpdateDirtyState();

        /// <summary>
        /// To create a new child of type Graphics2D.
        /// </summary>
        /// <param name="Graphic2DType">Type of the graphic.</param>
        /// <returns>The new child with specific type</returns>
        public abstract IGraphic NewChild(Graphic2DType Graphic2DType);

        /// <summary>
        /// Compared against DirtyCountOnLastRefresh. IsDirty is true while this value is larger,
        /// and Save sets both to zero once they are equal.
        /// </summary>
        public int DirtyCount
        {
            get; set;
        }
        /// <summary>
        /// InternalRefresh copies DirtyCount into this value, marking the point up to which changes
        /// have been loaded.
        /// </summary>
        internal int DirtyCountOnLastRefresh
        {
            get; set;
        }
        /// <summary>
        /// Tells Save whether to pass this graphic to the persistent layer. Create, Delete,
        /// Associate, Dissociate and an editable refresh set it.
        /// </summary>
        public virtual bool IsModified
        {
            get; set;
        }
        /// <summary>
        /// Gets or sets the SPID.
        /// </summary>
        /// <value>
        /// The SPID.
        /// </value>
        public string SPID
        {
            get
            {
                return _spid;
            }
            set
            {
                // Example: a graphic with an empty ID that is given SPID "X" also gets ID "X"; an
                // ID that is already set is kept.
                _spid = value;
                if (String.IsNullOrEmpty(this.ID))
                {
                    this.ID = _spid;
                }
            }
        }

        /// <summary>
        /// Set to true by InternalBind once a visual graphic is attached, and cleared by
        /// ResetProperties.
        /// </summary>
        internal virtual bool IsBind
        {
            get; set;
        }
        public bool IsVisible
        {
            get; protected set;
        }
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        /// <summary>
        /// Gets or sets the dck id.
        /// </summary>
        /// <value>
        /// The dck id.
        /// </value>
        public string GID
        {
            get
            {
                return _gid;
            }

            set
            {
                _gid = value;
            }
        }
        /// <summary>
        /// Gets or sets the application item type.
        /// Setter should be used only for Symbol and Connection.
        /// </summary>
        /// <value>
        /// The application item type.
        /// </value>
        public virtual string ApplicationItemType
        {
            // When associated, the linked item's type is returned. Otherwise the first child Label
            // not marked for deletion supplies its type, so an unassociated graphic can still
            // report a type. The result is null when neither applies.
            get
            {
                try
                {
                    if (IsAssociated)
                    {
                        return ApplicationItem.Type;
                    }
                    else
                    {
                        ILabel Label = null;
                        if (TryFindChild(out Label))
                        {
                            return ((IGraphic)Label).ApplicationItemType;
                        }
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    throw;
                }
            }
            set
            {
                // In this class the setter always logs and throws; only overrides can accept a
                // value.
                InvalidOperationException ex = new InvalidOperationException("ApplicationItemType should be set only for Symbol, Label and Connector.");
                Logger.Log(MessageType.ERROR, ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether the graphic is read only.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the graphic is read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is locked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is locked; otherwise, <c>false</c>.
        /// </value>
        public bool IsLocked
        {
            get
            {
                return _isLocked;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is a duplicate.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is duplicated; otherwise, <c>false</c>.
        /// </value>
        public bool IsDuplicated
        {
            get
            {
                return _isDuplicated;
            }

            protected set
            {
                _isDuplicated = value;
            }
        }
        /// <summary>
        /// Gets a value indicating whether this instance is associated.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is associated; otherwise, <c>false</c>.
        /// </value>
        public bool IsAssociated
        {
            get
            {
                // Reading ApplicationItem builds a proxy when none exists, so this check can run
                // before any association and straight after Dissociate without a null reference.
                return !string.IsNullOrEmpty(ApplicationItem.SPID);
            }
        }//if spid is not an empty string, then the graphic is associated.
        /// <summary>
        /// Gets or sets a value indicating whether [mark to delete].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [mark to delete]; otherwise, <c>false</c>.
        /// </value>
        public bool MarkToDelete
        {
            // Set by Delete. TryFindChild, HasLabel and CloneChilds skip children that carry this
            // flag.
            get;
            set;
        }
        /// <summary>
        /// Get visual graphic 
        /// VisualGraphic can be set by using Bind method
        /// </summary>
        public virtual dynamic VisualGraphic
        {
            get;
            protected set;
        }
        /// <summary>
        /// Dictionary of graphic's child with key being """ID"""
        /// For example a graphic A with Symbol Definition Child
        /// </summary>
        public IGraphics Childs
        {
            get
            {
                return _childs;
            }
            internal set
            {
                _childs = value;
            }
        }
        /// <summary>
        /// Returns the collection of Graphics which are connected to each other.
        /// Usually applicable to Symbol and Connection alone.
        /// Symbol A has a nozzle which is connected to Connection B. Then Connection B is part of Symbol A Relations.
        /// In the same way Symbol A is part of Connection B's relations.
        /// </summary>
        /// <value>
        /// The relation.
        /// </value>
        public IGraphics Relations
        {
            get
            {
                return _relations;
            }
        }
        /// <summary>
        /// Gets the application item proxy on which associations can be performed.
        /// </summary>
        /// <value>
        /// The application item proxy.
        /// </value>
        public IApplicationItem ApplicationItem
        {
            get
            {
                try
                {
                    // Lazy creation; after ResetProperties or Dissociate this produces a new,
                    // empty proxy.
                    if (_applicationItemProxy == null)
                    {
                        _applicationItemProxy = new ApplicationItemProxy();
                    }

                    var appItemProxy = _applicationItemProxy as ApplicationItemProxy;

                    // Once DoAssociation has wrapped a real item, callers get that item directly;
                    // otherwise they get the proxy itself, which Associate(string, string) fills
                    // by SPID.
                    if (appItemProxy != null && appItemProxy.ApplicationItem != null)
                    {
                        return appItemProxy.ApplicationItem;
                    }

                    return _applicationItemProxy;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    throw;
                }
            }
            internal set
            {
                // Assigning null drops the link; the getter replaces it on the next read.
                _applicationItemProxy = value;
            }
        }
        /// <summary>
        /// Gets or sets the graphic persistent.
        /// </summary>
        /// <value>
        /// The graphic persistent.
        /// </value>
        public IPersistentGraphic GraphicPersistent
        {
            get
            {
                return _persistent;
            }
            set
            {
                _persistent = value;
            }
        }
        public IApplication Application
        {
            // Taken from the shared singleton, so every graphic reports to the same listeners and
            // sees the same active document.
            get { return GraphicsSingleton.GetInstance().Application; }
        }

        internal string SymbolDefinitionApplicationItemType
        {
            get;
            set;
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Graphic"/> class.
        /// </summary>
        protected Graphic()
        {
            IGraphicsServer server = new GraphicsServer();
            // Each instance starts with empty child and relation collections and an empty GID
            // rather than null.
            _childs = new Graphics();
            _relations = new Graphics();
            this.GID = string.Empty;
            var application = server.Application;
        }
        #endregion
        #region methods

        #region Miscellaneous

        /// <summary>
        /// Example: DirtyCount 3 with 2 recorded at the last refresh gives true; after a refresh
        /// both are 3 and the result is false.
        /// </summary>
        public bool IsDirty()
        {
            try
            {
                return DirtyCount > DirtyCountOnLastRefresh;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        /// <summary>
        /// Used by Clone on a memberwise copy, so the copy stops sharing the source's children,
        /// visual graphic, item proxy and persistent object. ID is left as copied here and replaced
        /// in UpdateProperties. Relations is not reassigned, so the copy keeps the reference copied
        /// by MemberwiseClone.
        /// </summary>
        internal virtual void ResetProperties()
        {
            this.Childs = new Graphics();
            this.VisualGraphic = null;
            this.ApplicationItem = null;
            this._applicationItemProxy = null;
            this.GraphicPersistent = null;
            this.GID = null;
            this.SPID = null;
            this.IsBind = false;
            this.DirtyCount = 0;
            this.DirtyCountOnLastRefresh = 0;
        }

        /// <summary>
        /// Gives the copy a fresh GUID ID. When the source is associated, its item's SPID, Type,
        /// Name and Description are copied field by field into the copy's own proxy, so both point
        /// at the same database row through separate proxies.
        /// </summary>
        internal virtual void UpdateProperties(Graphic copiedGraphic)
        {
            this.ID = Guid.NewGuid().ToString();

            //To be used during dissociate later
            if (copiedGraphic.ApplicationItem == null || String.IsNullOrEmpty(copiedGraphic.ApplicationItem.SPID))
            {
                return;
            }
            // ApplicationItem here returns the new empty proxy built on demand, because
            // ResetProperties nulled the old one.
            this.ApplicationItem.SPID = copiedGraphic.ApplicationItem.SPID;
            this.ApplicationItem.Type = copiedGraphic.ApplicationItem.Type;
            this.ApplicationItem.Name = copiedGraphic.ApplicationItem.Name;
            this.ApplicationItem.Description = copiedGraphic.ApplicationItem.Description;
        }
        /// <summary>
        /// Lock the graphic for modification
        /// </summary>        
        public virtual void Lock()
        {
            try
            {
                // Locking also clears read-only. This class has no unlock, and IsLocked has no
                // setter.
                _isLocked = true;
                _isReadOnly = false;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        #endregion
        /// <summary>
        /// Gets all the properties associated with SPID.
        /// </summary>
        /// <exception cref="PropertyNotExistException">SPID is not set.</exception>
        public virtual void Get()
        {
            try
            {
                // GetCurrent throws if SPID is null, assigns a GUID ID when ID is empty, and then
                // has the persistent layer fill this object.
                this.GetCurrent();
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Updates file ApplicationItem cache.
        /// Usually used when performin XXXX_UndoRedo_Addin in case of undo redo operations.
        /// Doing an UID regeneration would be costly. Hence cache is used.
        /// </summary>
        internal virtual void UpdateApplicationItemCache()
        {
        }
        /// <summary>
        /// Creates a new Graphic.
        /// Use Fields / Properties in Graphic for specifying the attributes of the graphic to be created. 
        /// ID, GID should be since GUIDs are generated for the specific graphic if nothing is specified
        /// Once this method is called the graphic outside of the system and accessible with the specific ID.
        /// </summary>        
        /// <exception cref="AlreadyExistException_ID">The id already exists.</exception>
        /// <exception cref="AlreadyExistException_GID">The dck id already exists.</exception>
        /// <exception cref="ReadOnlyGraphicPersistentException">One of the child is not associated to a model graphic</exception>
        /// <exception cref="ArgumentNullException">Create of persistent was not called prior to Create.</exception>
        public virtual void Create()
        {
            try
            {
                // An ID must exist before the persistent layer creates the graphic, since it is
                // the key used for lookup.
                if (String.IsNullOrEmpty(this.ID))
                {
                    this.ID = Guid.NewGuid().ToString();
                }
                this.GraphicPersistent.Create(this);
                // Marking the graphic modified makes the next Save write it.
                this.IsModified = true;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        /// <summary>
        /// Delete the markings done by mark to delete.
        /// Note that Delete method is internal.
        /// </summary>
        internal virtual void Delete(bool deleteVisualGraphic)
        {
        }
        /// <summary>
        /// Deletes the document and all its associated graphics i.e., childs
        /// </summary>
        /// <exception cref="GraphicNotFoundException_ID">The graphic with the id does not exists.</exception>
        public virtual void Delete()
        {
            try
            {
                // Order: persistent delete first, then the flags, then dissociation with events.
                // If a listener cancels the dissociation, the delete still stands.
                this.GraphicPersistent.Delete(this);
                this.MarkToDelete = true;
                this.IsModified = true;
                if (IsAssociated)
                {
                    Dissociate();
                }
                foreach (Graphic graphic in this.Childs)
                {
                    // Children receive the internal overload, not the public Delete, so what
                    // happens to them depends on how their type overrides Delete(bool).
                    graphic.Delete(false);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Saves Geometry + Draw Properties + Colour Information + Application Item Associations
        /// </summary>
        public virtual void Save()
        {
            // Held as IGraphic so the persistent layer and the document check below see the
            // interface view of this object.
            IGraphic thisGraphic = this;
            try
            {
                if (this.IsModified)
                {
                    this.GraphicPersistent.Save(thisGraphic);
                    // A graphic that is also a document keeps IsModified true after saving; every
                    // other graphic has it cleared.
                    if ((thisGraphic as IGraphicDocument) == null)
                    {
                        this.IsModified = false;
                    }
                }
                // The counters are zeroed only when nothing changed since the last refresh.
                // Example: 5 and 5 become 0 and 0, while 6 and 5 stay as they are, so IsDirty
                // remains true and the next refresh picks up the change.
                if (DirtyCount == DirtyCountOnLastRefresh)
                {
                    this.ResetDirtyFlags();
                }
                // Children are saved even when this graphic was not modified, so one Save on a
                // parent covers the whole tree.
                foreach (IGraphic child in this.Childs)
                {
                    child.Save();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        private void ResetDirtyFlags()
        {
            this.DirtyCount = 0;
            this.DirtyCountOnLastRefresh = 0;
        }

        /// <summary>
        /// Duplicate the current graphic
        /// Use Fields / Properties in Graphic for specifying the attributes of the graphic to be created. 
        /// ID, GID should be since GUIDs are generated for the specific graphic if nothing is specified
        /// Once this method is called the graphic outside of the system and accessible with the specific ID.
        /// </summary>        
        /// <exception cref="AlreadyExistException_ID">The id already exists.</exception>
        /// <exception cref="AlreadyExistException_GID">The dck id already exists.</exception>
        /// <exception cref="ReadOnlyGraphicPersistentException">One of the child is not associated to a model graphic</exception>
        /// <exception cref="ArgumentNullException">Create of persistent was not called prior to Create.</exception>
        public virtual IGraphic Duplicate()
        {
            try
            {
                // All the work is done by the persistent layer; the as cast yields null if it
                // returns something that is not a Graphic.
                Graphic graphic = this.GraphicPersistent.Duplicate(this) as Graphic;
                return graphic;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        public virtual IGraphic Clone()
        {
            try
            {
                // MemberwiseClone makes a shallow copy, so the steps below replace the shared
                // references. Example: a parent with child A marked for deletion and child B
                // yields a copy with a new ID that holds only a clone of B.
                Graphic graphic = MemberwiseClone() as Graphic;

                if (graphic != null)
                {
                    graphic.ResetProperties();
                    graphic.UpdateProperties(this);
                    CloneChilds(graphic);
                }
                return graphic;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        private void CloneChilds(Graphic cloneParentGraphic)
        {
            // Children marked for deletion are skipped. The query is lazy and is evaluated as the
            // loop runs.
            var childsGraphics = Childs.Cast<IGraphic>().Where(c => !c.MarkToDelete);
            foreach (IGraphic childGraphic in childsGraphics)
            {
                IGraphic clonedChildGraphic = childGraphic.Clone();
                if (clonedChildGraphic == null)
                {
                    // A null clone ends the loop, so any later children are left out of the copy.
                    return;
                }
                // Keyed by the clone's new ID. Parent is then pointed at the copied parent, not at
                // the source.
                cloneParentGraphic.Childs.Add(clonedChildGraphic.ID, clonedChildGraphic);
                var graphic2D = clonedChildGraphic as Graphic2D;
                if (graphic2D != null)
                {
                    graphic2D.Parent = cloneParentGraphic;
                }
            }
        }
        /// <summary>
        ///  Performs an association with the given application item. Overrides any previous association.
        /// </summary>
        /// <param name="appItem">The application item.</param>
        /// <exception cref="ArgumentNullException">appItem</exception>
        /// <exception cref="AssociationOfNonAssociableGraphicsNotAllowedException">Graphic is not Associable</exception>
        /// <exception cref="AssociationNotAllowedException">Association of the graphic with application item type is not allowed</exception>
        public virtual void Associate(IApplicationItem appItem)
        {
            // Checks run in this order: null item, non-associable Drawing or Data graphics, the
            // type rule in IsAssociationAllowed, then the listeners' veto. Only after all of these
            // pass is the graphic marked modified, any earlier link removed with events, and the
            // new item attached.
            try
            {
                if (appItem == null)
                {
                    throw new ArgumentNullException("appItem");
                }
                if (GraphicType == GraphicTypes.Drawing || GraphicType == GraphicTypes.Data)
                {
                    throw new AssociationOfNonAssociableGraphicsNotAllowedException();
                }
                if (!this.IsAssociationAllowed(appItem.Type))
                {
                    throw new AssociationNotAllowedException();
                }
                bool Cancel;
                this.BeforeGraphicAssociated(out Cancel);
                if (Cancel)
                {
                    return;
                }
                this.IsModified = true;
                if (this.IsAssociated)
                {
                    this.Dissociate();
                }
                DoAssociation(appItem);
            }
            catch (AssociationOfNonAssociableGraphicsNotAllowedException)
            {
                throw;
            }
            catch (AssociationNotAllowedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        /// <summary>
        /// Same checks and order as the overload above, but the link is made by writing the SPID
        /// into the graphic's own proxy and calling Retrieve, not by wrapping a given item.
        /// </summary>
        public virtual void Associate(string applicationSpid, string applicationItemType)
        {
            try
            {
                
                if (String.IsNullOrEmpty(applicationSpid))
                {
                    throw new ArgumentNullException("applicationSpid");
                }
                if (String.IsNullOrEmpty(applicationItemType))
                {
                    throw new ArgumentNullException("applicationItemType");
                }
                if (GraphicType == GraphicTypes.Drawing || GraphicType == GraphicTypes.Data)
                {
                    throw new AssociationOfNonAssociableGraphicsNotAllowedException();
                }
                if (!this.IsAssociationAllowed(applicationItemType))
                {
                    // The exception receives this graphic's current ApplicationItemType, not the
                    // requested type.
                    throw new AssociationNotAllowedException(ApplicationItemType);
                }
                bool Cancel;
                this.BeforeGraphicAssociated(out Cancel);
                if (Cancel)
                {
                    return;
                }
                this.IsModified = true;

                if (this.IsAssociated)
                {
                    this.Dissociate();
                }

                // The getter returns the proxy itself only when it wraps no item; the null check
                // covers a null result from the cast.
                var applicationItem = this.ApplicationItem as ApplicationItemProxy;
                if (applicationItem == null)
                {
                    throw new AssociationNotAllowedException();
                }
                
                // Only the SPID is written here; applicationItemType is used just for the checks
                // above and is not stored.
                applicationItem.SPID = applicationSpid;
                applicationItem.Retrieve();

                this.GraphicAssociated();
            }
            catch (AssociationOfNonAssociableGraphicsNotAllowedException)
            {
                throw;
            }
            catch (AssociationNotAllowedException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps the given item inside the proxy, so from now on the ApplicationItem getter returns
        /// that item, then notifies listeners.
        /// </summary>
        protected virtual void DoAssociation(IApplicationItem applicationItem)
        {
            var applicationItemProxy = this.ApplicationItem as ApplicationItemProxy;
            if (applicationItemProxy == null)
            {
                throw new AssociationNotAllowedException();
            }
            applicationItemProxy.ApplicationItem = applicationItem;
            this.GraphicAssociated();
        }

        /// <summary>
        /// Examples: an empty requested type gives false; a graphic with no type of its own accepts
        /// anything; "Pipe" against "PIPE" is accepted because case is ignored; a differing type is
        /// refused while a Label child not marked for deletion exists, and is accepted otherwise.
        /// Without an association, this graphic's type can come from that Label.
        /// </summary>
        internal virtual bool IsAssociationAllowed(string applicationItemType)
        {
            if (string.IsNullOrEmpty(applicationItemType))
            {
                return false;
            }
            if (string.IsNullOrEmpty(this.ApplicationItemType))
            {
                return true;
            }
            if (this.ApplicationItemType.Equals(applicationItemType, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            else
            {
                if (HasLabel())
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        internal virtual void Dissociate(bool withEvents)
        {
            // Returns without events or changes when there is no association to remove.
            if (!this.IsAssociated) //also works if the applicationItem is null.
            {
                return;
            }
            bool Cancel = false;
            if (withEvents)
            {
                // Without events no listener is asked and no cancel is possible; the internal
                // callers use this to dissociate silently.
                this.BeforeGraphicDissociated(out Cancel);
            }
            if (Cancel)
            {
                return;
            }
            this.IsModified = true;
            // Dropping the proxy removes the link; the next read of ApplicationItem builds a new
            // one.
            this.ApplicationItem = null;
            //Remove prior association
            this.ApplicationItem = null;
            if (withEvents)
            {
                this.GraphicDissociated();
            }
        }
        /// <summary>
        /// Removes the link between a DCK_Graphic and its corresponding row in the database.
        /// </summary>
        public void Dissociate()
        {
            try
            {
                Dissociate(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Binds the object with the visual graphic.
        /// GID is obtained from the Visual Graphic.
        /// VisualGraphic.GetName() is used to extract the GID.
        /// In case of Processor Data, MarkingOption Data, LineType Sketches the GIDs are fixed.
        /// </summary>
        /// <param name="visualGraphic">The visual graphic.</param>
        public virtual void Bind(dynamic visualGraphic)
        {
            // dynamic lets any visual object be passed; the work and the error handling are in
            // InternalBind.
            InternalBind(visualGraphic);
        }

        internal virtual void InternalBind(dynamic visualGraphic)
        {
            try
            {
                // A null visual is logged at INFO level and ignored, so any earlier binding, GID
                // and IsBind value stay as they were.
                if (visualGraphic == null)
                {
                    Logger.Log(MessageType.INFO, "visualGraphic is null");
                    return;
                }
                VisualGraphic = visualGraphic;
                // GID is taken from the visual object's name through GraphicServices, replacing
                // any earlier GID.
                this.GID = GraphicServices.GetName(visualGraphic);
                this.IsBind = true;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        internal virtual void UnBind()
        {
            try
            {
                // In this class the call is only passed down through Childs.
                foreach (Graphic graphic in this.Childs)
                {
                    graphic.UnBind();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        /// <summary>
        /// Releases the visual graphic. 
        /// The object must be re-binded first, in order to use it again.
        /// A call to Release after Get is recommended to release the visual graphic as Get would have created the approprite object.
        /// </summary>
        public virtual void Release()
        {
        }

        protected bool IsChild(string ID)
        {
            // Linear scan of the children; IDs are compared with ==, which is ordinal and
            // case-sensitive.
            return Childs.Cast<IGraphic>().Any(child => child.ID == ID);
        }
        
        public void Refresh(bool fullRefresh)
        {
            try
            {
                // Public overloads log and rethrow; the parameterless overload below does an
                // incremental refresh with events.
                Refresh(fullRefresh, true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        internal void Refresh(bool fullRefresh, bool withEvents)
        {
            // This graphic refreshes before its children. Children are refreshed even when this
            // graphic's own refresh was skipped or cancelled.
            InternalRefresh(fullRefresh, withEvents);
            foreach (Graphic graphic in this.Childs)
            {
                graphic.Refresh(fullRefresh, withEvents);
            }
        }
        public void Refresh()
        {
            try
            {
                Refresh(false, true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        internal virtual void Repaint()
        {
        }

        /// <summary>
        /// In this class the result is true only when some descendant's override of this method
        /// returns true; a tree of plain Graphic nodes gives false.
        /// </summary>
        internal virtual bool IsChildDirty()
        {
            return Childs.Cast<Graphic>().Any(graphic => graphic.IsChildDirty());
        }
        protected virtual void InternalRefresh(bool fullRefresh, bool withEvents)
        {
            // Work happens only when this graphic changed since the last refresh, a full refresh
            // is requested, or a child reports dirty. Example: DirtyCount 4 with 4 recorded and
            // fullRefresh false skips everything here.
            if (IsDirty() || fullRefresh || IsChildDirty())
            {
                bool Cancel = false;
                if (withEvents)
                {
                    this.BeforeRefresh(out Cancel);
                }
                if (Cancel)
                {
                    return;
                }
                // Recorded before the properties are loaded, so afterwards IsDirty is false unless
                // DirtyCount rises during the load or repaint.
                this.DirtyCountOnLastRefresh = DirtyCount;

                if ((ApplicationItem != null) && (!string.IsNullOrEmpty(ApplicationItem.SPID)))
                {
                    // Properties are loaded only for an associated graphic, but Repaint runs
                    // either way.
                    ApplicationItem.GetProperties(this, fullRefresh);
                }
                Repaint();
                // The graphic is marked modified only inside an active, editable document, so the
                // refreshed state is written by the next Save; otherwise IsModified is left
                // unchanged.
                if ((this.Application.ActiveDocument != null) && (((IGraphic)this.Application.ActiveDocument).IsReadOnly == false))
                {
                    this.IsModified = true;
                }
                if (withEvents)
                {
                    this.GraphicRefreshed();
                }
            }

        }

        private void GetCurrent()
        {
            // Only null is rejected; an empty SPID passes this check and goes on to Retrieve.
            if (this.SPID == null)
            {
                throw new PropertyNotExistException("SPID");
            }
            IPersistentGraphic gp = this.GraphicPersistent;
            if (String.IsNullOrEmpty(ID))
            {
                this.ID = Guid.NewGuid().ToString();
            }
            gp.Retrieve(this);
        }
        /// <summary>
        /// Adds the child.
        /// </summary>
        /// <param name="child">The child.</param>
        public virtual void AddChild(IGraphic child)
        {
            try
            {
                // A null child is ignored without an error. The child's ID is its key, so it must
                // be set before the call.
                if (child != null)
                {
                    Childs.Add(child.ID, child);
                    if (child is Graphic2D)
                    {
                        Graphic2D temp = child as Graphic2D;
                        // A 2D child is given this graphic as its Parent so it can reach the tree
                        // above it.
                        temp.Parent = this;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        public virtual bool ReplaceChilds(IGraphic graphic, IGraphic replaceWithGraphic)
        {
            try
            {
                // Both arguments are required; the result is whatever Childs.Replace reports.
                if (graphic == null)
                {
                    throw new ArgumentNullException("graphic");
                }
                if (replaceWithGraphic == null)
                {
                    throw new ArgumentNullException("replaceWithGraphic");
                }
                return Childs.Replace(graphic, replaceWithGraphic);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        public virtual void RemoveChild(string ID)
        {
            try
            {
                // Removes the entry by key only; the removed child's Parent is not changed here.
                this.Childs.Delete(ID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
        internal bool TryFindChild<T>(out T child) where T : class
        {            
            // Returns the first child of type T not marked for deletion, or null with false.
            child = (_childs as Graphics).FirstOrDefault(c => c is T && !c.MarkToDelete) as T;
            return child != null;
        }
        internal bool HasLabel()
        {
            ILabel label = null;
            // Used by IsAssociationAllowed to refuse a type change while a live Label child
            // exists.
            return TryFindChild(out label);
        }
        protected virtual void BeforeRefresh(out bool Cancel)
        {
            Cancel = false;
            // Listeners receive a one-element collection holding only this graphic, keyed by its
            // ID.
            IGraphics graphics = new Graphics();
            graphics.Add(this.ID, this);
            bool bCancel;
            // Every listener is called even after one has cancelled; a single cancel is enough to
            // stop the refresh.
            foreach (IApplicationEvents applicationEvents in Application.ApplicationEventsListners)
            {
                applicationEvents.BeforeGraphicsRefresh(graphics, out bCancel);
                if (bCancel)
                {
                    Cancel = true;
                }
            }
        }

        /// <summary>
        /// Called only after a refresh that was not cancelled and that ran with events.
        /// </summary>
        protected virtual void GraphicRefreshed()
        {
            IGraphics graphics = new Graphics();
            graphics.Add(this.ID, this);
            foreach (IApplicationEvents applicationEvents in Application.ApplicationEventsListners)
            {
                applicationEvents.GraphicsRefreshed(graphics);
            }
        }

        protected virtual void BeforeGraphicAssociated(out bool Cancel)
        {
            Cancel = false;
            IGraphics graphics = new Graphics();
            graphics.Add(this.ID, this);
            bool bCancel;
            // Same veto rule as BeforeRefresh: all listeners are asked, and any one of them can
            // cancel.
            foreach (IApplicationEvents applicationEvents in Application.ApplicationEventsListners)
            {
                applicationEvents.BeforeGraphicsAssoicated(graphics, out bCancel);
                if (bCancel)
                {
                    Cancel = true;
                }
            }
        }

        protected virtual void GraphicAssociated()
        {
            IGraphics graphics = new Graphics();
            graphics.Add(this.ID, this);
            foreach (IApplicationEvents applicationEvents in Application.ApplicationEventsListners)
            {
                // For 2D graphics, the selection flag is synced with the document's select set by
                // GID before each listener is told. It can only be set to true here, and with no
                // listeners no sync happens at all.
                if (this is IGraphic2D)
                {
                    var graphic2D = this as Graphic2D;
                    if (graphic2D == null)
                    {
                        throw new InvalidOperationException("graphic is not graphic2D");
                    }
                    var doc = graphic2D.Document;
                    if ((doc != null))
                    {
                        var selectset = doc.SelectSet as SelectSet;
                        if (selectset != null)
                        {
                            if (selectset.IsSelected(graphic2D.GID))
                            {
                                graphic2D.IsSelected = true;
                            }
                        }
                    }
                }
                applicationEvents.GraphicsAssociated(graphics);
            }
        }

        protected virtual void BeforeGraphicDissociated(out bool Cancel)
        {
            Cancel = false;
            IGraphics graphics = new Graphics();
            graphics.Add(this.ID, this);
            bool bCancel;
            // Same veto rule as BeforeRefresh; a cancel leaves the association in place.
            foreach (IApplicationEvents applicationEvents in Application.ApplicationEventsListners)
            {
                applicationEvents.BeforeGraphicsDissociated(graphics, out bCancel);
                if (bCancel)
                {
                    Cancel = true;
                }
            }
        }

        protected virtual void GraphicDissociated()
        {
            IGraphics graphics = new Graphics();
            graphics.Add(this.ID, this);
            // Called only after the proxy was dropped, so listeners see this graphic already
            // unlinked.
            foreach (IApplicationEvents applicationEvents in Application.ApplicationEventsListners)
            {
                applicationEvents.GraphicsDissociated(graphics);
            }
        }
        #endregion
    }
}
