/*
 * Builds simple outline geometry from drawing objects and redraws it in a dynamics display while
 * the user moves, rotates, mirrors or scales a selection. Initialize must run first, because it
 * supplies the display, the geometry services, the transform and the mirror axis that every later
 * call uses. StartDynamics or StartDynamicsCollection then resets the tracked initial and previous
 * X, Y, angle and scale, and fills m_objColGeom through BuildGeometry, which uses DisplayLayers to
 * skip objects on layers that should not show. MoveTo, RotateTo, MirrorTo and ScaleTo all go
 * through DragTo, which changes the stored geometry only by the difference from the previous state
 * and then redraws it. EndDynamics clears the display and empties the collection, and each method
 * passes its exceptions to HandleRADError in its own catch.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Drawing;
using Valnovex.RAD2D.Helper;

namespace Valnovex.RAD2D.Components.DynamicsHelper
{
    /// <summary>
    /// Encapsulates dynamics functionality for the RAD Engineering Components.
    /// </summary>
    public class CDynamicsHelper:RADObject,IDisposable 
    {
        /// <summary>Constant value for the PI value</summary>
        private const Double PI = 3.14159265359;
        /// <summary>Constant to set the exact tolerance to zero length rectangles</summary>
        private const Double EXACT_TOLERANCE = 0.000001;
        /// <summary>Collection to hold the geometry objects</summary>
        private Collection<RADObject> m_objColGeom;
        /// <summary>Object to hold the dynamic object display</summary>
        private DynamicsDisplay2d m_objDynDisp;
        /// <summary>Object to hold the transformation transform</summary>
        private Transform m_objTransform;
        /// <summary>Object to hold the mirrorring operation LineGeometry2d</summary>
        private LineGeometry2d m_objMirrorAxis;
        /// <summary>Object that holds the generation of rectangular geometry</summary>
        private RectangleGeometry2d m_objRectGeom2d;
        /// <summary>Object that holds the generation of the linestring geometry</summary>
        private LineStringGeometry2d m_objLinestrGeom2d;
        /// <summary>Object that holds the generation of geometry</summary>
        private GeometryServices m_objGeometryServices;
        /// <summary>Holds the initial X value</summary>
        private Double m_dInitialX;
        /// <summary>Holds the initial Y value</summary>
        private Double m_dInitialY;
        /// <summary>Holds the Disposed state</summary>
        private Boolean m_bDisposed;
        /// <summary>Holds the previous X value</summary>
        private Double m_dPreviousX;
        /// <summary>Holds the previous Y value</summary>
        private Double m_dPreviousY;
        /// <summary>Holds the previous angle value</summary>
        private Double m_dPreviousAngle;
        /// <summary>Holds the previous scale factor</summary>
        private Double m_dPreviousScaleFactor;
        /// <summary>Holds the line style to use to display the objects</summary>
        private DynamicsLineStyleConstants m_LineStyle = DynamicsLineStyleConstants.igDynamicsLineStyleDashed;
        /// <summary>Holds the color to use to display the objects</summary>
        private Color m_DisplayColor = Color.FromArgb(0, 0, 0);
        /// <summary>Private variable to hold the display layers</summary>
        private CDisplayLayers m_objDynaDispLayers;
        /// <summary>
        /// Initialize the needed objects
        /// </summary>
        public CDynamicsHelper()
        {
            //Initialize the display layers collection
            m_objDynaDispLayers = new CDisplayLayers();
        }
        /// <summary>Finalize the object</summary>
        ~CDynamicsHelper()
        {
            // Dispose(Boolean) does not read its flag, so the finalizer runs the same cleanup as
            // an explicit Dispose.
            Dispose(false);
        }
        /// <summary>
        /// Private function to display the geometry
        /// </summary>
        private void DisplayGeometry()
        {
            // Redraws the whole collection each time, so it needs Initialize to have set
            // m_objDynDisp and a Start call to have created m_objColGeom; if either is null, the
            // exception goes to the catch below.
            if (m_bIsLogging)
                m_log.LogFunctionStart("CDynamicsHelper.DisplayGeometry", this, 0);
            // Clearing first removes the previous frame before the current geometry is added.
            // Color and LineStyle are read here on every redraw, so a change to them appears at
            // the next DragTo and not at once.
            try
            {
                //Clear the display
                m_objDynDisp.Clear();
                //Loop thru and display the objects
                foreach (RADObject Geom in m_objColGeom)
                    m_objDynDisp.AddGeometry(Geom, m_DisplayColor, DynamicsLineWeightConstants.igDynamicsLineWeightThin, m_LineStyle);
                //End the addition to the display
                m_objDynDisp.EndAdd();
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.DisplayGeometry Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.DisplayGeometry");
        }
        /// <summary>
        /// Private function to create and add a rectangle geometry object to the dynamics collection
        /// </summary>
        /// <param name="obj">RADObject to hold the previous geometry.</param>
        /// <param name="dblMinx">Double holds the minimum X value for the rectangle.</param>
        /// <param name="dblMiny">Double holds the minimum Y value for the rectangle.</param>
        /// <param name="dblWidth">Double holds the rectangle width.</param>
        /// <param name="dblHeight">Double holds the rectangle height.</param>
        /// <param name="dblAngle">Double holds the rectangle angle.</param>
        internal void AddRectToCol(RADObject obj, Double dblMinx, Double dblMiny, Double dblWidth, Double dblHeight, Double dblAngle)
        {
            // A new rectangle is created on every call. m_objRectGeom2d therefore holds only the
            // latest one, while m_objColGeom holds all of them; obj is only logged.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CDynamicsHelper.AddRectToCol", this, 6);
                m_log.LogParameter("In", "System.Double", dblMinx.ToString());
                m_log.LogParameter("In", "System.Double", dblMiny.ToString());
                m_log.LogParameter("In", "System.Double", dblWidth.ToString());
                m_log.LogParameter("In", "System.Double", dblHeight.ToString());
                m_log.LogParameter("In", "System.Double", dblAngle.ToString());
                m_log.LogParameter("In", obj);
            }
            // Widths and heights below EXACT_TOLERANCE, negative values included, are raised to
            // it. A zero-size range still gives a tiny drawable rectangle: a point with min (5,5)
            // and max (5,5) has width 0 and becomes a 0.000001 by 0.000001 rectangle at (5,5).
            try
            {
                //Create the rectangle geometry
                m_objRectGeom2d = m_objGeometryServices.CreateRectangleGeometry2d();
                //Verify we built up the rectangle
                if (dblWidth < EXACT_TOLERANCE)
                    dblWidth = EXACT_TOLERANCE;
                if (dblHeight<EXACT_TOLERANCE)
                    dblHeight =EXACT_TOLERANCE;
                //Define the object
                m_objRectGeom2d.DefineByWidthHeightAngle(
                    dblMinx,
                    dblMiny,
                    dblWidth,
                    dblHeight,
                    dblAngle,
                    Geom2dOrientationConstants.igGeom2dOrientCounterClockwise);
          //Add the object to the collection
                m_objColGeom.Add(m_objRectGeom2d);
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.AddRectToCol Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.AddRectToCol");
        }
        /// <summary>
        /// Public Method encapsulates the object functionality
        /// </summary>
        /// <param name="objApp">Application to use</param>
        public void Initialize(Application objApp)
        {
            //Set the Dynamics display object
            m_objDynDisp = objApp.AddDynamicsDisplay2d();
            //Create the mirroring axis geometry
            m_objMirrorAxis = objApp.GeometryServices.CreateLineGeometry2d();
            //Set the local variable for generating the geometry
            m_objGeometryServices = (GeometryServices)objApp.GeometryServices;
            //Get a new transform object
            m_objTransform = m_objGeometryServices.CreateTransform();
            //Set the line style
            m_LineStyle = DynamicsLineStyleConstants.igDynamicsLineStyleSolid;
            //Set the display color
            m_DisplayColor = objApp.OptionsColorHighlight;
        }
        /// <summary>
        /// Public function to return the initial XY values
        /// </summary>
        /// <param name="dblX">Double holds the X value to return.</param>
        /// <param name="dblY">Double holds the Y value to return.</param>
        public void GetInitialXY(ref Double dblX, ref Double dblY)
        {
            //Set the initial values
            dblX = m_dInitialX;
            // Only StartDynamics and StartDynamicsCollection write the initial point, so it stays
            // where the operation began while DragTo moves the previous point.
            dblY = m_dInitialY;
        }
        /// <summary>
        /// Public color property
        /// </summary>
        public Color Color
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CDynamicsHelper.Color", this, 1);
                // Black is the fallback returned if reading the field fails. The stored color is
                // black until Initialize replaces it with the application's highlight color.
                Color PortableColor = Color.FromArgb(0, 0, 0);
                try
                {
                    PortableColor = m_DisplayColor;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "CDynamicsHelper.Color Get Failed.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", PortableColor);
                    m_log.LogFunctionEnd("CDynamicsHelper.Color");
                }
                return PortableColor;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CDynamicsHelper.Color", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // The new color is used from the next DisplayGeometry call onward; geometry
                    // already shown keeps its color until then.
                    m_DisplayColor = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "CDynamicsHelper.Color Set Failed.");
                }
                if (m_bIsLogging)
                    m_log.LogFunctionEnd("CDynamicsHelper.Color");
            }
        }
        /// <summary>
        /// Public line style property
        /// </summary>
        public DynamicsLineStyleConstants LineStyle
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CDynamicsHelper.LineStyle", this, 1);
                // The field starts as Dashed, but Initialize sets it to Solid, so the style is
                // solid unless this setter is called after Initialize.
                var value = DynamicsLineStyleConstants.igDynamicsLineStyleDashed;
                try
                {
                    value = m_LineStyle;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "CDynamicsHelper.LineStyle Get Failed.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", value);
                    m_log.LogFunctionEnd("CDynamicsHelper.LineStyle");
                }
                return value;
            }
            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CDynamicsHelper.LineStyle", this, 1);
                    m_log.LogParameter("In", "System.String", value.ToString());
                }
                try
                {
                    // Like Color, a new style shows only at the next redraw.
                    m_LineStyle = value;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "CDynamicsHelper.LineStyle Set Failed.");
                }
                if (m_bIsLogging)
                    m_log.LogFunctionEnd("CDynamicsHelper.LineStyle");
            }
        }
        /// <summary>
        /// Public function to mirror original plan to position specified by dblAngle
        /// </summary>
        /// <param name="dblAngle">Double holds the angle to mirror to.</param>
        public void MirrorTo(Double dblAngle)
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("CDynamicsHelper.MirrorTo", this, 1);
            // Position and scale stay as they were. DragTo mirrors each object about a line
            // through the previous point at the previous angle, then rotates by the difference to
            // dblAngle. Each call mirrors again, so two MirrorTo calls at the same angle bring the
            // geometry back to where it started.
            try
            {
                //Perform the mirroring operation
                this.DragTo(m_dPreviousX, m_dPreviousY, dblAngle, true);
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.MirrorTo Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.MirrorTo");
        }
        /// <summary>
        /// Public function to move original plan to the position specified by dblX and dblY
        /// </summary>
        /// <param name="dblX">Double holds the X value to move the geometry to.</param>
        /// <param name="dblY">Double holds the Y value to move the geometry to.</param>
        public void MoveTo(Double dblX, Double dblY)
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("CDynamicsHelper.MoveTo", this, 1);
            // Passing the stored angle makes the angle difference zero, so only the move is
            // applied. For example, a previous point of (10,10) and MoveTo(15,12) shift every
            // object by (5,2).
            try
            {
                //Move the geometry
                this.DragTo(dblX, dblY, m_dPreviousAngle, false);
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.MoveTo Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.MoveTo");
        }
        /// <summary>
        /// Public function to rotate the original plan to the position specified by dblAngle
        /// </summary>
        /// <param name="dblAngle">Double holds the angle to rotate the geometry to.</param>
        public void RotateTo(Double dblAngle)
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("CDynamicsHelper.RotateTo", this, 1);
            // The pivot is the previous point and the rotation is the difference from the stored
            // angle. For example, a previous angle of 0.5 and RotateTo(0.8) rotate by 0.3, not by
            // 0.8.
            try
            {
                //Rotate the geometry
                this.DragTo(m_dPreviousX, m_dPreviousY, dblAngle, false);
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.RotateTo Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.RotateTo");
        }
        /// <summary>
        /// Public function to scale the original plan to the dblScaleFactor
        /// </summary>
        /// <param name="dblScaleFactor">Double holds the scale factor to scale the geometry by.</param>
        public void ScaleTo(Double dblScaleFactor)
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("CDynamicsHelper.ScaleTo", this, 1);
            // The scale passed to DragTo is absolute, and DragTo turns it into a ratio against the
            // last one. ScaleTo(2) followed by ScaleTo(3) scales by 2 and then by 1.5, so the
            // result is three times the original. ScaleTo(0) is read as "no scaling" because 0 is
            // DragTo's default.
            try
            {
                //Scale the geometry
                this.DragTo(m_dPreviousX, m_dPreviousY, m_dPreviousAngle, false, dblScaleFactor);
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.ScaleTo Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.ScaleTo");
        }
        /// <summary>
        /// Public function to start a collection of dynamic objects
        /// </summary>
        /// <param name="objCollection">Collection to hold the graohic objects to use for the dynamics.</param>
        /// <param name="dblX">Double to hold the initial X value to use for the dynamics.</param>
        /// <param name="dblY">Double to hold the initial Y value to use for the dynamics.</param>
        /// <param name="dblAngle">Double to hold the initial angle to use for the dynamics.</param>
        /// <param name="blnDisplayObjects">Boolean to display the objects to select.</param>
        public void StartDynamicsCollection(Collection<RADObject> objCollection, Double dblX = 0, Double dblY = 0, Double dblAngle = 0, Boolean blnDisplayObjects = false)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CDynamicsHelper.AddRectToCol", this, 5);
                m_log.LogParameter("In", "System.Double", dblX.ToString());
                m_log.LogParameter("In", "System.Double", dblY.ToString());
                m_log.LogParameter("In", "System.Boolean", blnDisplayObjects.ToString());
                m_log.LogParameter("In", "System.Double", dblAngle.ToString());
                m_log.LogParameter("In", objCollection);
            }
            // A null collection leaves everything unchanged: the earlier geometry, the tracked
            // point, angle and scale all stay as they were.
            try
            {
                //Clear the object
                if (objCollection != null)
                {
                    //Set the initial values
                    m_dInitialX = dblX;
                    // The initial point and the previous point start equal, so the first DragTo
                    // moves from (dblX, dblY). dblAngle becomes the baseline for later rotation
                    // differences and for the mirror axis.
                    m_dInitialY = dblY;
                    m_dPreviousX = dblX;
                    m_dPreviousY = dblY;
                    m_dPreviousAngle = dblAngle;
                    // A baseline of 1 makes the first ScaleTo(f) scale by f itself. It also keeps
                    // the stored factor non-zero, which the division in DragTo needs.
                    m_dPreviousScaleFactor = 1;
                    //Create the object
                    m_objColGeom = new Collection<RADObject>();
                    //Loop thru the objects
                    foreach (RADObject obj in objCollection)
                        this.BuildGeometry(obj);
                    //Check if we need to display the geometry objects
                    if (blnDisplayObjects)
                        this.DisplayGeometry();
                }
            }
            catch (Exception e)
            {
                // Replacing m_objColGeom above does not clear the display, so the old frame stays
                // visible until the next redraw when blnDisplayObjects is false.
                HandleRADError(e, "CDynamicsHelper.StartDynamicsCollection Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.StartDynamicsCollection");
        }
        /// <summary>
        /// Public function to start single graphics object dynamics
        /// </summary>
        /// <param name="objgraphic">Graphic object to use to display dynamics.</param>
        /// <param name="dblX">Double to hold the initial X value to use for the dynamics.</param>
        /// <param name="dblY">Double to hold the initial Y value to use for the dynamics.</param>
        public void StartDynamics(RADObject objgraphic, Double dblX, Double dblY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CDynamicsHelper.AddRectToCol", this, 3);
                m_log.LogParameter("In", "System.Double", dblX.ToString());
                m_log.LogParameter("In", "System.Double", dblY.ToString());
                m_log.LogParameter("In", objgraphic);
            }
            // Unlike StartDynamicsCollection, this always builds a new collection and displays it
            // at once. A null objgraphic makes the Type access throw after the values below are
            // reset, so no new geometry is built.
            try
            {
                //Set the initial values
                m_dInitialX = dblX;
                m_dInitialY = dblY;
                m_dPreviousX = dblX;
                m_dPreviousY = dblY;
                // The angle baseline is 0 unless the symbol cases below replace it with the
                // object's own angle.
                m_dPreviousAngle = 0;
                m_dPreviousScaleFactor = 1;
                //Holds the object passed to us
                dynamic objDynGraphic = objgraphic;
                //Determine the type of RAD object we received and set the Angle as needed
                switch ((ObjectType)(int)objDynGraphic.Type)
                {
                    // For symbols the stored angle starts at the symbol's own angle. RotateTo and
                    // MirrorTo are then measured from that angle: a symbol at 0.4 rotated with
                    // RotateTo(0.4) does not turn.
                    case ObjectType.igSymbol2d:
                    case ObjectType.ObjectTypeSymbol2dVariable:
                        {
                            // Reading the angle has its own try, so a failure keeps the angle at 0
                            // and the geometry is still built and shown.
                            try
                            {
                                //We do not know the angle so get it from the object
                                m_dPreviousAngle = objDynGraphic.Angle;
                            }
                            catch (Exception e)
                            {
                                HandleRADError(e, "CDynamicsHelper.StartDynamics Failed.Failed to get the Angle.");
                            }
                            break;
                        }
                }
                //Create the object
                m_objColGeom = new Collection<RADObject>();
                //Build the geometry
                this.BuildGeometry(objgraphic);
                //Display the geometry
                this.DisplayGeometry();
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.StartDynamics Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.StartDynamics");
        }
        /// <summary>
        /// Public function to drag the objects to its new location
        /// </summary>
        /// <param name="dblX">Double to hold the X location to drag the objects to.</param>
        /// <param name="dblY">Double to hold the Y location to drag the objects to.</param>
        /// <param name="dblAngle">Double to hold the angle to use for dragging the object.</param>
        /// <param name="blnMirror">Boolean to determine if we should mirror the object or not.</param>
        /// <param name="dblScaleFactor">Double to hold the scale factor to use for dragging.</param>
        public void DragTo(Double dblX, Double dblY, Double dblAngle, Boolean blnMirror, Double dblScaleFactor = 0)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CDynamicsHelper.DragTo", this, 5);
                m_log.LogParameter("In", "System.Double", dblX.ToString());
                m_log.LogParameter("In", "System.Double", dblY.ToString());
                m_log.LogParameter("In", "System.Double", dblAngle.ToString());
                m_log.LogParameter("In", "System.Boolean", blnMirror.ToString());
                m_log.LogParameter("In", "System.Double", dblScaleFactor.ToString());
            }
            // Each object is changed in place and step by step. It is first scaled about the
            // previous point, then mirrored, then rotated by the angle difference about the
            // previous point, and last moved from the previous point to (dblX, dblY). All pivots
            // use the previous point while the geometry still sits there; moving first would pivot
            // about a point the geometry has already left. The rotation is skipped when
            // RADHelper.AreEqual treats the difference as zero.
            Double dblDiffAngle = 0;
            Double dblScaleRatio = 0;
            // Example: from a previous point of (0,0), angle 0 and scale 1,
            // DragTo(10,5,0.25,false,2) scales by 2 about (0,0), rotates by 0.25 about (0,0), and
            // moves by (10,5). The stored state then becomes (10,5), 0.25 and 2.
            try
            {
                //Define the object
                m_objMirrorAxis.DefineByPointAngleLength(m_dPreviousX, m_dPreviousY, m_dPreviousAngle, 1);

                //Get the angle delta
                dblDiffAngle = dblAngle - m_dPreviousAngle;

                //Check if we need to compute a scale factor ratio
                if (dblScaleFactor!=0)
                {
                    // The stored factor is never zero, because it starts at 1 and is only replaced
                    // by a non-zero dblScaleFactor, so this division is defined. For example, a
                    // stored 2 and a new 3 give a ratio of 1.5.
                    dblScaleRatio = dblScaleFactor / m_dPreviousScaleFactor;
                    m_objTransform.DefineByScale2d(dblScaleRatio, m_dPreviousX, m_dPreviousY);
                }
                //Loop thru the geometry objects
                foreach (dynamic obj in m_objColGeom)
                {
                    dynamic pReturnc;
                    //Perform any needed scaling operation
                    if (dblScaleRatio != 0 && dblScaleRatio != 1)
                    {
                        // A ratio of 0 means no factor was given, and a ratio of 1 means the
                        // factor has not changed; both skip the transform. A failed transform is
                        // reported here and the object is still mirrored, rotated and moved.
                        try
                        {
                            obj.Transform(m_objTransform, out pReturnc);
                        }
                        catch (Exception e)
                        {
                            HandleRADError(e, "CDynamicsHelper.DragTo Failed.Failed to transform the object.");
                        }
                    }
                    //Check if we need to mirror the object
                    if (blnMirror)
                        obj.Mirror(m_objMirrorAxis);
                    //Check if there is a need to rotate the object
                    if (!RADHelper.AreEqual(dblDiffAngle, 0))
                        obj.Rotate((double)dblDiffAngle, m_dPreviousX, m_dPreviousY);
                    //Move the object
                    obj.Move(m_dPreviousX, m_dPreviousY, dblX, dblY);
                }
                //Display the dynamic objects
                this.DisplayGeometry();
                //Set the previous values
                m_dPreviousX = dblX;
                // These values are written only after every object has been processed and the
                // display redrawn. An exception that escapes the loop skips them, so the previous
                // values stay as they were.
                m_dPreviousY = dblY;
                // A dblScaleFactor of 0 leaves the stored factor unchanged, so a later ScaleTo
                // still computes its ratio against the last real scale.
                m_dPreviousAngle = dblAngle;
                //Check if we need to set the scale factor
                if (dblScaleFactor != 0)
                    m_dPreviousScaleFactor = dblScaleFactor;
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.DragTo Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.DragTo");
        }
        /// <summary>
        /// Public function to end the dynamics
        /// </summary>
        public void EndDynamics()
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("CDynamicsHelper.EndDynamics", this, 0);
            // The collection object is kept but emptied, so a later DragTo before a new Start only
            // redraws an empty display. The geometry objects are removed from the collection
            // without being disposed.
            try
            {
                //Clear the display
                m_objDynDisp.Clear();
                //Remove the objects from the collection
                if (m_objColGeom != null)
                {
                    // Removing from the last index down means no element shifts position during
                    // removal.
                    for (var i = m_objColGeom.Count - 1; i >= 0; i--)
                        m_objColGeom.RemoveAt(i);
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "CDynamicsHelper.EndDynamics Failed.");
            }
            if (m_bIsLogging)
                m_log.LogFunctionEnd("CDynamicsHelper.EndDynamics");
        }
        /// <summary>
        /// Public getter to return the display layers collection
        /// </summary>
        public CDisplayLayers DisplayLayers
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CDynamicsHelper.DisplayLayers", this, 1);
                CDisplayLayers objReturn = null;
                try
                {
                    // This is always the single instance created in the constructor, so layers a
                    // caller adds to it are the ones BuildGeometry checks through Find. After
                    // Dispose it is null.
                    objReturn = m_objDynaDispLayers;
                }
                catch (Exception e)
                {
                    HandleRADError(e, "Error in CDynamicsHelper.DisplayLayers");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", objReturn);
                    m_log.LogFunctionEnd("CDynamicsHelper.DisplayLayers");
                }
                return objReturn;
            }
        }
        /// <summary>
        /// Private function to build the geometry for the passed in object
        /// </summary>
        /// <param name="objGraphic">Graphic object to use to create the geometry.</param>
        public void BuildGeometry(RADObject objGraphic)
        {
            //Local objects need to be scoped outside try catch
            dynamic objDygObj_Dy = objGraphic;
            Double dblminx = default(double);
            Double dblminy = default(double);
            Double dblmaxx = default(double);
            Double dblmaxy = default(double);
            KeyPointType keyPointType = default(KeyPointType);
            HandleType handleType = default(HandleType);
            Int32 Anz = 0;
            // There are three routes. Curve types from HasGeometryType add their own geometry when
            // their layer is displayable. Groups, patterns and symbols are walked into. Text,
            // point and raster types become a closed outline or a bounding rectangle. Any other
            // type adds nothing.
            try
            {
                // Returning here adds nothing for a null object; no member of the dynamic
                // reference has been read yet.
                if (objGraphic == null)
                    return;
                //Determine the type of graphic object we received
                ObjectType objType = (ObjectType)(int)objDygObj_Dy.Type;
                //The set of objects that retruns a RADObject
                if (HasGeometryType(objType))
                {
                    //Check if the layer is displayable
                    if (m_objDynaDispLayers.Find((DrawingObjectBase)objGraphic))
                    {
                        // A failure here skips only this object; the others in a group or
                        // collection are still built.
                        try
                        {
                            //Get the geometry
                            objGraphic = objDygObj_Dy.GetGeometry();
                            //Add the object to the collection
                            m_objColGeom.Add(objGraphic);
                        }
                        catch (Exception e)
                        {
                            HandleRADError(e, "Failed to get the Geometry");
                        }
                    }
                }
                else
                {
                    switch (objType)
                    {
                        case ObjectType.igLinearPattern:
                            //Only the first drawing object of the pattern is used
                            this.BuildGeometry(((DependencyObject)objGraphic).DrawingObjects[0]);
                            break;
                        // Each member goes back through BuildGeometry, so nested groups are walked
                        // fully and every member gets its own layer check.
                        case ObjectType.igGroup:
                            foreach (RADObject obj in (Group)objGraphic)
                                this.BuildGeometry(obj);
                            break;
                        // Symbol geometry is added without a layer check. The call must replace
                        // ObjGeom with a Collection<RADObject>; otherwise the cast throws and the
                        // outer catch skips the symbol. Anz starts at 0, so nothing is added
                        // unless the call sets a count.
                        case ObjectType.igSymbol2d:
                            object ObjGeom;
                            object[] ObjGeom_va = new object[1];
                            ObjGeom = ObjGeom_va;
                            ((Symbol2d)objGraphic).GetGeometryServiceObjects(out Anz, out ObjGeom);
                            Collection<RADObject> colGeom = (Collection<RADObject>)ObjGeom;
                            // The loop counter runs from 1 to Anz and the index is shifted down by
                            // one. Anz = 3 copies items 0, 1 and 2.
                            for (var r = 1; r <= Anz; r++)
                                m_objColGeom.Add(colGeom[r - 1]);
                            break;
                        // Variable symbols are not read as a whole; their member drawing objects
                        // are walked one by one, each with its own type and layer handling.
                        case ObjectType.ObjectTypeSymbol2dVariable:
                            foreach (RADObject obj in (System.Collections.IEnumerable)((DependencyObject)objGraphic).DrawingObjects)
                                this.BuildGeometry(obj);
                            break;
                        case ObjectType.igTextBox:
                        case ObjectType.ObjectTypePointSymbol:
                        case ObjectType.ObjectTypeImagePoint:
                        case ObjectType.ObjectTypeRasterHeader:
                        case ObjectType.ObjectTypeRasterMaskRef:
                        case ObjectType.ObjectTypeRasterRef:
                        case ObjectType.ObjectTypePointCloud:
                            Boolean blnDisplayable;
                            //Check the layer id
                            if (objType == ObjectType.ObjectTypeRasterHeader || objType == ObjectType.ObjectTypeRasterMaskRef)
                                blnDisplayable = true;
                            else
                                blnDisplayable = m_objDynaDispLayers.Find((DrawingObjectBase)objGraphic);
                            //Check if we need to build the geometry
                            if (blnDisplayable)
                            {
                                //We have to do things differently for each object - performance has to be managed
                                switch (objType)
                                {
                                    case ObjectType.igTextBox:
                                        {
                                            TextBox objText = (TextBox)objGraphic;
                                            // Two slots per key point, for X then Y, hold the flat
                                            // coordinate array that DefineByPoints reads below.
                                            Double[] dblVertices = new double[((DrawingObjectBaseEx)objText).KeyPointCount * 2];
                                            // The range yields KeyPointCount indices starting at
                                            // 0. With 5 key points, i runs 0 to 4.
                                            foreach (var i in Enumerable.Range(0, ((DrawingObjectBaseEx)objText).KeyPointCount - 1 + 1))
                                            {
                                                // Index i fills slots 2i and 2i+1, so i = 3 writes
                                                // slots 6 and 7.
                                                var dblValue = 2 * i;
                                                //Have to deal with the first and last point - since the polygon has to be closed
                                                if (i == (((DrawingObjectBaseEx)objText).KeyPointCount - 1))
                                                    ((DrawingObjectBase)objText).GetKeyPoint(0, out dblminx, out dblminy, out dblmaxx, out keyPointType, out handleType);
                                                else
                                                    ((DrawingObjectBase)objText).GetKeyPoint(i, out dblminx, out dblminy, out dblmaxx, out keyPointType, out handleType);

                                                dblVertices[dblValue] = dblminx;
                                                dblVertices[dblValue + 1] = dblminy;
                                            }
                                            //Create the Linestring geometry to display
                                            m_objLinestrGeom2d = m_objGeometryServices.CreateLineStringGeometry2d();
                                            // The count given is the number of points, not the
                                            // number of doubles, so it matches the array built
                                            // above, which is twice as long.
                                            m_objLinestrGeom2d.DefineByPoints(((DrawingObjectBaseEx)objText).KeyPointCount, dblVertices);
                                            //Set the object for the collection
                                            m_objColGeom.Add(m_objLinestrGeom2d);
                                            break;
                                        }
                                    // Non-text types here are shown as their axis-aligned bounding
                                    // box with angle 0. A range from (2,3) to (7,5) gives a 5 by 2
                                    // rectangle with its lower-left corner at (2,3).
                                    default:
                                        {
                                            //Get the drawing object
                                            DrawingObjectBase obj = (DrawingObjectBase)objGraphic;
                                            //Get the Ranges
                                            obj.Range(out dblminx, out dblminy, out dblmaxx, out dblmaxy);
                                            Double dblWidth = dblmaxx - dblminx;
                                            Double dblHeight = dblmaxy - dblminy;
                                            Double dblAngle = 0;
                                            //Add the geometry to the collection
                                            AddRectToCol(objGraphic, dblminx, dblminy, dblWidth, dblHeight, dblAngle);
                                            break;
                                        }
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, " Failed at CDynamicsHelper.BuildGeometry");
            }
        }
        /// <summary>
        /// Public function to determine if the RADObject type passed in has an associated geometry object
        /// </summary>
        /// <param name="objType">ObjectType to test.</param>
        /// <returns>True if the object type has an associated geometry object.</returns>
        public Boolean HasGeometryType(ObjectType objType)
        {
            // Only these curve types make BuildGeometry call GetGeometry directly; any other type
            // falls through to the special cases in BuildGeometry or adds nothing. The method is
            // public, so callers can run the same test.
            Boolean blnReturn = false;
            try
            {
                switch (objType)
                {
                    case ObjectType.igArc2d:
                    case ObjectType.igBoundary2d:
                    case ObjectType.igBsplineCurve2d:
                    case ObjectType.igCircle2d:
                    case ObjectType.igFittedCurve2d:
                    case ObjectType.igEllipse2d:
                    case ObjectType.igLine2d:
                    case ObjectType.igLineString2d:
                    case ObjectType.ObjectTypeTrace:
                        blnReturn = true;
                        break;
                    default:
                        blnReturn = false;
                        break;
                }
            }
            catch (Exception e)
            {
                HandleRADError(e, "Failed at CDynamicsHelper.HasGeometryType");
            }
            return blnReturn;
        }
        #region IDisposable Implementation
        /// <summary>Disposes of the object</summary>
        void IDisposable.Dispose()
        {
            // Dispose is implemented explicitly, so callers must go through IDisposable, for
            // example with a using block. SuppressFinalize stops the finalizer from running the
            // cleanup a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposes of resources held by the class
        /// </summary>
        /// <param name="bDisposing">TRUE if the object is to be disposed; otherwise FALSE.</param>
        private void Dispose(Boolean bDisposing)
        {
            // The flag makes repeated calls do nothing. EndDynamics runs only when a collection
            // exists, so an instance that never started dynamics never touches the display, which
            // is null if Initialize was never called.
            if (!m_bDisposed)
            {
                //We are Disposing!
                if (m_objColGeom != null) EndDynamics();
                // The layers are emptied before the reference is dropped, so anyone still holding
                // the DisplayLayers instance sees an empty collection.
                m_objDynaDispLayers.Clear();
                m_objColGeom = null;
                m_objDynaDispLayers = null;
                if (m_objTransform != null)
                    ((IDisposable)m_objTransform).Dispose();
                if (m_objMirrorAxis != null)
                    ((IDisposable)m_objMirrorAxis).Dispose();
                // Only the most recent rectangle and linestring are held in these fields; earlier
                // ones were left in the collection, which EndDynamics emptied above.
                if (m_objRectGeom2d != null)
                    ((IDisposable)m_objRectGeom2d).Dispose();
                if (m_objLinestrGeom2d != null)
                    ((IDisposable)m_objLinestrGeom2d).Dispose();
                m_objTransform = null;
                m_objMirrorAxis = null;
                m_objRectGeom2d = null;
                m_objLinestrGeom2d = null;
                // The geometry services come from the application in Initialize, so only the
                // reference is dropped and nothing is disposed.
                m_objGeometryServices = null;
                m_bDisposed = true;
            }
        }
        #endregion
    }
}
