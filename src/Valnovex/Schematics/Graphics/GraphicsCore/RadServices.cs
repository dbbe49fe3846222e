/*
 * Adapts the abstract service contract to the RAD2D drawing engine. It reaches the engine's
 * application and active document through a shared singleton, then reads geometry, hierarchy,
 * attributes, styles, layers and sheets from the engine objects behind each wrapper's
 * VisualGraphic. Nearest-point queries run through GetReferenceGeometry, which picks a candidate
 * object, and GetGeometry, which unwraps only objects that GraphicServices.IsGeometry accepts. The
 * engine's MinDistanceFromPoint parameter is then turned into a point or a normal. Hierarchy
 * methods climb Parent links until they reach the document, and label collection gathers marked
 * text boxes from the background sheet. Many engine members are reached through dynamic, so a
 * missing member fails at run time with a binder exception.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Valnovex.Schematics.Graphics.IGraphicsCore;

    using RAD2D;

    using Attribute = RAD2D.Attribute;
    using DrawingObjectBase = RAD2D.DrawingObjectBase;
    using Sheet = RAD2D.Sheet;
    using Symbol2d = RAD2D.Symbol2d;
    using TextBox = RAD2D.TextBox;
    using Application = RAD2D.Application;
    using RADObject = RAD2D.RADObject;
    using Document = RAD2D.Document;
    using Color = System.Drawing.Color;

    /// <summary>
    /// Implements <see cref="IServices"/>
    /// and it specialized for DotRad 2D graphic platform.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class RadServices : AbsServices
    {
        /// <summary>
        /// The name for the <see cref="LinearStyle"/> default value when the "style" is not defined.
        /// </summary>
        private const string DEFAULT_STYLE = "Normal";

        #region Methods

        /// <summary>
        /// Each read builds a new RadHighlighter, so two reads never share highlighter state.
        /// </summary>
        internal override IHighlighter Highlighter
        {
            get
            {
                return new RadHighlighter();
            }
        }

        /// <summary>
        /// Returns null when the singleton's Application is not a radApplication, so callers must
        /// check the result before use, as ExtractTextBoxes does.
        /// </summary>
        internal static radApplication GetRadApplication()
        {
            return GraphicsSingleton.GetInstance().Application as radApplication;
        }

        /// <summary>
        /// Reads ActiveDocument from GetRadApplication without a null check, so the engine
        /// application must already be registered in the singleton.
        /// </summary>
        internal static IGraphicDocument GetRadActiveDocument()
        {
            return GetRadApplication().ActiveDocument;
        }

        /// <summary>
        /// Recursively flattens a group or symbol into its leaf geometries in child order,
        /// descending into nested groups and symbols. For example, a symbol holding a line and a
        /// group of two arcs yields [line, arc, arc]. A null argument logs and returns an empty
        /// list. A non-null argument that is neither a group nor a symbol makes GetAllChildren
        /// throw InvalidOperationException.
        /// </summary>
        internal override IList<object> ExtractInternalGeometries(object groupOrSymbol2d)
        {
            var lstInternalGeometries = new List<object>();

            if (groupOrSymbol2d == null)
            {
                Logger.Log(MessageType.ERROR, "groupOrSymbol2d is null");
                return lstInternalGeometries;
            }

            // GetGeometryChildren keeps only geometries, groups and symbols, so text and other
            // members never reach the switch below.
            foreach (var item in GetGeometryChildren(groupOrSymbol2d as DrawingObjectBase))
            {
                switch (GraphicFactory.GetGraphic2DType(item))
                {
                    case Graphic2DType.Group:
                        // If the as-cast yields null, the recursive call only logs and adds
                        // nothing to the result.
                        lstInternalGeometries.AddRange(this.ExtractInternalGeometries(item as RAD2D.Group));
                        break;
                    case Graphic2DType.Symbol:
                        lstInternalGeometries.AddRange(this.ExtractInternalGeometries(item as Symbol2d));
                        break;
                    default:
                        lstInternalGeometries.Add(item);
                        break;
                }
            }

            return lstInternalGeometries;
        }

        /// <summary>
        /// Places a temporary instance of the symbol definition at (xCoord, yCoord) and converts it
        /// to a group. It keeps the text boxes that carry the _SmartText attribute set and deletes
        /// every other member. A null file name logs and returns an empty list, while a missing
        /// engine application throws. The kept text boxes are hidden, not removed, so the caller
        /// receives invisible objects positioned where the symbol was placed.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal override IEnumerable<object> ExtractTextBoxes(string symbolDefinitionFileName, double xCoord, double yCoord)
        {
            var lstTextBoxes = new List<TextBox>();

            if (symbolDefinitionFileName == null)
            {
                Logger.Log(MessageType.ERROR, "symbolDefinitionFileName is null");
                return lstTextBoxes;
            }

            var radApplication = GetRadApplication();

            // An unavailable engine is treated as a hard error, unlike a null file name, which
            // only logs.
            if (radApplication == null)
            {
                throw new InvalidOperationException();
            }

            var symbol = RadSymbol.PlaceSymbol(symbolDefinitionFileName, xCoord, yCoord);

            // If the symbol cannot be placed, nothing has been created, so there is nothing to
            // clean up and an empty list is returned.
            if (symbol == null)
            {
                return lstTextBoxes;
            }

            var lstForDelete = new List<DrawingObjectBase>();

            // Convert gives a group whose members can be indexed below; hiding it keeps the
            // temporary placement off screen while it is taken apart.
            var group = symbol.Convert();

            group.Visible = false;

            // The member count is captured once and the loop only sorts items into two lists;
            // deletions wait until after Ungroup, so the indices stay valid while iterating.
            for (int i = 0, count = group.Count; i < count; i++)
            {
                var item = group[i];

                if (GraphicFactory.GetGraphic2DType(item) == Graphic2DType.TextBox)
                {
                    var textbox = item as TextBox;

                    // Only text carrying the _SmartText set survives; it is hidden and collected,
                    // and `continue` keeps it out of the delete list.
                    if (textbox != null && textbox.IsAttributeSetPresent("_SmartText"))
                    {
                        textbox.Visible = false;
                        lstTextBoxes.Add(textbox);
                        continue;
                    }

                    lstForDelete.Add(textbox);
                    continue;
                }

                lstForDelete.Add(item);
            }

            // Ungroup runs before the deletions, so the kept text boxes are left as standalone
            // objects and the deletions act on the released members.
            group.Ungroup();

            foreach (var item in lstForDelete)
            {
                item.Delete();
            }

            return lstTextBoxes;
        }

        /// <summary>
        /// Classifies an entity by casting its dynamic Type property to int and matching it against
        /// a fixed set of engine type codes. Any code not in the set returns false. A null entity
        /// logs and returns false.
        /// </summary>
        internal override bool IsGeometry(object entity)
        {
            if (entity == null)
            {
                Logger.Log(MessageType.ERROR, "entity is null");
                return false;
            }

            // The dynamic access requires the entity to expose a Type member; if it does not, the
            // runtime binder throws instead of the method returning false.
            switch ((int)((dynamic)entity).Type)
            {
                case -1876241792:
                case -1803336960:
                case -1728529392:
                case -1654322688:
                case -1555480560:
                case -773244111:
                case -126503776:
                case 760091584:
                case 910407728:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Chooses the object to measure against. A symbol or group picks its own member closest to
        /// (x, y), any other Graphic wrapper uses its VisualGraphic, and other inputs leave null.
        /// The pick is passed through GetGeometry, so a choice that is not a geometry becomes null.
        /// GetNormal and GetClosestPoint both start from this result.
        /// </summary>
        internal override object GetReferenceGeometry(IGraphic graphic, double x, double y)
        {
            if (graphic == null)
            {
                Logger.Log(MessageType.ERROR, "graphic is null");
                return null;
            }

            object visualGraphic = null;
            var symbol = graphic as RadSymbol;
            var group = graphic as RadGroup;
            var graph = graphic as Graphic;

            if (symbol != null)
            {
                visualGraphic = symbol.GetClosestGeometry(x, y);
            }
            else if (group != null)
            {
                visualGraphic = group.GetClosestGeometry(x, y);
            }
            else if (graph != null)
            {
                visualGraphic = graph.VisualGraphic;
            }

            return GetGeometry(visualGraphic);
        }

        /// <summary>
        /// Scans linearly and returns the entity itself, not its geometry, with the smallest
        /// MinDistanceFromPoint to (x, y). Entities without geometry are skipped. Because the
        /// comparison is strict, ties keep the earlier entity: distances 3, 1, 1 return the second
        /// entity. An empty list returns null. Any exception, including the null-list
        /// ArgumentNullException, is logged and rethrown.
        /// </summary>
        internal override object GetClosestEntity(IList<object> entities, double x, double y)
        {
            try
            {
                double distance;
                double minDistance = double.MaxValue;
                object closestEntity = null;
                // par only receives the ref output of MinDistanceFromPoint; it is overwritten on
                // each call and not read here.
                double par = 0;
                if (entities == null)
                {
                    throw new ArgumentNullException("entities");
                }

                foreach (object geometryChildren in entities)
                {
                    object geometry = GetGeometry(geometryChildren);

                    if (geometry != null)
                    {
                        distance = ((dynamic)geometry).MinDistanceFromPoint(x, y, ref par);
                        if (distance < minDistance)
                        {
                            closestEntity = geometryChildren;
                            minDistance = distance;
                        }
                    }
                }

                return closestEntity;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Finds the reference geometry, asks MinDistanceFromPoint for the curve parameter of the
        /// nearest point, and takes the normal at that parameter. It normalizes the normal and
        /// returns a duplicate. The working vector is disposed in the finally block, so the caller
        /// gets an independent unit vector. A null graphic or a missing geometry returns null.
        /// </summary>
        internal override object GetNormal(double x, double y, IGraphic graphic)
        {
            if (graphic == null)
            {
                Logger.Log(MessageType.ERROR, "graphic is null");
                return null;
            }

            Vector vec = null;

            try
            {
                // The direct cast throws InvalidCastException when the reference geometry is not a
                // GeometryBaseEx; a null result passes the cast and is handled below.
                GeometryBaseEx geometry = (GeometryBaseEx)this.GetReferenceGeometry(graphic, x, y);

                if (geometry == null)
                {
                    return null;
                }

                double par = 0;

                // The returned distance is ignored; only the parameter written into par is needed
                // for GetNormal.
                geometry.MinDistanceFromPoint(x, y, ref par);
                vec = geometry.GetNormal(par);
                vec.Normalize();

                return vec.Duplicate();
            }
            finally
            {
                // Dispose does nothing for null, so the early-return paths pass through this
                // finally block without effect.
                Dispose(vec);
            }
        }

        /// <summary>
        /// Unwraps the engine geometry only for entities that GraphicServices.IsGeometry accepts
        /// and returns null for everything else, so callers can test the result instead of the
        /// type.
        /// </summary>
        internal override object GetGeometry(object entity)
        {
            if (GraphicServices.IsGeometry(entity))
            {
                return ((dynamic)entity).GetGeometry();
            }

            return null;
        }

        /// <summary>
        /// Looks up an object by its gid key. When a parent is given, the lookup uses that parent's
        /// DrawingObjects; otherwise it uses the active sheet of the document. A null or empty gid,
        /// or a document that is not a GraphicDocument, returns null. A null document throws.
        /// </summary>
        internal override object GetObjectByGid(IGraphicDocument graphicDocument, string gid, object parentVisualGraphic = null)
        {
            if (graphicDocument == null)
            {
                throw new ArgumentNullException("graphicDocument");
            }

            DrawingObjects lstDrawingObjectBase = null;

            if (parentVisualGraphic != null)
            {
                // The parent is accessed dynamically, so it must expose DrawingObjects, as symbols
                // and groups do for this lookup.
                lstDrawingObjectBase = ((dynamic)parentVisualGraphic).DrawingObjects;
            }
            else
            {
                var document = graphicDocument as GraphicDocument;

                if (document != null)
                {
                    var radDocument = document.VisualGraphic as Document;
                    var radSheet = radDocument.ActiveSheet;
                    lstDrawingObjectBase = radSheet.DrawingObjects;
                }
            }

            if (lstDrawingObjectBase != null && !string.IsNullOrEmpty(gid))
            {
                return lstDrawingObjectBase[gid];
            }

            return null;
        }

        /// <summary>
        /// Climbs from visualGraphic toward the document and records each symbol met, stopping at
        /// the level whose parent is the document. The outermost recorded symbol wins. Trace: a
        /// line in symbol B inside symbol A on a sheet records B, then A, and returns A. If no
        /// enclosing symbol is found, the object itself is returned when it is a symbol, otherwise
        /// null. Null input throws, and the exception is logged and rethrown.
        /// </summary>
        internal override object GetRootSymbol(object visualGraphic)
        {
            try
            {
                if (visualGraphic == null)
                {
                    throw new ArgumentNullException("visualGraphic");
                }

                // Without an active RadDocument, the method falls through to return null.
                var radDocument = GetRadActiveDocument() as RadDocument;

                if (radDocument != null)
                {
                    var document = radDocument.VisualGraphic as Document;
                    var lstSymbols = new List<Symbol2d>();
                    Symbol2d rootSymbol = null;

                    if (document != null)
                    {
                        // The walk needs at least two ancestor levels above the start object,
                        // because Parent is read twice before the loop begins.
                        RADObject parent = ((dynamic)visualGraphic).Parent;
                        var parentNext = parent.Parent;

                        // The start object is only the fallback answer; any enclosing symbol
                        // recorded in the loop replaces it.
                        if ((ObjectType)((dynamic)visualGraphic).Type == ObjectType.igSymbol2d)
                        {
                            rootSymbol = (dynamic)visualGraphic;
                        }

                        var type = parentNext.Type;

                        // The loop stops when the next parent is the document, so the level
                        // directly below the document is never checked as a symbol.
                        while (type != ObjectType.igDocument)
                        {
                            visualGraphic = parent;
                            parent = parent.Parent;
                            parentNext = parent.Parent;
                            type = parentNext.Type;

                            if ((ObjectType)((dynamic)visualGraphic).Type == ObjectType.igSymbol2d)
                            {
                                lstSymbols.Add((dynamic)visualGraphic);
                            }
                        }
                    }

                    if (lstSymbols.Count > 0)
                    {
                        rootSymbol = lstSymbols[lstSymbols.Count - 1];
                    }

                    return rootSymbol;
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }

            return null;
        }

        /// <summary>
        /// First climbs to the nearest enclosing symbol and returns null if the document is reached
        /// before any symbol. It then climbs from that symbol's parent and returns the first
        /// DependencyObject found below the document. If there is none, the symbol itself is
        /// returned. A null input logs and returns null.
        /// </summary>
        internal override object GetParent(object visualGraphic)
        {
            if (visualGraphic == null)
            {
                Logger.Log(MessageType.ERROR, "visualGraphic is null");
                return null;
            }

            RADObject parent = ((dynamic)visualGraphic).Parent;
            var type = parent.Type;

            while (type != ObjectType.igSymbol2d)
            {
                if (type == ObjectType.igDocument)
                {
                    return null;
                }

                parent = parent.Parent;
                type = parent.Type;
            }

            var child = parent.Parent;
            type = child.Type;

            while (type != ObjectType.igDocument)
            {
                if (child is DependencyObject)
                {
                    return child;
                }

                child = child.Parent;
                type = child.Type;
            }

            return parent;
        }

        /// <summary>
        /// Builds a nested id by prefixing the name of each enclosing symbol with an underscore, so
        /// outer names come first. Trace: object L1 in symbol S2 in symbol S1 gives L1, then S2_L1,
        /// then S1_S2_L1. The loop stops when the next parent is the document, so the level just
        /// below the document adds no prefix. A null input logs and returns an empty string.
        /// </summary>
        internal override string GetNestedGidByObject(object visualGraphic)
        {
            var id = string.Empty;

            if (visualGraphic == null)
            {
                Logger.Log(MessageType.ERROR, "visualGraphic is null");
                return id;
            }
            
            id = GraphicServices.GetName(visualGraphic);
            RADObject parent = ((dynamic)visualGraphic).Parent;
            RADObject parentNext = parent.Parent;
            var type = parentNext.Type;

            while (type != ObjectType.igDocument)
            {
                if (parent.Type == ObjectType.igSymbol2d)
                {
                    id = GraphicServices.GetName(parent) + "_" + id;
                }

                parent = parent.Parent;
                parentNext = parent.Parent;
                type = parentNext.Type;
            }

            return id;
        }

        /// <summary>
        /// Returns the position of the entity's engine object in its parent symbol's
        /// DrawingObjects, matched by reference rather than by equality. The result is -1 when the
        /// parent is not a Graphic wrapping a Symbol2d, or when the object is not found. A null
        /// entity throws.
        /// </summary>
        internal override int GetIndexOfSymbolInternal(IGraphic2D internalEntity)
        {
            if (internalEntity == null)
            {
                throw new ArgumentNullException("internalEntity");
            }

            DrawingObjects lstDrawingObjects = null;
            var parent = internalEntity.Parent as Graphic;

            if (parent != null)
            {
                var parentSymbol = parent.VisualGraphic as Symbol2d;

                if (parentSymbol != null)
                {
                    lstDrawingObjects = parentSymbol.DrawingObjects;
                }

                if (lstDrawingObjects != null)
                {
                    // This cast throws InvalidCastException when internalEntity is not a Graphic.
                    var internalObject = ((Graphic)internalEntity).VisualGraphic;

                    for (int i = 0, count = lstDrawingObjects.Count; i < count; i++)
                    {
                        if (object.ReferenceEquals(lstDrawingObjects[i], internalObject))
                        {
                            return i;
                        }
                    }
                }
            }

            return -1;
        }
        #region AddAttribute
        /// <summary>
        /// Creates or updates a string attribute. A missing set is added, and a missing attribute
        /// is added with string type. The value is then written through SetValue, and an existing
        /// attribute keeps its type. A null entity, or an empty set or attribute name, logs and
        /// changes nothing. An entity without AttributeSets is ignored.
        /// </summary>
        internal override void AddAttribute(object radEntity, string attributeSetName, string attributeName, string attributeValue)
        {
            if (radEntity == null || string.IsNullOrEmpty(attributeSetName) || string.IsNullOrEmpty(attributeName))
            {
                Logger.Log(MessageType.ERROR, "radEntity or attributeSetName or attributeName is null");
                return;
            }

            AttributeSets attributeSets = null;
            AttributeSet attributeSet = null;
            Attribute attribute = null;

            attributeSets = ((dynamic)radEntity).AttributeSets;

            if (attributeSets == null)
            {
                return;
            }

            // Checking for the set first means an existing set is reused rather than added a
            // second time.
            if (((dynamic)radEntity).IsAttributeSetPresent(attributeSetName))
            {
                attributeSet = attributeSets[attributeSetName];
                if (attributeSet != null)
                {
                    // Any with == matches the attribute name case-sensitively before the indexer
                    // is used, so the indexer is never asked for a missing name.
                    if (attributeSet.Any(a => a.Name == attributeName))
                    {
                        attribute = attributeSet[attributeName];
                    }
                }
            }
            else
            {
                attributeSet = attributeSets.Add(attributeSetName);
            }

            if (attribute == null && attributeSet != null)
            {
                attribute = attributeSet.Add(attributeName, AttributeTypeConstants.igAttrTypeString);
            }

            if (attribute != null)
            {
                attribute.SetValue(attributeValue);
            }
        }

        /// <summary>
        /// Returns the named attribute set, or null when the set is absent; presence is checked
        /// before the indexer is used. An invalid argument logs and returns null.
        /// </summary>
        internal static AttributeSet AttributeSet(DrawingObjectBase radEntity, string attributeSetName)
        {
            if (radEntity == null || string.IsNullOrEmpty(attributeSetName))
            {
                Logger.Log(MessageType.ERROR, "radEntity or attributeSetName is null");
                return null;
            }

            AttributeSets setAttributical = radEntity.AttributeSets;

            if (!radEntity.IsAttributeSetPresent(attributeSetName))
            {
                return null;
            }

            return setAttributical[attributeSetName];
        }
        #endregion
        #region AddStyle
        /// <summary>
        /// Assigns the document's linear style named by style.Name to the graphic. It then reads
        /// that style back and sets its pattern, color and width from style. A null graphic throws,
        /// a null style logs, and a missing active GraphicDocument does nothing. Any failure
        /// outside the pattern step makes the graphic fall back to the "Normal" style.
        /// </summary>
        internal override void ApplyStyle(Graphic2D graphic, IGraphicStyle style)
        {
            if (graphic == null)
            {
                throw new ArgumentNullException("graphic");
            }

            if (style == null)
            {
                Logger.Log(MessageType.ERROR, "style is null");
                return;
            }

            dynamic rAD2DGraphic = graphic.VisualGraphic;

            var document = GetRadActiveDocument() as GraphicDocument;
            Document radDocument;

            if (document == null)
            {
                return;
            }

            radDocument = document.VisualGraphic;
            var linearStyles = radDocument.LinearStyles;

            try
            {
                rAD2DGraphic.LinearStyle = linearStyles[style.Name];

                LinearStyle linearStyle = rAD2DGraphic.LinearStyle;

                try
                {
                    // A pattern failure is only logged, so the requested style is kept with its
                    // old pattern.
                    SetPattern(linearStyle, radDocument, style);
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                }
                finally
                {
                    // The finally block applies color and width even when the pattern step fails.
                    // If either of them throws, the outer catch replaces the requested style with
                    // the default.
                    SetColor(linearStyle, style.Color);
                    SetWidth(linearStyle, style.Width);
                }
            }
            catch (Exception)
            {
                // The exception is discarded without logging, and the fallback replaces whatever
                // style was assigned above.
                rAD2DGraphic.LinearStyle = linearStyles[DEFAULT_STYLE];
            }
        }
        #endregion
        /// <summary>
        /// Decides association from the top-level wrapper, the one whose parent is the document. If
        /// the graphic's own parent is the document, its own IsAssociated flag is used. Otherwise
        /// the climb goes through Graphic2D parents and uses the flag of the ancestor just under
        /// the document. A parent that is not a Graphic2D at any step returns false.
        /// </summary>
        internal static bool IsRootEntityAssociated(IGraphic2D graphic)
        {
            if (graphic == null)
            {
                throw new ArgumentNullException("graphic");
            }

            var parent = graphic.Parent as Graphic2D;

            if (parent == null)
            {
                return false;
            }

            if (parent is IGraphicDocument)
            {
                return graphic.IsAssociated;
            }

            while (parent != null && !(parent.Parent is IGraphicDocument))
            {
                parent = parent.Parent as Graphic2D;
            }

            return parent != null && parent.IsAssociated;
        }

        /// <summary>
        /// Makes a layer of the active sheet visible by name. It never hides a layer, and it does
        /// nothing when the document is not a GraphicDocument or the layer lookup yields null.
        /// </summary>
        internal override void DisplayLayer(IGraphicDocument document, string name)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            Sheet sheet = null;
            Layers layers = null;
            Layer layer = null;
            var radDocument = document as GraphicDocument;

            if (radDocument != null)
            {
                sheet = radDocument.VisualGraphic.ActiveSheet;

                layers = sheet.Layers;

                layer = layers[name];

                if (layer != null)
                {
                    layer.Display = true;
                }
            }
        }

        /// <summary>
        /// The outputs start as the input point, so a null graphic or a missing geometry returns
        /// (x, y) unchanged. Otherwise the nearest point is found by curve parameter and evaluated
        /// with GetPointFromParameter.
        /// </summary>
        internal override void GetClosestPoint(IGraphic graphic, double x, double y, out double closestX, out double closestY)
        {
            closestX = x;
            closestY = y;

            if (graphic == null)
            {
                Logger.Log(MessageType.ERROR, "graphic is null");
                return;
            }

            GeometryBaseEx geometry = null;
            geometry = (GeometryBaseEx)this.GetReferenceGeometry(graphic, x, y);

            if (geometry == null)
            {
                return;
            }

            double param = 0;

            geometry.MinDistanceFromPoint(x, y, ref param);

            // A parameter of exactly 0 is treated as "no point found" and reports the input point,
            // not the geometry's point at parameter 0.
            if (param == 0)
            {
                closestX = x;
                closestY = y;

                return;
            }

            closestX = 0;
            closestY = 0;

            geometry.GetPointFromParameter(param, ref closestX, ref closestY);
        }

        /// <summary>
        /// Switches screen updating and document calculation together. Passing false turns
        /// calculation off; passing true turns it back on and refreshes the view once. Without an
        /// active RadDocument, only ScreenUpdating changes.
        /// </summary>
        internal override void UpdateDisplayBehavior(bool refreshOnChange)
        {
            var application = GetRadApplication();
            var radApplication = application.VisualGraphic as Application;

            radApplication.ScreenUpdating = refreshOnChange;

            var radActiveDocument = application.ActiveDocument as RadDocument;
            var document = radActiveDocument?.VisualGraphic as Document;

            if (document == null)
            {
                return;
            }

            if (!refreshOnChange)
            {
                document.CalculateOff();
            }
            else
            {
                document.CalculateOn();
                radApplication.RunCommand(CommandConstants.igcmdWindowRefresh);
            }
        }

        /// <summary>
        /// Takes a snapshot of the named sheet's layers as GraphicLayer values (name, display flag,
        /// inverted Locate). Every failure, including the null-document ArgumentNullException
        /// thrown inside the try, is logged and not rethrown. The list built so far, possibly
        /// empty, is returned.
        /// </summary>
        internal override IList<GraphicLayer> GetLayers(GraphicDocument graphicDocument, string sheetName)
        {
            var lstGraphicLayer = new List<GraphicLayer>();

            Sheets sheets = null;
            Sheet sheet = null;
            Layers layers = null;

            try
            {
                if (graphicDocument == null)
                {
                    throw new ArgumentNullException("graphicDocument");
                }

                var document = graphicDocument.VisualGraphic as Document;

                sheets = document.Sheets;

                sheet = sheets[sheetName];

                layers = sheet.Layers;

                for (int i = 0; i < layers.Count; i++)
                {
                    var layer = layers[i];

                    // The third argument is the negation of Locate, so a layer that cannot be
                    // located is passed as true.
                    lstGraphicLayer.Add(new GraphicLayer(GraphicServices.GetName(layer), layer.Display, !layer.Locate));
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
            }

            return lstGraphicLayer;
        }

        /// <summary>
        /// Resolves the active sheet's name and delegates to the sheet-specific overload.
        /// </summary>
        internal void ActivateLayer(GraphicDocument graphicDocument, string layerName)
        {
            if (graphicDocument == null)
            {
                throw new ArgumentNullException("graphicDocument");
            }

            Sheet sheet = null;

            var document = graphicDocument.VisualGraphic as Document;

            sheet = document.ActiveSheet;

            this.ActivateLayer(graphicDocument, GraphicServices.GetName(sheet), layerName);
        }

        /// <summary>
        /// Activates the first layer on the named sheet whose name matches layerName, ignoring
        /// case. If no layer matches, nothing changes. A null document throws.
        /// </summary>
        internal override void ActivateLayer(GraphicDocument graphicDocument, string sheetName, string layerName)
        {
            if (graphicDocument == null)
            {
                throw new ArgumentNullException("graphicDocument");
            }

            Sheet sheet = null;
            Sheets sheets = null;
            Layers layers = null;

            var document = graphicDocument.VisualGraphic as Document;

            sheets = document.Sheets;

            sheet = sheets[sheetName];

            layers = sheet.Layers;

            for (int i = 0; i < layers.Count; i++)
            {
                var layer = layers[i];

                if (string.Compare(layerName, layer.Name, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    layer.Activate();
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the view refresh command only when the engine application object is an Application;
        /// otherwise it does nothing.
        /// </summary>
        internal override void WindowRefresh()
        {
            var radApplication = GetRadApplication();

            var radApp = radApplication.VisualGraphic as Application;

            if (radApp != null)
            {
                radApp.RunCommand(CommandConstants.igcmdWindowRefresh);
            }
        }

        /// <summary>
        /// Returns the name of the first sheet whose Key equals sheetID by ordinal comparison. The
        /// result is an empty string when no sheet matches, when the document is not a Graphic, or
        /// when the document is null, which also logs.
        /// </summary>
        internal override string GetSheetName(IGraphicDocument document, string sheetID)
        {
            if (document == null)
            {
                Logger.Log(MessageType.ERROR, "document is null");
                return string.Empty;
            }

            Sheets sheets = null;

            var radDocument = document as Graphic;

            if (radDocument != null)
            {
                var document2 = radDocument.VisualGraphic as Document;

                sheets = document2.Sheets;

                Sheet sheet = null;
                for (int i = 0; i < sheets.Count; i++)
                {
                    sheet = sheets[i];
                    
                    if (sheet != null && sheet.Key == sheetID)
                    {
                        return GraphicServices.GetName(sheet);
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the engine layer name of the graphic, or an empty string when it is null or not
        /// a Graphic.
        /// </summary>
        internal override string GetLayerName(IGraphic2D graphic2D)
        {
            if (graphic2D == null)
            {
                Logger.Log(MessageType.ERROR, "graphic2D is null");
                return string.Empty;
            }

            var graphic = graphic2D as Graphic;

            return graphic == null ? string.Empty : graphic.VisualGraphic.Layer;
        }

        /// <summary>
        /// For an open document, asks for a new label child and feeds it the text of every marked
        /// text box on the background sheet. The label is returned even when there is no background
        /// sheet, in which case it receives no text. A closed document returns null before any
        /// child is created.
        /// </summary>
        internal override ILabel FindEnterpriseLabels(GraphicDocument graphicDocument)
        {
            if (graphicDocument == null)
            {
                throw new ArgumentNullException("graphicDocument");
            }

            if (!graphicDocument.IsOpen)
            {
                return null;
            }
            
            var target = graphicDocument.NewChild(Graphic2DType.Label) as RadLabel;
            
            var backGroundSheet = graphicDocument.BackGroundSheet() as Sheet;
            
            if (backGroundSheet != null)
            {
                var lstTextBoxes = GetEnterpriseLabelsTextBoxes(backGroundSheet);

                // Texts are passed in collection order: the sheet's own text boxes first, then
                // those in symbols, then those in groups.
                foreach (var textBox in lstTextBoxes)
                {
                    target.UpdateEnterpriseTextBox(textBox.Text);
                }
            }
            
            return target;
        }

        /// <summary>
        /// Returns the first sheet, in Sheets order, that the document reports as a background
        /// sheet and that is visible. If there is none, it returns null.
        /// </summary>
        internal override object BackgroundSheet(GraphicDocument graphicDocument)
        {
            if (graphicDocument == null)
            {
                throw new ArgumentNullException("graphicDocument");
            }

            var radDocument = graphicDocument.VisualGraphic as Document;

            Sheets sheets = null;

            sheets = radDocument.Sheets;

            for (int i = 0; i < sheets.Count; i++)
            {
                var sheet = sheets[i];

                if (graphicDocument.IsBackgroundSheet(sheet) && sheet.Visible)
                {
                    return sheet;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true when objSheet's name matches a sheet in any section whose background flag
        /// is set. The match is by name, not by reference. A null document throws, and a null sheet
        /// logs and returns false.
        /// </summary>
        internal override bool IsBackgroundSheet(GraphicDocument graphicDocument, object objSheet)
        {
            if (graphicDocument == null)
            {
                throw new ArgumentNullException("graphicDocument");
            }

            if (objSheet == null)
            {
                Logger.Log(MessageType.ERROR, "objSheet is null");
                return false;
            }

            bool background = false;
            var document = graphicDocument.VisualGraphic as Document;

            Sheets sheets = null;
            Sections sections = null;
            System.Collections.ObjectModel.Collection<Sheet> lstSheet = null;

            if (document != null)
            {
                sheets = document.Sheets;
                sections = document.Sections;

                for (int i = 0; i < sections.Count; i++ )
                {
                    var section = sections[i];
                    // GetBackgroundFlag writes the flag for the section name through the ref
                    // argument, and that value decides whether the section's sheets are searched.
                    sheets.GetBackgroundFlag(GraphicServices.GetName(section), ref background);
                    
                    if (background)
                    {
                        // SectionSheets fills lstSheet through the ref argument with the sheets of
                        // this section.
                        section.SectionSheets(out lstSheet);

                        for (int j = 0; j < lstSheet.Count; j++)
                        {
                            var sheet = lstSheet[j];
                            if (GraphicServices.GetName(sheet) == GraphicServices.GetName(objSheet))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks for null and hands the work to RadCopy.
        /// </summary>
        internal override void AddCopyAttribute(Graphic2D graphic2D)
        {
            if (graphic2D == null)
            {
                throw new ArgumentNullException("graphic2D");
            }

            RadCopy.AddCopyAttribute(graphic2D);
        }

        /// <summary>
        /// Resolves a display name by engine type, in priority order. Drawing objects use
        /// Name(false), and sheets and documents use Name. Other RadObjectEX values and transients
        /// use a dynamic Name, with binder failures logged and turned into NotSupportedException.
        /// After that come smart labels and connectors, then any RADObject; anything else throws
        /// NotSupportedException.
        /// </summary>
        internal override string GetName(object visualGraphic)
        {
            if (visualGraphic == null)
            {
                throw new ArgumentNullException("visualGraphic");
            }

            var drawObject = visualGraphic as DrawingObjectBase;
            var document = visualGraphic as RadObjectEX;
            var transient = visualGraphic as TransientObjectBase;
            var obj = visualGraphic as RADObject;

            if (drawObject != null)
            {
                return drawObject.Name(false);
            }
            else if (document != null)
            {
                var sheet = document as Sheet;
                var rADDocument = document as Document;

                if (sheet != null)
                {
                    return sheet.Name;
                }
                else if (rADDocument != null)
                {
                    return rADDocument.Name;
                }
                else
                {
                    try
                    {
                        return ((dynamic)document).Name;
                    }
                    catch (Exception e)
                    {
                        Logger.Log(e);
                        throw new NotSupportedException();
                    }
                }
            }
            else if (transient != null)
            {
                try
                {
                    return ((dynamic)transient).Name;
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                    throw new NotSupportedException();
                }
            }
            else
            {
                var smart = visualGraphic as RAD2D.Components.SmartLabel.SmartLabel;
                var connector = visualGraphic as RAD2D.Components.Connector.Connector;

                if (smart != null)
                {
                    return smart.Name(false);
                }
                else if (connector != null)
                {
                    return connector.Name(false);
                }
                else if (obj != null)
                {
                    // Unlike the branches above, this dynamic read has no catch, so a binder
                    // exception reaches the caller unchanged.
                    return ((dynamic)obj).Name;
                }

                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Disposes only values that implement IDisposable; null and other values are ignored.
        /// </summary>
        internal static void Dispose(object obj)
        {
            var disposable = obj as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        /// <summary>
        /// Returns the index of the first section whose background flag is false, so the index
        /// counts sections, not sheets. It returns -1 when every section is a background section or
        /// when the lookup fails; failures are logged. A null document throws.
        /// </summary>
        internal override int GetWorkingSheetIndex(GraphicDocument graphicDocument)
        {
            if (graphicDocument == null)
            {
                throw new ArgumentNullException("graphicDocument");
            }

            bool background = false;
            
            try
            {
                var document = graphicDocument.VisualGraphic as Document;
                var sheets = document.Sheets;
                var sections = document.Sections;

                for (int i = 0; i < sections.Count; i++)
                {
                    var section = sections[i];
                    sheets.GetBackgroundFlag(section.Name, ref background);

                    if (background == false)
                    {
                        return i;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
            }

            return -1;
        }


        /// <summary>
        /// Concatenates three sources in a fixed order: loose sheet text, then text inside symbols,
        /// then text inside groups. Duplicates are not removed.
        /// </summary>
        private static IEnumerable<TextBox> GetEnterpriseLabelsTextBoxes(Sheet backGroundSheet)
        {
            var enterpriseLabels = new List<TextBox>();

            if (backGroundSheet == null)
            {
                Logger.Log(MessageType.ERROR, "backGroundSheet is null");
                return enterpriseLabels;
            }

            enterpriseLabels.AddRange(GetEnterpriseLabelsFromSheet(backGroundSheet));
            enterpriseLabels.AddRange(GetEnterpriseLabelsFromSymbol(backGroundSheet));
            enterpriseLabels.AddRange(GetEnterpriseLabelsFromGroup(backGroundSheet));

            return enterpriseLabels;
        }

        /// <summary>
        /// Searches only the direct DrawingObjects of each symbol on the sheet, so text inside
        /// nested symbols or groups is not reached. A text box is kept when its text contains "xml
        /// version", matched with case: "&lt;?xml version...&gt;" is kept, "Title" is not.
        /// </summary>
        private static IEnumerable<TextBox> GetEnterpriseLabelsFromSymbol(Sheet backGroundSheet)
        {
            var target = new System.Collections.ObjectModel.Collection<TextBox>();
            if (backGroundSheet == null)
            {
                Logger.Log(MessageType.ERROR, "backGroundSheet is null");
                return target;
            }

            var symbols = backGroundSheet.Symbols;

            for (int i = 0; i < symbols.Count; i++)
            {
                var symbol = symbols[i];

                var drawingObject = symbol.DrawingObjects;

                for (int j = 0; j < drawingObject.Count; j++)
                {
                    var item = drawingObject[j];

                    switch ((int)item.Type)
                    {
                        case (int)ObjectType.igTextBox:
                            var txt = item as TextBox;

                            if (!string.IsNullOrEmpty(txt.Text) && txt.Text.Contains("xml version"))
                            {
                                target.Add(txt);
                            }

                            break;
                        default:
                            break;
                    }
                }
            }

            return target;
        }

        /// <summary>
        /// Searches only the direct members of each group on the sheet, using the same
        /// case-sensitive "xml version" test as the symbol search.
        /// </summary>
        private static System.Collections.ObjectModel.Collection<TextBox> GetEnterpriseLabelsFromGroup(Sheet backGroundSheet)
        {
            var target = new System.Collections.ObjectModel.Collection<TextBox>();
            if (backGroundSheet == null)
            {
                Logger.Log(MessageType.ERROR, "backGroundSheet is null");
                return target;
            }

            var groups = backGroundSheet.Groups;

            for (int i = 0; i < groups.Count; i++)
            {
                var group = groups[i];

                for (int j = 0; j < group.Count; j++)
                {
                    var item = group[j];

                    switch ((int)item.Type)
                    {
                        case (int)ObjectType.igTextBox:
                            var txt = item as TextBox;

                            if (!string.IsNullOrEmpty(txt.Text) && txt.Text.Contains("xml version"))
                            {
                                target.Add(txt);
                            }

                            break;
                    }
                }
            }

            return target;
        }

        /// <summary>
        /// Scans the sheet's own text boxes, skips null entries, and keeps those whose text
        /// contains "xml version".
        /// </summary>
        private static System.Collections.ObjectModel.Collection<TextBox> GetEnterpriseLabelsFromSheet(Sheet backGroundSheet)
        {
            var target = new System.Collections.ObjectModel.Collection<TextBox>();
            if (backGroundSheet == null)
            {
                Logger.Log(MessageType.ERROR, "backGroundSheet is null");
                return target;
            }

            var txts = backGroundSheet.TextBoxes;
            for (int i = 0; i < txts.Count; i++)
            {
                var txt = txts[i];
                if (txt != null)
                {
                    if (!string.IsNullOrEmpty(txt.Text) && txt.Text.Contains("xml version"))
                    {
                        target.Add(txt);
                    }
                }
            }

            return target;
        }

        /// <summary>
        /// Keeps the direct children that are geometries, groups or symbols, in their original
        /// order; groups and symbols stay unexpanded here.
        /// </summary>
        private static IList<DrawingObjectBase> GetGeometryChildren(DrawingObjectBase groupOrSymbol2d)
        {
            if (groupOrSymbol2d == null)
            {
                throw new ArgumentNullException("groupOrSymbol2d");
            }

            var lstGeometryChildren = new List<DrawingObjectBase>();

            foreach (var item in GetAllChildren(groupOrSymbol2d))
            {
                if (GraphicServices.IsGeometry(item) || item is RAD2D.Group || item is RAD2D.Symbol2d)
                {
                    lstGeometryChildren.Add(item);
                }
            }

            return lstGeometryChildren;
        }

        /// <summary>
        /// Sends groups to RadGroup and symbols to RadSymbol for their children; any other type
        /// throws InvalidOperationException.
        /// </summary>
        private static IList<DrawingObjectBase> GetAllChildren(DrawingObjectBase groupOrSymbol2d)
        {
            if (groupOrSymbol2d == null)
            {
                throw new ArgumentNullException("groupOrSymbol2d");
            }

            var group = groupOrSymbol2d as RAD2D.Group;

            if (group != null)
            {
                return RadGroup.GetChildren(group);
            }

            var symbol = groupOrSymbol2d as RAD2D.Symbol2d;

            if (symbol != null)
            {
                return RadSymbol.GetChildren(symbol);
            }

            throw new InvalidOperationException();
        }

        #region ApplyStyle
        /// <summary>
        /// Replaces the pattern by name only when style.Pattern is non-empty, so an empty name
        /// leaves the current pattern. Lookup failures propagate to ApplyStyle's inner catch.
        /// </summary>
        private void SetPattern(LinearStyle linearStyle, Document radDocument, IGraphicStyle style)
        {
            if (radDocument == null)
            {
                throw new ArgumentNullException("radDocument");
            }

            if (linearStyle == null)
            {
                throw new ArgumentNullException("linearStyle");
            }

            var patterns = radDocument.LinearPatterns;

            if (!string.IsNullOrEmpty(style.Pattern))
            {
                linearStyle.Pattern = patterns[style.Pattern];
            }
        }

        /// <summary>
        /// The lock flag is set together with the color, so every graphic styled here ends with
        /// ColorLock true.
        /// </summary>
        private void SetColor(LinearStyle linearStyle, Color color)
        {
            if (linearStyle == null)
            {
                throw new ArgumentNullException("linearStyle");
            }

            linearStyle.ColorLock = true;
            linearStyle.Color = color;
        }

        /// <summary>
        /// Like SetColor, sets WidthLock together with the width; the width is written as given,
        /// with no range check.
        /// </summary>
        private void SetWidth(LinearStyle linearStyle, double width)
        {
            if (linearStyle == null)
            {
                throw new ArgumentNullException("linearStyle");
            }

            linearStyle.WidthLock = true;
            linearStyle.Width = width;            
        }
        #endregion

        #endregion
    }
}
