/*
 * Tracks a graphic document's selection as a map from each selected item's name (GID) to its
 * Graphic2DType, and keeps the IsSelected flag on the matching Graphic2D in step whenever an item
 * is added or removed. Some queries read that map, while others scan the document's GraphicsCache
 * for graphics whose IsSelected flag is set, so the two sources must agree. Copy, delete, group
 * and ungroup first run validation helpers that throw a specific exception for each disallowed
 * selection, and only then touch the clipboard or the hierarchy. Concrete subclasses decide how a
 * visual object counts as selected, how groups are created and ungrouped, and which top-level
 * parent entities make up the selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Common;
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.Schematics.Graphics.IGraphicsCore;
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class SelectSet : ISelectSet
    {
        /// <summary>
        /// Keyed by item name, which is either a plain GID or a nested GID containing an
        /// underscore. The value is the type read from the visual object when it was first added;
        /// adding the same name again keeps the first entry.
        /// </summary>
        private readonly Dictionary<string, Valnovex.Schematics.Graphics.IGraphicsCore.Graphic2DType> _selectSetList;

        /// <summary>
        /// Initializes a new select set for the given graphic document.
        /// </summary>
        /// <param name="graphicDocument">Document that owns the selection.</param>
        protected SelectSet(GraphicDocument graphicDocument)
        {
            this.GraphicDocument = graphicDocument;
            _selectSetList = new Dictionary<string, Valnovex.Schematics.Graphics.IGraphicsCore.Graphic2DType>();
        }

        /// <summary>
        /// Gets all the selected user entities.
        /// </summary>
        public virtual int GraphicsCount
        {
            get
            {
                // Counts map entries, so the result follows AddToSelectSet and RemoveFromSelectSet
                // calls rather than the IsSelected flags in the cache.
                return SelectSetList.Count;
            }
        }

        /// <summary>
        /// Gets the selected graphics counts that can be associated.
        /// </summary>
        public virtual int AssociatedGraphicsCount
        {
            get
            {
                // Builds a new collection by scanning the whole cache on every read, so the cost
                // grows with document size.
                return this.AssociatedGraphics().Count;
            }
        }

        /// <summary>
        /// Gets all the selected entities that can be used to Associate Relationships.
        /// </summary>
        public virtual Int32 AssociableGraphicsCount
        {
            get
            {
                //add/modify/remove relationships doesn't work on;
                //	text nodes
                //	graphical groups
                return this.SelectSetList.Count(g => g.Value != Graphic2DType.TextNode && g.Value != Graphic2DType.GraphicalGroup);
            }
        }

        /// <summary>
        /// Gets the count of associated interal entities selected..
        /// </summary>
        public virtual int AssociatedInternalGraphicsCount
        {
            get
            {
                // Counts associated graphics that sit below a selected ancestor, not the selected
                // top-level items themselves.
                return this.AssociatedInternalGraphics().Count;
            }
        }

        /// <summary>
        /// Gets the graphic document that owns this select set.
        /// </summary>
        public GraphicDocument GraphicDocument { get; private set; }

        /// <summary>
        /// Gets a value indicating wheather a particular item is currently selected or not.
        /// </summary>
        public bool IsSelected(string GID)
        {
            try
            {
                // Does a linear scan with an ordinal, case-sensitive string comparison; a null GID
                // matches no key and yields false.
                return _selectSetList.Any(graphic => graphic.Key == GID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                // Logs the exception and rethrows it with its original stack trace, a pattern
                // repeated throughout the class.
                throw;
            }
        }

        /// <summary>
        /// Returns the live dictionary. Internal callers that change it directly skip the
        /// IsSelected flag updates done by AddToSelectSet and RemoveFromSelectSet.
        /// </summary>
        internal Dictionary<string, Valnovex.Schematics.Graphics.IGraphicsCore.Graphic2DType> SelectSetList
        {
            get
            {
                return _selectSetList;
            }
        }

        internal IApplication Application
        {
            // Resolved from the singleton on every access rather than stored.
            get { return GraphicsSingleton.GetInstance().Application; }
        }

        internal abstract bool IsVisualGraphicSelected(object visualGraphic, IGraphic2D graphic);

        internal void AddToSelectSet(object objVisualGraphic, string itemName)
        {
            // The flag is set before the key check, so the graphic reads as selected even when its
            // name was already in the map.
            this.UpdateSelectionFlag(objVisualGraphic, itemName, true);

            if (!SelectSetList.ContainsKey(itemName))
            {
                // The type is taken from the visual object through GraphicFactory at the moment of
                // adding and is not refreshed later.
                SelectSetList.Add(itemName, GraphicFactory.GetGraphic2DType(objVisualGraphic));
            }
        }

        public void RemoveFromSelectSet(object objVisualGraphic, string itemName)
        {
            // Unlike AddToSelectSet, a null visual or an empty name is logged and ignored, and
            // both the flag and the map stay untouched.
            if (objVisualGraphic == null || String.IsNullOrEmpty(itemName))
            {
                Logger.Log(MessageType.ERROR, "objVisualGraphic/itemName is null");
                return;
            }

            this.UpdateSelectionFlag(objVisualGraphic, itemName, false);

            // Dictionary.Remove on a key that is not present does nothing.
            SelectSetList.Remove(itemName);
        }

        public abstract void Add(IGraphic2D graphic2D);

        public abstract void Clear();

        /// <summary>
        /// Gets the graphics selected by the user.
        /// </summary>
        /// <returns>An IGraphics which is a collection of current selected graphics.</returns>
        public abstract IGraphics Graphics();

        /// <summary>
        /// Selection is read here from the IsSelected flags of cached graphics, not from the map,
        /// so any graphic flagged selected is included.
        /// </summary>
        public virtual IGraphics AssociatedGraphics()
        {
            try
            {
                var associatedGraphics = new Graphics();

                associatedGraphics.AddRange(
                    GraphicDocument.GraphicsCache.Cast<IGraphic2D>().Where(
                        graphic => graphic.IsSelected && graphic.IsAssociated)
                    );

                return associatedGraphics;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        public virtual IGraphics AssociatedInternalGraphics()
        {
            try
            {
                var figures = new Graphics();

                // Keeps associated graphics that are not direct document children and have a
                // selected ancestor, that is, items included because something containing them is
                // selected.
                figures.AddRange(this.GraphicDocument.GraphicsCache.Cast<IGraphic2D>().Where(graphic => !(graphic.Parent is IDocument) && graphic.IsAssociated && this.IsAnyParentSelected(graphic)));

                return figures;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        public IApplicationItems ApplicationItems()
        {
            try
            {
                // The three sources below can list the same graphic. Each graphic's application
                // item is passed to New with its SPID.
                var uniqueEntities = new ApplicationItems();
                var totalEntityList = new Graphics();
                totalEntityList.AddRange(this.AssociatedGraphics());
                totalEntityList.AddRange(this.AssociatedInternalGraphics());
                // Selected text nodes bring in every associated graphic that has one of them as a
                // direct child.
                totalEntityList.AddRange(GetAssociatedParentOf(Graphic2DType.TextNode));
                foreach (IGraphic entity in totalEntityList)
                {
                    var appItem = entity.ApplicationItem;
                    // SPID is read without a null check, so every graphic gathered above must
                    // carry an ApplicationItem.
                    var entityType = appItem.SPID;
                    uniqueEntities.New(entityType, appItem);
                }

                return uniqueEntities;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the associated parent entities.
        /// </summary>
        /// <param name="graphic2DType">Graphic2DType of the entity</param>
        /// <returns>List of associated parent entities</returns>
        private IGraphics GetAssociatedParentOf(Graphic2DType graphic2DType)
        {
            var graphics = new Graphics();
            // Filters on the type stored in the map, so a node counts only if it was added through
            // AddToSelectSet.
            var nodes = SelectSetList.Where(sel => sel.Value == graphic2DType);
            foreach (var node in nodes)
            {
                var key = node.Key;
                // For each node the whole cache is scanned for associated graphics with a direct
                // child of that GID. For example, two selected text nodes under one symbol add
                // that symbol twice.
                var associatedNodes = GraphicDocument.GraphicsCache.Cast<Graphic2D>().Where(
                                       g =>
                                       g.Childs.Cast<Graphic2D>().FirstOrDefault(c => c.GID == key) != null &&
                                       g.IsAssociated);
                graphics.AddRange(associatedNodes);
            }

            return graphics;
        }

        /// <summary>
        /// Gets all the graphics that are not associated to document.
        /// </summary>
        /// <returns>An IGraphics which is a collection of graphics that are not direct childs of document.</returns>
        internal virtual IGraphics InternalGraphics()
        {
            var figures = new Graphics();

            // Same filter as AssociatedInternalGraphics but without the association test.
            figures.AddRange(this.GraphicDocument.GraphicsCache.Cast<IGraphic2D>().Where(graphic => !(graphic.Parent is IDocument) && this.IsAnyParentSelected(graphic)));

            return figures;
        }

        public virtual void Delete()
        {
            try
            {
                // Takes a snapshot from the cache flags before anything changes, so the steps
                // below work on a fixed list.
                var selectedGraphics = this.SelectedGraphicsInCache();

                // The whole set is dissociated before any graphic is deleted.
                selectedGraphics.DissociateAll();
                selectedGraphics.Cast<Graphic2D>().ToList().ForEach(g => g.IsSelected = false);
                // Flags are cleared and map entries removed before deletion, so the selection no
                // longer names the graphics being removed.
                selectedGraphics.Cast<Graphic2D>().ToList().ForEach(g => _selectSetList.Remove(g.GID));

                foreach (Graphic selectedGraphic in selectedGraphics)
                {
                    // Skips graphics already marked for deletion, for example ones removed
                    // together with a graphic deleted earlier in this loop.
                    if (selectedGraphic.MarkToDelete)
                        continue;
                    // Labels pass true to Delete; every other graphic passes false.
                    var isLabel = selectedGraphic is ILabel ? true : false;
                    selectedGraphic.Delete(isLabel);
                    // Runs after each deletion so that a parent group which no longer passes
                    // AbsGroup.IsLegitimateGroup is ungrouped.
                    UpdateImpactedParent(selectedGraphic);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Checks if the parent is a group, then verifies whether the parent
        /// should be ungrouped or not.
        /// </summary>
        /// <param name="child">Child IGraphic</param>
        private void UpdateImpactedParent(IGraphic child)
        {
            var c = child as Graphic2D;
            if (c == null) return;
            var parentGroup = c.Parent as IGroup;
            // A group already marked for deletion is left alone rather than ungrouped.
            if (parentGroup != null && !parentGroup.MarkToDelete)
            {
                if (!AbsGroup.IsLegitimateGroup(parentGroup))
                {
                    parentGroup.Ungroup();
                }
            }
        }

        /// <summary>
        /// Checks whether any of the parents of a graphic is selected.
        /// </summary>
        /// <param name="graphic">Graphic to check for.</param>
        /// <returns>Whether any of the parents is selected.</returns>
        protected bool IsAnyParentSelected(IGraphic graphic)
        {
            // Input that is not a Graphic2D has no parent chain to walk and returns false.
            var graphic2D = graphic as Graphic2D;
            if (graphic2D == null)
            {
                return false;
            }

            var parent = graphic2D.Parent;
            // Walks upward until a null parent or the document is reached; the graphic's own
            // IsSelected flag is never considered.
            while (parent != null && !(parent is IDocument))
            {
                var parent2D = parent as Graphic2D;
                if (parent2D != null)
                {
                    if (parent2D.IsSelected)
                    {
                        return true;
                    }

                    parent = parent2D.Parent;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the selected graphics count of given type.
        /// </summary>        
        /// <param name="type">Graphic2DType to check for</param>
        /// <returns>Count of selected graphics of the given type</returns>
        public virtual Int32 GraphicsCountByType(Graphic2DType type)
        {
            // Reads the types stored in the map, not the flags in the cache.
            return SelectSetList.Count(g => g.Value == type);
        }

        /// <summary>
        /// Gets the associated selected graphics count of given type.
        /// </summary>        
        /// <param name="type">Graphic2DType to check for</param>
        /// <returns>Count of associated selected graphics of the given type</returns>
        public virtual Int32 AssociatedGraphicsCountByType(Graphic2DType type)
        {
            // Filters the cache-based associated set, so it can differ from GraphicsCountByType,
            // which reads the map.
            return this.AssociatedGraphics().GraphicsByType(type).Count;
        }

        #region Copy

        public virtual void Copy()
        {
            try
            {
                // Stored in EntitiesToCopy so that subclasses can read the last copied set after
                // this call.
                this.EntitiesToCopy = this.SelectedGraphicsForCopy();

                // ValidateCopy throws its own exceptions on failure; this branch is reached only
                // if it returns false.
                if (!this.ValidateCopy(this.EntitiesToCopy))
                {
                    throw new InvalidOperationException();
                }

                // The clipboard is cleared only after validation succeeds, so a rejected copy
                // leaves the previous clipboard contents in place.
                Application.Clipboard.Clear();

                foreach (Graphic graphics in EntitiesToCopy)
                {
                    // Each top-level entity is cloned before it is added, in the order given by
                    // EntitiesToCopy.
                    Application.Clipboard.Add(graphics.Clone());
                }
            }
            catch (CopyingInternalsNotAllowedException)
            {
                throw;
            }
            catch (CopyingLabelLeavingOutParentNotAllowedException)
            {
                throw;
            }
            catch (EmptySelectionException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        internal abstract void CopySelectedEntities();

        public abstract void Cut();

        internal IEnumerable<IGraphic2D> SelectedGraphicsForCopy()
        {
            // Emptiness is checked against the map count before the subclass is asked for parent
            // entities.
            if (GraphicsCount == 0)
            {
                throw new EmptySelectionException();
            }

            // The parents supplied by the subclass are reduced to those without a selected
            // ancestor, so a child is not copied alongside its already copied parent.
            return this.ExcludeRedundantChildren(this.GetAllParentEntities());
        }

        protected IEnumerable<IGraphic2D> ExcludeRedundantChildren(IGraphics selectedGraphics)
        {
            return selectedGraphics.Cast<IGraphic2D>().Where(s => !this.IsAnyParentSelected(s));
        }

        internal IGraphics SelectedGraphicsInCache()
        {
            var selectedGraphics = new Graphics();

            // Builds a fresh collection on every call, with graphics in cache order.
            selectedGraphics.AddRange(GraphicDocument.GraphicsCache.Cast<IGraphic2D>().Where(graphic => graphic.IsSelected));

            return selectedGraphics;            
        }

        protected IEnumerable<IGraphic2D> EntitiesToCopy { get; set; }
        
        #endregion

        #region Group

        public abstract IGroup CreateGroup();

        /// <summary>
        /// Only graphics that are direct document children are moved under the group and marked
        /// modified; nested graphics keep their current parent.
        /// </summary>
        internal static void AdjustHierarchyForGrouping(IGroup group, IGraphics groupedGraphics)
        {
            try
            {
                if (group == null)
                {
                    throw new ArgumentNullException("group");
                }

                if (groupedGraphics == null)
                {
                    throw new ArgumentNullException("groupedGraphics");
                }

                // The as cast requires groupedGraphics to be the concrete Graphics type.
                var graphics = (groupedGraphics as Graphics).OfType<IGraphic2D>().Where(g => g.Parent is IDocument);

                foreach (Graphic graphic in graphics)
                {
                    group.AddChild(graphic);
                    graphic.IsModified = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure decides which exception is thrown. For
        /// example, a lone selected group fails as grouping only a group before nesting is
        /// examined.
        /// </summary>
        protected bool ValidateGrouping(IGraphics selectedGraphics)
        {
            if (selectedGraphics == null || selectedGraphics.Count < 1)
            {
                throw new EmptySelectionException();
            }

            if (IsAlreadyAGroup(selectedGraphics))
            {
                throw new GroupingOnlyAGroupNotAllowedException();
            }

            if (IsAnyAlreadyGrouped(selectedGraphics))
            {
                throw new GroupingNestedGraphicNotAllowedException();
            }

            if (IsParentOfAnyLabelLeftOut(selectedGraphics))
            {
                throw new GroupingLabelLeavingOutParentNotAllowedException();
            }

            // Rejects symbols that sit inside another graphic, and any case the subclass reports
            // through HasNestedEntityOfSymbol.
            if (selectedGraphics.Cast<IGraphic2D>().Any(g => g is ISymbol && !(g.Parent is IDocument))
                || HasNestedEntityOfSymbol())
            {
                throw new GroupingInternalsNotAllowedException();
            }

            return true;
        }

        protected bool IsAlreadyAGroup(IGraphics selectedGraphics)
        {
            if (selectedGraphics == null)
            {
                Logger.Log(MessageType.ERROR, "selectedGraphics is null");
                return false;
            }

            // Needs both conditions: exactly one graphic passed in and exactly one Group entry in
            // the map.
            return (selectedGraphics.Count == 1 && this.GraphicsCountByType(Graphic2DType.Group) == 1);
        }

        private bool IsAnyAlreadyGrouped(IGraphics selectedGraphics)
        {
            if (selectedGraphics == null)
            {
                Logger.Log(MessageType.ERROR, "selectedGraphics is null");
                return false;
            }

            // Labels are skipped. The as cast requires the concrete Graphics type.
            var selectedNodes = (selectedGraphics as Graphics).Where(g => !(g is ILabel));

            foreach (IGraphic selectedGraphic in selectedNodes)
            {
                if (this.IsAlreadyGrouped(selectedGraphic))
                {
                    return true;
                }
            }

            return false;
        }

        private bool IsAlreadyGrouped(IGraphic selectedGraphic)
        {
            if (selectedGraphic == null)
            {
                Logger.Log(MessageType.ERROR, "selectedGraphic is null");
                return false;
            }

            // Any group ancestor found before reaching the document means the graphic is already
            // grouped.
            var parent = (selectedGraphic as IGraphic2D).Parent;
            while (parent != null && !(parent is IDocument))
            {
                if (parent is IGroup)
                {
                    return true;
                }

                parent = (parent as IGraphic2D).Parent;
            }

            return false;
        }

        private bool IsParentOfAnyLabelLeftOut(IGraphics selectedGraphics)
        {
            if (selectedGraphics == null)
            {
                Logger.Log(MessageType.ERROR, "selectedGraphics is null");
                return false;
            }

            var labels = selectedGraphics.OfType<ILabel>();
            foreach (ILabel label in labels)
            {
                // A label passes when its parent is also in the set or lies below a selected
                // ancestor. For example, a label selected alone whose unselected parent sits at
                // document level fails. InternalGraphics is recomputed for each label.
                if (!selectedGraphics.Exists(label.Parent.ID) && !this.InternalGraphics().Exists(label.Parent.ID))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Ungroup

        public abstract void UnGroup();
        
        protected bool ValidateUngrouping(IGraphics selectedGraphics)
        {
            if (selectedGraphics == null || selectedGraphics.Count < 1)
            {
                throw new EmptySelectionException();
            }

            // At least one group must be selected; other graphics may be selected alongside it.
            if (selectedGraphics.OfType<IGroup>().Count() < 1)
            {
                throw new EmptyGroupSelectionException();
            }

            // Only groups that are direct children of the graphic document can be ungrouped.
            if (selectedGraphics.OfType<IGroup>().Any(g => !(g.Parent is IGraphicDocument)))
            {
                throw new UngroupingInternalGroupNotAllowedException();
            }

            return true;
        }
        
        #endregion

        #region ValidateCopy

        protected bool ValidateCopy(IEnumerable<IGraphic2D> graphicsToCopy)
        {
            var graphics = new Graphics();
            graphics.AddRange(graphicsToCopy);
            if (this.IsParentOfAnyLabelLeftOut(graphics))
            {
                throw new CopyingLabelLeavingOutParentNotAllowedException();
            }

            // A group parent is allowed, so members of a group may be copied. Any other
            // non-document parent marks the graphic as an internal entity.
            var haveParents = graphicsToCopy.Any(g => !(g.Parent is IDocument) && !(g.Parent is IGroup));
            if (haveParents || this.HasNestedEntityOfSymbol())
            {
                throw new CopyingInternalsNotAllowedException();
            }

            return true;
        }

        internal abstract IGraphics GetAllParentEntities();

        internal abstract bool HasNestedEntityOfSymbol();

        #endregion

        /// <summary>
        /// Names containing an underscore are first resolved through the visual object as nested
        /// graphics. The lookup by GID count then runs as well and may flag a second graphic.
        /// </summary>
        private void UpdateSelectionFlag(object objVisualGraphic, string itemName, bool selected)
        {
            if (objVisualGraphic == null)
            {
                Logger.Log(MessageType.ERROR, "objVisualGraphic is null");
                return;
            }

            var app = GraphicsSingleton.GetInstance().Application;
            // Looks up graphics in the application's active document rather than in
            // this.GraphicDocument.
            var doc = (GraphicDocument)app.ActiveDocument;
            Graphic2D graphic2D = null;
            var gidCount = doc.GetGraphicsCountByGid(itemName);
            if (itemName.Contains("_"))
            {
                //for nested graphic
                String nestedGid = itemName;
                // Declared dynamic so that GetNestedSymbol's calls on it bind at run time to the
                // visual object's actual type.
                dynamic nestedSymbolVisualGraphic = objVisualGraphic;
                graphic2D = this.GetNestedSymbol(nestedSymbolVisualGraphic, nestedGid);

                if (graphic2D != null)
                {
                    graphic2D.IsSelected = selected;
                }
            }

            // A count of 0 returns here, but any flag already set in the nested branch above stays
            // set.
            if (gidCount == 0)
            {
                return;
            }
            else if (gidCount == 1)
            {
                // Exactly one graphic has this GID, so a direct lookup is used.
                graphic2D = doc.FindGraphicByGid(itemName);
                if (graphic2D == null)
                {
                    return;
                }
            }
            else
            {
                // Several graphics share the GID, so the nested lookup chooses the one to flag.
                graphic2D = doc.FindGraphicByNestedGid(itemName);
            }

            if (graphic2D != null)
            {
                graphic2D.IsSelected = selected;
            }
        }

        private Graphic2D GetNestedSymbol(dynamic nestedSymbolVisualGraphic, String nestedGid)
        {
            if (nestedSymbolVisualGraphic == null)
            {
                Logger.Log(MessageType.ERROR, "nestedSymbolVisualGraphic is null");
                return null;
            }

            var app = GraphicsSingleton.GetInstance().Application;
            var doc = (GraphicDocument)app.ActiveDocument;

            // The first attempt runs before any binding is done.
            Graphic2D graphic2D = doc.FindGraphicByNestedGid(nestedGid, false);
            if (graphic2D == null)
            {
                //to make sure that the 'graphic2D' will be the root symbol before initializing it
                dynamic root =
                    GraphicServices.GetRootSymbol(nestedSymbolVisualGraphic);
                // If the nested graphic was not found, the root symbol of the visual is located
                // and bound if it is not yet bound, so that the retry below can find its nested
                // graphics.
                dynamic symbol =
                    doc.FindGraphicByObject(root, false);

                //initialize 'graphic2D'
                if (!symbol.IsBind)
                {
                    symbol.Bind(root);
                }

                graphic2D = doc.FindGraphicByNestedGid(nestedGid, false);
            }

            // Can still be null if binding the root did not produce the nested graphic.
            return graphic2D;
        }
    }
}
