/*
 * Keeps the editor's selection in step with the RAD2D document's own select set. It reads the
 * selected drawing objects and maps them to Graphic2D wrappers, adds or clears selection entries,
 * and runs group, ungroup, copy, cut and delete on that selection. Most actions first check that
 * the document exists and is writable, then build the selection through Graphics() or the base
 * class and validate it before changing the RAD2D model. Known validation exceptions pass straight
 * through, and any other failure is logged and rethrown, so callers always see the error. Cut
 * turns copy validation failures into their cut-specific counterparts.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Linq;

    using Valnovex.RAD2D;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class RadSelectSet : SelectSet
    {
        public RadSelectSet(GraphicDocument graphicDocument) : base(graphicDocument)
        {
        }
        /// <summary>
        /// Reads the live RAD2D select set on every access and holds no copy of it, so changes made
        /// elsewhere show up at once.
        /// </summary>
        private Valnovex.RAD2D.SelectSet RADSelectSet
        {
            get
            {
                return this.GraphicDocument.VisualGraphic.SelectSet;
            }
        }

        /// <summary>
        /// the method returns the graphics of the selected objects in the active document
        /// </summary>
        /// <returns></returns>
        public override IGraphics Graphics()
        {
            try
            {
                Valnovex.RAD2D.Sheet sheet = null;
                DrawingObjects drawingObjects = null;
                Valnovex.RAD2D.SelectSet selectSet = null;

                // Whenever the document, active sheet or drawing objects are missing, or nothing
                // is selected, an empty collection is returned rather than null, so callers can
                // always iterate the result.
                Valnovex.Schematics.Graphics.GraphicsCore.Graphics result = new Valnovex.Schematics.Graphics.GraphicsCore.Graphics();

                Valnovex.RAD2D.Document activeDocument = this.GraphicDocument.VisualGraphic;
                if (activeDocument == null)
                {
                    return result;
                }
                sheet = activeDocument.ActiveSheet;

                if (sheet == null)
                {
                    return result;
                }

                drawingObjects = sheet.DrawingObjects;

                if (drawingObjects == null)
                {
                    return result;
                }

                selectSet = activeDocument.SelectSet;

                int selectCount = selectSet.Count;
                if (selectCount == 0)
                {
                    return result;
                }

                // Each selected RAD2D object is mapped to its wrapper through GetChildOnDemand.
                // Objects without a Graphic2D wrapper are skipped, and the Contains check keeps a
                // single entry when two selected objects map to the same wrapper.
                foreach (DrawingObjectBase drawingObject in selectSet)
                {
                    Graphic2D graphic2DVisualElement = this.GraphicDocument.GetChildOnDemand(drawingObject) as Graphic2D;
                    if ((graphic2DVisualElement != null) && !result.Contains(graphic2DVisualElement))
                    {
                        // Marking the wrapper as selected is a side effect of reading the
                        // selection, and IsVisualGraphicSelected later relies on this flag for
                        // dependency objects.
                        graphic2DVisualElement.IsSelected = true;
                        result.Add(graphic2DVisualElement.ID, graphic2DVisualElement);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        public override void Add(IGraphic2D graphic2D)
        {
            try
            {
                // Null or non-Graphic input is logged and ignored instead of raising an exception.
                if (graphic2D == null)
                {
                    Logger.Log(MessageType.ERROR, "graphic2D is null");
                    return;
                }


                Valnovex.RAD2D.SelectSet selectSet = null;

                selectSet = this.RADSelectSet;

                Graphic graphic = graphic2D as Graphic;
                if (graphic == null)
                {
                    Logger.Log(MessageType.ERROR, "graphic2D is not Graphic??");
                    return;
                }

                // Only the underlying visual object enters the RAD2D select set, and the wrapper's
                // IsSelected flag stays untouched until Graphics() next runs.
                selectSet.Add(graphic.VisualGraphic);

            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        public override void Clear()
        {
            try
            {
                Valnovex.RAD2D.SelectSet selectSet = this.RADSelectSet;
                // A missing select set is treated as already empty.
                if (selectSet != null)
                {
                    selectSet.RemoveAll();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Create a group for the selected items. The selection must have at least two non-nested Graphic instances.
        /// </summary>
        /// <returns></returns>
        public override IGroup CreateGroup()
        {

            try
            {
                // A missing document is logged and yields null, whereas a read-only document
                // throws.
                if (this.GraphicDocument == null)
                {
                    Logger.Log(MessageType.ERROR, "GraphicDocument is null");
                    return null;
                }

                if (this.GraphicDocument.IsReadOnly)
                {
                    throw new DocumentReadOnlyException(this.GraphicDocument.FullFileName);
                }


                // The selection is captured before the group exists, because
                // AdjustHierarchyForGrouping later moves exactly these graphics under the new
                // group.
                IGraphics graphics = this.Graphics();

                // ValidateGrouping either returns false, which ends the call with null, or throws
                // one of the specific exceptions that the catch clauses rethrow without logging.
                if (!ValidateGrouping(graphics))
                {
                    return null;
                }

                Valnovex.RAD2D.Group group = RadGroup.CreateGroup(this.GraphicDocument as IDocument);

                // A failure to create the RAD2D group or its wrapper throws
                // InvalidOperationException, which the general catch logs.
                if (group == null)
                {
                    throw new InvalidOperationException();
                }

                IGroup graphicGroup = this.GraphicDocument.GetChildOnDemand(group) as IGroup;

                if (graphicGroup == null)
                {
                    throw new InvalidOperationException();
                }

                AdjustHierarchyForGrouping(graphicGroup, graphics);

                // The old selection is cleared first, so that only the new group remains selected
                // afterwards.
                this.Clear();

                graphicGroup.Select();

                return graphicGroup;
            }
            catch (EmptySelectionException) { throw; }
            catch (GroupingOnlyAGroupNotAllowedException) { throw; }
            catch (GroupingNestedGraphicNotAllowedException) { throw; }
            catch (GroupingLabelLeavingOutParentNotAllowedException) { throw; }
            catch (GroupingInternalsNotAllowedException) { throw; }
            catch (DocumentReadOnlyException) { throw; }
            catch (Exception ex)
            {
                // Only unexpected failures reach this clause; the validation and read-only
                // exceptions above pass through without being logged.
                Logger.Log(ex);
                throw;

            }
        }

        /// <summary>
        /// Performs a ungroup operation in the selected groups. It is possible to select one or more groups. Selection cannot contain a non-group Graphic.
        /// </summary>
        public override void UnGroup()
        {

            try
            {
                if (this.GraphicDocument == null)
                {
                    Logger.Log(MessageType.ERROR, "GraphicDocument is null");
                    return;
                }

                if (this.GraphicDocument.IsReadOnly)
                {
                    throw new DocumentReadOnlyException(this.GraphicDocument.FullFileName);
                }

                IGraphics graphics = this.Graphics();

                if (!ValidateUngrouping(graphics))
                {
                    return;
                }

                // Only graphics of type Group are ungrouped, each one in turn, and
                // ValidateUngrouping has already decided whether the selection may go ahead.
                IGraphics groups = graphics.GraphicsByType(Graphic2DType.Group);
                foreach (IGroup group in groups)
                {
                    group.Ungroup();
                }
            }
            catch (DocumentReadOnlyException) { throw; }
            catch (UngroupingInternalGroupNotAllowedException) { throw; }
            catch (EmptySelectionException) { throw; }
            catch (EmptyGroupSelectionException) { throw; }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Copy all selected entities. Selection must contain Graphic, ConnectionPoint, Label and Annotation. The Label, ConnectionPoint, Label and Annotation selected must be within the selection or within it’s parents
        /// </summary>
        public override void Copy()
        {
            try
            {
                // base.Copy runs before the RAD2D copy. Exceptions about internals, labels or an
                // empty selection pass through without logging, and no read-only check is made
                // here.
                base.Copy();

                CopySelectedEntities();

            }
            catch (CopyingInternalsNotAllowedException) { throw; }
            catch (CopyingLabelLeavingOutParentNotAllowedException) { throw; }
            catch (EmptySelectionException) { throw; }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        internal override void CopySelectedEntities()
        {
            // Copies whatever RAD2D currently has selected, not a list passed in.
            RadCopy copy = new RadCopy(this.GraphicDocument as RadDocument);
            copy.CopySelected();
        }

        /// <summary>
        /// Cut all selected Graphic instances. Label instances are not cut (deleted) if its anchor is not within Graphic required by validation of Copy operation. 
        /// </summary>
        public override void Cut()
        {
            try
            {
                if (this.GraphicDocument == null)
                {
                    Logger.Log(MessageType.ERROR, "GraphicDocument is null");
                    return;
                }

                if (this.GraphicDocument.IsReadOnly)
                {
                    throw new DocumentReadOnlyException(this.GraphicDocument.FullFileName);
                }

                // Cut reads EntitiesToCopy as it stands after base.Copy, so these two calls must
                // stay in this order.
                base.Copy();

                RadCopy copy = new RadCopy(this.GraphicDocument as RadDocument);
                copy.Cut(this.EntitiesToCopy);
            }
            catch (DocumentReadOnlyException) { throw; }
            catch (CopyingInternalsNotAllowedException cex) { throw new CutOfInternalsNotAllowedException(cex.Message, cex); }
            catch (CopyingLabelLeavingOutParentNotAllowedException cex) { throw new CutOfLabelLeavingOutParentNotAllowedException(cex.Message, cex); }
            catch (EmptySelectionException) { throw; }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;

            }
        }

        public override void Delete()
        {
            try
            {
                if (this.GraphicDocument == null)
                {
                    Logger.Log(MessageType.ERROR, "GraphicDocument is null");
                    return;
                }

                if (this.GraphicDocument.IsReadOnly)
                {
                    throw new DocumentReadOnlyException(this.GraphicDocument.FullFileName);
                }

                // Deleting parts nested inside a symbol is refused before anything is changed.
                if (this.HasNestedEntityOfSymbol())
                {
                    throw new DeletionOfInternalsNotAllowedException();
                }


                // The DeleteGraphics flag is raised before base.Delete and the RAD2D delete, and
                // lowered once the delete has finished or failed.
                ApplicationEventsStatus.DeleteGraphics = true;

                try
                {
                    base.Delete();

                    var selectSet = this.RADSelectSet;

                    selectSet.Delete();

                    // Emptying SelectSetList after the RAD2D delete keeps deleted objects out of the
                    // cached selection.
                    SelectSetList.Clear();
                }
                finally
                {
                    ApplicationEventsStatus.DeleteGraphics = false;
                }


            }
            catch (DeletionOfInternalsNotAllowedException) { throw; }
            catch (DocumentReadOnlyException) { throw; }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a list of parent entities from the selected DrawingObjectBase
        /// </summary>
        /// <returns></returns>
        internal override IGraphics GetAllParentEntities()
        {
            Valnovex.RAD2D.SelectSet selectSet = null;

            Valnovex.Schematics.Graphics.GraphicsCore.Graphics result = new Valnovex.Schematics.Graphics.GraphicsCore.Graphics();

            selectSet = this.RADSelectSet;

            foreach (DrawingObjectBase visualgraphic in selectSet)
            {
                // An object that has a wrapper of its own is added directly, with the deleted-mark
                // check switched on.
                Graphic2D graphic2D = this.GraphicDocument.FindGraphicByObject(visualgraphic, true) as Graphic2D;
                if (graphic2D != null)
                {
                    result.Add(graphic2D.ID, graphic2D);
                    continue;
                }

                // if selected graphic is nested i.e object is deep level then graphic2D will be null.
                // in that case get the parent Symbol and add it.

                IGraphic2D symbol = GetParentSymbolFromCache(visualgraphic);
                // A nested selection is reported as its owning symbol; objects that resolve to
                // nothing are dropped.
                if (symbol != null)
                {
                    result.Add(symbol.ID, symbol);
                }
            }

            return result;
        }

        private IGraphic2D GetParentSymbolFromCache(DrawingObjectBase visualgraphic)
        {
            if (visualgraphic == null)
            {
                Logger.Log(MessageType.ERROR, "visualgraphic is null");
                return null;
            }

            Graphic2DType graphic2DType = GraphicFactory.GetGraphic2DType(visualgraphic);

            // Only a symbol, or an internal part of a symbol, is resolved to its parent; any other
            // type returns null.
            if (graphic2DType == Graphic2DType.Symbol || RadSymbol.IsInternalOfSymbol(visualgraphic))
            {
                var visulaGraphicInternal = GraphicServices.GetParent(visualgraphic);
                if (visulaGraphicInternal == null)
                {
                    return null;
                }

                // The wrapper of the parent drawing object is returned, and a missing parent has
                // already returned null.
                var graphic2D = (IGraphic2D)this.GraphicDocument.FindGraphicByObject(visulaGraphicInternal, CheckMarkAsDeleteFlag: true);

                return graphic2D;
            }

            return null;
        }

        /// <summary>
        /// Checks for Visual Graphic is selected based on VisualGraphic Type
        /// </summary>
        internal override bool IsVisualGraphicSelected(object visualGraphic, IGraphic2D graphic2D)
        {
            try
            {
                if (visualGraphic == null)
                {
                    Logger.Log(MessageType.ERROR, "visualGraphic is null");
                    return false;
                }

                if (graphic2D == null)
                {
                    Logger.Log(MessageType.ERROR, "graphic2D is null");
                    return false;
                }

                // The application's active document is used here, not this set's GraphicDocument.
                RadDocument document = (RadDocument)Application.ActiveDocument;
                if (document == null)
                {
                    return false;
                }

                Valnovex.RAD2D.Document activeDocument = document.VisualGraphic;
                Valnovex.RAD2D.SelectSet selectSet = activeDocument.SelectSet;

                // A DependencyObject counts as selected through its wrapper's IsSelected flag,
                // while any other object must be the same instance as a selected item. With an
                // empty select set the loop never runs, so false is returned even when IsSelected
                // is true.
                for (int i = 0; i < selectSet.Count; i++)
                {
                    if (visualGraphic is Valnovex.RAD2D.DependencyObject && graphic2D.IsSelected)
                    {
                        return true;
                    }

                    var item = selectSet[i] as DrawingObjectBase;

                    var selectedItem = visualGraphic as DrawingObjectBase;
                    if (ReferenceEquals(selectedItem, item))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }


        /// <summary>
        /// Returns true if any DrawingObjectBase selected  is a nested(deep)
        /// </summary>
        /// <returns></returns>
        internal override bool HasNestedEntityOfSymbol()
        {
            IGraphics graphics = SelectedGraphicsInCache();

            if (graphics != null && graphics.Count > 0)
            {
                // A cached symbol whose parent is itself a symbol counts as nested.
                if (graphics.OfType<ISymbol>().Any(s => s.Parent is ISymbol))
                {
                    return true;
                }
            }

            // Otherwise, any RAD2D selected object whose parent's parent is a Symbol2d counts as
            // nested.
            return RADSelectSet.Any(s => s.Parent.Parent != null && s.Parent.Parent is Valnovex.RAD2D.Symbol2d);
        }
    }
}
