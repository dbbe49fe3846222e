/*
 * Works out where a dragged symbol or label should land on each mouse move, keeping the result in
 * shared static fields: g_dDragToX and g_dDragToY for the position, g_dAngle for the angle and
 * bValidTarget for whether the drop is allowed. It picks a target from the parallel
 * m_objLeafGraphicTargets and m_objTopGraphicTargets arrays and checks it once through a
 * DropTargetFilter. Drop points are rebuilt and drawn only when the target changes. It then snaps
 * to the nearest drop point within the locate radius, or else to a target curve, or else to the
 * smart-mouse-adjusted cursor.
 */
using System;


using System.Windows.Forms;




using Valnovex.RAD2D;
using System.Resources;
using Valnovex.RAD2D.Components.ErrorLogger;
using System.Security.Permissions;








 
namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RADObject
    {
        /// <summary>
        /// X and Y are the mouse position. When bSnapToDropPointOnly is true, a drop point in range
        /// is applied even if it was already the closest one, and the curve and smart-mouse
        /// fallbacks are skipped.
        /// </summary>
        internal static void SnapToTarget(double X, double Y, bool bSnapToDropPointOnly = false)
        {
            object objTarget = null;
            object objTargetWrapper = null;
            object objDropTargetWrapper = null;
            object hostObject = null;
            object ptObject = null;
            // Declared short because it is compared with g_iNumTargets, which bounds the leaf and
            // top target arrays read in the loop below.
            short i = 0;
            double deltaX, deltaY, distance;
            int index = 0;
            // Set when there is no drop point within reach, which selects the curve or cursor
            // fallback further down.
            bool proximityFailed = false;
            // Logging of entry and parameters happens only while the logger is active, matching
            // the end-of-function log at the bottom.
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.SnapToTarget", null, 3);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bSnapToDropPointOnly);
                
            }
            try
            {
                //**************************************************************************************
                // Retrieve all possible snap points and find the one that is closest to the position
                // of the mouse.
                //**************************************************************************************
                if (m_objDropTargetFilter == null)
                {
                    // Created on first use and kept in a static field, so the same filter serves
                    // every later drag move.
                    m_objDropTargetFilter = new DropTargetFilter();
                }
                // Each pass overwrites objTarget, so when several entries qualify, the last one in
                // the arrays wins.
                for (i = 0; i < g_iNumTargets; i++)
                {
                    if (GetTypeOfDynamic(m_objLeafGraphicTargets[i]) == (int)ObjectType.igPoint2d)
                    {
                        Point2d leafPosition = (Point2d)m_objLeafGraphicTargets[i];
                        // Only entries whose leaf graphic carries the drop-point attribute set can
                        // supply a target; a leaf of any other type code is ignored.
                        if (leafPosition.IsAttributeSetPresent(STR__DropPoint))
                        {
                            int topType = GetTypeOfDynamic(m_objTopGraphicTargets[i]);
                            if (topType == (int)ObjectType.igSymbol2d)
                            {
                                //****************
                                // OPC symbol.
                                //****************
                                objTarget = m_objTopGraphicTargets[i];
                            }
                            else if (topType == (int)ObjectType.igGroup)
                            {
                                //****************
                                // PIC symbol.
                                //****************
                                objTarget = m_objTopGraphicTargets[i];
                            }
                            else if (topType == (int)ObjectType.igSmartLabel2d)
                            {
                                //*******************
                                // 3d body symbol, get the symbol output to snap to.
                                //*******************
                                objTarget = FindSymbolOutput((SmartLabel.SmartLabel)m_objTopGraphicTargets[i]);
                                // FindSymbolOutput can return null, and the symbol itself is then
                                // used, so a 3d body always yields a target.
                                if (objTarget == null)
                                {
                                    // No input, just snap to center.
                                    objTarget = m_objTopGraphicTargets[i];
                                }
                            }
                        }
                    }
                }
                // Reads the last target found, and accepts it only for the same three top type
                // codes.
                if (objTarget == null)
                {
                    //****************************************************
                    // If the snap point was not found then the item does
                    // not implement IJSnapToLine. So just use the top
                    // of the list.
                    //****************************************************
                    int lastTopType = GetTypeOfDynamic(m_objTopGraphicTargets[g_iNumTargets - 1]);
                    if (lastTopType == (int)ObjectType.igSmartLabel2d)
                    {
                        // 3d body symbol.
                        objTarget = FindSymbolOutput((SmartLabel.SmartLabel)m_objTopGraphicTargets[g_iNumTargets - 1]);
                        if (objTarget == null)
                        {
                            objTarget = m_objTopGraphicTargets[g_iNumTargets - 1];
                        }
                    }
                    else if (lastTopType == (int)ObjectType.igGroup)
                    {
                        // PIC symbol
                        objTarget = m_objTopGraphicTargets[g_iNumTargets - 1];
                    }
                    else if (lastTopType == (int)ObjectType.igSymbol2d)
                    {
                        // OPC symbol
                        objTarget = m_objTopGraphicTargets[g_iNumTargets - 1];
                    }
                }
                if (objTarget != null)
                {
                    //***************************************************************************
                    // Display the drop points for the graphic just pointed to. Do not update
                    // the drop points unless the rubber band line has moved.
                    //***************************************************************************
                    if (m_objPreviousTarget != objTarget)
                    {
                        // Reset before the check so that every path below sets the result again
                        // for the new target. The comparison with m_objPreviousTarget is by
                        // reference, so the same object seen again skips all of this.
                        bValidTarget = false;
                        //*****************************************
                        // Check for drop target filter and for
                        // new symbol which is not ready for check
                        //*****************************************
                        if (m_objDropTargetFilter != null && g_objOuterApplication != null)
                        {
                            // The filter is consulted only when the dragged g_Symbol has this type
                            // code; any other symbol is accepted here and checked later.
                            if (GetTypeOfDynamic(g_Symbol) == (int)ObjectType.igSymbol2d)
                            {
                                // only for Symbol, Landing Connection
                                try
                                {
                                    // A failure is logged and swallowed, which leaves the wrapper
                                    // null and sends the code to the accept branch below.
                                    ((dynamic)g_objOuterApplication).GetWrapperFromRADObject(g_Symbol, out objTargetWrapper);
                                }
                                catch (Exception e)
                                {
                                    ErrorLogger.Logger.HandleRADError(e, "Error in MSymbolLabel.SnapToTarget: GetWrapperFromRADObject failed");
                                }
                                try
                                {
                                    ((dynamic)g_objOuterApplication).GetWrapperFromRADObject(objTarget, out objDropTargetWrapper);
                                }
                                catch (Exception e)
                                {
                                    ErrorLogger.Logger.HandleRADError(e, "Error in MSymbolLabel.SnapToTarget: GetWrapperFromRADObject failed");
                                }
                                if ((objTargetWrapper != null) && (objDropTargetWrapper != null))
                                {
                                    bValidTarget = m_objDropTargetFilter.IsValidTarget(objTargetWrapper, objDropTargetWrapper);
                                }
                                else
                                {
                                    // With either wrapper missing, the filter cannot judge the
                                    // pair, so the target is accepted.
                                    bValidTarget = true;
                                }
                                // not use anymore
                                objTargetWrapper = null;
                                // Both wrappers are cleared so nothing holds them past this check.
                                objDropTargetWrapper = null;
                            }
                            else
                            {
                                // skip new symbol
                                bValidTarget = true;
                            }
                        }
                        else
                        {
                            //*************************************************
                            // Cannot ask for filter or the filter is valid, 
                            // it will be checked in Constructing part.
                            //*************************************************
                            bValidTarget = true;
                        }
                        // A new target starts with no remembered closest drop point, so the
                        // proximity check below treats its drop points as fresh.
                        statClosestIndex = 0;
                        if (bValidTarget)
                        {
                            // The order matters: the old markers are removed, drop points are
                            // gathered for the new target and then drawn. A rejected target leaves
                            // the old drop points in place, but a false bValidTarget keeps the
                            // proximity check from using them.
                            DropPointCleanup();
                            FindAllDropPoints(objTarget);
                            DisplayDropPoints();
                        }
                    }
                }
                else
                {
                    // With no target at all, the drop is treated as valid and every drop point
                    // marker is removed.
                    bValidTarget = true;
                    DropPointCleanup();
                }
                // Stored on every call, so the next move over the same target skips the filter and
                // the redraw.
                m_objPreviousTarget = objTarget;
                //***********************************************
                // Do a proximity check to see if there is a
                // drop point close enough to the position of
                // the mouse that will cause the snap.
                //***********************************************
                if (g_iNumDropPoints != 0 && bValidTarget)
                {
                    // Example: cursor (10, 5) and closest drop point (13, 9) give deltaX -3,
                    // deltaY -4 and a distance of 5, which snaps when g_LocateHelper.Radius is 6
                    // or more.
                    index = FindClosestDropPointIndex(X, Y);
                    deltaX = X - g_DropPoints[index].pointObj.x;
                    deltaY = Y - g_DropPoints[index].pointObj.y;
                    distance = Math.Sqrt((deltaX * deltaX) + (deltaY * deltaY));
                    if (distance <= g_LocateHelper.Radius)
                    {
                        // The drop point is applied again only when the closest index changes,
                        // unless bSnapToDropPointOnly forces it.
                        if (bSnapToDropPointOnly || index != statClosestIndex)
                        {
                            //*********************************************
                            // Set the drag to location to the drop point.
                            //*********************************************
                            ProcessClosestDropPoint(index);
                            //********************************************
                            // Compute the angle for placement.
                            //********************************************
                            if (!g_SymbolBehaviors.IsLabel & !((dynamic)g_Symbol).IsAttributeSetPresent(STR__DetailEnvelope))
                            {
                                // The angle is computed only for symbols that are neither labels
                                // nor carry the detail-envelope attribute set; labels and
                                // envelopes keep their current g_dAngle.
                                if (g_DropPoints[index].bHasAngle)
                                {
                                    if (objTarget != null)
                                    {
                                        int targetType = GetTypeOfDynamic(objTarget);
                                        // Example: a drop point angle of 0.5, a target Angle of
                                        // 1.0, a post alignment of 0 and a pre alignment of 0.2
                                        // give g_dAngle 1.7. Targets with other type codes leave
                                        // g_dAngle unchanged.
                                        if (targetType == (int)ObjectType.igSymbol2d || targetType == (int)ObjectType.igSmartLabel2d)
                                        {
                                            // Add angle of port to drop point angle plus pre and post alignment.
                                            g_dAngle = g_DropPoints[index].dAngle + ((dynamic)objTarget).Angle + g_dPostAlignmentAngle + g_dPreAlignmentAngle;
                                        }
                                    }
                                    else
                                    {
                                        // Use drop point angle plus post and pre alignment.
                                        g_dAngle = g_DropPoints[index].dAngle + g_dPostAlignmentAngle + g_dPreAlignmentAngle;
                                    }
                                }
                                else
                                {
                                    // No drop point angle, just alignment.
                                    g_dAngle = g_dPostAlignmentAngle + g_dPreAlignmentAngle;
                                }
                            }
                        }
                        // Remembers the applied drop point so that later moves over the same point
                        // skip reprocessing.
                        statClosestIndex = index;
                    }
                    else
                    {
                        // Cleared once the cursor leaves the radius, so returning to the same drop
                        // point triggers the snap again.
                        statClosestIndex = 0;
                        proximityFailed = true;
                    }
                }
                else
                {
                    proximityFailed = true;
                }
                // When bSnapToDropPointOnly is set and no drop point is in reach, no branch here
                // changes the drag position unless the target is invalid.
                if (proximityFailed && !bSnapToDropPointOnly)
                {
                    //**************************************************************
                    // No drop points, look for a drop line and snap to it if found.
                    //**************************************************************
                    hostObject = GetTargetCurve(false);
                    if (hostObject != null)
                    {
                        bValidTarget = true;
                        // The curve's geometry decides the case: point geometry takes its
                        // coordinates directly, and any other geometry goes through the
                        // smart-mouse adjustment against the host.
                        ptObject = ((dynamic)hostObject).GetGeometry();
                        if (ptObject is PointGeometry2d)
                        {
                            PointGeometry2d point = (PointGeometry2d)ptObject;
                            g_dDragToX = point.x;
                            g_dDragToY = point.y;
                        }
                        else
                        {
                            // The adjusted point is written straight into the shared drag-to
                            // fields.
                            GetSmartMouseAdjustedPoint(hostObject, X, Y, out g_dDragToX, out g_dDragToY);
                        }
                    }
                    else
                    {
                        //*****************************************************************
                        // Only try to follow the smart mouse when not trying to snap to a
                        // drop point.
                        //*****************************************************************
                        GetSmartMouseAdjustedPoint(null, X, Y, out g_dDragToX, out g_dDragToY);
                        // Following the cursor freely is never a valid drop, even though a
                        // position is still produced.
                        bValidTarget = false;
                    }
                }
                else if (!bValidTarget)
                {
                    // An invalid target that still had drop points to test leaves the symbol at
                    // the raw cursor position, with no snapping.
                    g_dDragToX = X;
                    g_dDragToY = Y;
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged and swallowed, so the drag carries on with whatever shared
                // fields were already set.
                ErrorLogger.Logger.HandleRADError(exception, "Error in MSymbolLabel.SnapToTarget");
            }
            // Local references are cleared on both the normal and the error path before the
            // function ends.
            objTarget = null;
            hostObject = null;
            ptObject = null;
            objTargetWrapper = null;
            objDropTargetWrapper = null;
            // Closes the log entry opened at the start, again only while logging is active.
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.SnapToTarget");
                
            }
        }
    }
}
