/*
 * Wraps the drawing library's smart label that belongs to a RadLabel. The label graphic is created
 * on the active sheet or bound to an existing one, configured, and then attached to a connector or
 * symbol through a connect point and a watch. Every member that touches the smart label goes
 * through the SmartLabel property, so reading it can bind the owning label first. Leader lines are
 * built separately: the end points are computed, a two-point line string is added on the sheet,
 * and the line is attached as a leader. The leader is then styled by a case-insensitive name
 * lookup, after a hidden layer on the sheet has been ensured.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.Connector;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.Schematics.Common;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class RadEmbededLabel
    {
        #region Fields

        /// <summary>
        /// Backing store for SmartLabel; it stays null until CreateSmartLabel or Bind assigns it.
        /// </summary>
        private SmartLabel _smartLabel;
        /// <summary>
        /// Owning label, consulted by the SmartLabel getter to bind lazily through its document.
        /// </summary>
        private RadLabel _label;

        #endregion
        #region Constructor

        /// <summary>
        /// Only stores the owner; no graphic exists until CreateSmartLabel or Bind is called.
        /// </summary>
        public RadEmbededLabel(RadLabel label)
        {
            this._label = label;
        }

        #endregion

        #region Properties

        public SmartLabel SmartLabel
        {
            // Reading this property can trigger binding of the owning label, so even a read may
            // change state. The field is returned as it stands afterwards, which can still be
            // null.
            get
            {
                // Binding is attempted only when the owner exists, reports itself unbound and
                // already sits in a document.
                if (_label != null && !_label.IsBind && _label.Document != null)
                {
                    // If the label is not bound yet, explicitly bind it
                    // to the graphic found on the document.
                    var doc = _label.Document as AbsDocument;
                    if (doc != null)
                    {
                        var specGraphic = doc.FindGraphicOnDocument(_label);
                        // Spec's graphic for label is embedded label's visual graphic.
                        if (specGraphic != null)
                        {
                            _label.InternalBind(specGraphic);
                        }
                    }
                }

                return _smartLabel;
            }
            set
            {
                _smartLabel = value;
            }
        }

        /// <summary>
        /// Throws instead of returning false when no smart label exists, so check creation before
        /// querying leaders.
        /// </summary>
        public bool HasLeaderLine
        {
            get
            {
                if (SmartLabel == null)
                {
                    throw new InvalidOperationException("Label is not created or bound");
                }

                return SmartLabel.LeaderCount > 0;
            }
        }

        /// <summary>
        /// Returns null when there is no leader, otherwise the first leader (index 0) even if
        /// several exist.
        /// </summary>
        public LineString2d LeaderLine
        {
            get
            {
                if (!HasLeaderLine)
                {
                    return null;
                }

                if (SmartLabel == null)
                {
                    throw new InvalidOperationException("Label is not created or bound");
                }

                return SmartLabel.GetLeader(0);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses the application's active document rather than the owner's document. If that is not
        /// a GraphicDocument, nothing is created and SmartLabel keeps its previous value.
        /// </summary>
        public void CreateSmartLabel()
        {
            Valnovex.RAD2D.DependencyObjects _rad2dDependencyObjList = null;
            Valnovex.RAD2D.Sheet _rad2dSheet = null;

            GraphicDocument graphicDoc = General.GetApplication().ActiveDocument as GraphicDocument;
            if (graphicDoc != null)
            {
                Valnovex.RAD2D.Document rad2dDocument = graphicDoc.VisualGraphic;
                _rad2dSheet = rad2dDocument.ActiveSheet;

                // Takes the sheet's dependency-object collection selected by this tag and adds an
                // entry to it.
                _rad2dDependencyObjList = _rad2dSheet.TagDependencyObjects("{D69F42DF-7717-11D1-9790-08003655F302}");

                // The new entry is cast directly, so an entry of another type throws an
                // InvalidCastException.
                this.SmartLabel = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel)_rad2dDependencyObjList.Add();
            }
        }

        /// <summary>
        /// Must run after CreateSmartLabel or Bind; it only sets flags and does not move or redraw
        /// the label.
        /// </summary>
        public void SetSmartLabelParameters()
        {
            if (SmartLabel == null)
            {
                throw new InvalidOperationException("Label is not created or bound");
            }

            SmartLabel.GraphicsFitToText = false;
            SmartLabel.GraphicsReflect = true;
            SmartLabel.CopyWithoutGraphicWatch = false;
            SmartLabel.CopyWithGraphicWatch = true;
            // Edge-location computing is chosen here. SetConnectionPoint then supplies the point
            // the label is computed against.
            SmartLabel.ComputeType = LabelComputeType.igByElement;
        }

        /// <summary>
        /// Inputs that are not Graphic2D, and graphic types other than connector or symbol, are
        /// ignored silently. The connect point is left unchanged in those cases.
        /// </summary>
        public void SetConnectionPoint(IGraphic2D iGraphic2D)
        {
            double ptX = 0, ptY = 0;

            Graphic2D graphic = iGraphic2D as Graphic2D;

            if (graphic != null)
            {
                dynamic objGraphics = graphic.VisualGraphic;

                if (SmartLabel == null)
                {
                    throw new InvalidOperationException("Label is not created or bound");
                }

                if (graphic.GraphicType == GraphicTypes.Connector)
                {
                    // A connector contributes its key point.
                    RadConnector.GetKeyPoint(objGraphics, out ptX, out ptY);
                    SmartLabel.SetConnectPoint(LabelConnectPointType.igConnectByKeyPoint, ptX, ptY);
                }
                else if (graphic.GraphicType == GraphicTypes.Symbol)
                {
                    // A symbol contributes its origin, so the label anchors where the symbol is
                    // placed.
                    RadSymbol.GetOrigin(objGraphics, out ptX, out ptY);
                    SmartLabel.SetConnectPoint(LabelConnectPointType.igConnectOnElement, ptX, ptY);
                }
            }
        }

        /// <summary>
        /// A null graphic is a no-op. Otherwise the label is set to follow the watched object's
        /// visual graphic.
        /// </summary>
        public void AddWatch(Graphic2D graphic2D)
        {
            if (graphic2D != null)
            {
                if (SmartLabel == null)
                {
                    throw new InvalidOperationException("Label is not created or bound");
                }

                dynamic watchedObjcet = graphic2D.VisualGraphic;

                // Graphics classified as Graphic2DType_3d are treated as connectors. The watch
                // goes on their line string rather than on the object itself.
                if (GraphicFactory.GetGraphic2DType(watchedObjcet) == Graphic2DType.Graphic2DType_3d)
                {
                    // Add the watch to the connection if the watched object is a connector
                    Connector connector = watchedObjcet;
                    LineString2d linearLine = connector.LineString;
                    SmartLabel.AddWatch(linearLine);
                }
                else
                {
                    SmartLabel.AddWatch(watchedObjcet);
                }
            }
        }

        /// <summary>
        /// Attaches an existing smart label instead of creating one, for example when the owner
        /// binds to a graphic found in its document.
        /// </summary>
        internal void Bind(SmartLabel smartLabel)
        {
            this.SmartLabel = smartLabel;
        }

        /// <summary>
        /// Sets the label's origin to the given absolute coordinates.
        /// </summary>
        internal void SetOrigin(double xOrigin, double yOrigin)
        {
            if (SmartLabel == null)
            {
                throw new InvalidOperationException("Label is not created or bound");
            }

            SmartLabel.SetOrigin(xOrigin, yOrigin);
        }

        /// <summary>
        /// A null orientation is a no-op. Rotation runs about the orientation's location on the
        /// graphic, and the mirror flag is set only after that rotation.
        /// </summary>
        internal void SetOrientation(ILabelOrientationInfo orientationInfo, double angle)
        {
            if (orientationInfo == null)
            {
                return;
            }

            if (SmartLabel == null)
            {
                throw new InvalidOperationException("Label is not created or bound");
            }

            SmartLabel.Rotate(angle, orientationInfo.LocationOnGraphic.X, orientationInfo.LocationOnGraphic.Y);
            SmartLabel.IsMirrored = orientationInfo.NeedMirror;
        }

        /// <summary>
        /// Passes the dynamic object straight to the smart label, so the call is resolved at run
        /// time.
        /// </summary>
        internal void AddDrawingObject(dynamic drawingObject)
        {
            SmartLabel.AddDrawingObject(drawingObject);
        }

        /// <summary>
        /// Moves the label so that its current origin lands on the target point. For example,
        /// origin (2,3) and MoveTo(5,7) shift the label by (3,4).
        /// </summary>
        internal void MoveTo(double toX, double toY)
        {
            double originX = 0, originY = 0;

            if (SmartLabel == null)
            {
                throw new InvalidOperationException("Label is not created or bound");
            }

            SmartLabel.GetOrigin(ref originX, ref originY);
            SmartLabel.Move(originX, originY, toX, toY);
        }

        /// <summary>
        /// All three arguments are required. If no leader geometry can be built, the method returns
        /// before touching the smart label.
        /// </summary>
        internal void AddLeaderLine(ILabel label, IGraphic2D watchedEntity, IPosition connectPoint)
        {
            if (label == null)
            {
                throw new ArgumentNullException("label");
            }

            if (watchedEntity == null)
            {
                throw new ArgumentNullException("watchedEntity");
            }

            if (connectPoint == null)
            {
                throw new ArgumentNullException("connectPoint");
            }

            Sheet _rad2dSheet = null;

            // The geometry is created before the bound check, so a line string may already exist
            // on the sheet when the check then throws.
            LineString2d leaderline = CreateLeaderline(label, watchedEntity, connectPoint);

            if (leaderline == null)
            {
                return;
            }

            if (SmartLabel == null)
            {
                throw new InvalidOperationException("Label is not created or bound");
            }

            SmartLabel.AddLeader(leaderline);
            // Display is switched on first. It is replaced by the label's own visibility setting
            // only when the document is a GraphicDocument; otherwise it stays on.
            SmartLabel.LeaderDisplay = true;

            // The cast throws InvalidCastException if the label does not implement IGraphic2D.
            GraphicDocument graphicDoc = ((IGraphic2D)label).Document as GraphicDocument;

            if (graphicDoc != null)
            {
                Valnovex.RAD2D.Document rad2dDocument = graphicDoc.VisualGraphic;

                _rad2dSheet = rad2dDocument.ActiveSheet;

                // Ensures the sheet has a hidden layer named HiddenObjects before styling the
                // leader.
                EnsureHiddenObjectsLayer(_rad2dSheet);

                SmartLabel.LeaderDisplay = label.IsLeaderVisible;

                SetLeaderlineStyle(leaderline, label);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Idempotent: it reuses a layer named exactly HiddenObjects (case-sensitive) and creates
        /// one only when none is found.
        /// </summary>
        private void EnsureHiddenObjectsLayer(Sheet sheet)
        {
            if (sheet == null)
            {
                throw new ArgumentNullException("sheet");
            }

            Layers layers = null;
            Layer activeLayer = null;
            Layer dummyLayer = null;

            layers = sheet.Layers;

            try
            {
                if (layers.Any(l => { return l.Name == "HiddenObjects"; }))
                {
                    // it already has the layer defined, use it.
                    dummyLayer = layers["HiddenObjects"];
                }
            }
            catch (Exception ex)
            {
                // A failed lookup is only logged. dummyLayer then stays null and a new layer is
                // added below.
                Logger.Log(ex, ModuleDiagnosticInfo.Graphics);
            }

            if (dummyLayer == null)
            {
                // we need to use a dummy layer for the smart label, otherwise it will get drawn on top of the connector.
                activeLayer = layers.ActiveLayer;
                dummyLayer = layers.Add("HiddenObjects");
                activeLayer.Activate();

                // Only a newly created layer is hidden; the Display setting of an existing layer
                // is left alone.
                dummyLayer.Display = false;
            }
        }

        /// <summary>
        /// Returns null when the label's document is not a RadDocument or when no end points can be
        /// found. Otherwise it adds the line to the active sheet's line strings.
        /// </summary>
        private static LineString2d CreateLeaderline(ILabel label, IGraphic2D watchedEntity, IPosition labelLocation)
        {
            if (label == null)
            {
                throw new ArgumentNullException("label");
            }

            if (watchedEntity == null)
            {
                throw new ArgumentNullException("watchedEntity");
            }

            if (labelLocation == null)
            {
                throw new ArgumentNullException("labelLocation");
            }

            Sheet _rad2dSheet = null;
            LineStrings2d _rad2dLines = null;

            RadDocument radDoc = ((IGraphic2D)label).Document as RadDocument;

            if (radDoc == null)
            {
                return null;
            }

            Valnovex.RAD2D.Document rad2dDocument = radDoc.VisualGraphic;

            _rad2dSheet = rad2dDocument.ActiveSheet;

            _rad2dLines = _rad2dSheet.LineStrings2d;

            List<double> leaderlineEndPoints = IdentifyLeaderlineEndPoints(label, watchedEntity, labelLocation);

            if (leaderlineEndPoints == null)
            {
                return null;
            }

            double[] endPoints = leaderlineEndPoints.ToArray();

            if (endPoints == null)
            {
                return null;
            }

            // The points are a flat x,y array, so Length / 2 gives the point count. With four
            // values [ox, oy, px, py] that is a two-point line.
            LineString2d leaderline = _rad2dLines.AddByPoints(endPoints.Length / 2, ref endPoints);

            return leaderline;
        }

        /// <summary>
        /// A missing or unknown style name leaves the leader with whatever style it was created
        /// with.
        /// </summary>
        private static void SetLeaderlineStyle(LineString2d leaderline, ILabel label)
        {
            if (label == null)
            {
                throw new ArgumentNullException("label");
            }

            if (leaderline == null)
            {
                throw new ArgumentNullException("leaderline");
            }

            LinearStyle linearStyle = GetLinearStyle(label.LeaderStyle, ((IGraphic2D)label).Document);

            if (linearStyle != null)
            {
                leaderline.LinearStyle = linearStyle;
            }
        }

        /// <summary>
        /// Null or empty names return null without a lookup. Otherwise the first style whose name
        /// matches case-insensitively wins, so "dashed" finds "Dashed".
        /// </summary>
        private static LinearStyle GetLinearStyle(string styleName, IGraphicDocument document)
        {
            if (string.IsNullOrEmpty(styleName))
            {
                return null;
            }

            LinearStyles _rad2dLinearStyles = null;

            // Documents that are not GraphicDocument have no style collection here, and the method
            // returns null.
            GraphicDocument graphicDoc = document as GraphicDocument;
            if (graphicDoc != null)
            {
                _rad2dLinearStyles = graphicDoc.VisualGraphic.LinearStyles;
            }

            if (_rad2dLinearStyles != null)
            {
                for (int i = 0; i < _rad2dLinearStyles.Count; i++)
                {
                    var linearStyle = _rad2dLinearStyles[i];

                    if (linearStyle != null && linearStyle.StyleName.Equals(styleName, StringComparison.OrdinalIgnoreCase))
                    {
                        return linearStyle;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Produces [labelOriginX, labelOriginY, closestX, closestY]. The leader runs from the
        /// label's origin to the point on the watched entity that is closest to labelLocation.
        /// </summary>
        private static List<double> IdentifyLeaderlineEndPoints(ILabel label, IGraphic2D watchedEntity, IPosition labelLocation)
        {
            if (label == null)
            {
                throw new ArgumentNullException("label");
            }

            if (watchedEntity == null)
            {
                throw new ArgumentNullException("watchedEntity");
            }

            if (labelLocation == null)
            {
                throw new ArgumentNullException("labelLocation");
            }

            RadLabel radLabel = label as RadLabel;

            if (radLabel == null)
            {
                return null;
            }

            // The origin comes from the label's own visual graphic, not from this instance's
            // SmartLabel property, so no lazy binding happens here.
            SmartLabel smartLabel = radLabel.VisualGraphic;

            double originX = 0, originY = 0;
            smartLabel.GetOrigin(ref originX, ref originY);

            double ptX, ptY;
            // For example, with labelLocation (10,4) on a horizontal connector at y = 0 spanning x
            // 0..20, the closest point would be (10,0).
            GraphicServices.GetClosestPoint(watchedEntity, labelLocation.X, labelLocation.Y, out ptX, out ptY);

            return new List<double>() { originX, originY, ptX, ptY } ;
        }

        #endregion

    }
}
