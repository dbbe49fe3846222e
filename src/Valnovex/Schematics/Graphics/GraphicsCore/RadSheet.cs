/*
 * Saves, shows and restores the layer state of one sheet in the drawing library, and moves
 * graphics with no model link onto parallel "differentiation" layers and back. LoadLayers takes a
 * snapshot of each layer's visibility, lock state and the active layer into _layers, and
 * RestoreLayers writes that snapshot back. CreateDifferentiationLayers, MoveNonAssociatedGraphics
 * and DeleteDifferentiationLayers all work from that snapshot, so LoadLayers must run before them.
 * Each object moved fires the before and after differentiation events to all application
 * listeners, and any listener can cancel the move of that object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using RadLayers = Valnovex.RAD2D.Layers;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// A sheet wrapper that can be enumerated as the layer snapshot held in _layers, not as the
    /// live layers of the drawing library.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class RadSheet : GraphicSheet, IEnumerable<GraphicLayer>
    {
        /// <summary>
        /// Read once per type. A differentiation layer is named as its source layer's name followed
        /// by this suffix, and the suffix is also how such layers are recognised and mapped back.
        /// </summary>
        private static readonly string s_differentiationLayerSuffix = GraphicsCoreResourceManager.GetString(ResourceConstants.NonAssociatedGraphicsLayerNameSuffix);
        /// <summary>
        /// Taken from the singleton when the sheet is built; it supplies the style for
        /// differentiation layers and the event listeners.
        /// </summary>
        private readonly IApplication application = GraphicsSingleton.GetInstance().Application;
        /// <summary>
        /// Snapshot of layer states. It is empty until LoadLayers replaces it, so enumerating,
        /// restoring or creating differentiation layers before then does nothing.
        /// </summary>
        private IList<GraphicLayer> _layers;

        /// <summary>
        /// Starts with an empty snapshot so the enumerator and the layer loops are safe before any
        /// load.
        /// </summary>
        public RadSheet(string name, GraphicDocument document)
            : base(name, document)
        {
            _layers = new List<GraphicLayer>();
        }

        /// <summary>
        /// Looks up the live library sheet by this sheet's Name in the document's sheet collection
        /// on every access, so callers always get the current object, not a cached one.
        /// </summary>
        private RAD2D.Sheet Rad2DSheet
        {
            get
            {
                Sheets sheets = null;
                RAD2D.Document rad2DDocument = Document.VisualGraphic;
                sheets = rad2DDocument.Sheets;
                return sheets[Name];
            }
        }

        /// <summary>
        /// Enumerates the saved snapshot; changes made to layers in the drawing after LoadLayers
        /// are not reflected.
        /// </summary>
        public IEnumerator<GraphicLayer> GetEnumerator()
        {
            return _layers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Writes the active-layer flag straight onto the live layer collection; RestoreLayers uses
        /// it to put back the value saved in ActiveLayerOnly.
        /// </summary>
        internal void SetActiveLayerFlag(bool activelayerflagstate)
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;
            radLayers.ActiveLayerFlag = activelayerflagstate;
        }

        /// <summary>
        /// The order matters: the snapshot must be in _layers before PreserveActiveLayer can mark
        /// the active entry in it.
        /// </summary>
        public override void LoadLayers()
        {
            _layers = PreserveLayerState();
            // Keeps the current active-layer flag so RestoreLayers can reapply it after
            // DisplayAllLayers clears it.
            ActiveLayerOnly = GetActiveLayerFlag();
            PreserveActiveLayer();
        }

        /// <summary>
        /// Clears the active-layer flag first, then makes every layer except the hidden-objects
        /// layer visible and locatable.
        /// </summary>
        public override void DisplayAllLayers()
        {
            SetActiveLayerFlag(false);
            DisplayLayers();
        }

        /// <summary>
        /// Reactivates the saved active layer, reapplies each saved layer's visibility and lock
        /// state, and sets the active-layer flag last from the value saved by LoadLayers.
        /// </summary>
        public override void RestoreLayers()
        {
            SetActiveLayer(_layers);
            RestoreAllLayers(_layers);
            SetActiveLayerFlag(ActiveLayerOnly);
        }

        /// <summary>
        /// Adds one new layer per snapshot layer, named with the suffix, copying its visibility and
        /// lock state and applying the configured style. It runs over every entry in _layers,
        /// including any whose name already ends with the suffix.
        /// </summary>
        public override void CreateDifferentiationLayers()
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;
            Layer radLayer = null;
            foreach (var graphicLayer in _layers)
            {
                var graphicLayerToCreate = new GraphicLayer(graphicLayer.Name + s_differentiationLayerSuffix, graphicLayer.Visible, graphicLayer.IsLocked);
                radLayer = radLayers.Add(graphicLayerToCreate.Name);
                radLayer.Display = graphicLayerToCreate.Visible;
                // Locate is the inverse of the lock flag: a locked layer becomes non-locatable.
                radLayer.Locate = (!graphicLayerToCreate.IsLocked);
                // Gives the layer the style for graphics with no model link, so moved objects look
                // different from linked ones.
                SetLayerStyle(radLayer);
            }
        }

        /// <summary>
        /// Deletes every differentiation layer listed in the snapshot, so the snapshot must have
        /// been reloaded after those layers were created or nothing is deleted.
        /// </summary>
        public override void DeleteDifferentiationLayers()
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;
            Layer activeLayer = radLayers.ActiveLayer;
            Layer differentiationLayerToDelete = null;
            foreach (var graphicLayer in _layers)
            {
                if (graphicLayer.Name.EndsWith(s_differentiationLayerSuffix))
                {
                    differentiationLayerToDelete = radLayers[graphicLayer.Name];
                    // The active layer is read once before the loop. If it is the layer being
                    // deleted, the matching original layer is activated first so the sheet is not
                    // left with a deleted layer as active.
                    if (activeLayer.Name == differentiationLayerToDelete.Name)
                    {
                        string originalLayerName = GetOriginalLayerNameFromDifferentiationLayer(graphicLayer.Name);
                        Layer originalLayer = radLayers[originalLayerName];
                        originalLayer.Activate();
                    }
                    differentiationLayerToDelete.Delete();
                }
            }
        }

        /// <summary>
        /// Shows one named layer unless it is already the active layer. Switching off the
        /// active-layer flag makes the shown layer visible next to the active one.
        /// </summary>
        public override void DisplayLayer(string layerName)
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;
            Layer radActiveLayer = radLayers.ActiveLayer;
            Layer radLayer = null;

            // An unknown layer name throws from the indexer; it is caught and the method returns
            // without changing anything.
            try
            {
                radLayer = radLayers[layerName];
            }
            catch (Exception) { return; }

            if (layerName != GraphicServices.GetName(radActiveLayer))
            {
                radLayers.ActiveLayerFlag = false;
                radLayer.Display = true;
            }
        }

        /// <summary>
        /// Activates the layer marked IsActive in the snapshot; when no entry is marked, the active
        /// layer is left unchanged.
        /// </summary>
        public override void RestoreActiveLayer()
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;

            Layer radLayer;
            foreach (var graphicLayer in _layers)
            {
                if (graphicLayer.IsActive)
                {
                    radLayer = radLayers[graphicLayer.Name];
                    radLayer.Activate();
                }
            }
        }

        public override void Activate()
        {
            Rad2DSheet.Activate();
        }

        /// <summary>
        /// Builds the set of linked graphics once, then runs one mover per graphic kind. When
        /// isDifferentiateOn is true only unlinked objects are moved onto differentiation layers.
        /// When it is false every object of those kinds goes through MoveToOriginalLayer, linked or
        /// not.
        /// </summary>
        public override void MoveNonAssociatedGraphics(bool isDifferentiateOn)
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;
            Dictionary<string, string> AssociatedGraphics = GetAssociatedGraphics(radSheet);

            // Walks every enum value; a value with no case below is skipped, so a new kind needs
            // its own case and mover to be handled.
            Array typeList = Enum.GetValues(typeof(RADTypes));
            foreach (RADTypes RADType in typeList)
            {
                switch (RADType)
                {
                    case RADTypes.Symbol:
                        MoveSymbols(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.TextBox:
                        MoveTextBoxes(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Arc2d:
                        MoveArcs2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Circle2d:
                        MoveCircles2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Connector:
                        MoveConnectors(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Curve2d:
                        MoveCurves2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.BSplineCurve2d:
                        MoveBSplineCurves2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Ellipse2d:
                        MoveEllipses2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.EllipticalArc2d:
                        MoveEllipticalArcs2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Group:
                        MoveGroups(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Line2d:
                        MoveLines2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.LineString2d:
                        MoveLineStrings2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Point2d:
                        MovePoints2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.Rectangle2d:
                        MoveRectangles2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.SmartFrame2d:
                        MoveSmartFrames2d(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                    case RADTypes.SmartLabel:
                        MoveSmartLabels(radSheet, radLayers, AssociatedGraphics, isDifferentiateOn);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the current layer states of this sheet from the document through GraphicServices;
        /// the result becomes the new snapshot.
        /// </summary>
        private IList<GraphicLayer> PreserveLayerState()
        {
            return GraphicServices.GetLayers(Document, Name);
        }

        /// <summary>
        /// Makes every layer visible and locatable except the one named HiddenObjects, which is
        /// left exactly as it is.
        /// </summary>
        private void DisplayLayers()
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;
            foreach (Layer radLayer in radLayers)
            {
                if (radLayer.Name == "HiddenObjects")
                {
                    continue;
                }
                radLayer.Display = true;
                radLayer.Locate = true;
            }
        }

        /// <summary>
        /// Matches live layers to snapshot entries by name. A live layer with no entry, such as one
        /// added after LoadLayers, keeps its current display and locate settings.
        /// </summary>
        private void RestoreAllLayers(IList<GraphicLayer> graphiclayers)
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;
            foreach (var radLayer in radLayers)
            {
                GraphicLayer graphicLayer = graphiclayers.FirstOrDefault(layer => layer.Name == GraphicServices.GetName(radLayer));
                if (graphicLayer != null)
                {
                    radLayer.Display = graphicLayer.Visible;
                    radLayer.Locate = (!graphicLayer.IsLocked);
                }
            }
        }

        /// <summary>
        /// Reads the live active-layer flag so LoadLayers can keep it in ActiveLayerOnly.
        /// </summary>
        private bool GetActiveLayerFlag()
        {
            Sheet radSheet = Rad2DSheet;
            RadLayers radLayers = radSheet.Layers;
            return radLayers.ActiveLayerFlag;
        }

        /// <summary>
        /// Marks the snapshot entry whose name matches the live active layer. No mark is set when
        /// there is no active layer or its name is not in the snapshot.
        /// </summary>
        private void PreserveActiveLayer()
        {
            string activeLayerName = GetActiveLayerName();
            GraphicLayer activeLayerState = _layers.FirstOrDefault(l => l.Name == activeLayerName);
            if (activeLayerState != null)
            {
                activeLayerState.IsActive = true;
            }
        }

        /// <summary>
        /// Returns the name of the live active layer, or null when the collection reports none.
        /// </summary>
        private string GetActiveLayerName()
        {
            try
            {
                Sheet radSheet = Rad2DSheet;
                RadLayers radLayers = radSheet.Layers;
                Layer activeLayer = radLayers.ActiveLayer;
                if (activeLayer != null)
                {
                    return GraphicServices.GetName(activeLayer);
                }
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                // The error is logged and then rethrown, so callers such as LoadLayers still see
                // the failure.
                throw;
            }
            return null;
        }

        /// <summary>
        /// Activates the first snapshot entry marked IsActive through GraphicServices; with no
        /// marked entry it does nothing.
        /// </summary>
        private void SetActiveLayer(IList<GraphicLayer> layers)
        {
            GraphicLayer activeLayer = layers.FirstOrDefault(l => l.IsActive);
            if (activeLayer != null)
            {
                GraphicServices.ActivateLayer(Document, Name, activeLayer.Name);
            }
        }

        /// <summary>
        /// Applies the configured non-linked style's pattern, color and width to a layer. It does
        /// nothing for a null layer or when the application or its configuration is null, and it
        /// logs an info message and returns when the style itself is null.
        /// </summary>
        private void SetLayerStyle(Layer layer)
        {
            if (layer == null) return;
            if (application != null && application.ApplicationConfiguration != null)
            {
                if (application.ApplicationConfiguration.NonAssociatedStyle == null)
                {
                    Logger.Log(MessageType.INFO, "NonAssociatedStyle is null");
                    return;
                }
                layer.DisplayLineStyle = application.ApplicationConfiguration.NonAssociatedStyle.Pattern;
                layer.DisplayColor = application.ApplicationConfiguration.NonAssociatedStyle.Color;
                layer.DisplayWidth = application.ApplicationConfiguration.NonAssociatedStyle.Width;
            }
        }

        /// <summary>
        /// Strips the last occurrence of the suffix and everything after it. For a name built as
        /// Piping followed by the suffix it returns Piping. A name holding the suffix twice loses
        /// only the second one. A name without the suffix makes LastIndexOf return -1 and Substring
        /// throw, so callers only pass names that contain it.
        /// </summary>
        private static string GetOriginalLayerNameFromDifferentiationLayer(string differentiationLayerName)
        {
            int stringLastIndex = differentiationLayerName.LastIndexOf(s_differentiationLayerSuffix, StringComparison.Ordinal);
            string originalLayerName = differentiationLayerName.Substring(0, stringLastIndex);
            return originalLayerName;
        }

        /// <summary>
        /// Every mover below follows the same pattern: read the object's name, use it as the key
        /// into the linked set, and move unlinked objects to the differentiation layer when
        /// differentiation is on, otherwise send every object back through MoveToOriginalLayer.
        /// </summary>
        private void MoveBSplineCurves2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            BSplineCurve2d radBSplineCurve2d = null;
            BSplineCurves2d radBSplineCurve2ds = radSheet.BSplineCurves2d;
            for (int i = 0; i < radBSplineCurve2ds.Count; i++)
            {
                radBSplineCurve2d = radBSplineCurve2ds[i];
                string primaryKey = GraphicServices.GetName(radBSplineCurve2d);
                if (isDifferentiateOn)
                {
                    // The object's name from GraphicServices is matched against the GID keys
                    // collected in GetAssociatedGraphics; a name that is not found counts as
                    // unlinked.
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radBSplineCurve2d, radLayers);
                    }
                    // Linked objects are skipped while differentiating; the continue also stops
                    // the differentiating branch from reaching the move back below.
                    continue;
                }
                // Reached only when differentiation is off, for linked and unlinked objects alike.
                MoveToOriginalLayer(radBSplineCurve2d, radLayers);
            }
        }

        /// <summary>
        /// Smart labels are read from the sheet's tagged dependency objects under the fixed tag
        /// below, and each item is cast to SmartLabel; an item of another type makes the cast
        /// throw.
        /// </summary>
        private void MoveSmartLabels(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            SmartLabel radSmartLabel = null;
            var radDependencyObject = radSheet.TagDependencyObjects("{D69F42DF-7717-11D1-9790-08003655F302}");
            for (int i = 0; i < radDependencyObject.Count; i++)
            {
                radSmartLabel = (SmartLabel)radDependencyObject[i];
                string primaryKey = GraphicServices.GetName(radSmartLabel);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radSmartLabel, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radSmartLabel, radLayers);
            }
        }

        /// <summary>
        /// Background frames are skipped in both directions, so they never change layer here.
        /// </summary>
        private void MoveSmartFrames2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            SmartFrame2d radSmartFrame2d = null;
            SmartFrames2d radSmartFrame2ds = radSheet.SmartFrames2d;
            for (int i = 0; i < radSmartFrame2ds.Count; i++)
            {
                radSmartFrame2d = radSmartFrame2ds[i];
                if (radSmartFrame2d.IsBackground)
                    continue;
                string primaryKey = GraphicServices.GetName(radSmartFrame2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radSmartFrame2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radSmartFrame2d, radLayers);
            }
        }

        private void MoveRectangles2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Rectangle2d radRectangle2d = null;
            Rectangles2d radRecangle2ds = radSheet.Rectangles2d;
            for (int i = 0; i < radRecangle2ds.Count; i++)
            {
                radRectangle2d = radRecangle2ds[i];
                string primaryKey = GraphicServices.GetName(radRectangle2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radRectangle2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radRectangle2d, radLayers);
            }
        }

        private void MovePoints2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Point2d radPoint2d = null;
            Points2d radPoint2ds = radSheet.Points2d;
            for (int i = 0; i < radPoint2ds.Count; i++)
            {
                radPoint2d = radPoint2ds[i];
                string primaryKey = GraphicServices.GetName(radPoint2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radPoint2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radPoint2d, radLayers);
            }
        }

        private void MoveLineStrings2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            LineString2d radLineString2d = null;
            LineStrings2d radLineString2ds = radSheet.LineStrings2d;
            for (int i = 0; i < radLineString2ds.Count; i++)
            {
                radLineString2d = radLineString2ds[i];
                string primaryKey = GraphicServices.GetName(radLineString2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radLineString2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radLineString2d, radLayers);
            }
        }

        private void MoveLines2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Line2d radLine2d = null;
            Lines2d radLine2ds = radSheet.Lines2d;
            for (int i = 0; i < radLine2ds.Count; i++)
            {
                radLine2d = radLine2ds[i];
                string primaryKey = GraphicServices.GetName(radLine2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radLine2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radLine2d, radLayers);
            }
        }

        private void MoveGroups(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Group radGroup = null;
            Groups radGroups = radSheet.Groups;
            for (int i = 0; i < radGroups.Count; i++)
            {
                radGroup = radGroups[i];
                string primaryKey = GraphicServices.GetName(radGroup);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radGroup, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radGroup, radLayers);
            }
        }

        private void MoveEllipticalArcs2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            EllipticalArc2d radEllipticalArc2d = null;
            EllipticalArcs2d radEllipticalArc2ds = radSheet.EllipticalArcs2d;
            for (int i = 0; i < radEllipticalArc2ds.Count; i++)
            {
                radEllipticalArc2d = radEllipticalArc2ds[i];
                string primaryKey = GraphicServices.GetName(radEllipticalArc2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radEllipticalArc2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radEllipticalArc2d, radLayers);
            }
        }

        private void MoveEllipses2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Ellipse2d radEllipse2d = null;
            Ellipses2d radEllipse2ds = radSheet.Ellipses2d;
            for (int i = 0; i < radEllipse2ds.Count; i++)
            {
                radEllipse2d = radEllipse2ds[i];
                string primaryKey = GraphicServices.GetName(radEllipse2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radEllipse2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radEllipse2d, radLayers);
            }
        }

        private void MoveCurves2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Curve2d radCurve2d = null;
            Curves2d radCurve2ds = radSheet.Curves2d;
            for (int i = 0; i < radCurve2ds.Count; i++)
            {
                radCurve2d = radCurve2ds[i];
                string primaryKey = GraphicServices.GetName(radCurve2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radCurve2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radCurve2d, radLayers);
            }
        }

        /// <summary>
        /// Connectors are read from the tagged dependency objects under the fixed tag below and
        /// handled as the base drawing object type, since MoveToDifferentiationLayer and
        /// MoveToOriginalLayer only need the Layer member.
        /// </summary>
        private void MoveConnectors(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            var radDependencyObjects = radSheet.TagDependencyObjects("{D1E93B31-1A68-11d1-A222-080036C1C902}");
            for (int i = 0; i < radDependencyObjects.Count; i++)
            {
                DrawingObjectBase radDrawingObject = radDependencyObjects[i];
                string primaryKey = GraphicServices.GetName(radDrawingObject);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radDrawingObject, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radDrawingObject, radLayers);
            }
        }

        private void MoveCircles2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Circle2d radCircle2d = null;
            Circles2d radCircle2ds = radSheet.Circles2d;
            for (int i = 0; i < radCircle2ds.Count; i++)
            {
                radCircle2d = radCircle2ds[i];
                string primaryKey = GraphicServices.GetName(radCircle2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radCircle2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radCircle2d, radLayers);
            }
        }

        private void MoveArcs2d(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Arc2d radArc2d = null;
            Arcs2d radArc2ds = radSheet.Arcs2d;
            for (int i = 0; i < radArc2ds.Count; i++)
            {
                radArc2d = radArc2ds[i];
                string primaryKey = GraphicServices.GetName(radArc2d);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radArc2d, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radArc2d, radLayers);
            }
        }

        private void MoveTextBoxes(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            TextBox radTextBox = null;
            TextBoxes radTextBoxes = radSheet.TextBoxes;
            for (int i = 0; i < radTextBoxes.Count; i++)
            {
                radTextBox = radTextBoxes[i];
                string primaryKey = GraphicServices.GetName(radTextBox);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radTextBox, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radTextBox, radLayers);
            }
        }

        private void MoveSymbols(Sheet radSheet, RadLayers radLayers, Dictionary<string, string> AssociatedGraphics, bool isDifferentiateOn)
        {
            Symbol2d radSymbol = null;
            Symbols2d radSymbols = radSheet.Symbols;
            for (int i = 0; i < radSymbols.Count; i++)
            {
                radSymbol = radSymbols[i];
                string primaryKey = GraphicServices.GetName(radSymbol);
                if (isDifferentiateOn)
                {
                    if (!AssociatedGraphics.ContainsKey(primaryKey))
                    {
                        MoveToDifferentiationLayer(radSymbol, radLayers);
                    }
                    continue;
                }
                MoveToOriginalLayer(radSymbol, radLayers);
            }
        }

        /// <summary>
        /// Collects the GIDs of this sheet's linked graphics into a lookup set; key and value are
        /// both the GID.
        /// </summary>
        private Dictionary<string, string> GetAssociatedGraphics(Sheet radSheet)
        {
            // Takes document children that are marked IsAssociated and lie on this sheet, matched
            // by SheetID against the library sheet's Key. The Cast throws if any child is not an
            // IGraphic2D.
            List<IGraphic2D> associatedGraphics2D =
                Document.Childs.Cast<IGraphic2D>().Where(g => g.IsAssociated &&
                    g.SheetID == radSheet.Key).ToList();

            // Labels come from the graphics cache instead. They count as linked when their root
            // entity is linked, as decided by RadServices.
            List<ILabel> associatedLabel =
                   Document.GraphicsCache.OfType<ILabel>().Where(l => l.SheetID == radSheet.Key && RadServices.IsRootEntityAssociated(l)).ToList();

            associatedGraphics2D.AddRange(associatedLabel);

            Dictionary<string, string> associatedGraphics = new Dictionary<string, string>();
            foreach (var graphic2D in associatedGraphics2D)
            {
                // A GID can appear both as a child and as a cached label, so duplicates are
                // skipped to keep Add from throwing.
                if (!associatedGraphics.ContainsKey(graphic2D.GID))
                {
                    associatedGraphics.Add(graphic2D.GID, graphic2D.GID);
                }
            }
            return associatedGraphics;
        }

        /// <summary>
        /// Takes a dynamic object, so any library object with a Layer property works. Layer and
        /// Display and Locate resolve at run time, and a missing member throws only then.
        /// </summary>
        private void MoveToDifferentiationLayer(dynamic drawingObject, RadLayers radLayers)
        {
           Layer currentDifferentiationLayer = null;
           Layer newDifferentiationLayerToShift = null;
           bool cancel = false;
           // Raised once per object, so a listener's cancel skips only this object and the loop in
           // the caller goes on.
           BeforeGraphicsDifferentiated(out cancel);
           if (cancel)
           {
              return;
           }
           // The current layer is read before the object's Layer is changed, so its display and
           // locate values can be copied over.
           currentDifferentiationLayer = radLayers[drawingObject.Layer];
           // The target is the current layer name plus the suffix. For an object on Piping that is
           // Piping followed by the suffix. The indexer below expects that layer to exist already,
           // which CreateDifferentiationLayers provides for each snapshot layer.
           drawingObject.Layer = GraphicServices.GetName(currentDifferentiationLayer) + s_differentiationLayerSuffix;
           newDifferentiationLayerToShift = radLayers[drawingObject.Layer];
           // Copies visibility and locatability from the source layer, so a hidden or locked
           // source layer stays hidden or locked after the move.
           newDifferentiationLayerToShift.Display = currentDifferentiationLayer.Display;
           newDifferentiationLayerToShift.Locate = currentDifferentiationLayer.Locate;
           AfterGraphicsDifferentiated();
        }

        /// <summary>
        /// Maps an object on a differentiation layer back to the layer its name came from, creating
        /// that layer when it is absent from the document's current layer list. Objects on other
        /// layers are set to the layer they already have.
        /// </summary>
        private void MoveToOriginalLayer(dynamic drawingObject, RadLayers radLayers)
        {
            Layer currentDifferentiationLayer = null;
            Layer originalLayerToShift = null;
            bool cancel = false;

            BeforeGraphicsDifferentiated(out cancel);
            if (cancel)
            {
                return;
            }

            // An object with no layer is left alone. The before event has already fired for it,
            // but the after event is not raised.
            if (drawingObject.Layer == null)
                return;
            currentDifferentiationLayer = radLayers[drawingObject.Layer];
            string originalLayerName = string.Empty;
         
            // The test is Contains, not EndsWith, and the name mapping strips the last occurrence
            // of the suffix.
            if (currentDifferentiationLayer.Name.Contains(s_differentiationLayerSuffix))
            {
                originalLayerName = GetOriginalLayerNameFromDifferentiationLayer(currentDifferentiationLayer.Name);
                // The current layer list is read fresh from the document, not from the snapshot,
                // because the original layer may have been deleted since LoadLayers.
                var layers = GraphicServices.GetLayers(Document, Name);
                if (layers.Any(gl => gl.Name.CompareTo(originalLayerName) == 0))
                {
                    originalLayerToShift = radLayers[originalLayerName];
                    drawingObject.Layer = GraphicServices.GetName(originalLayerToShift);
                }
                else
                {
                    // Recreates a missing original layer with default settings; its old
                    // visibility, lock state and style are not restored.
                    originalLayerToShift = radLayers.Add(originalLayerName);
                    drawingObject.Layer = GraphicServices.GetName(originalLayerToShift);
                }
            }
            else
            {
                drawingObject.Layer = currentDifferentiationLayer.Name;
            }
            AfterGraphicsDifferentiated();
        }

        /// <summary>
        /// Asks every registered listener in turn. Any one asking to cancel sets cancel, and the
        /// rest are still called, so every listener sees the event.
        /// </summary>
        protected virtual void BeforeGraphicsDifferentiated(out bool cancel)
        {
            cancel = false;
            bool shouldCancel = false;
            foreach (IApplicationEvents applicationEventsListener in application.ApplicationEventsListners)
            {
                applicationEventsListener.BeforeGraphicsDifferentiated(out shouldCancel);
                if (shouldCancel)
                {
                    cancel = true;
                }
            }
        }

        /// <summary>
        /// Notifies every listener after an object has moved; it is not raised when the move was
        /// cancelled.
        /// </summary>
        protected virtual void AfterGraphicsDifferentiated()
        {
            foreach (IApplicationEvents applicationEventsListener in application.ApplicationEventsListners)
            {
                applicationEventsListener.AfterGraphicsDifferentiated();
            }
        }
    }
}
