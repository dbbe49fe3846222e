/*
 * Base for labels placed against a watched graphic by means of a symbol definition. Place
 * validates the definition and stores the orientation info. It then lets the derived class insert
 * the symbol, copies the definition's label settings onto the label, completes the derived
 * placement, runs the base graphic placement and finally adds a leader line. The eleven label
 * settings are set in two places, SetDefaultProperties and SetLabelProperties, which must be kept
 * in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IGraphics = Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class AbsLabel : Graphic2D, IGraphics.ILabel
    {
        #region ILabel Members

        public String OffsetDistance { get; set; }

        public bool IsAreaBreakLabel { get; set; }
        public bool IsFitToText { get; set; }
        public bool IsLeaderVisible { get; set; }
        public bool DisableFlipText { get; set; } 

        public IGraphics.TerminatorStyle TerminatorStyle { get; set; }
        public IGraphics.LabelBehavior LabelBehavior { get; set; }
        public String LeaderStyle { get; set; }
        public IGraphics.OffsetSource OffsetSource { get; set; }
        public IGraphics.PlacementType PlacementType { get; set; }
        public IGraphics.LabelType LabelType { get; set; }

        internal IGraphics.ILabelOrientationInfo OrientationInfo { get; set; }

        #endregion

        #region IGraphic Members

        /// <summary>
        /// Reads and writes SymbolDefinitionApplicationItemType, so both always hold the same
        /// value.
        /// </summary>
        public override string ApplicationItemType
        {
            get { return SymbolDefinitionApplicationItemType; }
            set { SymbolDefinitionApplicationItemType = value; }
        }

        #region Overrides of Graphic

        public override IGraphics.GraphicTypes GraphicType
        {
            get { return IGraphics.GraphicTypes.LABEL; }
        }

        #endregion

        #endregion

        internal override bool IsChildDirty()
        {
            // A label is dirty if any child is; every child must be a Graphic or the cast throws.
            return Childs.Cast<Graphic>().Any(graphic => graphic.IsDirty());
        }

        internal abstract void Clear();

        internal override bool IsAssociationAllowed(String applicationItemType)
        {
            // Labels never accept associations, whatever the item type.
            return false;
        }

        public void Place(IGraphics.IGraphic2D watchedGraphic, IGraphics.ISymbolDefinition symbolDefinition, IGraphics.ILabelOrientationInfo orientationInfo)
        {
            try
            {
                // A null or invalid definition throws SymbolNotValidException, which the first
                // catch rethrows without logging. A null graphic, a null orientation or an empty
                // file name instead returns quietly with nothing changed.
                if (symbolDefinition == null || !symbolDefinition.IsValid)
                {
                    throw new SymbolNotValidException();
                }

                if (watchedGraphic == null || orientationInfo == null || String.IsNullOrEmpty(symbolDefinition.Filename))
                {
                    return;
                }
                // Stored before the abstract Place runs so the derived placement can read it.
                OrientationInfo = orientationInfo;
                dynamic symbol = Place(watchedGraphic, symbolDefinition.Filename);
                // A null symbol from the derived class stops here, before any properties are set
                // or the watched graphic is marked modified.
                if (symbol == null)
                    return;
                SetProperties(watchedGraphic, symbolDefinition);
                PlaceInternal(watchedGraphic, symbolDefinition.Filename, symbol);
                base.Place();
                // The leader line comes last, after the settings and the placement above.
                AddLeaderline();
            }
            catch (SymbolNotValidException)
            {
                throw;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        protected abstract Object Place(IGraphics.IGraphic2D watchedGraphic, String symbolDefinitionFileName);

        protected abstract void PlaceInternal(IGraphics.IGraphic2D graphic2D, String symbolDefinitionFileName, Object symbol);

        internal virtual void PlaceLabel(IGraphics.IGraphic2D graphic2D, double xOrigin, double yOrigin,
                                 IEnumerable<Object> drawingObjectGraphics)
        {
            if (graphic2D == null)
                return;
            // The label becomes a child of graphic2D before base placement; a null graphic2D
            // leaves the label unplaced.
            graphic2D.AddChild(this);
           base.Place();
        }

        protected virtual void SetProperties(IGraphics.IGraphic2D graphic2D, IGraphics.ISymbolDefinition symbolDefinition)
        {
            if (graphic2D == null)
                return;
            // Marks the watched graphic modified before copying the definition onto this label; a
            // null graphic skips the copy entirely.
            graphic2D.IsModified = true;
            SetSymbolDefinition(symbolDefinition);
            SetLabelProperties(symbolDefinition);
        }

        internal void SetDefaultProperties()
        {
            // Flags become false, strings empty and the enums their independent, present,
            // unconstrained or none values.
            DisableFlipText = false;
            IsAreaBreakLabel = false;
            IsFitToText = false;
            IsLeaderVisible = false;
            LabelBehavior = IGraphics.LabelBehavior.INDEPENDENT;
            LabelType = IGraphics.LabelType.PRESENT;
            LeaderStyle = "";
            OffsetDistance = "";
            OffsetSource = IGraphics.OffsetSource.LABELOFFSET_SOURCE;
            PlacementType = IGraphics.PlacementType.LABEL_UNCONSTRAINED;
            TerminatorStyle = IGraphics.TerminatorStyle.TERMINATOR_NONE;
        }

        private void SetLabelProperties(IGraphics.ISymbolDefinition symbolDefinition)
        {
            // Copies the same eleven settings that SetDefaultProperties resets; symbolDefinition
            // must not be null.
            DisableFlipText = symbolDefinition.DisableFlipText;
            IsAreaBreakLabel = symbolDefinition.IsAreaBreakLabel;
            IsFitToText = symbolDefinition.IsFitToText;
            IsLeaderVisible = symbolDefinition.IsLeaderVisible;
            LabelBehavior = symbolDefinition.LabelBehavior;
            LabelType = symbolDefinition.LabelType;
            LeaderStyle = symbolDefinition.LeaderStyle;
            OffsetDistance = symbolDefinition.OffsetDistance;
            OffsetSource = symbolDefinition.OffsetSource;
            PlacementType = symbolDefinition.PlacementType;
            TerminatorStyle = symbolDefinition.TerminatorStyle;
        }

        protected abstract void AddLeaderline();
    }
}
