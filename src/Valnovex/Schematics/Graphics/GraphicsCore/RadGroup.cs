/*
 * Wraps a RAD2D group as a schematic graphic whose visual side is reached through VisualGraphic.
 * CreateGroup adds a new group to the active sheet. Ungroup undoes it in a fixed order: the RAD2D
 * group is dissolved, the grouped entities move back to the document, the wrapper moves to the end
 * of the document's children and cache, and the wrapper is deleted while the visual group is left
 * alone. InternalGraphics and the geometry methods read the group's contents from that RAD2D
 * Group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Group = Valnovex.RAD2D.Group;
using Valnovex.RAD2D;
using IGraphics = Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class RadGroup : AbsGroup
    {
        #region IGraphic Members

        #region Overrides of Graphic

        public override IGraphics.IApplicationTypes ApplicationType
        {
            get { return IGraphics.IApplicationTypes.Undefined; }
        }

        #endregion

        #endregion

        public RadGroup()
        {
            GraphicPersistent = Application.PersistentFactory.GetPersistent(IGraphics.GraphicTypes.GROUP);
        }

        public override void Delete()
        {
            try
            {
                // Public deletion also removes the visual RAD2D object; failures are logged and
                // rethrown.
                Delete(true);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        internal override void Delete(bool deleteVisualGraphic)
        {
            // The schematic side is always deleted first. The visual graphic is deleted only when
            // asked and while the document is still open, so a closed document's RAD2D objects are
            // never touched. A released COM object is logged and rethrown.
            base.Delete();
            if (!deleteVisualGraphic || !Document.IsOpen) return;

            try
            {
                (VisualGraphic as dynamic).Delete();
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public override void Ungroup()
        {
            try
            {
                // A group with no grouped entities gets its label children deleted here before the
                // usual steps run.
                if (GroupedEntities.Count == 0)
                {
                    ForceDeleteLabels();
                }
                UnGroup(Application.ActiveDocument, this);
                MoveGroupedEntitiesToDocument();
                ReOrderGroupAsLastChild();
                // False keeps the visual graphic, since the RAD2D group was already dissolved by
                // UnGroup above.
                Delete(false);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Move the group to last child. Will be helpful in case reordering
        /// </summary>
        private void ReOrderGroupAsLastChild()
        {
            var thisGroup = this;
            // Removing and re-adding under the same ID moves the group to the end of the children,
            // and the cache gets the same move so both keep one order.
            Document.Childs.Delete(ID);
            Document.Childs.Add(ID, thisGroup);

            var graphicDocument = Document as GraphicDocument;
            // Only a GraphicDocument has a graphics cache; other documents stop after the children
            // move.
            if (graphicDocument == null)
                return;
            var cachedGroup = graphicDocument.GraphicsCache.GetItem(ID);
            graphicDocument.GraphicsCache.Delete(ID);
            graphicDocument.GraphicsCache.Add(ID, cachedGroup);
        }

        public override IGraphics.IGraphics InternalGraphics()
        {
            try
            {
                // If VisualGraphic is not a RAD2D Group, the cast gives null and an empty
                // collection is returned.
                Group radNestedGroup = VisualGraphic as Group;
                return GetAllInternalGraphics(radNestedGroup);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        internal static Group CreateGroup(IGraphics.IDocument doc)
        {
            Sheet sheet = null;
            Groups groups = null;

            // Returns null when the document is not a Graphic, but throws
            // InvalidOperationException when its VisualGraphic is null.
            var graphic = doc as Graphic;
            if (graphic == null)
                return null;
#pragma warning disable 618
            Valnovex.RAD2D.Document rad2DDoc = (dynamic)graphic.VisualGraphic;
#pragma warning restore 618
            if (rad2DDoc == null)
                throw new InvalidOperationException();
            sheet = rad2DDoc.ActiveSheet;
            groups = sheet.Groups;
            var radGroup = groups.Add(false);
            return radGroup;
        }

        internal static void UnGroup(IGraphics.IGraphicDocument doc, IGraphics.IGroup group)
        {
            Sheet sheet = null;
            Groups groups = null;

            var graphicDoc = doc as Graphic;
            if (graphicDoc == null)
                return;
#pragma warning disable 618
            Valnovex.RAD2D.Document rad2DDoc = (dynamic)graphicDoc.VisualGraphic;
#pragma warning restore 618
            if (rad2DDoc == null)
                throw new InvalidOperationException();

            sheet = rad2DDoc.ActiveSheet;
            groups = sheet.Groups;
            // Nothing happens when the active sheet has no groups or the GID lookup finds nothing;
            // a failed lookup is logged and swallowed rather than thrown.
            if (groups.Count == 0)
                return;

            Group radGroup = null;
            try
            {
                radGroup = groups[group.GID];
                if (radGroup == null)
                    return;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                return;
            }

            // Only the RAD2D group is dissolved here; the schematic wrapper and its children are
            // left to the caller.
            radGroup.Ungroup();
        }


        internal Object GetClosestGeometry(double x, double y)
        {
            var geometries = GetGeometries();
            // GraphicServices does both the geometry extraction and the nearest-entity search for
            // the point x, y.
            var geometry = GraphicServices.GetClosestEntity(geometries, x, y);
            return geometry;
        }

        internal IList<Object> GetGeometries()
        {
            var geometries = GraphicServices.ExtractInternalGeometries(VisualGraphic as Group);
            return geometries;
        }

        internal static IList<DrawingObjectBase> GetChildren(Group group)
        {
            var drawingObjectBases = new List<DrawingObjectBase>();
            // Copies only direct members; nested groups are added as single items, not expanded.
            foreach (DrawingObjectBase drawingObjectBase in group)
            {
                drawingObjectBases.Add(drawingObjectBase);
            }
            return drawingObjectBases;
        }

        #region Private

        /// <summary>
        /// For all the internal items of Radgroup, it creates a COlection and returns all the graphic items.
        /// </summary>
        /// <param name="radNestedGroup">DRAGroup</param>
        /// <returns>COllection of all internal items.</returns>
        private IGraphics.IGraphics GetAllInternalGraphics(Group radNestedGroup)
        {
            var graphics = new Graphics();
            if (radNestedGroup == null)
                return graphics;
            var doc = Document as GraphicDocument;
            // Walks depth first, so a nested group's graphics are added before the nested group
            // itself is checked. A wrapper is added only if it exists, is not already present and
            // has an IGroup parent. When Document is not a GraphicDocument nothing is ever added.
            foreach (DrawingObjectBase drawingObjectBase in radNestedGroup)
            {
                var nestedGroup = drawingObjectBase as Group;
                if (nestedGroup != null)
                {
                    graphics.AddRange(GetAllInternalGraphics(nestedGroup));
                }
                if (doc == null)
                    continue;
                var graphic2D = doc.GetChildOnDemand(drawingObjectBase) as Graphic2D;
                if (graphic2D == null || graphics.Contains(graphic2D) || !(graphic2D.Parent is IGraphics.IGroup))
                    continue;
                graphics.Add(graphic2D.ID, graphic2D);
            }

            return graphics;
        }

        private void ForceDeleteLabels()
        {
            // Deletes only the label children held directly by this group.
            foreach (var label in Childs.OfType<IGraphics.ILabel>())
            {
                label.Delete();
            }
        }

        #endregion
    }
}
