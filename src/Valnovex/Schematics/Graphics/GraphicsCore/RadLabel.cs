/*
 * Wraps a RAD2D smart label, delegating nearly all drawing work to a lazily created embedded-label
 * helper that holds the smart label, its drawing objects and any leader line. Placement starts by
 * putting a symbol file at the orientation offset. The symbol's origin is read and text boxes are
 * pulled from the same file. The smart label is then built and bound, linked to the watched
 * graphic, and each text box becomes a smart-text child before orientation is applied. Binding,
 * refresh, move and delete log failures; binding, public delete and move also rethrow them.
 * ResetProperties discards the helper so the next access builds a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.RAD2D;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// RAD 2D implementation for RadLabel
    /// </summary>
    public class RadLabel : AbsLabel
    {
        /// <summary>
        /// Null until first read through the property below, and set back to null by
        /// ResetProperties.
        /// </summary>
        private RadEmbededLabel _radEmbededLabel;
        private RadEmbededLabel RadEmbededLabel
        {
            get
            {
                // A new helper is built on demand, so after ResetProperties no smart label or
                // drawing object from the old helper is reused.
                if (_radEmbededLabel == null)
                    _radEmbededLabel = new RadEmbededLabel(this);

                return _radEmbededLabel;
            }
        }

        /// <summary>
        /// Adds Math.PI to a mirrored orientation's angle, for example 0.5 becomes about 3.64,
        /// without wrapping into any range; with no orientation info the angle is 0.
        /// </summary>
        private double Angle
        {
            get
            {
                if (OrientationInfo == null)
                    return 0;

                var angle = OrientationInfo.Angle;
                if (OrientationInfo.NeedMirror)
                    angle += Math.PI;

                return angle;
            }
        }

        internal bool HasLeaderline
        {
            get { return RadEmbededLabel.HasLeaderLine; }
        }

        internal LineString2d Leaderline
        {
            get { return RadEmbededLabel.LeaderLine; }
        }

        #region IGraphic implementation

        /// <summary>
        /// Type builder that is to be provided to user by the application he is using
        /// </summary>
        public override IApplicationTypes ApplicationType
        {
            get { return IApplicationTypes.RAD2D; }
        }

        /// <summary>
        /// RAD2D object instance
        /// </summary>
        public override dynamic VisualGraphic
        {
            // Layer unlocking, Delete and GetSymbol all act on this smart label.
            get { return RadEmbededLabel.SmartLabel; }
        }

        /// <summary>
        /// Constructor of Label class object
        /// </summary>
        public RadLabel()
        {
            GraphicPersistent = Application.PersistentFactory.GetPersistent(GraphicTypes.Label);
        }

        /// <summary>
        /// A missing stream name in the xml makes this a no-op; an unknown stream name creates a
        /// new child from the xml and returns without adding a label property; a known one only
        /// gains the attribute name parsed from the xml.
        /// </summary>
        internal void UpdateEnterpriseTextBox(string xml)
        {
            var streamName = RadEnterpriseSmartText.ParseXml(xml, RadEnterpriseSmartText.XmlAttributeName.StreamName);
            if (string.IsNullOrEmpty(streamName))
                return;

            // Cast requires every child to be a RadEnterpriseSmartText; any other child throws
            // during this search.
            var text = Childs.Cast<RadEnterpriseSmartText>().FirstOrDefault(smartText => smartText.StreamName == streamName);
            if (text == null)
            {
                text = new RadEnterpriseSmartText(xml, streamName);
                AddChild(text);
                return;
            }

            var labelProperty = RadEnterpriseSmartText.ParseXml(xml, RadEnterpriseSmartText.XmlAttributeName.AttributeName);
            text.AddLabelProperty(labelProperty);
        }

        public override void AddChild(IGraphic child)
        {
            // Enterprise smart texts skip the base handling: they are stored by ID and parented to
            // this label directly.
            if (child is RadEnterpriseSmartText)
            {
                Childs.Add(child.ID, child);
                (child as Graphic2D).Parent = this;
            }
            else
                base.AddChild(child);
        }

        internal override void Clear()
        {
            // Runs only when every child is an enterprise smart text; with no children All is true
            // and nothing happens, and a mixed child list clears nothing.
            if (Childs.All(text => text is RadEnterpriseSmartText))
            {
                Childs.Cast<RadEnterpriseSmartText>().ToList().ForEach(text => text.Clear());
            }
        }


        /// <summary>
        /// This should bind the corresponding visual graphic that is passed to this class to this class object
        /// This binding is for the better performance, rule is to wrap the raw visual graphic with class object
        /// and use that object instead of raw visual graphic in any execution
        /// </summary>
        /// <param name="visualGraphic">Raw visual graphic instance</param>
        public override void Bind(dynamic visualGraphic)
        {
            try
            {

                // A graphic of any other type raises InvalidBindingTypeException, which is logged
                // and rethrown like every other failure here.
                if (GraphicFactory.GetGraphic2DType(visualGraphic) != Graphic2DType.Label)
                    throw new InvalidBindingTypeException();

                base.Bind(visualGraphic as RADObject);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        internal override void InternalBind(dynamic visualGraphic)
        {
            if (visualGraphic == null)
            {
                // A null graphic is logged as information and ignored instead of throwing.
                Logger.Log(MessageType.INFO, "visualGraphic is null");
                return;
            }
            try
            {
                // Binds only once; IsBind is set after the helper binds and GID is read, so a
                // failure in either leaves the label unbound and a later call can retry.
                if (IsBind == false)
                {
                    RadEmbededLabel.Bind(visualGraphic);
                    GID = GraphicServices.GetName(visualGraphic);
                    IsBind = true;
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        protected override object Place(IGraphic2D watchedGraphic, string symbolDefinitionFileName)
        {
            try
            {
                // Failures are logged and give null instead of throwing.
                return RadSymbol.PlaceSymbol(symbolDefinitionFileName, OrientationInfo.OffsetPosition.X, OrientationInfo.OffsetPosition.Y);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                return null;
            }
        }

        protected override void PlaceInternal(IGraphic2D graphic2D, string symbolDefinitionFileName, dynamic symbol)
        {
            // An empty symbol file name places nothing.
            if (string.IsNullOrEmpty(symbolDefinitionFileName))
                return;

            double xOrigin, yOrigin;
            RadSymbol.GetOrigin(symbol, out xOrigin, out yOrigin);
            // Text boxes come from the same symbol file and the same offset that Place used for
            // the symbol.
            var objects = GraphicServices.ExtractTextBoxes(symbolDefinitionFileName, OrientationInfo.OffsetPosition.X, OrientationInfo.OffsetPosition.Y).ToList();

            // With no text boxes no smart label is created and the symbol is not recorded on the
            // helper.
            if (objects.Any())
            {
                PlaceLabel(graphic2D, xOrigin, yOrigin, objects);
                RadEmbededLabel.AddDrawingObject(symbol);
            }
        }

        internal override void PlaceLabel(IGraphic2D graphic2D, double xOrigin, double yOrigin, IEnumerable<object> drawingObjectGraphics)
        {
            // The smart label must exist and be bound before its parameters, connection point,
            // origin and watch on the root graphic are set, because these all go through the
            // helper.
            RadEmbededLabel.CreateSmartLabel();

            if (RadEmbededLabel.SmartLabel != null)
                InternalBind(RadEmbededLabel.SmartLabel);

            RadEmbededLabel.SetSmartLabelParameters();
            RadEmbededLabel.SetConnectionPoint(graphic2D);
            RadEmbededLabel.SetOrigin(xOrigin, yOrigin);

            var root = General.GetRootGraphic(graphic2D) as Graphic2D;
            RadEmbededLabel.AddWatch(root);

            var objects = new List<TextBox>();
            // Each element is converted to TextBox at run time, so an element of any other type
            // throws here.
            foreach (dynamic drawingObjectGraphic in drawingObjectGraphics)
            {
                objects.Add(drawingObjectGraphic);
            }
            AddSmartTextDrawingObjects(objects);

            // Orientation is applied only after all text drawing objects have been added to the
            // helper.
            RadEmbededLabel.SetOrientation(OrientationInfo, Angle);
            base.PlaceLabel(graphic2D, xOrigin, yOrigin, drawingObjectGraphics);
        }

        protected override void AddLeaderline()
        {
            var graphic2D = Parent as IGraphic2D;
            var positionOnGraphic = OrientationInfo.LocationOnGraphic;
            // The helper property never returns null, so only a missing parent graphic or location
            // stops the leader line.
            if (graphic2D == null || positionOnGraphic == null || RadEmbededLabel == null)
            {
                Logger.Log(MessageType.INFO, "Unable to add leaderline");
                return;
            }
            RadEmbededLabel.AddLeaderLine(this, graphic2D, positionOnGraphic);
        }

        private void UnLockLabelLayer()
        {
            // Does nothing unless the active document is a RadDocument; the layer unlocked is the
            // one of the smart label.
            var activeDocument = Application.ActiveDocument as RadDocument;
            if (activeDocument != null)
            {
                var activeLayer = (string)VisualGraphic.Layer;
                activeDocument.UnLockLayerOnActiveSheet(activeLayer);
            }
        }

        internal void AddSmartTextDrawingObjects(IEnumerable<TextBox> drawingObjectGraphics)
        {
            // Nothing happens unless the active document is a GraphicDocument.
            var graphicDocument = Application.ActiveDocument as GraphicDocument;
            if (graphicDocument != null)
            {
                // Each layer is unlocked only once per call, while ShowLayer still runs for every
                // text box.
                var uniqueLayers = new List<string>();
                foreach (var drawingObjectGraphic in drawingObjectGraphics)
                {
                    var smartText = NewChild(Graphic2DType.SmartText) as RadSmartText;
                    // When NewChild gives something other than a RadSmartText, that text box is
                    // skipped entirely.
                    if (smartText != null)
                    {
                        smartText.Create();
                        smartText.Place(drawingObjectGraphic);
                        var layer = drawingObjectGraphic.Layer;
                        if (!uniqueLayers.Contains(layer))
                        {
                            graphicDocument.UnLockLayerOnActiveSheet(layer);
                            uniqueLayers.Add(layer);
                        }
                        RadEmbededLabel.AddDrawingObject(drawingObjectGraphic);
                        AddChild(smartText);
                        graphicDocument.ShowLayer(drawingObjectGraphic.Layer);
                    }
                }
            }
        }

        protected override void InternalRefresh(bool fullRefresh, bool withEvents)
        {
            // Repaints only when the label is dirty or a full refresh is asked for; without events
            // cancel stays false, so the repaint always goes ahead.
            if (IsDirty() || fullRefresh)
            {
                var cancel = false;
                if (withEvents)
                    BeforeRefresh(out cancel);
                if (cancel)
                    return;

                // The dirty count is stored before repainting and IsModified is set after it, and
                // only when the refresh was not cancelled.
                DirtyCountOnLastRefresh = DirtyCount;
                Repaint();
                IsModified = true;

                if (withEvents)
                    GraphicRefreshed();
            }
        }
        #endregion

        #region IDeleteable implementation

        /// <summary>
        /// API to delete label from document together with its visual graphic
        /// </summary>
        public override void Delete()
        {
            try
            {
                // The public delete always removes the visual graphic along with the label.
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
            // The base delete always runs first; the visual graphic is removed only when requested
            // and the document is open.
            base.Delete();
            if (deleteVisualGraphic && Document.IsOpen)
            {
                try
                {
                    // Shape and group parents are flagged modified before the visual graphic is
                    // removed.
                    if (Parent is IShape || Parent is IGroup)
                    {
                        Parent.IsModified = true;
                    }
                    VisualGraphic.Delete();
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                    // Any failure is logged and rethrown as ObjectDisposedException, without the
                    // original exception attached.
                    throw new ObjectDisposedException("label");
                }

            }
        }

        #endregion

        #region ISpatial implementation

        /// <summary>
        /// API to move the label to specified location
        /// </summary>
        /// <param name="toX">Specifies the location on the x-axis</param>
        /// <param name="toY">Specifies the location on the y-axis</param>
        public override void MoveTo(double toX, double toY)
        {
            try
            {
                // The helper moves the label; errors are logged and rethrown.
                RadEmbededLabel.MoveTo(toX, toY);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        #endregion

        internal Symbol2d GetSymbol()
        {
            // Returns the first drawing object of symbol type in the smart label, or null if there
            // is none.
            foreach (var drawingObject in VisualGraphic.DrawingObjects)
            {
                if ((ObjectType)drawingObject.Type == ObjectType.igSymbol2d)
                {
                    return (Symbol2d)drawingObject;
                }
            }
            return null;
        }

        internal override void ResetProperties()
        {
            base.ResetProperties();
            // Dropping the helper makes the next access create an unbound one, so the smart label
            // and leader line must be rebuilt.
            _radEmbededLabel = null;
        }
    }
}
