/*
 * Provides the base for schematic 2D graphics that bind lazily to their on-screen object through
 * the owning document, and then bind their children recursively by GID. Association with an
 * application item adds an entry, keyed by SPID, to a document-wide ApplicationItemsCache.
 * Dissociation removes that entry only when no other graphic in the document's GraphicsCache still
 * uses the same SPID. Adding and removing children keeps the document's GraphicsCache in step with
 * Childs. Setting the modified flag to true carries it up through enclosing groups until a
 * document is reached. Public operations log any unexpected exception and then rethrow it
 * unchanged.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Represents a 2D Graphic
    /// </summary>
    public abstract class Graphic2D : Graphic, IGraphic2D
    {
        #region Global Variables

        /// <summary>
        /// Holds the sheet this graphic sits on. SheetName compares it with the document's
        /// ActiveSheetID to choose how to resolve the sheet name.
        /// </summary>
        private string _sheetID;
        private IGraphicDocument _document;
        private string _symbolDefinitionFileName;

        /// <summary>
        /// Backing field for CloneId, and visible to subclasses, which is why the design warning is
        /// suppressed. While it is empty, CloneId falls back to GID.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields")]        
        protected string _cloneId;

        #endregion Global Variables

        #region ControlMembers

        /// <summary>
        /// Gets or sets the document.
        /// </summary>
        /// <value>
        /// The document.
        /// </value>
        public IGraphicDocument Document
        {
            get { return _document; }
            set { _document = value; }
        }

        /// <summary>
        /// Gets or sets name of the symbol definition file.
        /// </summary>
        /// <value>
        /// The name of the symbol definition file.
        /// </value>
        public virtual string SymbolDefinitionFileName
        {
            get { return _symbolDefinitionFileName; }
            set { _symbolDefinitionFileName = value; }
        }

        /// <summary>
        /// Gets or sets the symbol definition id.
        /// </summary>
        /// <value>
        /// The symbol definition id.
        /// </value>
        public string SymbolDefinitionId { get; set; }

        /// <summary>
        /// Gets or sets the symbol definition last modfied.
        /// </summary>
        /// <value>
        /// The symbol definition last modfied.
        /// </value>
        public DateTime SymbolDefinitionLastModfied { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public IGraphic Parent { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is compound.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is compound; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsCompound
        {
            // Always false at this level. Subclasses that hold other graphics can override it.
            get { return false; }
        }

        /// <summary>
        /// Gets the visual graphic, binding it from the document when not yet bound.
        /// </summary>
        public override dynamic VisualGraphic
        {
            get
            {
                try
                {
                    // Binding happens on first read, and only when the graphic is not yet bound,
                    // no document close is under way, and a document is set. If
                    // FindGraphicOnDocument finds nothing, the graphic stays unbound and the base
                    // value is returned unchanged.
                    if (!IsBind && ApplicationEventsStatus.BeforeDocumentClose == false && Document != null)
                    {
                        var doc = Document as AbsDocument;
                        if (doc != null)
                        {
                            var rsoGraphicOnDocument = doc.FindGraphicOnDocument(this);
                            if (rsoGraphicOnDocument != null)
                            {
                                InternalBind(rsoGraphicOnDocument);
                            }
                        }
                    }
                    return base.VisualGraphic;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    // The bare throw keeps the original stack trace after logging. The other
                    // public members follow the same log-then-rethrow pattern.
                    throw;
                }
            }
        }

        internal virtual string CloneId
        {
            get
            {
                // Defaults to GID the first time it is read while empty, so a graphic that was
                // never copied has a clone id equal to its own GID. Assigning null or an empty
                // string makes the next read fall back to GID again.
                if (string.IsNullOrEmpty(_cloneId))
                {
                    _cloneId = GID;
                }
                return _cloneId;
            }
            set { _cloneId = value; }
        }

        public override bool IsModified
        {
            set
            {
                try
                {
                    // The graphic's own flag is always set first. Only true propagates upward, so
                    // clearing the flag never touches any ancestor.
                    base.IsModified = value;
                    if (!value) return;

                    var item = Parent;
                    // Walks up the Parent chain until it meets a document or runs out of parents,
                    // marking every IGroup ancestor modified while passing through non-group
                    // ancestors. The walk also stops at any ancestor that is not an IGraphic2D,
                    // because its Parent cannot be read here. Example: for a line inside group A
                    // inside group B, both A and B become modified.
                    while (item != null && item is IDocument == false)
                    {
                        if (item is IGroup)
                        {
                            item.IsModified = value;
                        }

                        var parent = item as IGraphic2D;
                        if (parent == null) return;
                        item = parent.Parent;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }

        #endregion ControlMembers

        #region InventorMembers

        /// <summary>
        /// Gets or sets the Sheet ID.
        /// </summary>
        /// <value>
        /// The Sheet id.
        /// </value>
        public string SheetID
        {
            get { return _sheetID; }
            set { _sheetID = value; }
        }

        /// <summary>
        /// When this graphic is on the active sheet, the document's ActiveSheetName is used
        /// directly; otherwise the name is looked up through GraphicServices by SheetID. Without an
        /// AbsDocument the result is an empty string.
        /// </summary>
        private string SheetName
        {
            get
            {
                var doc = Document as AbsDocument;
                if (doc != null)
                {
                    if (SheetID == doc.ActiveSheetID) return doc.ActiveSheetName;
                    return GraphicServices.GetSheetName(Document, SheetID);
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Bind calls this after the base binding, so the copy attribute is added once the visual
        /// object is attached.
        /// </summary>
        internal virtual void Place()
        {
            GraphicServices.AddCopyAttribute(this);
        }

        /// <summary>
        /// Selects this instance.
        /// </summary>
        public virtual void Select()
        {
            try
            {
                // Reading VisualGraphic can trigger the lazy bind. A graphic with no on-screen
                // object is skipped without error and never enters the SelectSet.
                if (VisualGraphic == null) return;
                Document.SelectSet.Add(this);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Focuses this instance.
        /// </summary>
        /// <param name="isZoomRequired">Defines whether the zoom is required or not.</param>
        public virtual void Focus(bool isZoomRequired)
        {
            try
            {
                // Only a GraphicDocument can be focused. Any other document type makes this return
                // without effect.
                var document = Document as GraphicDocument;
                if (document == null) return;
                // Gets the sheet from NewSheet by this graphic's sheet name, activates it and
                // displays the graphic's layer, all before the document focuses the graphic. The
                // element's sheet and layer are therefore shown before the focus and the optional
                // zoom.
                var sheet = document.NewSheet(SheetName);
                sheet.Activate();           
                var layerName = GraphicServices.GetLayerName(this);
                sheet.DisplayLayer(layerName);
                document.Focus(this, isZoomRequired);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        
        /// <summary>
        /// Shows this instance so that its visible on the document.
        /// </summary>
        public virtual void Show()
        {
        }
        /// <summary>
        /// Hides this instance so that it cannot be visible on the document.
        /// </summary>
        public virtual void Hide()
        {
        }

        #endregion InventorMembers

        #region CopyOperationMembers

        /// <summary>
        /// Runs after the base reset. It clears the selection and stamps the symbol definition's
        /// modified time with the current local time.
        /// </summary>
        internal override void ResetProperties()
        {
            base.ResetProperties();
            IsSelected = false;
            SymbolDefinitionLastModfied = DateTime.Now;
        }

        /// <summary>
        /// Copies the source's CloneId before the base update, so a copy carries its source's clone
        /// id. Reading item.CloneId sets the source's own CloneId to its GID if it was empty. A
        /// source that is not a Graphic2D skips this step.
        /// </summary>
        internal override void UpdateProperties(Graphic copiedGraphic)
        {
            var item = copiedGraphic as Graphic2D;
            if (item != null)
            {
                CloneId = item.CloneId;
            }
            base.UpdateProperties(copiedGraphic);
        }

        /// <summary>
        /// Create a new Graphic2D child
        /// </summary>
        /// <param name="graphic2DType">graphic2DType</param>
        public override IGraphic NewChild(Graphic2DType graphic2DType)
        {
            try
            {
                Graphic2D item = null;
                // The document creates the child, not this graphic. A result that is not a
                // Graphic2D comes back as null, and the new child is not added to Childs here.
                item = Document.NewChild(graphic2DType) as Graphic2D;
                return item;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Gets the Child
        /// </summary>
        /// <param name="ID">ID</param>
        public  IGraphic GetChild(string ID)
        {
            try
            {
                return Childs.GetItem(ID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        /// <summary>
        /// Applies the style.
        /// </summary>
        /// <param name="style">The style.</param>
        public virtual void ApplyStyle(IGraphicStyle style)
        {
            try
            {
                GraphicServices.ApplyStyle(this, style);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        #endregion CopyOperationMembers

        #region AssociationMembers

        /// <summary>
        /// Gets the graphics cache.
        /// </summary>
        /// <param name="graphic2D">The graphic2D.</param>
        /// <param name="graphicsCache">The graphics cache.</param>
        protected void GetGraphicsCache(Graphic graphic2D, Graphics graphicsCache)
        {
            // Flattens the whole subtree below graphic2D into graphicsCache, depth-first and keyed
            // by ID, without adding the root itself. Example: a root with child A, where A has
            // child B, adds A and then B. The foreach casts every child to Graphic2D, so any other
            // child type throws. A null cache adds nothing.
            if (graphic2D != null)
            {
                foreach (Graphic2D item in graphic2D.Childs)
                {
                    if (graphicsCache != null)
                    {
                        graphicsCache.Add(item.ID, item);
                        item.GetGraphicsCache(item, graphicsCache);
                    }
                }
            }
        }

        /// <summary>
        /// Associates the specified SPID.
        /// </summary>
        /// <param name="spid">The SPID.</param>
        /// <param name="type">The type.</param>
        public override void Associate(string spid, string type)
        {
            try
            {
                // The base association runs first. Only when it succeeds does PostAssociate
                // register the application item and mark the label children dirty. The two
                // association-refusal exceptions are rethrown without logging; every other failure
                // is logged before the rethrow.
                base.Associate(spid, type);
                PostAssociate();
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
                Logger.Log(ex, 1);
                throw;
            }
        }

        internal override bool IsAssociationAllowed(string type)
        {
            return base.IsAssociationAllowed(type);
        }

        /// <summary>
        /// Associates the specified application item.
        /// </summary>
        /// <param name="applicationItem">The application item.</param>
        public override void Associate(IApplicationItem applicationItem)
        {
            try
            {
                // Follows the same order and exception handling as the SPID overload.
                base.Associate(applicationItem);
                PostAssociate();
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
                Logger.Log(ex, 1);
                throw;
            }
        }

        private void PostAssociate()
        {
            AddToApplicationItemCache();
            UpdateChildsToDirty();
        }

        public override void Bind(object visualGraphic)
        {
            // Any argument that is not a RADObject reaches the base as null. Place runs after the
            // base binding in every case.
            var item = visualGraphic as RADObject;
            base.Bind(item);
            Place();
        }

        internal override void InternalBind(dynamic visualGraphic)
        {
            try
            {
                // A null object is logged as information and leaves the binding state untouched,
                // so a later VisualGraphic read may try to bind again.
                if (visualGraphic == null)
                {
                    Logger.Log(MessageType.INFO, "visualGraphic is null", 1);
                    return;
                }

                // VisualGraphic is set before GID is read from it. IsBind becomes true before the
                // children are processed, so later reads of VisualGraphic do not start another
                // lazy bind.
                VisualGraphic = visualGraphic;
                GID = GraphicServices.GetName(visualGraphic);
                IsBind = true;

                // Each child is rebound recursively by looking up its own GID in its own
                // GraphicDocument. Children with no GID, no GraphicDocument, or no object found
                // for their GID stay unbound.
                foreach (Graphic2D item in Childs)
                {
                    if (string.IsNullOrEmpty(item.GID) == false && item.Document != null)
                    {
                        var document = item.Document as GraphicDocument;
                        if (document != null)
                        {
                            var rsoChild = GraphicServices.GetObjectByGid(document, item.GID, null);
                            if (rsoChild != null)
                            {
                                item.InternalBind(rsoChild);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        internal override void UnBind()
        {
            base.UnBind();
            // Leaves IsBind false after the base unbind, which lets the next VisualGraphic read
            // bind again.
            if (IsBind)
            {
                IsBind = false;
            }
        }

        private void UpdateChildsToDirty()
        {
            if (Document.IsOpen)
            {
                // Only label children are affected. For each child of a label,
                // DirtyCountOnLastRefresh is set to one less than DirtyCount, so the two counts no
                // longer match; for example, a DirtyCount of 7 gives 6. Nothing happens while the
                // document is closed.
                var labelItems = Childs.Cast<Graphic>().Where(graphic => graphic is ILabel).ToList();
                foreach (var itemController in labelItems)
                {
                    foreach (Graphic item in itemController.Childs)
                    {
                        item.DirtyCountOnLastRefresh = item.DirtyCount - 1;
                    }
                }
            }
        }

        internal override void Repaint()
        {
            // Skips repainting while the document is closed.
            if (Document.IsOpen)
            {
                base.Repaint();
            }
        }

        /// <summary>
        /// Internals the refresh.
        /// </summary>
        /// <param name="fullRefresh">if set to <c>true</c> [full refresh].</param>
        /// <param name="withEvents">if set to <c>true</c> [with events].</param>
        protected override void InternalRefresh(bool fullRefresh, bool withEvents)
        {
            // A full refresh first reloads the application item by SPID, which can dissociate this
            // graphic, and only then runs the base refresh.
            if (fullRefresh)
            {
                UpdateApplicationItem();
            }
            base.InternalRefresh(fullRefresh, withEvents);
        }

        /// <summary>
        /// Updates the dirty state.
        /// </summary>
        public override bool UpdateDirtyState()
        {
            try
            {
                // Collects every descendant, lets GraphicPersistent fill in their dirty state, and
                // returns true if any of them is dirty. The graphic itself is not in the cache, so
                // the result depends only on descendants, and a graphic with no children returns
                // false.
                var graphicsCache = new Graphics();
                GetGraphicsCache(this, graphicsCache);
                GraphicPersistent.RetrieveDirtyState(this, graphicsCache);
                return graphicsCache.Any(graphic => graphic.IsDirty());
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        internal void AddToApplicationItemCache()
        {
            var document = Document as GraphicDocument;
            if (document == null)
            {
                return;
            }
            // Marks the document modified even when the SPID is already cached. An existing entry
            // is kept, so several graphics associated with one item share a single cache entry.
            document.IsModified = true;
            var applicationItem = ApplicationItem;
            var spid = applicationItem.SPID;
            if (document.ApplicationItemsCache.ContainsKey(spid) == false)
            {
                document.ApplicationItemsCache.New(spid, applicationItem);
            }
        }

        internal void RemoveFromApplicationItemCache()
        {
            var document = Document as GraphicDocument;
            if (document == null)
            {
                return;
            }
            document.IsModified = true;
            var spid = ApplicationItem.SPID;
            // Because the cache entry is shared by SPID, it is kept while any other graphic in
            // GraphicsCache, told apart by GID, still refers to the same SPID.
            var identicalAppItem = document.GraphicsCache.Cast<IGraphic>().Any(graphic => graphic.GID != GID && graphic.ApplicationItem.SPID == spid);
            if (identicalAppItem)
            {
                return;
            }
            // Delete is attempted only when an item with this SPID is actually present in
            // ApplicationItemsCache.
            var applicationItemExit = document.ApplicationItemsCache.Cast<IApplicationItem>().Any(a => a.SPID == spid);
            if (!applicationItemExit)
            {
                return;
            }
            document.ApplicationItemsCache.Delete(spid);
        }

        internal override void Dissociate(bool withEvents)
        {
            // The cache entry is removed only for a graphic that is associated, and this happens
            // before the base dissociation.
            if (IsAssociated)
            {
                RemoveFromApplicationItemCache();
            }

            base.Dissociate(withEvents);

            var doc = Document as GraphicDocument;
            // After the base step, Document must be a GraphicDocument, otherwise
            // InvalidCastException is thrown. Label children are then marked dirty, and the
            // document's modified flag is set to false if it is read-only and to true otherwise.
            if (doc == null) throw new InvalidCastException();
            UpdateChildsToDirty();
            if (doc.IsReadOnly) doc.IsModified = false;
            else doc.IsModified = true;
        }
        #endregion AssociationMembers

        #region SerializationMembers
        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public override void Delete()
        {
            try
            {
                base.Delete();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        internal override void Delete(bool deleteVisualGraphic)
        {
            base.Delete();
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        /// <exception cref="DocumentReadOnlyException"></exception>
        public override void Save()
        {
            try
            {
                // A read-only document refuses the save before any base work, and that exception
                // passes through without logging. A graphic marked for deletion is removed from
                // its parent after saving; when the parent is a Graphic2D, this also removes it
                // from the document's GraphicsCache.
                if (Document.IsReadOnly) throw new DocumentReadOnlyException(Document.FullFileName);
                base.Save();
                if (MarkToDelete) Parent.RemoveChild(ID);
            }
            catch (DocumentReadOnlyException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public override void AddChild(IGraphic child)
        {
            try
            {
                // Null children are ignored. After the base adds a child, it is also registered
                // under its ID in the document's GraphicsCache, which
                // RemoveFromApplicationItemCache searches.
                if (child != null)
                {
                    base.AddChild(child);
                    var doc = Document as GraphicDocument;
                    if (doc != null) doc.GraphicsCache.Add(child.ID, child);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public override void RemoveChild(string ID)
        {
            try
            {
                // Mirrors AddChild: after the base removal, the ID is also deleted from the
                // document's GraphicsCache.
                base.RemoveChild(ID);
                var doc = Document as GraphicDocument;
                if (doc != null) doc.GraphicsCache.Delete(ID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        internal virtual void SetParent()
        {
            // Takes the parent of the on-screen object, asks the document for the matching graphic
            // through GetChildOnDemand, and adds this graphic to it as a child. Without a
            // GraphicDocument or a matching parent graphic, nothing is attached.
            var visualObject = VisualGraphic.Parent;

            var document = _document as GraphicDocument;
            if (document != null)
            {
                IGraphic parentGraphic = document.GetChildOnDemand(visualObject);
                if (parentGraphic != null)
                {
                    parentGraphic.AddChild(this);
                }
            }
        }

        #endregion SerializationMembers

        /// <summary>
        /// Does nothing at this level; subclasses override it to move.
        /// </summary>
        public virtual void MoveTo(double X, double Y)
        {
        }

        internal void SetSymbolDefinition(ISymbolDefinition symbolDefinition)
        {
            // Copies the item type and file name from the definition and stamps the current local
            // time as last modified. The file name goes through the virtual setter, so subclass
            // overrides of SymbolDefinitionFileName run here.
            SymbolDefinitionApplicationItemType = symbolDefinition.ApplicationItemType;
            SymbolDefinitionFileName = symbolDefinition.Filename;
            SymbolDefinitionLastModfied = DateTime.Now;
        }

        private void UpdateApplicationItem()
        {
            // Only an item with a non-empty SPID is reloaded. If ApplicationItemProxy returns no
            // item for that SPID, the graphic is dissociated; otherwise the returned item replaces
            // the one held.
            if (ApplicationItem != null && string.IsNullOrEmpty(ApplicationItem.SPID) == false)
            {
                var applicationItem = ApplicationItemProxy.GetApplicationItem(ApplicationItem.SPID);
                if (applicationItem == null)
                {
                    Dissociate();
                }
                else
                {
                    ApplicationItem = applicationItem;
                }
            }
        }

        public virtual bool IsConvertible()
        {
            return false;
        }

        /// <summary>
        /// Pairs with IsConvertible, which returns false here. Conversion throws
        /// GraphicConversionNotAllowedException unless a subclass overrides both members.
        /// </summary>
        public virtual IGraphic2D Convert()
        {
            throw new GraphicConversionNotAllowedException();
        }
    }
}
