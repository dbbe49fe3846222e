/*
 * Finds which located graphics can take a label and finds the drop point on the symbol that lies
 * closest to the cursor. DoLocate runs the shared g_LocateHelper at the cursor and filters its
 * leaf nodes against g_Symbol and g_RelatedObjects. It appends the survivors to the parallel lists
 * m_objTopGraphicTargets and m_objLeafGraphicTargets and counts them in g_iNumTargets.
 * GetDropPointToolTip calls FindClosestDropPointIndex, which scans the first g_iNumDropPoints
 * entries of g_DropPoints, so that array must be filled before either method is used. All three
 * methods log and absorb their exceptions rather than throwing.
 */
using System;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.LocateHelper;

namespace Valnovex.RAD2D.Components
{
    // ------------------------------------------------------------------------------------------------
    // *************** Object type coding
    // ------------------------------------------------------------------------------------------------
    public partial class MSymbolLabel : RADObject
    {
        // ------------------------------------------------------------------------------------------------
        // *************** Class static functions
        // ------------------------------------------------------------------------------------------------
        // ------------------------------------------------------------------------------------------------
        // MSymbolLabel::DoLocate
        // ------------------------------------------------------------------------------------------------
        internal static void DoLocate(double X,
                                     double Y)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.DoLocate");
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
            }
            LocateNodes LeafNodes = null;
            Object RefObject = null;
            bool bValidSymb = false;

            // init 
            short siCounter = 0;

            // The count and the two target lists start again for every locate; the count goes up
            // once for each pair added, so it tells how many targets this call found.
            g_iNumTargets = 0;
            m_objTopGraphicTargets = new System.Collections.Generic.List<object>();
            m_objLeafGraphicTargets = new System.Collections.Generic.List<object>();

            try
            {
                // locate the graphics
                g_LocateHelper.Locate(X, Y);
                LeafNodes = g_LocateHelper.GetLeafNodes();

                if (LeafNodes != null)
                {
                    foreach (Object leafNode in LeafNodes)
                    {
                        if (MGraphics.IsValidObject(leafNode) == true)
                        {
                            // Each leaf node is judged by its top owner, so a hit on any part of a
                            // composite graphic is tested as that whole graphic.
                            RefObject = g_LocateHelper.GetTopOwner(leafNode);

                            // The symbol being labelled can't be its own target except in
                            // modify-copy, and the owner itself must also be a valid graphics
                            // object.
                            if ((RefObject != g_Symbol || GetCommandState() == iCommandState.CMD_MODIFYCOPY)
                                   && MGraphics.IsValidObject(RefObject))
                            {
                                bValidSymb = true;

                                // A related object that matches either the leaf or its owner
                                // rejects the target. In modify-copy the loop breaks with
                                // bValidSymb still true, so related objects are kept. For example,
                                // with g_RelatedObjects holding the owner, a normal command drops
                                // the hit and a modify-copy keeps it.
                                if (g_iNumRelatedObjects != 0)
                                {
                                    siCounter = 0;
                                    for (; siCounter < g_iNumRelatedObjects; siCounter++)
                                    {
                                        if (g_RelatedObjects[siCounter] == leafNode
                                               || g_RelatedObjects[siCounter] == RefObject)
                                        {
                                            if (GetCommandState() == iCommandState.CMD_MODIFYCOPY)
                                                break;
                                            bValidSymb = false;
                                            break;
                                        }
                                    }
                                }

                                if (bValidSymb == true)
                                {
                                    // Both lists get an entry together, so index i in the top list
                                    // is the owner of index i in the leaf list.
                                    m_objTopGraphicTargets.Add(RefObject);
                                    m_objLeafGraphicTargets.Add(leafNode);
                                    g_iNumTargets++;
                                }
                            }
                        }
                    }

                    // The leaf is remembered only when exactly one target was found. With zero or
                    // several targets, m_objToRemember keeps whatever value it had before.
                    if (g_iNumTargets == 1)
                    {
                        if (m_objLeafGraphicTargets[0] != null)
                            m_objToRemember = m_objLeafGraphicTargets[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not thrown again, so any targets added before the
                // failure stay in the lists and the count.
                Logger.HandleRADError(ex, "Error in MSymbolLabel.DoLocate");
            }

            // clean up
            LeafNodes = null;
            RefObject = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.DoLocate");
            }
        }

        // ------------------------------------------------------------------------------------------------
        // MSymbolLabel::FindClosestDropPointIndex
        // ------------------------------------------------------------------------------------------------
        internal static int FindClosestDropPointIndex(     double X,
                                                          double Y)
        {
            // Index 0 is returned when there are no drop points or when the scan fails, and
            // callers can't tell either case apart from a real hit on point 0.
            int siIndex = 0;

            // init
            short siCounter = 0;
            short siMinimumCounter = 0;
            double dXDistance = 0.0;
            double dYDistance = 0.0;
            double dMinimumDistance = 0.0;
            Valnovex.RAD2D.PointGeometry2d point = null;
            double dArcLength;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.FindClosestDropPointIndex");
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
            }


            try
            {
                // GEOM_CHANGES: for creating 2d geom, need to use factory class
                point = g_GeometryServices.CreatePointGeometry2d(X, Y);

                // siMinimumCounter keeps the index of the nearest point found so far, and
                // dMinimumDistance keeps its distance.
                siMinimumCounter = 0;
                siCounter = 0;

                for (; siCounter < g_iNumDropPoints; siCounter++)
                {
                    dArcLength = point.MinDistanceBetween(g_DropPoints[siCounter].pointObj, ref dXDistance, ref dYDistance);

                    // The siCounter == 0 test seeds the minimum with the first point, because
                    // dMinimumDistance starts at 0.0 and no distance could be smaller. The strict
                    // comparison keeps the earlier index on ties: distances 5, 2, 2 give index 1.
                    if (dArcLength < dMinimumDistance || siCounter == 0)
                    {
                        dMinimumDistance = dArcLength;
                        siMinimumCounter = siCounter;
                    }
                }
                siIndex = siMinimumCounter;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in MSymbolLabel.FindClosestDropPointIndex");
            }
            finally
            {
                // The temporary point geometry is disposed even when the distance loop throws.
                if (point != null)
                    point.Dispose();
            }

            // lets get out
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", siIndex);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.FindClosestDropPointIndex");
            }

            return siIndex;
        }

        // ------------------------------------------------------------------------------------------------
        // MSymbolLabel::GetDropPointToolTip
        // ------------------------------------------------------------------------------------------------
        internal static string GetDropPointToolTip(  double dCursorX,
                                                      double dCursorY)
        {
            string retValue = null;

            // Init
            int siIndex = 0;
            double dXDist = 0.0;
            double dYDist = 0.0;
            double dRadialDist = 0.0;
            string strToolTip = null;

            // The empty string is the result when no drop point qualifies or when an error occurs.
            retValue = "";

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.GetDropPointToolTip");
                Logger.m_log.LogParameter("System.Double", dCursorX);
                Logger.m_log.LogParameter("System.Double", dCursorY);
            }

            try
            {
                // If the point is within tolerance,
                // display the tooltip
                //get the point on the symbol that is closest to the 
                //active point
                siIndex = FindClosestDropPointIndex(dCursorX, dCursorY);

                // all indexes should start from 1.  Point 0 is used for hidden node information.
                if (siIndex > 0 && siIndex < g_iNumDropPoints)
                {
                    // Closeness here is measured from the drop point's x and y coordinates, while
                    // FindClosestDropPointIndex picked the point with the geometry's
                    // MinDistanceBetween.
                    dXDist = dCursorX - g_DropPoints[siIndex].pointObj.x;
                    dYDist = dCursorY - g_DropPoints[siIndex].pointObj.y;
                    // This is the straight-line distance: dx 3 and dy 4 give 5, which shows the
                    // tooltip only if g_LocateHelper.Radius is 5 or more.
                    dRadialDist = Math.Sqrt(dXDist * dXDist + dYDist * dYDist);

                    // The test is inclusive, so a cursor exactly on the radius still gets the
                    // tooltip.
                    if (dRadialDist <= g_LocateHelper.Radius)
                    {
                        if (g_DropPoints[siIndex].pointObj != null)
                        {
                            strToolTip = g_DropPoints[siIndex].strTooltip;
                        }
                        // The stored tooltip text is returned as it is, so a drop point whose text
                        // was never set gives whatever value is in strTooltip.
                        retValue = strToolTip;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the caller gets whatever retValue held when the error
                // happened, which is usually the empty string.
                Logger.HandleRADError(ex, "Error in MSymbolLabel.GetDropPointToolTip");
            }

            // lets get out
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", retValue);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.GetDropPointToolTip");
            }

            return retValue;
        }
        
    }
}
