/*
 * Snaps a dragged symbol label to the nearest target curve and turns it to follow the curve normal
 * at the snapped point. State shared between calls (the previous curve, the reference
 * cursor-to-curve vector and the placement mirror flag) lets each call compare the cursor's
 * current side of the curve with the side first seen on that curve. Results go out through
 * g_dDragToX/g_dDragToY, g_dAngle and the ref flag.
 */
using System;
using System.Linq;
using Valnovex.RAD2D.Helper;

namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RADObject
    {
        /// <summary>
        /// Called per cursor move; bMirrorSymbol comes back true only when this call toggled
        /// m_bMirrorForPlacement, not whenever the label is mirrored.
        /// </summary>
        internal static void AlignToTarget(double X, double Y, ref bool bMirrorSymbol)
        {
            double dAngle = 0;
            double dVecX = 0;
            double dVecY = 0;
            double dToPointX = 0;
            double dToPointY = 0;

            Vector oVecToCurve = null;
            Vector oCurveNormal = null;
            Object oTargetCurve = null;
            Object oTargetCirve3d = null;
            bool bIsSameCurve = false;
            bool bMirrorFlag = false;
            double dPostProd = 0;

            // Cleared first so every path, including a caught exception, reports no flip by
            // default.
            bMirrorSymbol = false;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.AlignToTarget", null, 3);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bMirrorSymbol);
            }
            
            try
            {
                oTargetCurve = GetTargetCurve(true);

                // Without a curve only the drag point is adjusted; g_dAngle and the mirror state
                // keep their previous values.
                if (oTargetCurve == null)
                {
                    GetSmartMouseAdjustedPoint(null, X, Y, out g_dDragToX, out g_dDragToY);
                }
                else
                {
                    //Get 3d curve
                    oTargetCirve3d = ((dynamic)oTargetCurve).GetGeometry();
                    // A different curve object resets the reference side below.
                    if (oTargetCurve == m_objPreviousCurve)
                        bIsSameCurve = true;
                    else
                    {
                        bIsSameCurve = false;
                        m_objPreviousCurve = oTargetCurve;
                    }
                    GetSmartMouseAdjustedPoint(oTargetCurve, X, Y, out g_dDragToX, out g_dDragToY);

                    //Get parameter   
                    ((dynamic)oTargetCirve3d).MinDistanceFromPoint(X, Y, ref dAngle);

                    //Get off surface point
                    ((dynamic)oTargetCirve3d).GetPointFromParameter(dAngle, ref dToPointX, ref dToPointY);

                    // Cursor-to-curve vector; its direction shows which side of the curve the
                    // cursor is on.
                    dVecX = dToPointX - X;
                    dVecY = dToPointY - Y;
                    oVecToCurve = g_GeometryServices.CreateVector();
                    oVecToCurve.DefineByComponents(dVecX, dVecY, 0);
                    // The first vector seen on a new curve becomes the reference side.
                    if (!bIsSameCurve || m_vectorInitial == null)
                        m_vectorInitial = oVecToCurve.MultByScalar(1);

                    //Get parameter from DragTo point
                    ((dynamic)oTargetCirve3d).GetParameterFromPoint(g_dDragToX, g_dDragToY, ref dAngle);

                    // A failed normal is logged and only skips alignment and mirroring.
                    try
                    {
                        oCurveNormal = ((dynamic)oTargetCirve3d).GetNormal(dAngle);
                    }
                    catch (Exception oEx)
                    {
                        ErrorLogger.Logger.HandleRADError(oEx, "MSymbolLabel.AlignToTarget: Error in GetNormal");
                    }

                    if (oCurveNormal != null)
                    {
                        // Forces a non-negative normal angle, e.g. a normal at -π/2 becomes π/2.
                        if (oCurveNormal.Angle < 0)
                            oCurveNormal = oCurveNormal.MultByScalar(-1);

                        if (!RADHelper.AreEqual(g_dPreAlignmentAngle, 0))//#5993 Added conditional for g_dPreAlignment angle 
                        {
                            // Label direction is the normal minus π/2; with pre-alignment π and
                            // normal π/2 that direction is 0, off by π (more than π/2), so the
                            // normal is reversed.
                            if (Math.Abs(oCurveNormal.Angle - 0.5 * Math.PI - g_dPreAlignmentAngle) > 0.5 * Math.PI)
                            {
                                Vector oReversedNormal = oCurveNormal.MultByScalar(-1);
                                oCurveNormal.Dispose();
                                oCurveNormal = oReversedNormal;
                            }
                        }

                        // Label angle is the normal turned back by a quarter turn, plus the
                        // post-alignment offset.
                        g_dAngle = oCurveNormal.Angle - 0.5 * Math.PI + g_dPostAlignmentAngle;
                        
                        if (g_SymbolBehaviors.CanMirror)
                        {
                            bMirrorFlag = SetMirrorState(X, Y);
                            if (bMirrorFlag == true)
                            {
                                // A negative dot product means the cursor crossed sides, e.g.
                                // reference (0,1) against (0,-1) gives -1; inverting the reference
                                // lets crossing back flip again.
                                dPostProd = oVecToCurve.DotProduct(m_vectorInitial);
                                if (dPostProd < 0)
                                {
                                    bMirrorSymbol = true;
                                    m_bMirrorForPlacement = !m_bMirrorForPlacement;
                                    m_vectorInitial = m_vectorInitial.MultByScalar(-1);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception oEx)
            {
                ErrorLogger.Logger.HandleRADError(oEx, "Error in MSymbolLabel.AlignToTarget");
            }
            finally
            {
                // Disposal in finally runs even when an error was caught above.
                if (oVecToCurve != null)
                    oVecToCurve.Dispose();

                if (oCurveNormal != null)
                    oCurveNormal.Dispose();
            }

            oTargetCurve = null;
            oTargetCirve3d = null;
            oVecToCurve = null;
            oCurveNormal = null;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", bMirrorSymbol);
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.AlignToTarget");
            }
        }
    }
}
