/*
 * Puts a symbol on the drawing in steps. The public Place checks the definition and then calls the
 * virtual name-based Place, which shows the label layer and adds the symbol to its document. Only
 * when that returns true are the definition's flags copied and PlaceInternal run; base.Place runs
 * either way. Three recursive walks over Childs gather child symbols: all of them, only associated
 * ones, or graphics that have an item type. NestedGid and CloneId are built on first read by
 * joining the parent's value and this GID, and are then cached.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region Using Directives
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    #endregion
    public abstract class AbsSymbol : AbsCompoundGraphic, ISymbol
    {
        #region Variables

        /// <summary>
        /// Cache for NestedGid; while it is empty the getter rebuilds it from the parent chain.
        /// </summary>
        private string _nestedGid = string.Empty;

        #endregion

        #region Constructors
        protected AbsSymbol()
        {
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Runs only after the name-based Place has returned true and the rotate, scale and mirror
        /// flags have been copied.
        /// </summary>
        protected abstract void PlaceInternal(ISymbolDefinition symbolDefinition);
        #endregion

        #region Public Methods
        public void Place(ISymbolDefinition symbolDefinition, double xCoord, double yCoord)
        {
            try
            {
                // A null or invalid definition throws SymbolNotValidException, which the first
                // catch rethrows without logging.
                if (symbolDefinition == null || !((IGraphicDocument)symbolDefinition).IsValid)
                {
                    throw new SymbolNotValidException();
                }
                if (string.IsNullOrEmpty(symbolDefinition.Filename))
                {
                    Logger.Log(MessageType.INFO, "Symbl definition filename is null / empty", 1);
                    // Returns before base.Place, so nothing is placed and no exception is raised.
                    return;
                }
                // Flags and PlaceInternal depend on this result, but base.Place below runs even
                // when it is false.
                if (Place(symbolDefinition.Filename, xCoord, yCoord))
                {
                    SetProperties(symbolDefinition);
                    PlaceInternal(symbolDefinition);
                }
                base.Place();
            }
            catch (SymbolNotValidException)
            {
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including the InvalidOperationException from ShowLabelLayer,
                // is logged and then rethrown.
                Logger.Log(ex, 1);
                throw;
            }
        }

        public override IGraphics InternalGraphics()
        {
            return InternalGraphics((ISymbol)this);
        }
        #endregion

        #region Protected Internal Methods
        #region Overriden Methods
        /// <summary>
        /// Returns associated symbols at any depth. Symbols marked to delete are filtered out
        /// before recursion, so their whole subtree is skipped. Unassociated symbols are still
        /// searched.
        /// </summary>
        protected override IGraphics AssociatedInternalGraphics(IGraphic parent)
        {
            var interfacedGraphics = new Graphics();
            if (parent == null)
            {
                return interfacedGraphics;
            }
            var symbols = (parent.Childs as Graphics).Where(s => (s is ISymbol) && (!s.MarkToDelete));
            foreach (ISymbol item in symbols)
            {
                if (item.IsAssociated)
                {
                    interfacedGraphics.Add(item.ID, item);
                }
                if (item != null)
                {
                    interfacedGraphics.AddRange(AssociatedInternalGraphics(item));
                }
            }
            return interfacedGraphics;
        }

        /// <summary>
        /// Every direct child is expected to be a Graphic2D, because Cast throws an
        /// InvalidCastException otherwise. Children with an item type are kept, and all non-deleted
        /// children are searched.
        /// </summary>
        protected override IGraphics PersistentInternalGraphics(IGraphic parent)
        {
            var interfacedGraphics = new Graphics();
            if (parent == null)
            {
                return interfacedGraphics;
            }
            var graphic2Ds = parent.Childs.Cast<Graphic2D>().Where(c => !c.MarkToDelete);
            foreach (IGraphic2D item in graphic2Ds)
            {
                if (item.ApplicationItemType != null)
                {
                    interfacedGraphics.Add(item.ID, item);
                }
                interfacedGraphics.AddRange(PersistentInternalGraphics(item));
            }
            return interfacedGraphics;
        }

        /// <summary>
        /// A symbol with no type never allows association; otherwise the types must match ignoring
        /// case, so "Pump" matches "PUMP".
        /// </summary>
        internal override bool IsAssociationAllowed(string applicationItemType)
        {
            if (ApplicationItemType == null)
            {
                return false;
            }
            return ApplicationItemType.Equals(applicationItemType, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        /// <summary>
        /// This version always returns true and does not use the file name or the coordinates. The
        /// label layer is shown before the symbol is added to Document.
        /// </summary>
        internal virtual bool Place(string symbolDefinitionFileName, double xCoord, double yCoord)
        {
            ShowLabelLayer();
            ((IGraphic)Document).AddChild(this);
            return true;
        }

        /// <summary>
        /// Throws when the active document is not a GraphicDocument, even when it is not a
        /// template.
        /// </summary>
        protected void ShowLabelLayer()
        {
            var application = GraphicsSingleton.GetInstance().Application;
            var document = application.ActiveDocument as GraphicDocument;
            if (document == null)
            {
                throw new InvalidOperationException();
            }
            bool isTemplate = document is ITemplate;
            if (isTemplate)
            {
                GraphicServices.DisplayLayer(document, "label");
            }
        }

        /// <summary>
        /// Recurses through the parent's NestedGid getter. For example, parent NestedGid "A" and
        /// GID "B" give "A_B". A parent that is not an AbsSymbol, or no parent, gives just GID.
        /// </summary>
        protected string BuildNestedGid()
        {
            var parent = Parent as AbsSymbol;
            if (parent != null)
            {
                return parent.NestedGid + "_" + GID;
            }
            return GID;
        }
        #endregion

        #region Private Methods
        private void SetProperties(ISymbolDefinition symbolDefinition)
        {
            IsRotatable = symbolDefinition.IsRotatable;
            IsScalable = symbolDefinition.IsScalable;
            IsMirrorable = symbolDefinition.IsMirrorable;
        }

        /// <summary>
        /// Unlike the associated walk, this keeps symbols marked to delete and ignores association.
        /// </summary>
        private IGraphics InternalGraphics(ISymbol parent)
        {
            var interfacedGraphics = new Graphics();
            var symbols = (parent.Childs as Graphics).Where(s => s is ISymbol);
            foreach (ISymbol item in symbols)
            {
                interfacedGraphics.Add(item.ID, item);
                if (item != null)
                {
                    interfacedGraphics.AddRange(InternalGraphics(item));
                }
            }
            return interfacedGraphics;
        }
        #endregion

        #region ISymbol Members

        public double XCoord { get; protected set; }
        public double YCoord { get; protected set; }
        public bool IsMirrorable { get; set; }
        public bool IsRotatable { get; set; }
        public bool IsScalable { get; set; }

        #endregion

        #region IGraphic Members

        /// <summary>
        /// While associated, the getter reads the application item's type, so a value set here
        /// shows only after association ends.
        /// </summary>
        public override string ApplicationItemType
        {
            get
            {
                if (IsAssociated)
                    return ApplicationItem.Type;
                return SymbolDefinitionApplicationItemType;
            }
            set
            {
                SymbolDefinitionApplicationItemType = value;
            }
        }

        #endregion

        #region INestedGraphic Members
        [Browsable(false)]
        internal string NestedGid
        {
            get
            {
                // Setting an empty value clears the cache, so the next read derives it again.
                if (string.IsNullOrEmpty(_nestedGid))
                {
                    _nestedGid = BuildNestedGid();
                }
                return _nestedGid;
            }
            set
            {
                _nestedGid = value;
            }
        }
        #endregion
        #region Clone
        internal override string CloneId
        {
            get
            {
                // Builds the id only for symbols nested in a symbol and only once. It is stored in
                // the inherited _cloneId before the base getter reads it. For example, parent
                // CloneId "P1" and GID "7" give "P1_7".
                if (Parent is ISymbol && string.IsNullOrEmpty(_cloneId))
                {
                    var parent = Parent as Graphic2D;
                    if (parent != null)
                    {
                        _cloneId = parent.CloneId + "_" + GID;
                    }
                }
                return base.CloneId;
            }
        }
        #endregion

        #region Base Overloads
        public override GraphicTypes GraphicType
        {
            get { return GraphicTypes.Symbol; }
        }

        /// <summary>
        /// Only direct child symbols count; other child graphics do not make it compound.
        /// </summary>
        public override bool IsCompound
        {
            get
            {
                return Childs.Any(c => c is ISymbol);
            }
        }
        #endregion
    }
}
