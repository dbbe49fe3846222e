/*
 * Drives the shared RAD dynamics display that draws the temporary preview while a symbol is placed
 * or a connector is drawn. A single helper, reached through Instance, owns one DynamicsDisplay2d
 * held in a static field. Init loads the preview geometry either from an existing graphic or by
 * briefly inserting a symbol file; Move, Rotate, Mirror and Offset then transform that list in
 * place, redraw it, and remember the last transform so that Reset or the next call can undo it
 * first. Connectors take a separate path: FixVertices creates a hidden RAD connector on the first
 * click, StretchTo routes its free end on each pointer move, caches its vertices and draws them as
 * a line string, and Vertices hands them back. Init must run before any drawing, because every
 * draw writes straight to the shared display, and Dispose clears the statics so the next Instance
 * starts afresh.
 */
#define CODE_ANALYSIS
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Linq;
    using System.Runtime.CompilerServices;

    using System.Drawing;
    using Valnovex.RAD2D;
    using Valnovex.RAD2D.Components.Connector;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Drawing.Drawing2D;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using Valnovex.Schematics.Graphics.Localization;

    /// <summary>
    /// One instance of this class is shared through the static Instance property. Symbol-preview
    /// state and connector state live side by side in it, and Init or TerminateDynamicDisplay
    /// resets only the symbol side.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal class RadDynamicDisplayHelper : AbsDynamicDisplayHelper
    {
        /***********************************************************************
         *
         *   STATIC MEMBERS
         *
         ***********************************************************************/
        #region STATIC MEMBERS
        private static RadDynamicDisplayHelper s_RadDynamicDisplay = null;
        /// <summary>
        /// The one dynamics display shared by every caller. Init creates it once and afterwards
        /// only clears it; Dispose releases it and sets it back to null.
        /// </summary>
        private static DynamicsDisplay2d s_dynamicsDisplay2d = null;
        /// <summary>
        /// Guards creation and replacement of the singleton, first creation of the shared display,
        /// and the reset in TerminateDynamicDisplay.
        /// </summary>
        private static Object _syncRoot = new Object();

        /// <summary>
        /// Passed to SetDynamicEndPosition when the connector end is free, meaning no graphic is
        /// under the pointer.
        /// </summary>
        private const double SNAP_DISTANCE = 1.0/200; // 5/1000ths of an inch (RAD's default snap_dIstance)
        /// <summary>
        /// Used both as an angle and offset threshold (Rotate, UndoLastRotation, UndoLastOffset)
        /// and as a radius for point equality (AreSamePoints).
        /// </summary>
        private const double DISTANCE_TOLERANCE = 0.0001; // 1/10,000 of a unit. 

        /// <summary>
        /// Hidden RAD connector that does the routing. It is null until the first FixVertices call
        /// and returns to null in DisposeConnector.
        /// </summary>
        private Connector _connector;

        /// <summary>
        /// Transient line string redrawn from the cached connector vertices on every StretchTo
        /// call; it is created on first use by ConnectorLineString.
        /// </summary>
        private LineStringGeometry2d _connectorLineString;

        /// <summary>
        /// Object for storing the the fields need to compare with the previous connect point, so we can adjust the Bend point angle.
        /// </summary>
        private ConnectorDynamicDisplayUpdateTracker _connectorUpdateTracker;

        /// <summary>
        /// Transient RAD geometries that make up the symbol preview. Move, Rotate and Offset change
        /// these objects in place, so each transform builds on the last one.
        /// </summary>
        private IList<RADObject> _currentSymbolGeometry;
        /// <summary>
        /// Anchor point of the preview. Move translates from this point to the target and then
        /// stores the target here, so successive moves are relative.
        /// </summary>
        private double _currentGeometryX;
        private double _currentGeometryY;

        /// <summary>
        /// Angle of the last recorded rotation, where 0 means none. UndoLastRotation turns the
        /// geometry back by this angle before a new one is applied, so rotations never add up.
        /// </summary>
        private double _lastRotationAngle;

        /// <summary>
        /// Mirror is a toggle: only one half-turn is applied at a time, and UndoMirror applies a
        /// second one to cancel it.
        /// </summary>
        private Boolean _isMirrored;
        private double _lastMirrorX;
        private double _lastMirrorY;

        /// <summary>
        /// Amount, direction, resulting point and source point of the last recorded offset.
        /// UndoLastOffset uses them to move the geometry back; an offset value of 0 means nothing
        /// to undo.
        /// </summary>
        private double _lastOffsetValue;
        private Vector _lastOffsetDirection;
        private double _lastOffsetX;
        private double _lastOffsetY;
        private double _lastXWhenOffset;
        private double _lastYWhenOffset;
        /// <summary>
        /// Created lazily by the IndicatorManager property and released in Dispose.
        /// </summary>
        private IndicatorManager _indicatorManager;

        /// <summary>
        /// Creates the transient line string on first access, so StretchTo can draw without a
        /// separate setup step.
        /// </summary>
        private LineStringGeometry2d ConnectorLineString
        {
            get
            {
                if (_connectorLineString == null)
                {
                    InitConnectorLineString();
                }

                return _connectorLineString;
            }
        }

        /// <summary>
        /// The tracker records where the pointer was and what it hovered. RouteConnector reads
        /// ApproachAngleAtLastUpdate from it, which is why every connector entry point updates it
        /// before routing.
        /// </summary>
        private ConnectorDynamicDisplayUpdateTracker ConnectorUpdateTracker
        {
            get
            {
                if (_connectorUpdateTracker == null)
                {
                    _connectorUpdateTracker = new ConnectorDynamicDisplayUpdateTracker();
                }

                return _connectorUpdateTracker;
            }
        }

        /// <summary>
        /// Number of vertex points, not of coordinates. RadConnectorVertices holds twice as many
        /// doubles, laid out as x0, y0, x1, y1 and so on.
        /// </summary>
        private int RadConnectorVertexCount
        {
            get;
            set;
        }

        /// <summary>
        /// Coordinate and status arrays as RAD last returned or received them. Both are kept as
        /// Object because they pass through RAD's by-reference parameters; FixVertices writes them
        /// back to the connector.
        /// </summary>
        private Object RadConnectorVertices
        {
            get;
            set;
        }

        private Object RadConnectorStatuses
        {
            get;
            set;
        }

        /// <summary>
        /// When no connector has been created yet, the vertices come from the endpoints of the
        /// first preview geometry, which must then be a LineGeometry2d. Otherwise the cache filled
        /// by the last StretchTo is used.
        /// </summary>
        public override IList<IVertexPoint> Vertices
        {
            get
            {
                try
                {
                    if (_connector == null)
                    {
                        // Throws if the preview list is empty; the result is null if the first
                        // item is not a line, and PreserveVerticesInfo would then fail.
                        LineGeometry2d connectorLine = _currentSymbolGeometry.First() as LineGeometry2d;

                        PreserveVerticesInfo(connectorLine);
                    }

                    return ConvertToVertexPoints(RadConnectorVertexCount, RadConnectorVertices, RadConnectorStatuses);
                }
                catch (Exception e)
                {
                    Logger.Log(e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Called on each pointer move while a connector is drawn. It routes the connector end,
        /// rebuilds the line string from the new vertices, clears the display and adds the line
        /// string again, so only the current route is ever shown.
        /// </summary>
        public override void StretchTo(double x, double y, IGraphic graphicToConnectTo)
        {
            try
            {
                // The tracker must be updated before routing, because RouteConnector reads the
                // approach angle from it.
                ConnectorUpdateTracker.Update(x, y, graphicToConnectTo);

                StretchConnectorLineStringTo(x, y, graphicToConnectTo);

                // Clearing after the stretch removes the previous frame but keeps the just-updated
                // line string object, which is then added again.
                Clear();

                // Add the line string
                AddGeometry(ConnectorLineString);

                // If the graphics is a curve or a line, add the connect point too
                if (AbsConnectorDynamicDisplay.IsGraphicConnectable(graphicToConnectTo))
                {
                    // AddConnectPoint runs the connectability check and the tracker update a
                    // second time and marks the closest point on the hovered graphic.
                    AddConnectPoint(x, y, graphicToConnectTo);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Called when the user clicks. The first click (no cached vertices yet) creates the
        /// connector with both ends on the clicked point; later clicks mark the current last vertex
        /// as fixed and write the cached route back to the connector, so its bends stay in place as
        /// stretching goes on.
        /// </summary>
        public override void FixVertices(double x, double y, IGraphic hoveredGraphic)
        {
            try
            {
                // Needs to update the stretch direction first.
                ConnectorUpdateTracker.Update(x, y, hoveredGraphic);

                // The count is 0 before the first connector exists and again after
                // DisposeConnector, so the next click starts a new connector.
                if (RadConnectorVertexCount == 0)
                {
                    InitConnector(x, y, hoveredGraphic);
                }
                else
                {
                    // Routing may leave the final vertex with a different status. Forcing it to
                    // FixEnd before SetVertices makes the connector keep that point.
                    KLUDGE_ForceLastVertexAsFixed();

                    // Copied into locals because SetVertices takes the arrays by reference and
                    // properties cannot be passed by ref.
                    Object vertices = RadConnectorVertices;
                    Object statuses = RadConnectorStatuses;

                    _connector.SetVertices(RadConnectorVertexCount, ref vertices, ref statuses);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Draws the close indicator centred on the point of the hovered graphic that is nearest to
        /// (x, y). A null or unconnectable graphic raises InvalidOperationException, which is
        /// logged and thrown again.
        /// </summary>
        public override void AddConnectPoint(double x, double y, IGraphic hoveredGraphic)
        {
            try
            {
                if (!AbsConnectorDynamicDisplay.IsGraphicConnectable(hoveredGraphic))
                {
                    throw new InvalidOperationException("Graphic to add connect point is not connectable or null");
                }

                // Needs to update the stretch direction first.
                ConnectorUpdateTracker.Update(x, y, hoveredGraphic);

                double pointX, pointY;

                GraphicServices.GetClosestPoint(hoveredGraphic, x, y, out pointX, out pointY);

                Add(pointX, pointY, IndicatorType.Close, BitmapJustification.MidCenter);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Creates the hidden connector in the active RAD document and seeds it with two vertices.
        /// It throws when the active document is not a RadDocument.
        /// </summary>
        private void InitConnector(double x, double y, IGraphic hoveredGraphic)
        {
            RadDocument radDocument = RadServices.GetRadApplication().ActiveDocument as RadDocument;
            if (radDocument == null)
            {
                throw new InvalidOperationException();
            }

            _connector = RadConnector.AddConnector(radDocument);

            // The connector stays hidden; it is only used to compute routes, and the preview shows
            // the line string instead.
            _connector.Visible = false;

            // Make both ends horizontal stretchable.
            _connector.set_HorizontalVertical(ConnectorEndConstant.igStart, true);
            _connector.set_HorizontalVertical(ConnectorEndConstant.igEnd, true);

            // Sets the starting vertices right away so that the first StretchTo has a start point
            // to route from.
            SetInitialVertex(x, y, hoveredGraphic);

            PreserveVerticesInfo(_connector);
        }

        /// <summary>
        /// Writes two coincident vertices, with FixBegin and FixEnd statuses, to the connector.
        /// With a hovered graphic the point moves to that graphic's closest point; for example, a
        /// click at (3, 4) with nothing hovered gives the flat array {3, 4, 3, 4}.
        /// </summary>
        private void SetInitialVertex(double x, double y, IGraphic hoveredGraphic)
        {
            // Initially set 2 vertices on the same point; the end vertex is routed later.

            // Default to the given point when there is no graphic to connect to.
            double pointX = x;
            double pointY = y;

            if (hoveredGraphic != null)
            {
                // Connect to the closest point if connect-able
                GraphicServices.GetClosestPoint(hoveredGraphic, x, y, out pointX, out pointY);
            }

            // Flat coordinate layout: x and y of the begin point, then x and y of the end point.
            double[] vertices = { pointX, pointY, pointX, pointY };

            ConnectorVertexStatusConstant[] status = { ConnectorVertexStatusConstant.igFixed, ConnectorVertexStatusConstant.igFixed };


            Object radVertecies = vertices;
            Object radStatuses = status;

            // Passes status.Length (2) as the count, because the count is of vertex points, not of
            // coordinates.
            _connector.SetVertices(status.Length, ref radVertecies, ref radStatuses);
        }

        /// <summary>
        /// Creates an empty line string through RAD geometry services; the coordinates passed are
        /// ignored for this type.
        /// </summary>
        private void InitConnectorLineString()
        {
            _connectorLineString = CreateTransientGeometry(0, 0, TransientGeometryType.LineString) as LineStringGeometry2d;
        }

        /// <summary>
        /// Works out the end target, which is the closest point on the hovered graphic when there
        /// is one, otherwise the raw pointer. It routes the connector there, refreshes the cached
        /// vertices, and redraws the line string from them. When the count is 0 the line string is
        /// left unchanged.
        /// </summary>
        private void StretchConnectorLineStringTo(double x, double y, IGraphic graphicToConnectTo)
        {
            double pointX = x;
            double pointY = y;

            if (graphicToConnectTo != null)
            {
                GraphicServices.GetClosestPoint(graphicToConnectTo, x, y, out pointX, out pointY);
            }

            UpdateConnectorEndPosition(pointX, pointY, graphicToConnectTo);

            if (RadConnectorVertexCount > 0)
            {
                LineStringGeometry2d connectorLineString = ConnectorLineString;

                if (connectorLineString != null)
                {
                    // The cached vertices are known to be a double array here, because
                    // PreserveVerticesInfo fills them from RAD or from a double array.
                    ConnectorLineString.DefineByPoints(RadConnectorVertexCount, (Double[])RadConnectorVertices);
                }
            }
        }

        /// <summary>
        /// The finally block refreshes the vertex cache even if routing throws, so the cache and
        /// the connector do not drift apart.
        /// </summary>
        private void UpdateConnectorEndPosition(double x, double y, IGraphic graphicToConnectTo)
        {
            try
            {
                RouteConnector(x, y, graphicToConnectTo);
            }
            finally
            {
                PreserveVerticesInfo(_connector);
            }
        }

        /// <summary>
        /// Reads the connector's current route into the cache. Empty arrays are passed in by
        /// reference, and RAD replaces them with arrays of the right size and sets the count.
        /// </summary>
        private void PreserveVerticesInfo(Connector connector)
        {
            // Allocate empty array to hold return information.
            double[] vertices = new double[0];
            ConnectorVertexStatusConstant[] statuses = new ConnectorVertexStatusConstant[0];
            int vertexCount = 0;

            Object radVertices = vertices;
            Object radStatuses = statuses;

            connector.GetVertices(ref vertexCount, ref radVertices, ref radStatuses);

            RadConnectorVertexCount = vertexCount;
            RadConnectorVertices = radVertices;
            RadConnectorStatuses = radStatuses;
        }

        /// <summary>
        /// Builds a two-point cache (FixBegin, FixEnd) from a plain line's endpoints, used when a
        /// line preview stands in for a connector. A line from (0, 0) to (5, 0) gives count 2 and
        /// coordinates {0, 0, 5, 0}.
        /// </summary>
        private void PreserveVerticesInfo(LineGeometry2d connectorLine)
        {
            double tempBeginX = 0.0;
            double tempBeginY = 0.0;
            double tempEndX = 0.0;
            double tempEndY = 0.0;

            connectorLine.GetEndPoints(ref tempBeginX, ref tempBeginY, ref tempEndX, ref tempEndY);

            double[] vertices = { tempBeginX, tempBeginY, tempEndX, tempEndY };

            ConnectorVertexStatusConstant[] statuses = { ConnectorVertexStatusConstant.igFixed, ConnectorVertexStatusConstant.igFixed };

            RadConnectorVertexCount = 2;
            RadConnectorVertices = vertices;
            RadConnectorStatuses = statuses;
        }

        /// <summary>
        /// Moves the connector's end vertex. With no graphic, the end follows the pointer within
        /// SNAP_DISTANCE. With a Graphic, it attaches to that graphic's VisualGraphic at the
        /// pointer position, arriving at the approach angle kept by the tracker. Any other IGraphic
        /// leaves the route untouched.
        /// </summary>
        private void RouteConnector(double x, double y, IGraphic graphicToConnectTo)
        {
            if (graphicToConnectTo == null)
            {
                _connector.SetDynamicEndPosition(ConnectorEndConstant.igEnd, SNAP_DISTANCE, x, y);
                return;
            }

            Graphic hoveredGraphic = graphicToConnectTo as Graphic;

            if (hoveredGraphic != null)
            {
                RADObject componentToConnectTo = hoveredGraphic.VisualGraphic;

                _connector.SetDynamicConnectObjectByPosition(
                    ConnectorEndConstant.igEnd,
                    componentToConnectTo,
                    componentToConnectTo,  // Also use the component for Extended Object.
                    x,
                    y,
                    ConnectorUpdateTracker.ApproachAngleAtLastUpdate);
            }
        }

        /// <summary>
        /// Marks the last cached vertex (index count minus 1) as FixEnd. It needs at least one
        /// vertex, which FixVertices ensures by calling it only when the count is not 0.
        /// </summary>
        private void KLUDGE_ForceLastVertexAsFixed()
        {
            ((Int32[])RadConnectorStatuses)[RadConnectorVertexCount - 1] = (int)ConnectorVertexStatusConstant.igFixed;
        }

        /// <summary>
        /// Turns the flat RAD arrays into vertex points, taking one status per point and two
        /// coordinates per point. For example, count 2 with {0, 0, 5, 0} and {FixBegin, FixEnd}
        /// gives (0, 0, FixBegin) and (5, 0, FixEnd).
        /// </summary>
        private static IList<IVertexPoint> ConvertToVertexPoints(Int32 vertexCount, Object radVertices, Object radStatuses)
        {
            IList<IVertexPoint> vertexPoints = new List<IVertexPoint>();

            double[] vertices = (Double[])radVertices;
            ConnectorVertexStatusConstant[] statuses = (ConnectorVertexStatusConstant[])radStatuses;

            // There are half as many Vertex Points as there are Vertices since
            // each Vertex Point has an X and a Y Vertex. We must iterate such that
            // each new Vertex Point pops off two Vertices.
            int vertexPointCount = vertexCount;

            // vertexIndex moves forward by 2 while vertexPointIndex moves forward by 1, so the
            // coordinate array must hold at least 2 × vertexCount values.
            for (int vertexPointIndex = 0, vertexIndex = 0; vertexPointIndex < vertexPointCount; vertexPointIndex++)
            {
                IVertexPoint vertexPoint = new VertexPoint
                {
                    X = vertices[vertexIndex],
                    Y = vertices[vertexIndex + 1],
                    VertexStatus = (VertexStatus)statuses[vertexPointIndex]
                };

                vertexPoints.Add(vertexPoint);

                vertexIndex += 2;
            }

            return vertexPoints;
        }

        /// <summary>
        /// Deletes the hidden connector, releases the line string, and zeroes the vertex cache, so
        /// the next FixVertices starts a new connector.
        /// </summary>
        private void DisposeConnector()
        {
            if (_connector != null)
            {
                _connector.Delete();
                _connector = null;
            }

            if (_connectorLineString != null)
            {
                RadServices.Dispose(_connectorLineString);
            }

            RadConnectorVertexCount = 0;
            RadConnectorVertices = null;
            RadConnectorStatuses = null;
        }
        #endregion STATIC MEMBERS

        /// <summary>
        /// Creates the helper lazily under the lock. Creating it runs Init, so the first access
        /// throws when the RAD application is not available.
        /// </summary>
        public static RadDynamicDisplayHelper Instance
        {
            get
            {
                lock (_syncRoot)
                {
                    if (s_RadDynamicDisplay == null)
                    {
                        s_RadDynamicDisplay = new RadDynamicDisplayHelper();
                    }

                    return s_RadDynamicDisplay;
                }
            }
            // Lets code in the same assembly replace or clear the shared instance; Dispose also
            // sets it to null.
            internal set
            {
                lock (_syncRoot)
                {
                    s_RadDynamicDisplay = value;
                }
            }
        }

        /***********************************************************************
        *
        *   CONSTRUCTORS
        *
        ***********************************************************************/
        #region CONSTRUCTORS
        protected RadDynamicDisplayHelper()
        {
            // Sets up the shared display and an empty preview list so the instance can be used
            // right away.
            Init();
        }
        #endregion CONSTRUCTORS

        /***********************************************************************
        *
        *   PUBLIC METHODS
        *
        ***********************************************************************/
        #region PUBLIC METHODS
        public sealed override void Init()
        {
            // Clears any earlier preview and its undo state first, so every session starts from
            // zero rotation, offset and mirror.
            try
            {
                TerminateDynamicDisplay();

                _currentSymbolGeometry = new List<RADObject>();

                // The display is created at most once and then shared, so a later Init only clears
                // it.
                lock (_syncRoot)
                {
                    if (RadApplication == null || RadApplication.VisualGraphic == null)
                    {
                        throw new InvalidOperationException("Rad Application or its VisualGraphic is null");
                    }

                    //  get a DynamicsDisplay2d from RAD
                    if (s_dynamicsDisplay2d == null)
                    {
                        DynamicsDisplay2d dynamicsDisplay2d = RadApplication.VisualGraphic.AddDynamicsDisplay2d();
                        s_dynamicsDisplay2d = dynamicsDisplay2d;
                    }

                    if (s_dynamicsDisplay2d == null)
                    {
                        throw new InvalidOperationException("RAD didn't return DynamicDisplay2d");
                    }

                    //  clear the DynamicDisplay2d
                    s_dynamicsDisplay2d.Clear();
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Reuses the last moved symbol's own geometry when it comes from the same definition file.
        /// Otherwise it forgets the last moved graphic and loads geometry by inserting the file. A
        /// null definition leaves only the empty preview from Init().
        /// </summary>
        public sealed override void Init(ISymbolDefinition symbolDefinition)
        {
            try
            {
                Init();

                string lastVisited = String.Empty;
                RadSymbol lastMovedSymbol = null;

                RadActionManager radActionManager = Application.ActionManager as RadActionManager;

                // Only a RadSymbol can supply geometry for reuse; any other last moved graphic is
                // ignored.
                if(radActionManager != null && radActionManager.lastMovedGraphic !=null && radActionManager.lastMovedGraphic is RadSymbol)
                {
                    lastMovedSymbol = radActionManager.lastMovedGraphic as RadSymbol;
                    if (lastMovedSymbol != null)
                    {
                        lastVisited = lastMovedSymbol.SymbolDefinitionFileName;
                    }
                }

                if (symbolDefinition != null)
                {
                    // CompareTo equal to 0 means the file names match exactly, including case.
                    if (symbolDefinition.Filename.CompareTo(lastVisited) == 0)
                    {
                        InitWithGraphicGeometry(lastMovedSymbol);
                    }
                    else
                    {
                        if (radActionManager != null)
                        {
                            // Clearing this stops a later Init from reusing geometry that belongs
                            // to a different definition.
                            radActionManager.lastMovedGraphic = null;
                        }

                        InitWithSymbolGeometry(symbolDefinition.Filename);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Starts a preview from the geometry of an existing label or symbol, for example to move
        /// something already placed.
        /// </summary>
        public sealed override void Init(IGraphic graphic)
        {
            try
            {
                Init();

                InitWithGraphicGeometry(graphic);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }
        #endregion PUBLIC METHODS

        /// <summary>
        /// Both accessors read the current application from GraphicsSingleton on every call;
        /// RadApplication is null when that application is not a radApplication.
        /// </summary>
        private static Valnovex.Schematics.Graphics.IGraphicsCore.IApplication Application
        {
            get { return GraphicsSingleton.GetInstance().Application; }
        }

        /// <summary>
        /// RAD Acess-Point.
        /// </summary>
        private static radApplication RadApplication
        {
            get
            {
                return Application as radApplication;
            }
        }

        /// <summary>
        /// Creates the indicator image source on first use.
        /// </summary>
        private IndicatorManager IndicatorManager
        {
            get
            {
                if (_indicatorManager == null)
                {
                    _indicatorManager = new IndicatorManager();
                }

                return _indicatorManager;
            }
        }

        /***********************************************************************
        *
        *   PUBLIC PROPERTIES
        *
        ***********************************************************************/
         #region PUBLIC PROPERTIES

        /***********************************************************************
        *
        *   PUBLIC METHODS
        *
        ***********************************************************************/
        #region PUBLIC METHODS

        public override void Reset(double x, double y)
        {
            // Undoes the recorded offset, rotation and mirror in that order, each only if it is
            // active, and leaves the geometry ready for a fresh transform. It does nothing before
            // Init has created the display.
            try
            {
                if (s_dynamicsDisplay2d == null)
                {
                    return;
                }

                // UndoLastOffset redraws the geometry through Offset; UndoLastRotation and
                // UndoMirror turn it about (x, y), the point the caller gives.
                UndoLastOffset();
                UndoLastRotation(x, y);
                UndoMirror(x, y);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Move the current symbol geometry to point (x, y)
        /// </summary>
        /// <param name="fromX"> Previous x-coordinate of the symbol</param>
        /// <param name="fromY"> Previous y-coordinate of the symbol</param>
        /// <param name="x"> Target x-coordinate</param>
        /// <param name="y"> Target y-coordinate</param>
        /// <param name="symbolGeometry"> Geometry to move</param>
        /// <param name="gridSnap"> Whether to snap the target to the grid</param>
        private void Move(ref double fromX, ref double fromY, double x, double y, IList<RADObject> symbolGeometry, bool gridSnap)
        {
            // Redraws the geometry at its new place and makes the target the new anchor. For
            // example, with the anchor at (0, 0), Move to (2, 1) shifts the geometry by (2, 1) and
            // stores (2, 1), so a following Move to (3, 1) shifts it by only (1, 0).
            if (symbolGeometry == null || s_dynamicsDisplay2d == null)
            {
                return;
            }

            if (gridSnap)
            {
                // Snapping is done before the move, so both the geometry and the stored anchor sit
                // on the grid point.
                RadServices.GetRadApplication().GetGridSnapCoordinates(ref x, ref y);
            }

            foreach (RADObject radObject in symbolGeometry)
            {
                // The items must be GeometryBaseEx; another RADObject would give null here and
                // fail on the next line.
                GeometryBaseEx geometry = radObject as GeometryBaseEx;

                geometry.Move(fromX, fromY, x, y);

                AddGeometry(geometry);
            }

            // EndAdd shows the geometries added since the last clear or flush.
            s_dynamicsDisplay2d.EndAdd();

            fromX = x;
            fromY = y;
        }

        /// <summary>
        /// Always snaps to the grid.
        /// </summary>
        public override void Move(double x, double y)
        {
            try
            {
                Move(ref _currentGeometryX, ref _currentGeometryY, x, y, _currentSymbolGeometry, true);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public override void Move(double x, double y, bool gridSnap)
        {
            try
            {
                Move(ref _currentGeometryX, ref _currentGeometryY, x, y, _currentSymbolGeometry, gridSnap);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// The target is the closest point on the hovered graphic. Grid snapping is on only when
        /// nothing is hovered, so a point taken from a graphic is not pulled off it by the grid.
        /// </summary>
        public override void Move(double x, double y, IGraphic hoveredGraphic)
        {
            try
            {
                double pointX;
                double pointY;

                GraphicServices.GetClosestPoint(hoveredGraphic, x, y, out pointX, out pointY);
				
                bool gridSnap = hoveredGraphic == null;
				
                Move(pointX, pointY, gridSnap);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Rotates to an absolute angle: the previous recorded rotation is undone first, and the
        /// new angle is recorded.
        /// </summary>
        public override void Rotate(double angle, double x, double y)
        {
            try
            {
                Rotate(angle, x, y, true, false);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// With undoLastRotation true the angle is absolute and recorded; with it false the
        /// rotation is added on top of the current state and not recorded. forceRotation skips the
        /// check that returns early when the angle equals the recorded one.
        /// </summary>
        public override void Rotate(double angle, double x, double y, Boolean undoLastRotation, Boolean forceRotation)
        {
            try
            {
                if (_currentSymbolGeometry == null || s_dynamicsDisplay2d == null)
                {
                    return;
                }

                // For example, a recorded angle of 1.5708 and a request for 1.57085 differ by
                // 0.00005, which is within tolerance, so nothing is redrawn.
                if (!forceRotation && Math.Abs(_lastRotationAngle - angle) <= DISTANCE_TOLERANCE)
                {
                    return;
                }

                // The inverse turn must come before the new turn, or a second call to 90° would
                // leave the geometry at 180°.
                if (undoLastRotation)
                {
                    UndoLastRotation(x, y);
                }

                foreach (RADObject radObject in _currentSymbolGeometry)
                {
                    GeometryBaseEx geometry = radObject as GeometryBaseEx;

                    geometry.Rotate(angle, x, y);

                    AddGeometry(geometry);
                }

                s_dynamicsDisplay2d.EndAdd();

                if (undoLastRotation)
                {
                    UpdateLastRotationInfo(angle);
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Turns the geometry back by the recorded angle about (x, y) without redrawing it, then
        /// records 0. The point should be the same one the rotation used, or the geometry ends up
        /// shifted.
        /// </summary>
        private void UndoLastRotation(double x, double y)
        {
            if (Math.Abs(_lastRotationAngle - 0) < DISTANCE_TOLERANCE)
            {
                // We haven't performed Rotation yet so ignoring...
                return;
            }

            foreach (RADObject radObject in _currentSymbolGeometry)
            {
                GeometryBaseEx geometry = radObject as GeometryBaseEx;

                geometry.Rotate(_lastRotationAngle * (-1), x, y);
            }

            UpdateLastRotationInfo(0.0);
        }

        /// <summary>
        /// Shows the mirrored preview as a half-turn (π) about (x, y), forced and not recorded as a
        /// rotation. It happens at most once until UndoMirror or TerminateDynamicDisplay clears the
        /// flag, and a request at the last mirror point is ignored.
        /// </summary>
        public override void Mirror(double x, double y)
        {
            try
            {
                if (_currentSymbolGeometry == null || s_dynamicsDisplay2d == null)
                {
                    return;
                }

                if (_isMirrored || AreSamePoints(x, y, _lastMirrorX, _lastMirrorY))
                {
                    return;
                }

                // undoLastRotation false keeps _lastRotationAngle unchanged, so a later Rotate
                // still undoes only its own angle.
                Rotate(Math.PI, x, y, false, true);

                _lastMirrorX = x;
                _lastMirrorY = y;

                _isMirrored = true;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// A second forced half-turn about (x, y) cancels the first one, and the mirror state is
        /// cleared.
        /// </summary>
        private void UndoMirror(double x, double y)
        {
            if (!_isMirrored)
            {
                // We didn't mirror
                return;
            }

            Rotate(Math.PI, x, y, false, true);

            _lastMirrorX = 0.0;
            _lastMirrorY = 0.0;

            _isMirrored = false;
        }

        /// <summary>
        /// Public entry that always records the offset so that the next call or Reset can undo it.
        /// </summary>
        public void OffsetDynamicDisplay(double x, double y, double offset, Vector offsetDirection)
        {
            Offset(x, y, offset, offsetDirection, true);
        }

        /// <summary>
        /// Moves the geometry from (x, y) to the point that lies offset units along offsetDirection
        /// and redraws it. When recording, a call from the same source point as last time is
        /// ignored, and the previous offset is undone before the new one is applied.
        /// </summary>
        public void Offset(double x, double y, double offset, Vector offsetDirection, Boolean undoLastOffset)
        {
            if (_currentSymbolGeometry == null || s_dynamicsDisplay2d == null)
            {
                return;
            }

            // The repeat check uses the source point only, so a new offset amount or direction
            // from the same point is not applied.
            if (undoLastOffset && AreSamePoints(x, y, _lastXWhenOffset, _lastYWhenOffset))
            {
                return;
            }

            if (undoLastOffset)
            {
                UndoLastOffset();
            }

            double offsetX, offsetY;
            OffsetPoint(x, y, offset, offsetDirection, out offsetX, out offsetY);

            foreach (RADObject radObject in _currentSymbolGeometry)
            {
                GeometryBaseEx geometry = radObject as GeometryBaseEx;
                geometry.Move(x, y, offsetX, offsetY);

                AddGeometry(geometry);
            }

            s_dynamicsDisplay2d.EndAdd();

            // Only recorded offsets are stored; the inverse call made by UndoLastOffset passes
            // false, so it does not overwrite this record.
            if (undoLastOffset)
            {
                _lastOffsetValue = offset;
                RadServices.Dispose(_lastOffsetDirection);
                _lastOffsetDirection = offsetDirection == null ? null : offsetDirection.Duplicate();
                _lastOffsetX = offsetX;
                _lastOffsetY = offsetY;
                _lastXWhenOffset = x;
                _lastYWhenOffset = y;
            }
        }

        /// <summary>
        /// Replays the recorded offset from its result point with the sign reversed, which moves
        /// the geometry back to the source point. For example, after (1, 2) was offset 10 along (3,
        /// 4) to (7, 10), this offsets (7, 10) by -10 and returns to (1, 2). It then clears the
        /// record and releases the direction vector.
        /// </summary>
        private void UndoLastOffset()
        {
            if (Math.Abs(_lastOffsetValue - 0) < DISTANCE_TOLERANCE)
            {
                // We haven't offset yet so ignoring...
                return;
            }

            Offset(_lastOffsetX, _lastOffsetY, _lastOffsetValue * (-1), _lastOffsetDirection, false);

            _lastOffsetX = 0.0;
            _lastOffsetY = 0.0;
            _lastOffsetValue = 0.0;
            _lastXWhenOffset = 0.0;
            _lastYWhenOffset = 0.0;

            RadServices.Dispose(_lastOffsetDirection);
            _lastOffsetDirection = null;
        }

        /// <summary>
        /// Returns (x, y) plus offset times the unit vector of offsetDirection; a null direction
        /// returns the point unchanged. For example, (1, 2) with offset 10 along (3, 4) normalizes
        /// to (0.6, 0.8), scales to (6, 8), and gives (7, 10).
        /// </summary>
        internal static void OffsetPoint(double x, double y, double offset, Vector offsetDirection, out double offsetX, out double offsetY)
        {
            if (offsetDirection == null)
            {
                offsetX = x;
                offsetY = y;
                return;
            }

            Vector normalized = null;
            Vector vectorIncludingUserSpec = null;
            Vector sum = null;

            // Works on duplicates so that the caller's direction vector is not normalized in
            // place.
            normalized = offsetDirection.Duplicate();
            normalized.Normalize();

            // copy to user specified overall final vector.
            vectorIncludingUserSpec = normalized.Duplicate();
            vectorIncludingUserSpec.dx = x;
            vectorIncludingUserSpec.dy = y;

            // copy to sum, but initialize to user's value of x and y.
            var scaled = normalized.MultByScalar(offset);
            sum = vectorIncludingUserSpec.Sum(scaled);
            offsetX = sum.dx;
            offsetY = sum.dy;

            RadServices.Dispose(scaled);
            RadServices.Dispose(sum);
            RadServices.Dispose(vectorIncludingUserSpec);
            RadServices.Dispose(normalized);
        }

        /// <summary>
        /// Single place where the recorded rotation angle is written.
        /// </summary>
        private void UpdateLastRotationInfo(double angle)
        {
            _lastRotationAngle = angle;
        }

        /// <summary>
        /// True when the points are closer than DISTANCE_TOLERANCE, comparing squared distances.
        /// For example, (0, 0) and (0.00005, 0.00005) give 5e-9, which is below 1e-8, so the result
        /// is true.
        /// </summary>
        internal static Boolean AreSamePoints(double x1, double y1, double x2, double y2)
        {
            return Math.Pow((x1 - x2), 2) + Math.Pow((y1 - y2), 2) < Math.Pow(DISTANCE_TOLERANCE, 2);
        }

        /// <summary>
        /// Empties the display, releases every preview geometry, and zeroes the rotation, mirror
        /// and offset records. Init calls it first, so no undo state carries over into a new
        /// preview. Connector state is left alone.
        /// </summary>
        public override void TerminateDynamicDisplay()
        {
            try
            {
                lock (_syncRoot)
                {
                    //  clear the DynamicDisplay2d
                    Clear();

                    // The list itself is kept and emptied, while its RAD objects are released one
                    // by one.
                    if (_currentSymbolGeometry != null)
                    {
                        foreach (RADObject radObject in _currentSymbolGeometry)
                        {
                            RadServices.Dispose(radObject);
                        }

                        _currentSymbolGeometry.Clear();
                    }

                    _lastRotationAngle = 0.0;

                    _isMirrored = false;
                    _lastMirrorX = 0.0;
                    _lastMirrorY = 0.0;

                    _lastOffsetX = 0.0;
                    _lastOffsetY = 0.0;
                    _lastOffsetValue = 0.0;
                    _lastXWhenOffset = 0.0;
                    _lastYWhenOffset = 0.0;

                    RadServices.Dispose(_lastOffsetDirection);
                    _lastOffsetDirection = null;
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        #endregion PUBLIC METHODS

        /***********************************************************************
        *
        *   PRIVATE METHODS
        *
        ***********************************************************************/
        #region PRIVATE METHODS
        private void InitWithGraphicGeometry(IGraphic graphic)
        {
            // Fills the preview list with transient copies of a symbol's children, using its
            // origin as the anchor. For a label the symbol comes from the label; for a RadSymbol
            // it is its VisualGraphic. For any other graphic the list stays empty.
            Symbol2d symbol = null;

            try
            {
                // Starting from a new list means a failure further on leaves an empty preview and
                // not stale geometry.
                _currentSymbolGeometry = new List<RADObject>();

                if (RadApplication == null)
                {
                    throw new InvalidOperationException("Rad Application is null");
                }

                RadDocument radDocument = RadApplication.ActiveDocument as RadDocument;

                if (radDocument == null)
                {
                    throw new InvalidCastException("Error casting to RadDocument type");
                }

                Document document = radDocument.VisualGraphic;

                if (document != null)
                {
                    if (graphic is ILabel)
                    {
                        RadLabel graphicSymbolLabel = graphic as RadLabel;

                        if (graphicSymbolLabel != null)
                        {
                            symbol = graphicSymbolLabel.GetSymbol();
                        }
                    }

                    // Checked after the label case, so a graphic that is also a RadSymbol takes
                    // its symbol from VisualGraphic.
                    if (graphic is RadSymbol)
                    {
                        RadSymbol radGraphicSymbol = graphic as RadSymbol;

                        symbol = radGraphicSymbol.VisualGraphic;
                    }

                    if (symbol != null)
                    {
                        _currentSymbolGeometry = RadSymbol.GetChildrenTransient(symbol);
                        // The symbol's origin becomes the Move anchor, so the first Move shifts
                        // the copies from the symbol's current place.
                        symbol.GetOrigin(out _currentGeometryX, out _currentGeometryY);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Gets the geometry of a symbol file by inserting it into the active sheet at (-10, -10),
        /// copying its children as transient geometry, taking its origin as the anchor, and
        /// deleting the inserted symbol. A missing file, a missing application or document, or a
        /// failed insert each throw.
        /// </summary>
        private void InitWithSymbolGeometry(string fileName)
        {
            _currentSymbolGeometry = new List<RADObject>();

            FileInfo fileInfo = new FileInfo(fileName);

            if (!fileInfo.Exists)
            {
                throw new FileNotFoundException(fileName + " doesn't exist");
            }

            if (RadApplication == null)
            {
                throw new InvalidOperationException("Rad Application is null");
            }

            GraphicDocument graphicsDocument = RadApplication.ActiveDocument as GraphicDocument;

            if (graphicsDocument == null)
            {
                throw new InvalidCastException("Error casting to RadDocument type");
            }

            Document document = graphicsDocument.VisualGraphic;

            if (document != null)
            {
                Sheet sheet = document.ActiveSheet;

                Symbols2d symbols = sheet.Symbols;

                // The final false is passed to the insertion call as given.
                Symbol2d symbol = symbols.Add(OLEInsertionTypeConstant.igOLELinked, fileName, -10, -10, false);

                if (symbol == null)
                {
                    throw new SymbolNotExistException("Error getting symbol from rad");
                }
                else
                {
                    // The copies are taken before Delete, so the preview does not depend on the
                    // inserted symbol staying in the sheet.
                    _currentSymbolGeometry = RadSymbol.GetChildrenTransient(symbol);
                    symbol.GetOrigin(out _currentGeometryX, out _currentGeometryY);

                    //
                    // The symbol was only added to read its geometry, so delete it again.
                    //
                    symbol.Delete();
                }
            }
        }

        /// <summary>
        /// Every preview geometry is drawn in red with the display's default weight and style.
        /// </summary>
        protected static void AddGeometry(Object geometry)
        {
            AddGeometry(geometry, Color.Red, DynamicsLineWeightConstants.igDynamicsLineWeightThin, DynamicsLineStyleConstants.igDynamicsLineStyleSolid);
        }

        /// <summary>
        /// Null is ignored. A non-null geometry needs the shared display, which exists only after
        /// Init.
        /// </summary>
        private static void AddGeometry(Object geometry, Color color, DynamicsLineWeightConstants weight, DynamicsLineStyleConstants style)
        {
            if (geometry == null)
            {
                return;
            }

            s_dynamicsDisplay2d.AddGeometry(geometry, color, weight, style);
        }
        #endregion PRIVATE METHODS

        /// <summary>
        /// Builds a standalone RAD geometry through the application's geometry services. A Line
        /// starts at (x, y), points along angle 0, and has length 0.0254; a LineString starts
        /// empty. Any other type returns null.
        /// </summary>
        protected static GeometryBaseEx CreateTransientGeometry(double x, double y, TransientGeometryType geometryType)
        {
            GeometryServices radGeometryServices = null;

            if (RadApplication == null)
            {
                throw new InvalidOperationException("Rad Application is null");
            }

            Application radInteropApplication = RadApplication.VisualGraphic;

            if (radInteropApplication == null)
            {
                throw new InvalidOperationException("Failed to get the Application's VisualGraphic");
            }
            else
            {
                radGeometryServices = radInteropApplication.GeometryServices;
            }

            if (radGeometryServices == null)
            {
                throw new InvalidOperationException("Geometry services is null");
            }

            switch (geometryType)
            {
                case TransientGeometryType.Line:
                    {
                        LineGeometry2d geom = radGeometryServices.CreateLineGeometry2d();
                        geom.DefineByPointAngleLength(x, y, 0.0, 0.0254);

                        return geom;
                    }

                case TransientGeometryType.LineString:
                    {
                        LineStringGeometry2d geom = radGeometryServices.CreateLineStringGeometry2d();
                        
                        return geom;
                    }
            }

            return null;
        }

        /// <summary>
        /// Adds a new transient geometry to the preview and makes (x, y) the anchor, so later Move
        /// calls shift it from there. A type that cannot be created is logged and skipped.
        /// </summary>
        public override void Add(double x, double y, TransientGeometryType geometryType)
        {
            try
            {
                RADObject geometry = CreateTransientGeometry(x, y, geometryType);
                if (geometry == null)
                {
                    Logger.Log(MessageType.INFO, "Transient geometry is not created");
                    return;
                }
                _currentSymbolGeometry.Add(geometry);

                _currentGeometryX = x;
                _currentGeometryY = y;

                AddGeometry(geometry);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        // Clears all objects from the dynamics display
        public override void Clear()
        {
            try
            {
                if (s_dynamicsDisplay2d == null)
                {
                    return;
                }
                
                s_dynamicsDisplay2d.Clear();
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Draws a bitmap at (X, Y). The two justification enums are matched by numeric value: the
        /// value is turned into its number text and parsed back as the RAD constant.
        /// </summary>
        private void Add(double X, double Y, Image Image, BitmapJustification BitmapJustification)
        {
            string str = ((int)BitmapJustification).ToString();
            BitmapJustificationConstants justification = (BitmapJustificationConstants)Enum.Parse(typeof(BitmapJustificationConstants), str);

            s_dynamicsDisplay2d.AddImage(X, Y, Image, justification);
        }

        /// <summary>
        /// Draws text on the display. Both justifications are mapped to RAD constants by numeric
        /// value, in the same way as for images.
        /// </summary>
        public override void Add(double X, double Y, double Angle, string Text, string FontName, double Size, bool IsBold, bool IsItalic, bool IsUnderlined,  Color Color, HorizontalJustification HorizontalJustification, VerticalJustification VerticalJustification)
        {
            try
            {
                TextHorizontalJustificationConstants horiJustCasting = (TextHorizontalJustificationConstants)Enum.Parse(typeof(TextHorizontalJustificationConstants), ((int)HorizontalJustification).ToString());
                TextVerticalJustificationConstants varitJustCasting = (TextVerticalJustificationConstants)Enum.Parse(typeof(TextVerticalJustificationConstants), ((int)VerticalJustification).ToString());

                s_dynamicsDisplay2d.AddText(X, Y, Angle, Text, FontName, Size, IsBold, IsItalic, IsUnderlined, Color, horiJustCasting, varitJustCasting, false);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Uses the resource default font name and size, no rotation and no styling, and left or
        /// baseline justification.
        /// </summary>
        public override void Add(double X, double Y, string Text, Color Color)
        {
            try
            {
                Add(X, Y, 0.0, Text, GraphicsCoreResourceManager.GetString(ResourceConstants.FontName), Convert.ToDouble(GraphicsCoreResourceManager.DefaultFont.Size), false, false, false, Color, HorizontalJustification.Left, VerticalJustification.Baseline);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Indicators drawn without a justification are placed with their bottom-right corner at
        /// the point.
        /// </summary>
        public override void Add(double X, double Y, IndicatorType indicatorType)
        {
            try
            {
                Add(X, Y, indicatorType, BitmapJustification.BottomRight);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// The bitmap comes from the lazily created indicator manager.
        /// </summary>
        public override void Add(double X, double Y, IndicatorType indicatorType, BitmapJustification justification)
        {
            try
            {
                Bitmap indicator = (Bitmap)IndicatorManager.GetIndicator(indicatorType);
                Add(X, Y, indicator, justification);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /// <summary>
        /// Flushes pending additions to the screen, for callers that add items without a transform
        /// method that calls EndAdd itself.
        /// </summary>
        public override void Display()
        {
            try
            {
                if (s_dynamicsDisplay2d != null)
                {
                    s_dynamicsDisplay2d.EndAdd();
                }
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        /***********************************************************************
        *
        *   Dispose Pattern
        *
        ***********************************************************************/
        #region DISPOSE PATTERN
        private bool _disposed = false;

        /// <summary>
        /// A finalizer run skips the RAD release calls but still sets the shared references to
        /// null.
        /// </summary>
        ~RadDynamicDisplayHelper()
        {
            Dispose(false);
        }

        /// <summary>
        /// SuppressFinalize stops the finalizer from running Dispose(false) again later.
        /// </summary>
        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its body once. With disposing true it releases the indicator images, clears and
        /// releases the shared display, and deletes the hidden connector. Either way it sets the
        /// statics to null, so the next Instance access creates and initializes a new helper.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_indicatorManager != null)
                    {
                        _indicatorManager.Dispose();
                    }

                    if (s_dynamicsDisplay2d != null)
                    {
                        s_dynamicsDisplay2d.Clear();

                        RadServices.Dispose(s_dynamicsDisplay2d);
                    }

                    DisposeConnector();
                }

                _indicatorManager = null;
                s_dynamicsDisplay2d = null;
                s_RadDynamicDisplay = null;

                _disposed = true;
            }
        }
        #endregion DISPOSE PATTERN
        #endregion PUBLIC PROPERTIES

        /// <summary>
        /// The method body is empty, so calls to it do nothing.
        /// </summary>
        private static void DebugPrint(int referenceCount, string comVariableName, string methodName)
        {
        }
    }
}
