/*
 * The engine backend behind GraphicServices: the geometry, hierarchy, layer and highlight queries one
 * graphics engine answers (RadServices for the RAD engine).
 */
using System.Collections.Generic;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Every member is internal abstract, so a concrete backend must override all of them and can
    /// do so only from inside this assembly.
    /// </summary>
    public abstract class AbsServices
    {
        internal abstract IHighlighter Highlighter { get; }

        internal abstract IList<object> ExtractInternalGeometries(object groupOrSymbol2d);

        internal abstract IEnumerable<object> ExtractTextBoxes(string symbolDefinitionFileName, double xCoord, double yCoord);

        internal abstract bool IsGeometry(object entity);

        internal abstract object GetReferenceGeometry(IGraphic graphic, double x, double y);

        internal abstract object GetClosestEntity(IList<object> entities, double x, double y);

        internal abstract object GetNormal(double x, double y, IGraphic graphic);

        internal abstract object GetGeometry(object entity);

        internal abstract object GetObjectByGid(IGraphicDocument graphicDocument, string gid, object parentVisualGraphic = null);

        /// <summary>
        /// GraphicDocument uses this together with GetParent to walk up from shapes that sit inside
        /// symbols.
        /// </summary>
        internal abstract object GetRootSymbol(object visualGraphic);

        internal abstract object GetParent(object visualGraphic);

        /// <summary>
        /// FindGraphicByObject falls back to this key when a visual's name matches more than one
        /// cached GID.
        /// </summary>
        internal abstract string GetNestedGidByObject(object visualGraphic);

        internal abstract int GetIndexOfSymbolInternal(IGraphic2D internalEntity);

        internal abstract void AddAttribute(object radEntity, string attributeSetName, string attributeName, string attributeValue);

        internal abstract void ApplyStyle(Graphic2D graphic, IGraphicStyle style);

        internal abstract void DisplayLayer(IGraphicDocument document, string name);

        /// <summary>
        /// The nearest point comes back through the two out parameters rather than as a return
        /// value.
        /// </summary>
        internal abstract void GetClosestPoint(IGraphic graphic, double x, double y, out double closestX, out double closestY);

        internal abstract void UpdateDisplayBehavior(bool refreshOnChange);

        /// <summary>
        /// Takes the concrete GraphicDocument rather than the interface, unlike DisplayLayer and
        /// GetSheetName.
        /// </summary>
        internal abstract IList<GraphicLayer> GetLayers(GraphicDocument graphicDocument, string sheetName);

        internal abstract void ActivateLayer(GraphicDocument graphicDocument, string sheetName, string layerName);

        internal abstract void WindowRefresh();

        internal abstract string GetSheetName(IGraphicDocument document, string sheetID);

        internal abstract string GetLayerName(IGraphic2D graphic2D);

        /// <summary>
        /// May return null; UpdateDocumentStorage writes only a non-null label that has children.
        /// </summary>
        internal abstract ILabel FindEnterpriseLabels(GraphicDocument graphicDocument);

        /// <summary>
        /// GraphicDocument.BackGroundSheet and IsBackgroundSheet forward to these two and pass the
        /// document itself.
        /// </summary>
        internal abstract object BackgroundSheet(GraphicDocument graphicDocument);

        internal abstract bool IsBackgroundSheet(GraphicDocument graphicDocument, object objSheet);

        internal abstract void AddCopyAttribute(Graphic2D graphic2D);

        /// <summary>
        /// FindGraphicByObject compares the name returned here with the GIDs of the cached
        /// graphics.
        /// </summary>
        internal abstract string GetName(object visualGraphic);

        internal abstract int GetWorkingSheetIndex(GraphicDocument graphicDocument);
    }
}
