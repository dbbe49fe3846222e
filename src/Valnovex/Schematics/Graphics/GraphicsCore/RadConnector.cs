/*
 * Connector backed by a RAD Connector object. Place(connectionInfo) creates that object on the
 * active sheet, binds it as the visual graphic, and then adds the connector to the document.
 * SetConnection then writes vertices, end angles and the attached end objects through
 * RadConnectorEntity, which simply casts the bound visual, so it depends on that binding having
 * happened first. PlaceInternal adds a label built from text boxes in the symbol file, positioned
 * at the first vertex. Deleting removes the visual as well, but only while the document is open.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Valnovex.RAD2D;
    using Valnovex.RAD2D.Components.Connector;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    /// <summary>
    /// Connector instance specific to RAD
    /// </summary>
    public class RadConnector : AbsConnector
    {
        /// <summary>
        /// Gets the rad connector entity.
        /// </summary>
        private Connector RadConnectorEntity => (Connector)this.VisualGraphic;

        /// <summary>
        /// Back-end application type
        /// </summary>
        public override IApplicationTypes ApplicationType => IApplicationTypes.Rad;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadConnector" /> class.
        /// </summary>
        public RadConnector()
        {
            // The persistence object for connectors is taken from the application's factory when
            // the connector is constructed.
            this.GraphicPersistent = Application.PersistentFactory.GetPersistent(GraphicTypes.Connector);
        }

        /// <summary>
        /// Deletes the connector from the RAD document.
        /// </summary>
        public override void Delete()
        {
            try
            {
                // A public delete always removes the visual graphic as well.
                this.Delete(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the keypoint.
        /// </summary>
        /// <param name="radConnector">The rad connector.</param>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        internal static void GetKeyPoint(Connector radConnector, out double x, out double y)
        {
            // Reads key point 0 and returns only its position; the angle, key point type and
            // handle type are discarded.
            double angle = 0;
            KeyPointType keyPointType;
            HandleType handleType;

            radConnector.GetKeyPoint(0, out x, out y, out angle, out keyPointType, out handleType);
        }

        /// <summary>
        /// Deletes the connector from the RAD document.
        /// </summary>
        /// <param name="deleteVisualGraphic">if set to <c>true</c> [delete visual graphic].</param>
        internal override void Delete(bool deleteVisualGraphic)
        {
            // The base delete runs first; the visual is then deleted only when asked and the
            // document is open, with failures logged and rethrown.
            base.Delete();

            // Delete visual representation only, if the document is open
            if (deleteVisualGraphic && this.Document.IsOpen)
            {
                try
                {
                    this.VisualGraphic.Delete();
                }
                catch (InvalidComObjectException ex)
                {
                    Logger.Log(ex);
                    throw;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Places the connector to the document.
        /// </summary>
        /// <param name="connectionInfo">The connection information.</param>
        /// <returns>True, if placed</returns>
        protected override bool Place(IConnectionInfo connectionInfo)
        {
            // For a document that is not a RadDocument, nothing is created or added, yet the
            // method still returns true.
            RadDocument radDocument = this.Document as RadDocument;
            if (radDocument != null)
            {
                Connector connector = AddConnector(radDocument);
                if (connector is null)
                {
                    throw new System.InvalidOperationException("Unable to place the connector");
                }

                // The new object is bound before it is added to the document, so
                // RadConnectorEntity casts a valid visual when SetConnection runs.
                this.InternalBind(connector);
                base.Place(connectionInfo);
            }

            return true;
        }

        /// <summary>
        /// Binds an existing graphic to the current object.
        /// </summary>
        /// <param name="visualGraphic">The visual graphic.</param>
        public override void Bind(object visualGraphic)
        {
            try
            {
                // Only visuals classified as connectors may be bound; anything else raises
                // InvalidBindingTypeException.
                if (GraphicFactory.GetGraphic2DType(visualGraphic) != Graphic2DType.Connector)
                {
                    throw new InvalidBindingTypeException();
                }

                base.Bind(visualGraphic as RADObject);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Places the connector
        /// </summary>
        /// <param name="symbolDefinition">Symbol definition</param>
        /// <param name="connectionInfo">Connection info</param>
        protected override void PlaceInternal(ISymbolDefinition symbolDefinition, IConnectionInfo connectionInfo)
        {
            if (symbolDefinition == null || connectionInfo == null)
            {
                return;
            }

            //// The position is always based on origin
            double x = connectionInfo.Vertices[0].X;
            double y = connectionInfo.Vertices[0].Y;

            // Text boxes are read from the symbol file at the first vertex, and only entries of
            // type TextBox are kept.
            var labelInformation = GraphicServices.ExtractTextBoxes(symbolDefinition.Filename, connectionInfo.Vertices[0].X, connectionInfo.Vertices[0].Y);

            // Converting this to list, since the label information (if available) will be used only along with this object.
            var textBoxes = labelInformation.OfType<TextBox>().ToList();

            // A label is added only when the symbol file yields text boxes; if the text child
            // cannot be created, this is logged and placement ends without a label.
            if (textBoxes.Any())
            {
                RadLabel label = this.NewChild(Graphic2DType.Text) as RadLabel;
                if (label == null)
                {
                    Logger.Log(MessageType.INFO, "Unable to create label child for connector ID: " + this.ID);
                    return;
                }

                label.Create(); //// Yes, this create is needed
                label.PlaceLabel(this, x, y, textBoxes);
                // Default properties are applied after the label has been positioned against this
                // connector.
                label.SetDefaultProperties();
            }
        }

        protected override void SetConnection(IConnectionInfo connectionInfo)
        {
            // The vertices are written first, then the end angles derived from the first two and
            // last two vertices, then the end objects attached at the first and last vertex.
            this.SetVertices(connectionInfo);
            this.SetAngleToVertices(connectionInfo);
            this.SetConnectedObjects(connectionInfo);
        }

        /// <summary>
        /// Adds the connector to the document
        /// </summary>
        /// <param name="document">The rad document.</param>
        /// <returns>A <see cref="Connector"/> object</returns>
        internal static Connector AddConnector(RadDocument document)
        {
            // The connector is created as a new entry in the active sheet's dependency-object
            // collection, selected by a fixed tag string, and the added entry is cast to
            // Connector.
            Sheet sheet = null;
            DependencyObjects redlines = null;

            Document visualDocument = (Document)document.VisualGraphic;
            sheet = visualDocument.ActiveSheet;
            redlines = (DependencyObjects)sheet.TagDependencyObjects("{D1E93B31-1A68-11d1-A222-080036C1C902}");

            return (Connector)redlines.Add();
        }

        /// <summary>
        /// Sets the vertices to the connector in VISIO
        /// </summary>
        /// <param name="connectioninfo">Connection information</param>
        private void SetVertices(IConnectionInfo connectioninfo)
        {
            // Flat coordinates and per-vertex statuses are passed by reference as objects,
            // together with the vertex count.
            object vertices = connectioninfo.ConvertVertices();
            object vertexStatus = connectioninfo.ConvertToVertexStatus();
            this.RadConnectorEntity.SetVertices(connectioninfo.Vertices.Count, ref vertices, ref vertexStatus);
        }

        /// <summary>
        /// Sets the connected objects to the connector.
        /// </summary>
        /// <param name="connectioninfo">The connectioninfo.</param>
        private void SetConnectedObjects(IConnectionInfo connectioninfo)
        {
            // A null side is skipped, so that end stays free.
            if (connectioninfo.GraphicSide1 != null)
            {
                this.SetConnectedObject(connectioninfo.GraphicSide1, connectioninfo.Vertices.First(), ConnectorEndConstant.igStart);
            }

            if (connectioninfo.GraphicSide2 != null)
            {
                this.SetConnectedObject(connectioninfo.GraphicSide2, connectioninfo.Vertices.Last(), ConnectorEndConstant.igEnd);
            }
        }

        /// <summary>
        /// Sets the connected objects to the connector.
        /// </summary>
        /// <param name="objectToConnect">The object to connect.</param>
        /// <param name="vertex">The vertex.</param>
        /// <param name="end">The end.</param>
        private void SetConnectedObject(IGraphic objectToConnect, IVertexPoint vertex, ConnectorEndConstant end)
        {
            // Symbols and groups are tested before a plain Graphic and attach their geometry
            // closest to the end vertex; any other Graphic attaches its whole visual, and anything
            // else attaches nothing.
            RADObject graphicToConnect = null;
            RadSymbol radSymbol = null;
            RadGroup radGroup = null;

            GraphicsCore.Graphic graphic = objectToConnect as GraphicsCore.Graphic;
            radSymbol = objectToConnect as RadSymbol;
            radGroup = objectToConnect as RadGroup;

            if (radSymbol != null)
            {
                graphicToConnect = (RADObject)radSymbol.GetClosestGeometry(vertex.X, vertex.Y);
            }
            else if (radGroup != null)
            {
                graphicToConnect = (RADObject)radGroup.GetClosestGeometry(vertex.X, vertex.Y);
            }
            else if (graphic != null)
            {
                graphicToConnect = (RADObject)graphic.VisualGraphic;
            }

            if (graphicToConnect != null)
            {
                // The chosen geometry is passed as both connect arguments, located at the end
                // vertex's position.
                this.RadConnectorEntity.SetConnectObjectByPosition(end, graphicToConnect, graphicToConnect, vertex.X, vertex.Y);
            }
        }

        private void SetAngleToVertices(IConnectionInfo connectioninfo)
        {
            // The start angle points from the first vertex toward the second, and the end angle
            // from the last toward the one before it. For (0,0),(10,0),(10,10) the start is 0 and
            // the end is atan2(-10,0) = -π/2, which becomes 3π/2.
            int lastIndex = connectioninfo.Vertices.Count - 1;
            var startAngle = GetAngle(connectioninfo.Vertices[0], connectioninfo.Vertices[1]);
            this.RadConnectorEntity.set_EndAngle(ConnectorEndConstant.igStart, startAngle);

            var endAngle = GetAngle(connectioninfo.Vertices[lastIndex], connectioninfo.Vertices[lastIndex - 1]);
            this.RadConnectorEntity.set_EndAngle(ConnectorEndConstant.igEnd, endAngle);
        }

        private static double GetAngle(IVertexPoint start, IVertexPoint end)
        {
            // Atan2 yields values in (-π, π], and negatives are shifted by 2π so the result lies
            // in [0, 2π). Coincident points give atan2(0,0) = 0.
            var result = Math.Atan2(end.Y - start.Y, end.X - start.X);

            if (result < 0)
            {
                return result + (2 * Math.PI);
            }

            return result;
        }
    }
}
