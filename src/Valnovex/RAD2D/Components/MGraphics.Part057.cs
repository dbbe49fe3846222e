/*
 * Static helpers that sort drawing objects by the integer codes from
 * MSymbolLabel.GetTypeOfDynamic, read marker attribute sets on points, text boxes and labels, and
 * reshape connectors and curves around a dropped graphic. GetRangeRectangle is the geometric core:
 * PointIsInsideObjectRange, GetIntersection and SplitCurve all work on the closed outline it
 * returns. SplitElement hands connectors to SplitConnector and everything else to SplitCurve.
 * SplitConnector then calls GetConnectPoints, CreatesLoop, GetClosestConnectPointIndex and
 * GetAngleIndex to reattach the cut ends. Every method logs entry and exit when logging is on and
 * sends exceptions to Logger.HandleRADError without rethrowing, so callers get default results
 * (false, 0 or null) on failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Valnovex.RAD2D;

using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.RAD2D.Components.Connector;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SessionManager;
using Valnovex.RAD2D.Components.LocateHelper;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// Holds only static members and constants; no method reads or writes instance state, so
    /// callers never create an instance.
    /// </summary>
    partial class MGraphics : RADObject
    {
        /// <summary>
        /// Absolute tolerance shared by AlmostEqual, PointsEqual and AngleRange: two values closer
        /// than 1e-6 count as equal.
        /// </summary>
        internal const double EXACT_TOLERANCE = 0.000001;

        #region Attribute Keys
        /// <summary>
        /// Names of attribute sets and attributes looked up by the methods below. For _DragPoint,
        /// _ConnectPoint, _DropPoint, _SmartText and _Behaviors, the presence of the set alone
        /// classifies an object. Order, Default, _IsLabel and _GraphicsFitToText are attributes
        /// read inside such sets.
        /// </summary>
        internal const string STR__DragPoint = "_DragPoint";
        internal const string STR_Order = "Order";
        internal const string STR__Behaviors = "_Behaviors";
        internal const string STR__GraphicsFitToText = "_GraphicsFitToText";
        internal const string STR__IsLabel = "_IsLabel";
        internal const string STR__ConnectPoint = "_ConnectPoint";
        internal const string STR__DropPoint = "_DropPoint";
        internal const string STR_Default = "Default";
        internal const string STR__SmartText = "_SmartText";

        #endregion

        #region Object Type Codes
        /// <summary>
        /// Codes compared with GetTypeOfDynamic results and cast to ObjectType for
        /// DrawingObjectsByType. They must match the host's type values exactly. The grouped names
        /// below are families that the predicate methods accept or reject together.
        /// </summary>
        private const int TYPE_POINT = -1728529392;
        private const int TYPE_LINESTRING = -126503776;
        private const int TYPE_CONNECTOR = -773244111;
        private const int TYPE_RECTANGLE = 910407728;
        private const int TYPE_TEXTBOX = 2004510816;
        private const int TYPE_SYMBOL2D = 1906059870;
        private const int TYPE_SMARTLABEL = -694205729;
        private const int TYPE_GROUP = -637360432;
        private const int TYPE_CUSTOMOBJECT = -1744936111;
        private const int TYPE_RELRENDERTOGEOMETRY = 488188096;

        /// <summary>
        /// The six curve codes are accepted together by HasGeometryType, HasRelationships and
        /// HasLayer.
        /// </summary>
        private const int TYPE_CURVE_CIRCLE = -1876241792;
        private const int TYPE_CURVE_BSPLINE = -1803336960;
        private const int TYPE_CURVE_ARC = -1654322688;
        private const int TYPE_CURVE_ELLIPSE = -1555480560;
        private const int TYPE_CURVE_ELLIPTICALARC = -566911424;
        private const int TYPE_CURVE_LINE = 760091584;

        /// <summary>
        /// The eighteen relation codes make IsRelationType true and make IsValidObject return
        /// false.
        /// </summary>
        private const int TYPE_RELATION_SYMMETRIC = -1337543808;
        private const int TYPE_RELATION_EQUAL = -1337543803;
        private const int TYPE_RELATION_COLINEAR = -1337543801;
        private const int TYPE_RELATION_VERTICALALIGN = -1179755088;
        private const int TYPE_RELATION_FIX = -902087584;
        private const int TYPE_RELATION_HORIZONTALALIGN = -401894992;
        private const int TYPE_RELATION_FILLET = -367594016;
        private const int TYPE_RELATION_HORIZONTAL = -280074960;
        private const int TYPE_RELATION_VERTICAL = -83892864;
        private const int TYPE_RELATION_POINTON = 273497200;
        private const int TYPE_RELATION_PARALLEL = 463670656;
        private const int TYPE_RELATION_PERPENDICULAR = 640124384;
        private const int TYPE_RELATION_TANGENT = 709097856;
        private const int TYPE_RELATION_KEYPOINT = 768508992;
        private const int TYPE_RELATION_SET = 769466240;
        private const int TYPE_RELATION_INTERSECT = 1166881824;
        private const int TYPE_RELATION_CHAMFER = 1650559520;
        private const int TYPE_RELATION_CONCENTRIC = 1679388272;

        /// <summary>
        /// IsValidObject rejects these three codes, while HasLayer still accepts them.
        /// </summary>
        private const int TYPE_NONSELECTABLE_BALLOON = 384307874;
        private const int TYPE_NONSELECTABLE_BOUNDARY = 515045920;
        private const int TYPE_NONSELECTABLE_LEADER = 1421415312;

        /// <summary>
        /// These codes are accepted only by HasLayer.
        /// </summary>
        private const int TYPE_LAYERED_SIMPLEDEPENDENCYOBJECT = -1253130051;
        private const int TYPE_LAYERED_FITTEDCURVE = -822504112;
        private const int TYPE_LAYERED_COMPLEXSTRING = 928044128;
        private const int TYPE_LAYERED_SIMPLEGRAPHICSBAG = 1412436700;
        private const int TYPE_LAYERED_SMARTFRAME = 1532309040;

        #endregion

        /// <summary>
        /// Pairs the integer taken from an A-named connect attribute with its angle offset from the
        /// comparison angle, already normalised by AngleRange. GetAngleIndex fills a list of these
        /// and picks the entry with the smallest absolute offset.
        /// </summary>
        private class dConnectPointData
        {
            internal double dAngle;
            internal int iIndex;
        }

        #region MGraphics specific methods
        /// <summary>
        /// Returns a closed five-vertex outline of the graphic's range box, or null when the
        /// graphic or geometry services are missing or any step throws. For a rotated symbol or
        /// smart label with bRotated set, the object is turned back by its normalised angle so the
        /// box is measured axis-aligned. The outline is then turned forward again, giving an
        /// oriented box. PointIsInsideObjectRange and SplitCurve dispose the outline they receive.
        /// </summary>
        internal static LineStringGeometry2d GetRangeRectangle(dynamic objGraphic, Application radApplication, bool bRotated = true)
        {
            //output
            LineStringGeometry2d Final = null;
            //temporary variables
            GeometryServices GeometryServices = null;
            int ntype;
            double angle;
            TextBox temp2;
            double dRangeAngle;
            double uleft;
            double rright;
            double lbottom;
            double ttop;
            Symbol2d symbolobj;
            SmartLabel.SmartLabel smartlabelobj;
            double[] points;
            LineStringGeometry2d output;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.GetRangeRectangle", null, 3);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", radApplication);
                Logger.m_log.LogParameter("System.Boolean", bRotated);
            }

            if (objGraphic != null)
            {
                if (radApplication != null)
                    GeometryServices = radApplication.GeometryServices;

                if (GeometryServices != null)
                {
                    try
                    {
                        // The type code decides where the angle is read from and whether the
                        // rotate-measure-rotate path is tried.
                        ntype = MSymbolLabel.GetTypeOfDynamic(objGraphic);

                        angle = 0.0;
                        // Text boxes expose RotationAngle. Every other type is read through the
                        // dynamic Angle member, so a type without it throws and the catch leaves
                        // the result null.
                        if (ntype == TYPE_TEXTBOX)
                        {
                            temp2 = (TextBox)objGraphic;
                            angle = temp2.RotationAngle;
                        }
                        else
                            angle = objGraphic.Angle;

                        // These zero starts matter: dRangeAngle staying zero is the signal below
                        // to take the plain extents, and the extents must be set on every path
                        // before the outline is built.
                        dRangeAngle = 0.0;
                        uleft = 0.0;
                        lbottom = 0.0;
                        rright = 0.0;
                        ttop = 0.0;

                        if (ntype == TYPE_SYMBOL2D || ntype == TYPE_SMARTLABEL)
                        {
                            // Only a real rotation is undone; an angle within 1e-6 of zero goes
                            // straight to the plain Range call below.
                            if (bRotated && !AlmostEqual(angle, 0.0, EXACT_TOLERANCE))
                            {
                                // Normalising keeps the undo rotation short; for example, an angle
                                // of 3π/2 becomes -π/2 before the object is turned back.
                                dRangeAngle = AngleRange(angle);
                                // Document recalculation is switched off around the temporary
                                // rotation. It is switched back on after the try block whether or
                                // not this branch ran.
                                radApplication.ActiveDocument.CalculateOff();
                                if (ntype == TYPE_SYMBOL2D)
                                {
                                    symbolobj = (Symbol2d)objGraphic;
                                    // Rotating about the origin by the negative angle, measuring,
                                    // then rotating by the same positive amount leaves the symbol
                                    // where it started. The extents read in between are the
                                    // axis-aligned box of the unrotated pose.
                                    symbolobj.Rotate(-1.0 * dRangeAngle, 0.0, 0.0);
                                    symbolobj.Range(out uleft, out lbottom, out rright, out ttop);
                                    symbolobj.Rotate(dRangeAngle, 0.0, 0.0);
                                }
                                else
                                {
                                    smartlabelobj = (SmartLabel.SmartLabel)objGraphic;
                                    smartlabelobj.Rotate(-1.0 * dRangeAngle, 0.0, 0.0);
                                    smartlabelobj.Range(out uleft, out lbottom, out rright, out ttop);
                                    smartlabelobj.Rotate(dRangeAngle, 0.0, 0.0);
                                }
                            }
                        }

                        // Unrotated symbols and labels, and every other type, take their extents
                        // directly here.
                        if (AlmostEqual(dRangeAngle, 0.0, EXACT_TOLERANCE) == true)
                        {
                            objGraphic.Range(out uleft, out lbottom, out rright, out ttop);
                        }

                        // Five x,y pairs close the ring. For example, extents left 0, bottom 0,
                        // right 4, top 2 give (0,2), (4,2), (4,0), (0,0) and back to (0,2).
                        points = new double[10] { uleft, ttop, rright, ttop, rright, lbottom, uleft, lbottom, uleft, ttop };

                        output = GeometryServices.CreateLineStringGeometry2d();
                        output.DefineByPoints(5, points);

                        // Rotating the outline about the origin by the same angle lays it back
                        // over the rotated object, so callers test against an oriented box rather
                        // than an axis-aligned one.
                        if (bRotated && !AlmostEqual(dRangeAngle, 0.0, EXACT_TOLERANCE))
                            output.Rotate(dRangeAngle, 0, 0);

                        Final = output;
                        points = null;
                        GeometryServices = null;
                    }
                    catch (Exception ex)
                    {
                        Logger.HandleRADError(ex, "Error in MGraphics.GetRangeRectangle");
                    }
                    radApplication.ActiveDocument.CalculateOn();
                }
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.GetRangeRectangle");
            }

            return Final;
        }

        /// <summary>
        /// Inclusive absolute comparison: a difference exactly equal to the tolerance still counts
        /// as equal. For example, a = 1.0000005 and b = 1 differ by 5e-7, which is at most 1e-6, so
        /// the result is true.
        /// </summary>
        internal static bool AlmostEqual(double a, double b, double tolerance = 0.000001)
        {
            bool Final = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.AlmostEqual", null, 3);
                Logger.m_log.LogParameter("System.Double", a);
                Logger.m_log.LogParameter("System.Double", b);
                Logger.m_log.LogParameter("System.Double", tolerance);
            }

            if (Math.Abs(a - b) <= tolerance)
                Final = true;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Boolean", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.AlmostEqual");
            }

            return Final;
        }

        /// <summary>
        /// Brings an angle in radians into the half-open range from -π up to π by adding or
        /// subtracting 2π until it fits. A value within tolerance of π maps to -π; a value within
        /// tolerance of -π is kept. For example, 7.0 becomes about 0.717, and -4.0 becomes about
        /// 2.283.
        /// </summary>
        internal static double AngleRange(double angle)
        {
            double Final = 0.0;

            bool bFlag = false;

            double PiMult2 = Math.PI * 2.0;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.AngleRange", null, 1);
                Logger.m_log.LogParameter("System.Double", angle);
            }

            do
            {
                if (angle < -1.0 * Math.PI && AlmostEqual(angle, (-1.0 * Math.PI), EXACT_TOLERANCE) == false)
                    angle += PiMult2;

                if (angle >= 1.0 * Math.PI || AlmostEqual(angle, (1.0 * Math.PI), EXACT_TOLERANCE) == true)
                    angle -= PiMult2;

                // The exit test repeats both range tests, so angles several turns away, such as
                // 9π, take several passes: 9π, 7π, 5π, 3π, π, then -π.
                if ((angle < -1.0 * Math.PI && AlmostEqual(angle, (-1.0 * Math.PI), EXACT_TOLERANCE) == false)
                    || angle >= 1.0 * Math.PI || AlmostEqual(angle, (1.0 * Math.PI), EXACT_TOLERANCE) == true)
                    bFlag = false;
                else
                    bFlag = true;
            }
            while (!bFlag);

            Final = angle;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Double", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.AngleRange");
            }

            return Final;
        }

        //Determines if the two sets of x-y coordinates represent the same position
        internal static bool PointsEqual(double X1, double Y1, double X2, double Y2)
        {
            //output variable
            bool returnValue = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.PointsEqual", null, 4);
                Logger.m_log.LogParameter("System.Double", X1);
                Logger.m_log.LogParameter("System.Double", Y1);
                Logger.m_log.LogParameter("System.Double", X2);
                Logger.m_log.LogParameter("System.Double", Y2);
            }

            // Each axis is tested on its own, so the match window is a square of half-width 1e-6,
            // not a circle; (0,0) and (1e-6,1e-6) count as the same position.
            double distx = Math.Abs(X1 - X2);
            double disty = Math.Abs(Y1 - Y2);

            if (distx <= EXACT_TOLERANCE && disty <= EXACT_TOLERANCE)
                returnValue = true;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Boolean", returnValue);
                Logger.m_log.LogFunctionEnd("MGraphics.PointsEqual");
            }

            return returnValue;
        }

        //Determines if the x-y coordinates match one of the object's key points
        internal static bool PointIsKeyPoint(dynamic obj, double dPointX, double dPointY)
        {
            // Walks the object's key points in index order and stops at the first whose x,y
            // matches within PointsEqual. The z value, key point type and handle type are read but
            // never compared. An object without KeyPointCount throws inside the try, which logs
            // the error and returns false.
            bool Final = false;

            double tempX = 0.0;
            double tempY = 0.0;
            double tempZ = 0.0;
            KeyPointType tempType = 0;
            HandleType tempHandle = 0;
            bool bMatch = false;

            int i;
            int iType;
            Connector.Connector objConnector;
            KeyPointType kptTemp;
            HandleType htTemp;
            DrawingObjectBase objBase;
            LineString2d line2D;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.PointIsKeyPoint", null, 2);
                Logger.m_log.LogParameter("object", obj);
                Logger.m_log.LogParameter("System.Double", dPointX);
                Logger.m_log.LogParameter("System.Double", dPointY);
            }

            try
            {
                i = 0; //this loop only works for objects that have keypoints   
                while (i < obj.KeyPointCount)
                {
                    // Connectors are read through their own GetKeyPoint. Every other type is cast
                    // to DrawingObjectBase, so an object that is neither throws here and the
                    // result is false.
                    iType = MSymbolLabel.GetTypeOfDynamic(obj);

                    if (iType == TYPE_CONNECTOR)
                    {
                        objConnector = (Connector.Connector)obj;
                        kptTemp = 0;
                        htTemp = 0;
                        objConnector.GetKeyPoint(i, out tempX, out tempY, out tempZ, out kptTemp, out htTemp);
                        tempType = kptTemp;
                        tempHandle = htTemp;
                    }
                    else
                    {
                        objBase = (DrawingObjectBase)obj;
                        objBase.GetKeyPoint(i, out tempX, out tempY, out tempZ, out tempType, out tempHandle);
                    }

                    bMatch = PointsEqual(dPointX, dPointY, tempX, tempY);

                    if (bMatch == true)
                    {
                        if (iType == TYPE_LINESTRING)
                        {
                            line2D = (LineString2d)obj;
                            // Line strings match only at their ends. For example, with five key
                            // points, indices 0 and 4 can return true, while a match at 1 to 3 is
                            // skipped and the walk goes on.
                            if (i == 0 || i == line2D.KeyPointCount - 1)
                            {
                                Final = true;
                                break;
                            }
                        }
                        else
                        {
                            Final = true;
                            break;
                        }
                    }

                    i++;
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in MGraphics.PointIsKeyPoint");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Boolean", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.PointIsKeyPoint");
            }

            return Final;
        }

        //Finds all the _DragPoints in the SL, sorts them into order by the _Order attribute, and outputs an array of their geometries.
        internal static void FindAllDragPoints(dynamic objToProcess, Application radApplication, out PointGeometry2d[] arrDragPoints, out int iNumDragPoints)
        {
            //output variables
            arrDragPoints = null; //init output
            // Both outputs are reset first. An object that is neither a smart label nor a symbol
            // leaves them null and zero. When candidates exist, the array is sized to all of them
            // and may end in unused null slots, so callers must read only the first iNumDragPoints
            // entries.
            iNumDragPoints = 0;

            //scratch variables

            Point2d tempPoint2d = null;
            // Holds every candidate Point2d before the _DragPoint filter. Its order is the order
            // of enumeration, which the sort on Order replaces afterwards.
            List<Point2d> centralList = new List<Point2d>();

            Group group = null;

            PointGeometry2d dtempPtGeom = null;
            GeometryServices GeometryServices = null;

            long[] arrOrders = null;
            long order = 0;
            int i = 0;
            int j = 0;
            long tempOrder = 0;

            int iType;
            SmartLabel.SmartLabel sltemp;
            DrawingObjects drawingObjs;
            DrawingObjectBase drawingObj;
            Symbol2d temp2;
            int itemp;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.FindAllDragPoints", null, 4);
                Logger.m_log.LogParameter("object", objToProcess);
                Logger.m_log.LogParameter("object", radApplication);
                Logger.m_log.LogParameter<PointGeometry2d>("object", arrDragPoints);
                Logger.m_log.LogParameter("System.Int32", iNumDragPoints);
            }

            try
            {
                if (radApplication != null)
                {
                    GeometryServices = radApplication.GeometryServices;
                }
                // Missing geometry services abort through the outer catch, so the outputs stay
                // null and zero.
                if (GeometryServices == null)
                {
                    throw new Exception("MGraphics.FindAllDragPoints failed due to null GeometryServices ");
                }

                iType = MSymbolLabel.GetTypeOfDynamic(objToProcess);
                // Smart labels are searched one level down only: their direct Point2d children,
                // and the points of any child symbol, found by the same rules used for a symbol
                // passed in directly.
                if (iType == TYPE_SMARTLABEL)
                {
                    sltemp = (SmartLabel.SmartLabel)objToProcess;
                    drawingObjs = sltemp.DrawingObjects;
                    foreach (DrawingObjectBase temp in drawingObjs)
                    {
                        drawingObj = temp;
                        if (drawingObj != null)
                        {
                            if ((int)drawingObj.Type == TYPE_SYMBOL2D)
                            {
                                temp2 = (Symbol2d)drawingObj;
                                // A symbol with representations gives points only when it holds
                                // exactly one group, and then only the points directly in that
                                // group; zero groups or several groups give nothing. A symbol
                                // without representations gives its own typed points.
                                if (temp2.RepresentationCount > 0)
                                {
                                    if (temp2.DrawingObjectsByType((ObjectType)TYPE_GROUP).Count == 1)
                                    {
                                        group = (Group)temp2.DrawingObjectsByType((ObjectType)TYPE_GROUP)[0];
                                        foreach (DrawingObjectBase temp3 in group)
                                        {
                                            if ((int)temp3.Type == TYPE_POINT)
                                            {
                                                tempPoint2d = (Point2d)temp3;
                                                centralList.Add(tempPoint2d);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    foreach (DrawingObjectBase temp3 in temp2.DrawingObjectsByType((ObjectType)TYPE_POINT))
                                    {
                                        centralList.Add((Point2d)temp3);
                                    }
                                }
                            }
                            else if ((int)drawingObj.Type == TYPE_POINT)
                            {
                                centralList.Add((Point2d)drawingObj);
                            }
                        }
                    }
                }
                else if (iType == TYPE_SYMBOL2D)
                {
                    temp2 = (Symbol2d)objToProcess;
                    if (temp2.RepresentationCount > 0)
                    {
                        if (temp2.DrawingObjectsByType((ObjectType)TYPE_GROUP).Count == 1)
                        {
                            group = (Group)temp2.DrawingObjectsByType((ObjectType)TYPE_GROUP)[0];
                            foreach (DrawingObjectBase temp3 in group)
                            {
                                if (temp3 != null && (int)temp3.Type == TYPE_POINT)
                                {
                                    centralList.Add((Point2d)temp3);
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (DrawingObjectBase temp3 in temp2.DrawingObjectsByType((ObjectType)TYPE_POINT))
                        {
                            if (temp3 != null)
                            {
                                centralList.Add((Point2d)temp3);
                            }
                        }
                    }
                }

                // The count restarts here and from this point counts only points that carry a
                // _DragPoint set and read their Order without error.
                iNumDragPoints = 0;
                itemp = centralList.Count;
                if (itemp > 0)
                {
                    arrOrders = new long[itemp];
                    arrDragPoints = new PointGeometry2d[itemp];
                    foreach (Point2d tempPoint2dtemp in centralList)
                    {
                        //check for _DragPoint
                        if (tempPoint2dtemp.IsAttributeSetPresent(STR__DragPoint) == true)
                        {
                            try
                            {
                                // Order is converted to long, so a missing Order attribute or a
                                // value that is not numeric throws. The inner catch logs it
                                // and skips only this point; the other points are still collected.
                                order = Convert.ToInt64(tempPoint2dtemp.AttributeSets[STR__DragPoint][STR_Order].GetValue());
                                arrOrders[iNumDragPoints] = order;

                                //create geometry
                                arrDragPoints[iNumDragPoints] = GeometryServices.CreatePointGeometry2d(tempPoint2dtemp.x, tempPoint2dtemp.y);

                                // The count advances only after both slots are written, which
                                // keeps arrOrders and arrDragPoints aligned index for index.
                                iNumDragPoints++;
                            }
                            catch (Exception ex)
                            {
                                Logger.HandleRADError(ex, "Error in MGraphics.FindAllDragPoints");
                            }
                        }
                    }
                }

                //sort
                if (iNumDragPoints > 1 && arrOrders != null)
                {
                    // Exchange sort over the filled prefix that swaps geometry and order together;
                    // for example, orders 3, 1, 2 end as 1, 2, 3. Equal orders can change places,
                    // so ties do not keep their collection order.
                    for (i = 0; i < iNumDragPoints - 1; i++)
                    {
                        for (j = i + 1; j < iNumDragPoints; j++)
                        {
                            if (arrOrders[i] > arrOrders[j])
                            {
                                dtempPtGeom = arrDragPoints[i];
                                arrDragPoints[i] = arrDragPoints[j];
                                arrDragPoints[j] = dtempPtGeom;

                                tempOrder = arrOrders[i];
                                arrOrders[i] = arrOrders[j];
                                arrOrders[j] = tempOrder;
                            }
                        }
                    }
                    dtempPtGeom = null;
                }

                //clean up memory
                arrOrders = null;
                centralList.Clear();
                centralList = null;
                group = null;
                GeometryServices = null;
                tempPoint2d = null;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.FindAllDragPoints");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter<PointGeometry2d>("Out", arrDragPoints);
                Logger.m_log.LogParameter("Out", iNumDragPoints);
                Logger.m_log.LogFunctionEnd("MGraphics.FindAllDragPoints");
            }
        }

        //Checks whether any of the fonts are set to "fit to text" by reading their _Behaviors attribute set
        internal static bool IsGraphicsFitToText(dynamic objGraphic)
        {
            //output variable
            bool bIsFitText = false;

            //temporary variables
            AttributeSet behavoirsAttSet = null;
            // Only smart labels and symbols are inspected; any other type leaves the attribute set
            // null and returns false. The result is true when the _Behaviors set holds an
            // attribute named _GraphicsFitToText whose value is true. A value that is not a bool
            // throws, is logged, and gives false.
            int iType;
            SmartLabel.SmartLabel tempSmartLabel;
            Symbol2d tempSymbol2d;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.IsGraphicsFitToText", null, 1);
                Logger.m_log.LogParameter("object", objGraphic);
            }

            try
            {
                iType = MSymbolLabel.GetTypeOfDynamic(objGraphic);
                if (iType == TYPE_SMARTLABEL)
                {
                    tempSmartLabel = (SmartLabel.SmartLabel)objGraphic;
                    if (tempSmartLabel.IsAttributeSetPresent(STR__Behaviors) == true)
                    {
                        behavoirsAttSet = tempSmartLabel.AttributeSets[STR__Behaviors];
                    }
                }
                else if (iType == TYPE_SYMBOL2D)
                {
                    tempSymbol2d = (Symbol2d)objGraphic;
                    if (tempSymbol2d.IsAttributeSetPresent(STR__Behaviors) == true)
                    {
                        behavoirsAttSet = tempSymbol2d.AttributeSets[STR__Behaviors];
                    }
                }

                if (behavoirsAttSet != null)
                {
                    foreach (Attribute attr in behavoirsAttSet)
                    {
                        if (attr.Name == STR__GraphicsFitToText && (bool)attr.GetValue() == true)
                        {
                            bIsFitText = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.IsGraphicsFitToText");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", bIsFitText);
                Logger.m_log.LogFunctionEnd("MGraphics.IsGraphicsFitToText");
            }

            return bIsFitText;
        }

        //Evaluates whether the ObjectType integer is a valid selectable object geometry type for Smart Labels
        internal static bool HasGeometryType(int objType)
        {
            // Membership test over a fixed list: points, line strings, connectors, rectangles and
            // the six curve codes. SplitCurve uses it to decide whether the curve's geometry may
            // be intersected with the range outline. Text boxes, symbols, labels and groups return
            // false.
            bool Final = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.HasGeometryType", null, 1);
                Logger.m_log.LogParameter("System.Int32", objType);
            }

            switch (objType)
            {
                case TYPE_CURVE_CIRCLE:
                case TYPE_CURVE_BSPLINE:
                case TYPE_POINT:
                case TYPE_CURVE_ARC:
                case TYPE_CURVE_ELLIPSE:
                case TYPE_CONNECTOR:
                case TYPE_CURVE_ELLIPTICALARC:
                case TYPE_LINESTRING:
                case TYPE_CURVE_LINE:
                case TYPE_RECTANGLE:
                    Final = true;
                    break;
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Boolean", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.HasGeometryType");
            }

            return Final;
        }

        //Evaluates whether the ObjectType integer is a valid stickable object geometry  type for Smart Labels
        internal static bool HasRelationships(int objType)
        {
            // Unlike HasGeometryType, this list leaves out connectors and rectangles and adds
            // symbols. CreatesLoop reads an object's Relationships collection, which it reaches
            // dynamically, only when this returns true.
            bool Final = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.HasRelationships", null, 1);
                Logger.m_log.LogParameter("System.Int32", objType);
            }

            switch (objType)
            {
                case TYPE_CURVE_CIRCLE:
                case TYPE_CURVE_BSPLINE:
                case TYPE_POINT:
                case TYPE_CURVE_ARC:
                case TYPE_CURVE_ELLIPSE:
                case TYPE_CURVE_ELLIPTICALARC:
                case TYPE_LINESTRING:
                case TYPE_CURVE_LINE:
                case TYPE_SYMBOL2D:
                    Final = true;
                    break;
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Boolean", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.HasRelationships");
            }

            return Final;
        }

        //Evaluates whether the ObjectType integer is a valid non-generic type supporting stickiness for Smart Labels
        internal static bool IsRelationType(int objType)
        {
            // True only for the eighteen relation codes. CreatesLoop uses it to keep only those
            // relationships whose related objects it then checks for the connector being placed.
            bool Final = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.IsRelationType", null, 1);
                Logger.m_log.LogParameter("System.Int32", objType);
            }

            switch (objType)
            {
                case TYPE_RELATION_SYMMETRIC:
                case TYPE_RELATION_EQUAL:
                case TYPE_RELATION_COLINEAR:
                case TYPE_RELATION_VERTICALALIGN:
                case TYPE_RELATION_FIX:
                case TYPE_RELATION_HORIZONTALALIGN:
                case TYPE_RELATION_FILLET:
                case TYPE_RELATION_HORIZONTAL:
                case TYPE_RELATION_VERTICAL:
                case TYPE_RELATION_POINTON:
                case TYPE_RELATION_PARALLEL:
                case TYPE_RELATION_PERPENDICULAR:
                case TYPE_RELATION_TANGENT:
                case TYPE_RELATION_KEYPOINT:
                case TYPE_RELATION_SET:
                case TYPE_RELATION_INTERSECT:
                case TYPE_RELATION_CHAMFER:
                case TYPE_RELATION_CONCENTRIC:
                    Final = true;
                    break;
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Boolean", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.IsRelationType");
            }

            return Final;
        }

        //Evaluates whether a graphic is a Smart Label made with RAD2D's Symbol Label
        internal static bool IsLabel(dynamic objGraphic)
        {
            // Reads _Behaviors through dynamic dispatch, so any object with IsAttributeSetPresent
            // and AttributeSets can be tested, and one without them throws and returns false. The
            // first _IsLabel attribute whose value is true decides. An _IsLabel of false does not
            // end the search, so a later true one still counts.
            bool Final = false;

            AttributeSet AttSet = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.IsLabel", null, 1);
                Logger.m_log.LogParameter("object", objGraphic);
            }

            try
            {
                if (objGraphic.IsAttributeSetPresent(STR__Behaviors) == true)
                {
                    AttSet = objGraphic.AttributeSets[STR__Behaviors];

                    foreach (Valnovex.RAD2D.Attribute temp in AttSet)
                    {
                        if (temp.Name == STR__IsLabel && (bool)temp.GetValue() == true)
                        {
                            Final = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.IsLabel");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.IsLabel");
            }

            return Final;
        }

        //Evaluates whether the drag point is a sticky point
        internal static bool IsSmartPoint(Point2d pointObj, bool bExcludeDropPoints = false)
        {
            // A point counts as smart when it carries any one of the _ConnectPoint, _DropPoint or
            // _DragPoint sets. With bExcludeDropPoints true, none of the sets is checked and the
            // result stays false.
            bool Final = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.IsSmartPoint", null, 2);
                Logger.m_log.LogParameter("object", pointObj);
                Logger.m_log.LogParameter("System.Boolean", bExcludeDropPoints);
            }

            try
            {
                if (bExcludeDropPoints == false)
                {
                    if (pointObj.IsAttributeSetPresent(STR__ConnectPoint) == true
                        || pointObj.IsAttributeSetPresent(STR__DropPoint) == true
                        || pointObj.IsAttributeSetPresent(STR__DragPoint) == true)
                    {
                        Final = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.IsSmartPoint");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Boolean", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.IsSmartPoint");
            }

            return Final;
        }

        //Creates a drag point with the default attributes
        internal static Point2d CreateDefaultDragPoint(double dX, double dY, Sheet sheetObj)
        {
            // Adds a new point to the sheet's Points2d, hides it with a black zero-width style,
            // and tags it with a _DragPoint set. That set holds Order = 0 and a Default attribute
            // of long-text type. The point is added before its attributes, so if attribute
            // creation fails the point stays on the sheet while the method returns null.
            Point2d Final = null;

            AttributeSet tempAttSet = null;
            Attribute tempAttrib = null;
            Point2d tempPoint = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.CreateDefaultDragPoint", null, 3);
                Logger.m_log.LogParameter("System.Double", dX);
                Logger.m_log.LogParameter("System.Double", dY);
                Logger.m_log.LogParameter("object", sheetObj);
            }

            try
            {
                tempPoint = sheetObj.Points2d.Add(dX, dY);
                tempPoint.LinearStyle.Color = Color.Black;
                tempPoint.LinearStyle.Width = 0.0;
                tempPoint.Visible = false;

                tempAttSet = tempPoint.AttributeSets.Add(STR__DragPoint);
                if (tempAttSet == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("MGraphics.CreateDefaultDragPoint: Unable to add attribute drag point to the symbol. ");
                }

                // FindAllDragPoints sorts drag points by this value, and every point made here
                // starts at 0.
                tempAttrib = tempAttSet.Add(STR_Order, AttributeTypeConstants.igAttrTypeInteger);
                tempAttrib.SetValue<int>(0);

                // Default is declared as long text but no value is assigned here.
                tempAttrib = tempAttSet.Add(STR_Default, AttributeTypeConstants.RAD_ATTRIB_TYPE_LONGTEXT);

                Final = tempPoint;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.CreateDefaultDragPoint");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.CreateDefaultDragPoint");
            }

            return Final;
        }

        //Tests if the selectable object is a valid for processing
        internal static bool IsValidObject(object graphic)
        {
            // A null graphic throws into this method's own catch, which yields false. Otherwise
            // the result starts true and is cleared for the relation codes, the render-to-geometry
            // code and the three non-selectable codes.
            bool Final = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.IsValidObject", null, 1);
                Logger.m_log.LogParameter("object", graphic);
            }

            try
            {
                if (graphic == null)
                {
                    throw new Exception("MGraphics.IsValidObject is passed a null object");
                }

                // Any type not listed in the switch, including codes this class does not name,
                // stays valid.
                Final = true; //assume valid

                switch (MSymbolLabel.GetTypeOfDynamic(graphic))
                {
                    case TYPE_RELATION_CHAMFER:
                    case TYPE_RELATION_COLINEAR:
                    case TYPE_RELATION_CONCENTRIC:
                    case TYPE_RELATION_EQUAL:
                    case TYPE_RELATION_FILLET:
                    case TYPE_RELATION_FIX:
                    case TYPE_RELATION_HORIZONTALALIGN:
                    case TYPE_RELATION_HORIZONTAL:
                    case TYPE_RELATION_INTERSECT:
                    case TYPE_RELATION_KEYPOINT:
                    case TYPE_RELATION_PARALLEL:
                    case TYPE_RELATION_PERPENDICULAR:
                    case TYPE_RELATION_POINTON:
                    case TYPE_RELATION_SET:
                    case TYPE_RELATION_SYMMETRIC:
                    case TYPE_RELATION_TANGENT:
                    case TYPE_RELATION_VERTICALALIGN:
                    case TYPE_RELATION_VERTICAL:
                    case TYPE_NONSELECTABLE_BALLOON:
                    case TYPE_RELRENDERTOGEOMETRY:
                    case TYPE_NONSELECTABLE_LEADER:
                    case TYPE_NONSELECTABLE_BOUNDARY:
                        Final = false;
                        break;
                    case TYPE_POINT:
                        if (MGraphics.IsSmartPoint((Point2d)graphic, true) == true)
                        {
                            Final = false;
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.IsValidObject");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.IsValidObject");
            }

            return Final;
        }

        //Tests if a Smart Label has at least one Smart Text
        internal static bool LabelHasSmartText(object objGraphic)
        {
            // True when at least one text box directly inside the symbol or smart label carries a
            // _SmartText set. Text inside symbols nested in a label is not searched, and any other
            // graphic type returns false.
            bool Final = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.LabelHasSmartText", null, 1);
                Logger.m_log.LogParameter("object", objGraphic);
            }

            TextBox temp2 = null;
            int iType = 0;
            object subobj = null;
            bool bExists = false;

            try
            {
                if (objGraphic == null)
                {
                    throw new Exception("MGraphics.LabelHasSmartText received null graphic object");
                }

                iType = MSymbolLabel.GetTypeOfDynamic(objGraphic);
                if (iType == TYPE_SYMBOL2D)
                {
                    Symbol2d tempSymbol = (Symbol2d)objGraphic;
                    foreach (TextBox temp in tempSymbol.DrawingObjectsByType((ObjectType)TYPE_TEXTBOX))
                    {
                        temp2 = temp;
                        bExists = temp2.IsAttributeSetPresent(STR__SmartText);
                        if (bExists == true)
                        {
                            Final = true;
                            break;
                        }
                    }
                }
                else if (iType == TYPE_SMARTLABEL)
                {
                    SmartLabel.SmartLabel tempSL;
                    tempSL = (SmartLabel.SmartLabel)objGraphic;

                    foreach (object temp in tempSL.DrawingObjects)
                    {
                        subobj = temp;
                        // A label's children are of mixed types, so each is classified before the
                        // TextBox cast.
                        iType = MSymbolLabel.GetTypeOfDynamic(subobj);
                        if (iType == TYPE_TEXTBOX)
                        {
                            temp2 = (TextBox)subobj;
                            bExists = temp2.IsAttributeSetPresent(STR__SmartText);
                            if (bExists == true)
                            {
                                Final = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.LabelHasSmartText");
            }

            temp2 = null;
            subobj = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.LabelHasSmartText");
            }

            return Final;
        }

        //Copy attributes back to the default _SmartText attribute set
        internal static void SyncAttributes(ref TextBox textboxObj, ref AttributeSet defaultAttrSetObj)
        {
            // Copies item values from one text box into a shared default attribute set. Text boxes
            // without _SmartText are logged and skipped. Every attribute set holding an ItemFilter
            // attribute is treated as one item described by ItemProperty, ItemValue and
            // PropertyFormat. An existing text default is filled only when it has no characters; a
            // missing default is created with a type taken from the format.
            bool bExists = false;

            AttributeSets AttSets = null;
            AttributeSet tempAttSet = null;
            Attribute tempAttr = null;
            string propertyname = null;
            bool bMatch = false;
            short i = 0;
            string propertyvalue = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.SyncAttributes", null, 2);
                Logger.m_log.LogParameter("object", textboxObj);
                Logger.m_log.LogParameter<Attribute>("object", defaultAttrSetObj);
            }

            try
            {
                bExists = textboxObj.IsAttributeSetPresent(STR__SmartText);

                if (bExists == false)
                {
                    Logger.m_log.LogToFile("MGraphics.SyncAttributes: the textboxObj does not contain attributeset _SmartText");
                    return;
                }

                AttSets = textboxObj.AttributeSets;
                // Every set on the text box is scanned, not only _SmartText; sets without an
                // ItemFilter attribute are skipped.
                foreach (AttributeSet currentAttrSetTemp in AttSets)
                {
                    tempAttSet = currentAttrSetTemp;
                    //Omit any item with filter
                    bMatch = false;
                    for (i = 0; i < tempAttSet.Count; i++)
                    {
                        if (tempAttSet[i].Name == "ItemFilter")
                        {
                            bMatch = true;
                            break;
                        }
                    }
                    if (bMatch == true)
                    {
                        bMatch = false;
                        // ItemProperty names the default attribute to match. A set with ItemFilter
                        // but no usable ItemProperty throws, and the catch ends the sync for all
                        // remaining sets.
                        propertyname = (string)tempAttSet["ItemProperty"].GetValue();

                        //Check for any default value
                        bMatch = false;
                        // Linear search by name. When bMatch is set, the loop breaks with i still
                        // on the matching index, and the branch below reads the attribute at that
                        // same i.
                        for (i = 0; i < defaultAttrSetObj.Count; i++)
                        {
                            if (defaultAttrSetObj[i].Name == propertyname)
                            {
                                bMatch = true;
                                break;
                            }
                        }

                        if (bMatch == true)
                        {
                            // Existing defaults that are not text are never overwritten, and a
                            // text default that already holds characters keeps them. Only a text
                            // default with zero length takes the item's ItemValue.
                            if (defaultAttrSetObj[i].AttributeType == AttributeTypeConstants.igAttrTypeString)
                            {
                                string tempvalue;
                                tempvalue = (string)defaultAttrSetObj[i].GetValue();
                                if (tempvalue.Length == 0)
                                {
                                    defaultAttrSetObj[i].SetValue(tempAttSet["ItemValue"].GetValue());
                                }
                            }
                        }
                        else  //create new attribute if required and not present
                        {
                            // The new attribute's type comes from PropertyFormat, tested in a
                            // fixed order: decimal formats, then boolean words, then digit and
                            // symbol patterns, then Currency, then text. For example, "0.00" hits
                            // the decimal-point test first and becomes double, while "#,##0" falls
                            // through to int.
                            propertyvalue = (string)tempAttSet["ItemValue"].GetValue();
                            string itemformat = (string)tempAttSet["PropertyFormat"].GetValue();
                            if (itemformat == "Fixed" || itemformat == "Standard" || itemformat == "Scientific" || itemformat == "Percent" ||
                                    itemformat.Contains(".") == true)
                            {
                                tempAttr = defaultAttrSetObj.Add(propertyname, AttributeTypeConstants.igAttrTypeDouble);
                                double templong = 0.0;
                                // Parsing uses the current culture. Text that does not parse
                                // stores 0.0 rather than failing; for example, ItemValue "n/a"
                                // with format Fixed gives 0.0.
                                if (double.TryParse(propertyvalue, out templong) == false)
                                {
                                    propertyvalue = "0";
                                    templong = 0.0;
                                }
                                tempAttr.SetValue<double>(templong);
                            }
                            else if (itemformat == "Yes/No" || itemformat == "True/False" || itemformat == "On/Off")
                            {
                                tempAttr = defaultAttrSetObj.Add(propertyname, AttributeTypeConstants.igAttrTypeBoolean);
                                // Only no, false, off, null and 0, in any letter case, give false;
                                // any other text, such as "maybe" or "yes", gives true.
                                if (propertyvalue.ToLower() == "no"
                                    || propertyvalue.ToLower() == "false"
                                    || propertyvalue.ToLower() == "off"
                                    || propertyvalue.ToLower() == "null"
                                    || propertyvalue.ToLower() == "0")
                                {
                                    propertyvalue = "0";
                                    tempAttr.SetValue<bool>(false);
                                }
                                else
                                {
                                    propertyvalue = "1";
                                    tempAttr.SetValue<bool>(true);
                                }
                            }
                            else if (itemformat == "General Number" || itemformat.Contains("0") == true || itemformat.Contains("#") == true
                                || itemformat.Contains("%") == true || itemformat.Contains(",") == true || itemformat.Contains(":") == true
                                || itemformat.Contains("$") == true || itemformat.Contains("/") == true || itemformat.Contains("\\") == true
                                || itemformat.Contains("-") == true || itemformat.Contains("+") == true)
                            {
                                // Any format containing 0, #, %, comma, colon, $, slash,
                                // backslash, minus or plus lands here as int, so a format such as
                                // "hh:mm" also becomes int. A value such as "3.5" fails
                                // int.TryParse and stores 0.
                                tempAttr = defaultAttrSetObj.Add(propertyname, AttributeTypeConstants.igAttrTypeInteger);
                                int templong = 0;
                                if (int.TryParse(propertyvalue, out templong) == false)
                                {
                                    propertyvalue = "0";
                                    templong = 0;
                                }
                                tempAttr.SetValue<int>(templong);
                            }
                            else if (itemformat == "Currency")
                            {
                                // Currency is tested after the symbol patterns, but the word
                                // itself contains none of those characters, so it still reaches
                                // this branch.
                                tempAttr = defaultAttrSetObj.Add(propertyname, AttributeTypeConstants.igAttrTypeDecimal);
                                decimal templong = new decimal(0);
                                if (decimal.TryParse(propertyvalue, out templong) == false)
                                {
                                    propertyvalue = "0";
                                    templong = new decimal(0);
                                }
                                tempAttr.SetValue<decimal>(templong);
                            }
                            else  //default to string
                            {
                                // The fallback keeps the raw ItemValue text as it is.
                                tempAttr = defaultAttrSetObj.Add(propertyname, AttributeTypeConstants.igAttrTypeString);
                                tempAttr.SetValue<string>(propertyvalue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.SyncAttributes");
            }
            finally
            {
                //clean up memory
                AttSets = null;
                tempAttSet = null;
                tempAttr = null;

                if (Logger.m_log.IsLogging())
                {
                    Logger.m_log.LogFunctionEnd("MGraphics.SyncAttributes");
                }
            }
        }

        //Sync the attributes of a TMark using the attributes of a given default attributeset to overwrite values with default values
        internal static void UpdateAttributes(ref object objGraphic, ref object objTarget, ref AttributeSet defaultAttrSetObj)
        {
            // Checks that objGraphic is a symbol or smart label, then passes each of its top-level
            // text boxes through SyncAttributes against one shared default set. When no default
            // set is given but a target is, the set is taken from the target: StandardAttributeSet
            // for a symbol target, otherwise CSessionManager.DefaultAttrSetName. Because
            // defaultAttrSetObj is passed by ref, the caller receives the set chosen here.
            TextBox temp2 = null;
            bool bExists = false;
            string name = null;
            int iType = 0;
            int iTargetType;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.UpdateAttributes", null, 3);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", objTarget);
                Logger.m_log.LogParameter<Attribute>("object", defaultAttrSetObj);
            }

            try
            {
                if (objGraphic == null)
                {
                    throw new Exception("MGraphics.UpdateAttributes received a null objGraphic object");
                }

                iType = MSymbolLabel.GetTypeOfDynamic(objGraphic);
                if (iType != TYPE_SYMBOL2D && iType != TYPE_SMARTLABEL)
                {
                    throw new Exception("MGraphics.UpdateAttributes received a objGraphic which is neither SmartLabel nor Symbol2d");
                }

                if (defaultAttrSetObj == null && objTarget != null)  //populate created label with a default attributeset from the target if no defaults are provided by caller, normally smart text only
                {
                    iTargetType = MSymbolLabel.GetTypeOfDynamic(objTarget);
                    if (iTargetType == TYPE_SYMBOL2D)
                    {
                        name = "StandardAttributeSet";
                    }
                    else
                    {
                        name = CSessionManager.DefaultAttrSetName;
                    }
                    bExists = ((dynamic)objTarget).IsAttributeSetPresent(name);
                    if (bExists == true)
                    {
                        defaultAttrSetObj = ((dynamic)objTarget).AttributeSets[name];
                    }
                    else
                    {
                        defaultAttrSetObj = ((dynamic)objTarget).AttributeSets[name];
                    }
                }

                if (defaultAttrSetObj != null)
                {
                    if (iType == TYPE_SYMBOL2D)
                    {
                        Symbol2d tempSymbol = (Symbol2d)objGraphic;
                        // Only text boxes held directly by the symbol are synced, each one adding
                        // to or filling the same default set in turn.
                        foreach (TextBox temp in tempSymbol.DrawingObjectsByType((ObjectType)TYPE_TEXTBOX))
                        {
                            temp2 = temp;
                            SyncAttributes(ref temp2, ref defaultAttrSetObj);
                        }
                    }
                    else if (iType == TYPE_SMARTLABEL)
                    {
                        SmartLabel.SmartLabel tempSL;
                        tempSL = (SmartLabel.SmartLabel)objGraphic;
                        // Label children of other types, including nested symbols, are passed
                        // over, so their text boxes are not synced.
                        foreach (DrawingObjectBase temp in tempSL.DrawingObjects)
                        {
                            if ((int)temp.Type == TYPE_TEXTBOX)
                            {
                                temp2 = (TextBox)temp;
                                SyncAttributes(ref temp2, ref defaultAttrSetObj);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.UpdateAttributes");
            }

            temp2 = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MGraphics.UpdateAttributes");
            }
        }

        //Checks if the object has the keypoint and layer methods
        internal static bool HasLayer(int objType)
        {
            // The broadest of the code lists: everything HasGeometryType accepts, plus text boxes,
            // symbols, smart labels, groups, the render-to-geometry code, and the non-selectable
            // and layered families. Relation codes return false.
            bool Final = false;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.HasLayer", null, 1);
                Logger.m_log.LogParameter("System.Int32", objType);
            }

            switch (objType)
            {
                case TYPE_CURVE_CIRCLE:
                case TYPE_CURVE_BSPLINE:
                case TYPE_POINT:
                case TYPE_CURVE_ARC:
                case TYPE_CURVE_ELLIPSE:
                case TYPE_LAYERED_SIMPLEDEPENDENCYOBJECT:
                case TYPE_LAYERED_FITTEDCURVE:
                case TYPE_CONNECTOR:
                case TYPE_SMARTLABEL:
                case TYPE_GROUP:
                case TYPE_CURVE_ELLIPTICALARC:
                case TYPE_LINESTRING:
                case TYPE_NONSELECTABLE_BALLOON:
                case TYPE_RELRENDERTOGEOMETRY:
                case TYPE_NONSELECTABLE_BOUNDARY:
                case TYPE_CURVE_LINE:
                case TYPE_RECTANGLE:
                case TYPE_LAYERED_COMPLEXSTRING:
                case TYPE_LAYERED_SIMPLEGRAPHICSBAG:
                case TYPE_NONSELECTABLE_LEADER:
                case TYPE_LAYERED_SMARTFRAME:
                case TYPE_SYMBOL2D:
                case TYPE_TEXTBOX:
                    Final = true;
                    break;
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.HasLayer");
            }

            return Final;
        }

        //Splits a Connector or Curve type
        internal static void SplitElement(ref object objToSplit, ref RADObject objGraphic, ref Application radApplication, double dX, double dY)
        {
            // Dispatches on the target's type. Connectors are cut at the drop point dX,dY and
            // reattached by SplitConnector, whose return value is not used here. Every other type
            // goes to SplitCurve, which ignores the coordinates and trims against the graphic's
            // range outline.
            int objType;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.SplitElement", null, 5);
                Logger.m_log.LogParameter("object", objToSplit);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", radApplication);
                Logger.m_log.LogParameter("System.Double", dX);
                Logger.m_log.LogParameter("System.Double", dY);
            }

            try
            {
                if (objToSplit == null || objGraphic == null)
                {
                    throw new Exception("MGraphics.SplitElement received null objecttosplit or objgraphic");
                }

                objType = MSymbolLabel.GetTypeOfDynamic(objToSplit);
                if (objType == TYPE_CONNECTOR)
                {
                    Connector.Connector objConnector = (Connector.Connector)objToSplit;
                    SplitConnector(ref objConnector, ref objGraphic, ref radApplication, dX, dY);
                }
                else
                {
                    // No type check comes before this call; SplitCurve itself refuses points and
                    // line strings.
                    SplitCurve(ref objToSplit, ref objGraphic, ref radApplication);
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.SplitElement");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MGraphics.SplitElement");
            }
        }

        //Checks with the range rectangle of the object whether the point is inside
        internal static bool PointIsInsideObjectRange(double X, double Y, ref RADObject objGraphic, ref Application radApplication)
        {
            // Tests against the oriented outline from GetRangeRectangle, so a point inside the
            // unrotated box but outside the rotated one returns false. A new outline is built on
            // each call and disposed in finally; when no outline can be built the result is false.
            bool Final = false;
            LineStringGeometry2d line2DGeometry = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.PointIsInsideObjectRange", null, 4);
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", radApplication);
            }

            try
            {
                line2DGeometry = GetRangeRectangle(objGraphic, radApplication);
                if (line2DGeometry != null)
                {
                    Final = line2DGeometry.IsPointInside(X, Y);
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.PointIsInsideObjectRange");
            }
            finally
            {
                if (line2DGeometry != null)
                    line2DGeometry.Dispose();
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.PointIsInsideObjectRange");
            }

            return Final;
        }

        //Gets the connection Point2ds on the indicated object
        internal static void GetConnectPoints(object Graphic, ref int iNumPoints, ref List<Point2d> arrPoints)
        {
            //scratch variables
            object ObjChild = null;
            // Appends every Point2d tagged with _ConnectPoint to arrPoints and adds one to
            // iNumPoints for each, clearing neither, so the count and list carry over from the
            // caller. Smart labels give their direct points plus, by recursion, those of child
            // symbols. Symbols give the points of their single group when they have
            // representations, and always their own typed points too. Log entries and error
            // messages use the name CallSetPreferredTargets.
            Group group = null;
            int ntype, i;
            SmartLabel.SmartLabel smartLabelobj;
            Symbol2d  symbolobj;
            Point2d pointobj;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.CallSetPreferredTargets", null, 3);
                Logger.m_log.LogParameter("object", Graphic);
                Logger.m_log.LogParameter("System.Int32", iNumPoints);
                Logger.m_log.LogParameter<Point2d>("object", arrPoints);
            }

            try
            {
                ntype = MSymbolLabel.GetTypeOfDynamic(Graphic);

                // Any other type throws into the catch, which leaves the list and count as they
                // were passed in.
                if (ntype != TYPE_SMARTLABEL && ntype != TYPE_SYMBOL2D)
                {
                    throw new Exception("MGraphics.CallSetPreferredTargets is passed invalid Graphic object");
                }

                if (ntype == TYPE_SMARTLABEL)
                {
                    smartLabelobj = (SmartLabel.SmartLabel)Graphic;
                    foreach (object temp in smartLabelobj.DrawingObjects)
                    {
                        ObjChild = temp;
                        ntype = MSymbolLabel.GetTypeOfDynamic(ObjChild);
                        if (ntype == TYPE_SYMBOL2D)
                        {
                            GetConnectPoints(ObjChild, ref iNumPoints, ref arrPoints);
                        }
                        else if (ntype == TYPE_POINT)
                        {
                            pointobj = ((Point2d)ObjChild);
                            if (pointobj.IsAttributeSetPresent(STR__ConnectPoint) == true)
                            {
                                arrPoints.Add(pointobj);
                                iNumPoints++;
                            }
                        }
                    }
                }
                else if (ntype == TYPE_SYMBOL2D)
                {
                    symbolobj = (Symbol2d)Graphic;
                    if (symbolobj.RepresentationCount > 0)
                    {
                        if (symbolobj.DrawingObjectsByType((ObjectType)TYPE_GROUP).Count == 1)
                        {
                            group = (Group)symbolobj.DrawingObjectsByType((ObjectType)TYPE_GROUP)[0];
                            foreach (object temp in group)
                            {
                                ObjChild = temp;
                                i = MSymbolLabel.GetTypeOfDynamic(ObjChild);
                                if (i == TYPE_POINT)
                                {
                                    pointobj =(Point2d) ObjChild;
                                    if (pointobj.IsAttributeSetPresent(STR__ConnectPoint) == true)
                                    {
                                        arrPoints.Add(pointobj);
                                        iNumPoints++;
                                    }
                                }
                            }
                        }
                    }

                    foreach (object temp in symbolobj.DrawingObjectsByType((ObjectType)TYPE_POINT))
                    {
                        ObjChild = temp;
                        i = MSymbolLabel.GetTypeOfDynamic(ObjChild);
                        if (i == TYPE_POINT)
                        {
                            pointobj =(Point2d) ObjChild;
                            if (pointobj.IsAttributeSetPresent(STR__ConnectPoint) == true)
                            {
                                arrPoints.Add(pointobj);
                                iNumPoints++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.CallSetPreferredTargets");
            }
            ObjChild = null;
            group = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MGraphics.CallSetPreferredTargets");
            }
        }

        //Checks to see if the proposed connection would create a loop in related objects
        internal static bool CreatesLoop(ref Connector.Connector connectorObj, ref RADObject objToCheck, ref Application radApplication)
        {
            // Reports whether attaching connectorObj to objToCheck would link the connector back
            // to itself. It checks the related objects of objToCheck's relations, then its parent
            // chain up to the application, and for each connector met on that chain it checks both
            // connected ends recursively. Any match returns true at once; reaching the application
            // or its parent ends the walk with false.
            bool Final = false;

            int i = 0;
            int j = 0;

            object obj = null;
            DrawingObjectBase dObj = null;
            RADObject rObjParent = null;
            RADObject sObjSource = null;
            RADObject eObjSource = null;
            Relation2d relation2DTemp = null;

            object objRVal = null;
            int iConnectIndex = 0;
            int iRelatedObjCount = 0;
            int iAssocType = 0;
            bool bParentDone = false;
            int ntype;
            Relationships2d oRelationships;

            SmartLabel.SmartLabel sloCheck;
            Connector.Connector oConn;
            int itype;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.CreatesLoop", null, 3);
                Logger.m_log.LogParameter("object", connectorObj);
                Logger.m_log.LogParameter("object", objToCheck);
                Logger.m_log.LogParameter("object", radApplication);
            }

            try
            {
                if (objToCheck == null)
                {
                    throw new Exception("MGraphics.CreatesLoop received invalid objToCheck");
                }

                ntype = MSymbolLabel.GetTypeOfDynamic(objToCheck);
                // Relationships are read only for types HasRelationships accepts, and
                // render-to-geometry relations are skipped before the cast to Relation2d.
                if (HasRelationships(ntype) == true)
                {
                    object temp1 = objToCheck;
                    oRelationships = ((dynamic)temp1).Relationships;
                    for (i = 0; i < oRelationships.Count; i++)
                    {
                        if ((int)oRelationships[i].Type != TYPE_RELRENDERTOGEOMETRY)
                        {
                            relation2DTemp = (Relation2d)oRelationships[i];
                            if (IsRelationType((int)relation2DTemp.Type) == true)
                            {
                                relation2DTemp.GetRelatedObjectCount(out iRelatedObjCount);
                                for (j = 0; j < iRelatedObjCount; j++)
                                {
                                    relation2DTemp.GetRelatedObject(j, out objRVal, out iAssocType);

                                    // Each related object's parent is compared by reference with
                                    // the connector. A relation whose member belongs to this very
                                    // connector therefore counts as a loop.
                                    object temp2 = ((dynamic)objRVal).Parent;
                                    itype = MSymbolLabel.GetTypeOfDynamic(temp2);
                                    if (itype == TYPE_CONNECTOR
                                        && temp2 == (object)connectorObj)
                                    {
                                        Final = true;
                                        return Final;
                                    }
                                }
                            }
                        }
                    }
                }

                //Process parent first as it is most likely to match - this is the next level up
                bParentDone = false;
                // Labels and connectors start the walk at themselves; other types start at their
                // parent.
                if (ntype == TYPE_SMARTLABEL || ntype == TYPE_CONNECTOR)
                {
                    obj = objToCheck;
                }
                else
                {
                    obj = ((dynamic)objToCheck).Parent;
                }

                if (obj == (object)connectorObj)
                {
                    Final = true;
                    return Final;
                }

                // The walk climbs one level per pass, either through the steering watch below or
                // through the generic Parent step, until it reaches the application object or its
                // parent.
                while (obj != (object)radApplication && obj != (object)radApplication.Parent)
                {
                    ntype = MSymbolLabel.GetTypeOfDynamic(obj);
                    if (ntype == TYPE_SMARTLABEL)
                    {
                        sloCheck = (SmartLabel.SmartLabel)obj;
                        // Only the first watched object that is not a custom object steers the
                        // walk: the walk jumps to that object's parent, and bParentDone skips the
                        // generic Parent step. A watched line string owned by a connector is
                        // compared with connectorObj, while one owned by anything else is skipped.
                        for (i = 0; i < sloCheck.WatchCount; i++)
                        {
                            dObj = ((DrawingObjectBase)sloCheck.GetWatch(i));

                            if ((int)dObj.Type != TYPE_CUSTOMOBJECT)
                            {
                                if ((int)dObj.Type == TYPE_LINESTRING)
                                {
                                    if ((int)dObj.Parent.Type != TYPE_CONNECTOR)
                                        continue;

                                    if ((object)dObj.Parent == (object)connectorObj)
                                    {
                                        Final = true;
                                        return Final;
                                    }
                                }

                                obj = dObj.Parent;
                                bParentDone = true;
                                break;
                            }
                        }
                    }
                    else if (ntype == TYPE_CONNECTOR)
                    {
                        //next is a connector, check its from and to connect side for obj
                        oConn = (Connector.Connector)obj;
                        // The To end fills sObjSource and the From end fills eObjSource.
                        // rObjParent is passed by ref to both calls and reset between them; only
                        // the source objects are used afterwards.
                        oConn.GetConnectObject(ConnectorEndConstant.igStart, out sObjSource, out iConnectIndex, out rObjParent);
                        rObjParent = null;
                        oConn.GetConnectObject(ConnectorEndConstant.igEnd, out eObjSource, out iConnectIndex, out rObjParent);

                        if (sObjSource != null)
                        {   //check the next level of the source graphic
                            // Each end object gets the full check again, so the search spreads
                            // through chains of connected graphics and stops at the first match.
                            Final = CreatesLoop(ref connectorObj, ref sObjSource, ref radApplication);
                            if (Final == true)
                                return Final;
                        }

                        if (eObjSource != null)
                        {   //check the next level of the source graphic
                            Final = CreatesLoop(ref connectorObj, ref eObjSource, ref radApplication);
                            if (Final == true)
                                return Final;
                        }
                    }

                    // Unless a watch already moved the walk, the next pass starts at the current
                    // object's parent; the flag is then cleared for that pass.
                    if (bParentDone == false)
                    {
                        obj = ((dynamic)obj).Parent;
                    }
                    bParentDone = false;
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.CreatesLoop");
            }
            finally
            {
                relation2DTemp = null;
                objRVal = null;
                rObjParent = null;
                sObjSource = null;
                eObjSource = null;
                obj = null;
                dObj = null;

                if (Logger.m_log.IsLogging())
                {
                    Logger.m_log.LogParameter("Out", Final);
                    Logger.m_log.LogFunctionEnd("MGraphics.CreatesLoop");
                }
            }

            return Final;
        }

        //Calls out to the MGraphics.GetRangeRectangle and calls out to the object's projectpoint method using the rectangle to get the intersections
        internal static void GetIntersection(double X, double Y, ref RADObject objGraphic, ref Application radApplication, ref double dIntersectX, ref double dIntersectY)
        {
            // Projects X,Y onto the graphic's oriented range outline and returns the nearest point
            // on it in dIntersectX and dIntersectY; the third value from ProjectPoint, held in z,
            // is not used. Both outputs are zeroed first, so any failure leaves them at (0,0).
            // SplitConnector uses this to estimate where a connector crosses into the graphic.
            LineStringGeometry2d line2DGeometry = null;
            double z = 0.0;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.GetIntersection", null, 6);
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", radApplication);
                Logger.m_log.LogParameter("System.Double", dIntersectX);
                Logger.m_log.LogParameter("System.Double", dIntersectY);
            }

            try
            {
                //Set variables to zero before use
                dIntersectX = 0.0;
                dIntersectY = 0.0;

                line2DGeometry = GetRangeRectangle(objGraphic, radApplication);
                if (line2DGeometry == null)
                {
                    throw new RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("MGraphics.GetIntersection: Range rectangle could not be retrieved. Could not call method ProjectPoint.");
                }
                line2DGeometry.ProjectPoint(X, Y, ref dIntersectX, ref dIntersectY, ref z);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.GetIntersection");
            }
            finally
            {
                if (line2DGeometry != null)
                    line2DGeometry.Dispose();
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Double", dIntersectX);
                Logger.m_log.LogParameter("System.Double", dIntersectY);
                Logger.m_log.LogFunctionEnd("MGraphics.GetIntersection");
            }

            line2DGeometry = null;
        }

        /// <summary>
        /// Returns the index of the connect point closest to the given coordinates
        /// </summary>
        internal static int GetClosestConnectPointIndex(double X, double Y, ref Application radApplication, ref int iNumPoints, ref List<Point2d> arrPoints)
        {
            // Keeps the smallest distance from X,Y over the first iNumPoints entries. The first
            // point always seeds the best, and a later one replaces it only when strictly closer,
            // so ties keep the lowest index; for example, distances 3, 1, 1 return 1. Invalid
            // arguments also return 0, through the catch.
            int Final = 0;

            double dCurrentX = 0.0;
            double dCurrentY = 0.0;
            double HoldDist = 0.0;
            double TestDist = 0.0;

            PointGeometry2d searchPoint = null;
            GeometryServices geomSvs = null;
            short i;
            PointGeometry2d Point2dGeometry = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.GetClosestConnectPointIndex", null, 5);
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
                Logger.m_log.LogParameter("object", radApplication);
                Logger.m_log.LogParameter("System.Int32", iNumPoints);
                Logger.m_log.LogParameter<Point2d>("object", arrPoints);
            }

            try
            {
                if (arrPoints == null || arrPoints.Count == 0 || radApplication == null)
                {
                    throw new Exception("MGraphics.GetClosestConnectPointIndex has invalid arguments::arrPoints,arrPoints.Count,radApplication");

                }

                geomSvs = radApplication.GeometryServices;
                if (geomSvs == null)
                {
                    throw new Exception("MGraphics.GetClosestConnectPointIndex has invalid GeometryServices");
                }

                searchPoint = geomSvs.CreatePointGeometry2d(X, Y);

                // The loop is bounded by iNumPoints, not arrPoints.Count. A count larger than the
                // list throws out of range, and the catch returns the best index found so far.
                for (i = 0; i < iNumPoints; i++)
                {
                    Point2dGeometry = arrPoints[i].GetGeometry();
                    TestDist = searchPoint.MinDistanceBetween(Point2dGeometry, ref dCurrentX, ref dCurrentY);
                    if (TestDist < HoldDist || i == 0)
                    {
                        HoldDist = TestDist;
                        Final = i;
                    }

                    if (Point2dGeometry != null)
                        Point2dGeometry.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.GetClosestConnectPointIndex");
            }
            finally
            {
                if (searchPoint != null)
                    searchPoint.Dispose();
                if (Point2dGeometry != null)
                    Point2dGeometry.Dispose();
            }
            geomSvs = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.GetClosestConnectPointIndex");
            }

            return Final;
        }

        //Gets the index of the DrawingObject for a given Connector attached to a graphic, closest to the supplied angle
        internal static int GetAngleIndex(ref Connector.Connector objConnector, Point2d pointObj, double dCompareAngle)
        {
            // Reads the _ConnectPoint set on pointObj. For each attribute named A followed by an
            // integer, it asks the connector for that connect angle and stores the angle's
            // difference from dCompareAngle, normalised by AngleRange. For example, A1 and A2 at
            // angles 0 and π/2, compared with 1.4, give differences -1.4 and about 0.17, so 2 is
            // returned.
            int Final = 0;

            List<dConnectPointData> arrConnect = null;
            Attribute tempAttr = null;
            AttributeSet tempAttributeSet = null;

            int i = 0;
            int j = 0;
            int lAttributeCount = 0;
            double dTemp = 0.0;
            double dTemp2 = 0.0;

            j = 0; //count

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.GetAngleIndex", null, 3);
                Logger.m_log.LogParameter("object", objConnector);
                Logger.m_log.LogParameter("object", pointObj);
                Logger.m_log.LogParameter("System.Double", dCompareAngle);
            }

            try
            {
                arrConnect = new List<dConnectPointData>();
                if (pointObj.IsAttributeSetPresent(STR__ConnectPoint) == true)
                {
                    tempAttributeSet = pointObj.AttributeSets[STR__ConnectPoint];
                    lAttributeCount = tempAttributeSet.Count;

                    for (i = 0; i < lAttributeCount; i++)
                    {
                        tempAttr = tempAttributeSet[i];
                        string tempstring = tempAttr.Name;
                        if (tempstring != null)
                        {
                            // Names such as A0 or A12 qualify; a name with any other first letter
                            // or a tail that is not an integer is ignored.
                            if (tempstring[0] == 'A')
                            {
                                string attrname = tempstring.Substring(1);
                                int temp11 = 0;

                                if (int.TryParse(attrname, out temp11) == true)
                                {
                                    dConnectPointData connectData = new dConnectPointData();
                                    connectData.iIndex = temp11;
                                    dTemp = 0.0;
                                    objConnector.ReadAngle((object)pointObj, connectData.iIndex, ref dTemp);
                                    connectData.dAngle = AngleRange(dTemp - dCompareAngle);
                                    arrConnect.Add(connectData);
                                    connectData = null;
                                    j++;
                                }
                            }
                        }
                    }
                }

                if (j > 0)
                {
                    Final = arrConnect[0].iIndex;
                    dTemp2 = Math.Abs(arrConnect[0].dAngle);

                    //Determine closest angle
                    for (i = 1; i < arrConnect.Count; i++)
                    {
                        // A later entry replaces the current best only when strictly smaller in
                        // absolute value, so of two equal offsets the earlier one is kept.
                        if (Math.Abs(arrConnect[i].dAngle) < dTemp2)
                        {
                            Final = arrConnect[i].iIndex;
                            dTemp2 = Math.Abs(arrConnect[i].dAngle);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.GetAngleIndex");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Int32", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.GetAngleIndex");
            }

            //cleanup memory
            tempAttr = null;
            tempAttributeSet = null;

            return Final;
        }

        //Splits a Connector type object after finding its intersections with the specified graphic
        internal static object SplitConnector(ref Connector.Connector objConnector, ref RADObject objGraphic, ref Application radApplication, double dX, double dY)
        {
            // Cuts a connector where a graphic is dropped and reattaches the loose ends to it. If
            // one end already lies on the drop point or inside the graphic's range, the whole
            // connector is reattached at that end; otherwise it is split at dX,dY into two pieces.
            // With two or more connect points on the graphic, each end is attached to the nearest
            // one unless CreatesLoop objects; with fewer, the ends are only snapped onto the range
            // outline. Returns the second split piece, or null when no split happened.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.SplitConnector", null, 5);
                Logger.m_log.LogParameter("object", objConnector);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", radApplication);
                Logger.m_log.LogParameter("System.Double", dX);
                Logger.m_log.LogParameter("System.Double", dY);
            }

            //output
            object Final = null;

            //scratch variables
            int i1 = 0; // loop vars
            int i2 = 0;
            int i3 = 0;
            int i4 = 0;
            double dIntersectX1 = 0.0;
            double dIntersectY1 = 0.0;
            bool bHorizontalVertical = false;
            int j = 0;
            int k = 0;

            double[] p = null;
            int totalvertices = 0;
            int iNumPoints = 0;
            List<Point2d> pointsArray = null;

            Connector.Connector tempCon1 = null;
            Connector.Connector tempCon2 = null;
            object oSourceEnd1 = null;
            object oSourceEnd2 = null;
            LineGeometry2d tempAngleLine = null;

            int iType;
            int tempindex = 0;
            SmartLabel.SmartLabel objGraphicSL;

            GeometryServices geomSvs = null;
            object vertices = null;
            object vertexFlags = null;

            try
            {
                if (objConnector == null)
                {
                    throw new Exception("MGraphics.SplitConnector got null objConnector ");
                }

                pointsArray = new List<Point2d>();

                //prevent duplicate tmark - get rid of the tmark that is already there
                if (objGraphic != null)
                {
                    // Watches on the label that point at the connector's first drawing object are
                    // cleared, walking backwards from the last index, so the label stops tracking
                    // the connector about to be reshaped.
                    iType = MSymbolLabel.GetTypeOfDynamic(objGraphic);
                    if (iType == TYPE_SMARTLABEL)
                    {
                        objGraphicSL = (SmartLabel.SmartLabel)(object)objGraphic;
                        if (objGraphicSL.WatchCount > 0)
                        {
                            for (tempindex = objGraphicSL.WatchCount - 1; tempindex >= 0; tempindex--)
                            {
                                oSourceEnd2 = objGraphicSL.GetWatch(tempindex);
                                if (oSourceEnd2 != null && oSourceEnd2 == (object)objConnector.DrawingObjects[0])
                                    objGraphicSL.SetWatch(tempindex, null);
                            }
                        }
                    }
                }

                vertices = null;
                vertexFlags = null;
                // Vertices come back as a flat x,y array with vertex n at p[2n] and p[2n+1]; for
                // example, the last of four vertices sits at p[6] and p[7].
                objConnector.GetVertices(ref totalvertices, ref vertices, ref vertexFlags);
                p = (double[])vertices;
                vertices = null;

                // A connector whose start already meets the graphic is kept whole and reattached
                // at that start.
                if (PointsEqual(dX, dY, p[0], p[1]) == true
                    || PointIsInsideObjectRange(p[0], p[1], ref objGraphic, ref radApplication) == true)
                {
                    tempCon2 = objConnector;
                }

                // The same test for the last vertex. Both pieces can refer to the same connector
                // when both of its ends meet the graphic, and then no split happens.
                if (PointsEqual(dX, dY,
                        p[2 * (totalvertices - 1)], p[2 * (totalvertices - 1) + 1]) == true
                || PointIsInsideObjectRange(p[2 * (totalvertices - 1)], p[2 * (totalvertices - 1) + 1],
                        ref objGraphic, ref radApplication) == true)
                {
                    tempCon1 = objConnector;
                }

                // Only a connector with neither end on the graphic is split. Split returns two new
                // connectors, and both are sent to the back of the drawing order.
                if (tempCon1 == null && tempCon2 == null)
                {
                    object temp1c1=null, temp1c2=null;
                    objConnector.Split(dX, dY, ref temp1c1, ref temp1c2);
                    tempCon1=(Connector.Connector)temp1c1;
                    tempCon2=(Connector.Connector)temp1c2; 
                    temp1c1 = null;
                    temp1c2 = null;

                    tempCon1.SendToBack();
                    tempCon2.SendToBack();

                    Final = tempCon2;

                    // Without a graphic nothing can be attached, so the split pieces are returned
                    // as they are.
                    if (objGraphic == null)
                    {
                        return Final;
                    }
                }

                // Reached only when an end already matched the drop point but no graphic was
                // given.
                if (objGraphic == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("MGraphics.SplitConnector: The RADObject objGraphic variable is null. Getting connection points will fail.");
                }

                //Get points
                GetConnectPoints(objGraphic, ref iNumPoints, ref pointsArray);

                // Reattachment needs at least two connect points; with one or none, control goes
                // to the snapping branch at the end.
                if (iNumPoints >= 2)
                {
                    geomSvs = radApplication.GeometryServices;
                    if (geomSvs == null)
                    {
                        return Final;
                    }

                    //Determine the graphic that owns the connect points
                    if ((int)((dynamic)objGraphic).Parent.Parent.Type == TYPE_SYMBOL2D)
                    {
                        // When the graphic's parent's parent is a symbol, that symbol is passed to
                        // SetConnectObject as the owning object; otherwise the graphic itself is
                        // the owner.
                        oSourceEnd1 = ((dynamic)objGraphic).Parent.Parent;
                    }
                    else
                    {
                        oSourceEnd1 = objGraphic;
                    }

                    // This piece is reattached only if CreatesLoop finds that linking it to the
                    // graphic would not lead back to it.
                    if (tempCon2 != null && CreatesLoop(ref tempCon2, ref objGraphic, ref radApplication) == false)
                    {
                        vertices = null;
                        vertexFlags = null;
                        tempCon2.GetVertices(ref totalvertices, ref vertices, ref vertexFlags);
                        p = (double[])vertices;
                        vertices = null;
                        vertexFlags = null;

                        //Figure out which end of the connector to split, a or b - check a
                        i1 = 0;
                        // The defaults take the first segment, from vertex 0 to vertex 1. The loop
                        // moves forward to the first vertex outside the range and uses the segment
                        // ending there. For example, with vertices 0 and 1 inside and vertex 2
                        // outside, i1 to i4 become 2, 3, 4 and 5.
                        i2 = 1;
                        i3 = 2;
                        i4 = 3;
                        for (tempindex = 1; tempindex <= totalvertices - 1; tempindex++)
                        {
                            k = 2 * (tempindex);
                            if (PointIsInsideObjectRange(p[k], p[k + 1], ref objGraphic, ref radApplication) == false)
                            {
                                i3 = k;
                                i4 = k + 1;
                                i1 = i3 - 2;
                                i2 = i4 - 2;
                                break;
                            }
                        }
                        // The first outside vertex is projected onto the range outline to estimate
                        // where the connector enters, and the connect point nearest that crossing
                        // is chosen.
                        GetIntersection(p[i3], p[i4],
                                ref objGraphic,
                                ref radApplication,
                                ref dIntersectX1, ref dIntersectY1);

                        //Identify the point to connect connector to Point2d
                        j = GetClosestConnectPointIndex(
                                dIntersectX1, dIntersectY1,
                                ref radApplication,
                                ref iNumPoints,
                                ref pointsArray);

                        // An end with HorizontalVertical set also needs a connect angle: the
                        // crossing segment's direction picks the closest A-angle on the chosen
                        // point, and the owner is passed along. Other ends attach with index 0 and
                        // no owner.
                        bHorizontalVertical = tempCon2.get_HorizontalVertical(ConnectorEndConstant.igStart);
                        if (bHorizontalVertical)
                        {
                            tempAngleLine = (LineGeometry2d)geomSvs.CreateLineGeometry2d();
                            tempAngleLine.DefineBy2Points(p[i1], p[i2], p[i3], p[i4]);

                            //Determine the closest angle for the connector at this location
                            k = GetAngleIndex(ref tempCon2, pointsArray[j], tempAngleLine.Angle);
                            tempCon2.SetConnectObject(
                                    ConnectorEndConstant.igStart,
                                    (RADObject)pointsArray[j],
                                    k,
                                    (RADObject)oSourceEnd1);
                        }
                        else
                        {
                            tempCon2.SetConnectObject(
                                    ConnectorEndConstant.igStart,
                                    (RADObject)pointsArray[j],
                                    0,
                                    null);
                        }
                    }
                    if (tempCon1 != null && !CreatesLoop(ref tempCon1, ref objGraphic, ref radApplication))
                    {
                        vertices = null;
                        vertexFlags = null;
                        tempCon1.GetVertices(ref totalvertices, ref vertices, ref vertexFlags);
                        p = (double[])vertices;
                        vertexFlags = null;

                        //Figure out which end of the connector to split, a or b - check a
                        i1 = 2 * (totalvertices - 1);
                        // The mirror of the start case. The defaults take the last segment, and
                        // the loop walks backwards to the last vertex outside the range. For
                        // example, with five vertices and only vertex 4 inside, vertex 3 is
                        // outside, giving i3 = 6, i4 = 7, i1 = 8 and i2 = 9.
                        i2 = i1 + 1;
                        i3 = i1 - 2;
                        i4 = i2 - 2;
                        for (tempindex = totalvertices - 2; tempindex >= 0; tempindex--)
                        {
                            k = 2 * (tempindex);
                            if (PointIsInsideObjectRange(p[k], p[k + 1],
                                                ref objGraphic, ref radApplication) == false)
                            {
                                //Found the location where a split occures
                                i3 = k;
                                i4 = k + 1;
                                i1 = i3 + 2;
                                i2 = i4 + 2;
                                break;
                            }
                        }
                        GetIntersection(p[i3], p[i4],
                                            ref objGraphic,
                                            ref radApplication,
                                            ref dIntersectX1, ref dIntersectY1);

                        //Identify the point to connect connector to Point2d
                        j = GetClosestConnectPointIndex(
                                dIntersectX1, dIntersectY1,
                                ref radApplication,
                                ref iNumPoints,
                                ref pointsArray);

                        bHorizontalVertical = tempCon1.get_HorizontalVertical(ConnectorEndConstant.igEnd);
                        if (bHorizontalVertical)
                        {
                            // The angle line from the start case may still exist, so it is
                            // disposed before a new one is built.
                            if (tempAngleLine != null)
                                tempAngleLine.Dispose();

                            tempAngleLine = (LineGeometry2d)geomSvs.CreateLineGeometry2d();
                            tempAngleLine.DefineBy2Points(p[i1], p[i2], p[i3], p[i4]);

                            k = GetAngleIndex(ref tempCon1, pointsArray[j], tempAngleLine.Angle);
                            tempCon1.SetConnectObject(
                                    ConnectorEndConstant.igEnd, //ConnectFrom, since split at end of connector
                                    (RADObject)pointsArray[j],
                                    k,
                                    (RADObject)oSourceEnd1);
                        }
                        else
                        {
                            tempCon1.SetConnectObject(
                                    ConnectorEndConstant.igEnd, //ConnectFrom, since split at end of connector
                                    (RADObject)pointsArray[j],
                                    0,
                                    null);
                        }
                    }
                }
                else
                {
                    //Snap
                    if (tempCon2 != null)
                    {
                        // Snap mode moves the start vertex onto the range outline, at the
                        // projection of vertex 1, and leaves the connector unattached.
                        vertices = null;
                        vertexFlags = null;
                        tempCon2.GetVertices(ref totalvertices, ref vertices, ref vertexFlags);
                        p = (double[])vertices;
                        vertices = null;
                        dIntersectX1 = 0.0;
                        dIntersectY1 = 0.0;

                        GetIntersection(p[2], p[3], ref objGraphic, ref radApplication, ref dIntersectX1, ref dIntersectY1);
                        p[0] = dIntersectX1;
                        p[1] = dIntersectY1;
                        vertices = p;
                        tempCon2.SetVertices(totalvertices, ref vertices, ref vertexFlags);
                        vertexFlags = null;
                    }

                    if (tempCon1 != null)
                    {
                        vertices = null;
                        vertexFlags = null;
                        tempCon1.GetVertices(ref totalvertices, ref vertices, ref vertexFlags);
                        p = (double[])vertices;
                        vertices = null;

                        // The end vertex is moved to the projection of the second-to-last vertex;
                        // for example, with three vertices, p[2] and p[3] are projected and
                        // written into p[4] and p[5].
                        i1 = 2 * (totalvertices - 1);
                        i2 = i1 + 1;
                        i3 = i1 - 2;
                        i4 = i3 + 1;
                        dIntersectX1 = 0.0;
                        dIntersectY1 = 0.0;
                        GetIntersection(p[i3], p[i4], ref objGraphic, ref radApplication, ref dIntersectX1, ref dIntersectY1);
                        p[i1] = dIntersectX1;
                        p[i2] = dIntersectY1;
                        vertices = p;
                        tempCon1.SetVertices(totalvertices, ref vertices, ref vertexFlags);
                        vertexFlags = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.SplitConnector");
            }
            finally
            {
                // The angle line is disposed on every exit path, including an early return.
                if (tempAngleLine != null)
                    tempAngleLine.Dispose();

                //clean up memory

                if (pointsArray != null)
                {
                    pointsArray.Clear();
                    pointsArray = null;
                }

                tempCon1 = null;
                tempCon2 = null;
                oSourceEnd1 = null;
                oSourceEnd2 = null;
                tempAngleLine = null;
                geomSvs = null;

                if (Logger.m_log.IsLogging())
                {
                    Logger.m_log.LogParameter("Out", Final);
                    Logger.m_log.LogFunctionEnd("MGraphics.SplitConnector");
                }
            }

            return Final;
        }

        //Splits a any curve type object given points presumably from one of the range corners, closest point on curve to curve
        internal static void SplitCurve(ref object objCurve, ref RADObject objGraphic, ref Application radApplication)
        {
            // Trims a curve-like object where the graphic's range outline crosses it. First it
            // clears watches on a smart label that point at the curve, or, for a rectangle, at any
            // of its drawing objects. The curve geometry is then intersected with the oriented
            // outline. Trim is called at the curve point nearest the outline's centroid, bounded
            // by two temporary lines drawn from the sheet origin to the two crossings, which are
            // deleted afterwards.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.SplitCurve", null, 3);
                Logger.m_log.LogParameter("object", objCurve);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", radApplication);
            }

            //scratch variables
            double dXln1 = 0.0;
            double dYln1 = 0.0;
            double dXln2 = 0.0;
            double dYln2 = 0.0;
            double par2 = 0.0;

            int num = 0;
            double[] pts = null;
            bool[] bflags = null;
            LineStringGeometry2d range = null;
            Line2d closestLine = null;
            Line2d farthestLine = null;
            DrawingObjectBase obj = null;

            try
            {
                if (objCurve == null || objGraphic == null)
                {
                    throw new Exception("MGraphics.SplitCurve has invalid objCurve or objGraphic");
                }

                int ntypeCurve = MSymbolLabel.GetTypeOfDynamic(objCurve);
                // Points and line strings are refused outright. Any other type reaches the
                // intersection only if HasGeometryType accepts it, so text boxes and symbols pass
                // through with no change.
                if (ntypeCurve == TYPE_POINT || ntypeCurve == TYPE_LINESTRING)
                {
                    throw new Exception("MGraphics.SplitCurve has invalid objCurve: it is point or linestring");
                }

                if (radApplication == null)
                {
                    throw new Exception("MGraphics.SplitCurve has null radApplication:");
                }

                //prevent duplicate tmark - get rid of the tmark that is already there
                int iType = MSymbolLabel.GetTypeOfDynamic(objGraphic);
                if (iType == TYPE_SMARTLABEL)
                {
                    SmartLabel.SmartLabel objGraphicSL = (SmartLabel.SmartLabel)(object)objGraphic;
                    int j,i;

                    for (i = objGraphicSL.WatchCount - 1; i >= 0; i--)
                    {
                        obj = (DrawingObjectBase)objGraphicSL.GetWatch(i);
                        // A rectangle is watched through its component drawing objects, so each
                        // watch is compared with the rectangle's DrawingObjects; other curves are
                        // compared directly.
                        if (ntypeCurve == TYPE_RECTANGLE)
                        {
                            Rectangle2d rectangle2DTemp = (Rectangle2d)objCurve;

                            for (j = 0; j < rectangle2DTemp.DrawingObjects.Count; j++)
                            {
                                if ((object)obj == (object)rectangle2DTemp.DrawingObjects[j])
                                {
                                    objGraphicSL.SetWatch(i, null);
                                    break;
                                }
                            }
                        }
                        else if (obj == objCurve)
                            objGraphicSL.SetWatch(i, null);
                    }
                }

                //Check data
                range = GetRangeRectangle(objGraphic, radApplication);
                if (range == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("MGraphics.SplitCurve: The range rectangle could not be retrieved. Could not properly execute method.");
                }

                if (HasGeometryType(ntypeCurve) == true)
                {
                    //Intersect
                    range.Intersect(((dynamic)objCurve).GetGeometry(), out num, ref pts, ref bflags);
                    // One crossing, none, or more than two leave the curve unchanged. A segment
                    // passing fully through the box gives two crossings and is trimmed; one ending
                    // inside the box gives one and is left alone.
                    if (num == 2)
                    {
                        //Trim
                        farthestLine = radApplication.ActiveDocument.ActiveSheet.Lines2d.AddBy2Points(0, 0, pts[0], pts[1]);
                        closestLine = radApplication.ActiveDocument.ActiveSheet.Lines2d.AddBy2Points(0, 0, pts[2], pts[3]);

                        // The outline's centroid is projected onto the curve to pick the trim
                        // location between the two crossings.
                        range.GetCentroid(ref dXln1, ref dYln1);
                        ((dynamic)objCurve).GetGeometry().ProjectPoint(dXln1, dYln1, ref dXln2, ref dYln2, ref par2);
                        ((dynamic)objCurve).Trim(dXln2, dYln2, farthestLine, closestLine);

                        // The temporary boundary lines are used only by the Trim call and are
                        // removed right after it.
                        farthestLine.Delete();
                        closestLine.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.SplitCurve");
            }
            finally
            {
                if (range != null)
                    range.Dispose();
            }

            range = null;
            closestLine = null;
            farthestLine = null;
            obj = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MGraphics.SplitCurve");
            }
        }

        /// <summary>
        /// Gets a value based on the current zoom level and applies a scale to it and returns it.
        /// </summary>
        internal static double HandleLocateTolerance(ref Application appObj)
        {
            // Converts the cursor tolerance zone from device units to model units. It maps device
            // points (0,0) and (tolerance,0) into the model and takes the difference in x. For
            // example, if they map to model x 10.0 and 10.5, the result is 0.5. With no active
            // window, or on error, the result is 0.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MGraphics.HandleLocateTolerance", null, 1);
                Logger.m_log.LogParameter("object", appObj);
            }

            double Final = 0.0;

            int iLocateTolerance = 0;
            double dX = 0.0;
            double dY = 0.0;
            double x0 = 0.0;
            double y1 = 0.0;

            SheetWindow temp = null;

            try
            {
                temp = appObj.ActiveWindow;    
                if (temp == null)
                {
                    Final = 0.0;
                }
                else
                {
                    //calculate drag cursor tolerance
                    temp.DeviceToModel(0, 0, out dX, out dY);
                    // Only the horizontal axis is measured, so a view with different x and y
                    // scales gives the x tolerance.
                    iLocateTolerance = appObj.SmartSketchCursorToleranceZone;
                    temp.DeviceToModel(iLocateTolerance, 0, out x0, out y1);
                    Final = x0 - dX;
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MGraphics.HandleLocateTolerance");
            }
            temp = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Double", Final);
                Logger.m_log.LogFunctionEnd("MGraphics.HandleLocateTolerance");
            }

            return Final;
        }

        #endregion
    }
}
