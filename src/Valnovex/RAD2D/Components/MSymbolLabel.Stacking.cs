/*
 * Prepares and checks the drop of a dragged label symbol onto other labels. ClearTextFromTargets
 * cuts the shared candidate lists m_objLeafGraphicTargets and m_objTopGraphicTargets down to their
 * non-text entries, keeping the two lists paired by index. StackToTarget looks at the closest
 * target from GetTargetObjects. When the dragged symbol g_Symbol may stack onto a SmartLabel, it
 * hands that label to StackLabel. StackLabel hit-tests the cursor against four corner regions of
 * the label, then records the drag destination, quadrant, angle and highlight and restarts drag
 * dynamics. InitializeDragPointData sets the starting drag point and its own drag point list; all
 * of this state lives in static fields shared by these calls.
 */
using System;
using System.Collections.Generic;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.RAD2D.Components.DynamicsHelper;
using Valnovex.RAD2D.Components.LocateHelper;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RADObject
    {
        /// <summary>
        /// Moves the non-text entries of the two parallel target lists to the front, then trims the
        /// text entries off the end. Only the leaf list's types are read, and each swap is made in
        /// both lists at the same indices so every leaf target stays paired with its top target.
        /// Example: leaf types [Text, A, Text, B] become [A, B, Text, Text] after two swaps,
        /// iNumNewTargets is 2, and indices 3 and 2 are removed, leaving [A, B].
        /// </summary>
        internal static void ClearTextFromTargets()
        {
            // The count passed to LogFunctionStart matches the number of LogParameter calls that
            // follow, here none; the whole logging block is skipped when logging is off.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.ClearTextFromTargets", null, 0);
            }

            // Any exception, including the one thrown below for a missing list, is caught below
            // and handed to Logger.HandleRADError.
            try
            {
                if (m_objLeafGraphicTargets == null
                    || m_objTopGraphicTargets == null)
                    throw new Exception("MSymbolLabel.ClearTextFromTargets has invalid m_objLeafGraphicTargets or m_objTopGraphicTargets");

                // Remove all text targets from the respective lists.
                // They need not be updated.

                int iNumNewTargets = 0;
                // iCount is fixed before the loop because the loop only swaps and never changes
                // the length; the top list must have at least iCount entries, or indexing it
                // throws.
                int iCount = m_objLeafGraphicTargets.Count;
                object objTemp = null;
                int iType;
                // List all non-text targets together at the top of the list
                // by swapping each one into the position of an earlier text target.
                for (int iIndex = 0; iIndex < iCount; iIndex++)
                {
                    // if this is text, look for a later non-text item to swap with it
                    iType = GetTypeOfDynamic(m_objLeafGraphicTargets[iIndex]);
                    // Invariant: slots 0 to iNumNewTargets minus one hold the non-text entries
                    // found so far, in their original order.
                    if (iType == (int)ObjectType.igTextBox)
                    {
                        int iTargetIndex;
                        // The search takes the first later non-text entry, which keeps the
                        // non-text entries in their original order; if none is found, every
                        // remaining entry is text and iNumNewTargets stops growing.
                        for (iTargetIndex = iIndex + 1; iTargetIndex < iCount; iTargetIndex++)
                        {
                            // If this is not text, swap it with the text
                            // We are assuming that that the leaf graphic and top graphic have the smae type
                            int iDummyType = GetTypeOfDynamic(m_objLeafGraphicTargets[iTargetIndex]);
                            if (iDummyType != (int)ObjectType.igTextBox)
                            {
                                // The displaced text entry moves to iTargetIndex, where the outer
                                // loop meets it again and pushes it further back.
                                objTemp = m_objLeafGraphicTargets[iIndex];
                                m_objLeafGraphicTargets[iIndex] = m_objLeafGraphicTargets[iTargetIndex];
                                m_objLeafGraphicTargets[iTargetIndex] = objTemp;
                                objTemp = m_objTopGraphicTargets[iIndex];
                                m_objTopGraphicTargets[iIndex] = m_objTopGraphicTargets[iTargetIndex];
                                m_objTopGraphicTargets[iTargetIndex] = objTemp;
                                // Counts the non-text entry just placed at iIndex; the break
                                // limits this to one swap, so that slot is not overwritten again.
                                iNumNewTargets++;
                                break;
                            }
                        }
                    }
                    else
                    {
                        iNumNewTargets++;
                    }
                }
                objTemp = null;
                // Clear the lists if there are no non-text items,
                // otherwise remove the text items at the end of the lists
                if (iNumNewTargets == 0)
                {
                    // With no non-text entries at all, both lists are emptied; when iNumNewTargets
                    // equals iCount, nothing was text and neither list is touched.
                    m_objLeafGraphicTargets.Clear();
                    m_objTopGraphicTargets.Clear();
                }
                else if (iNumNewTargets != iCount)
                {
                    // Removes from the end backwards, so each RemoveAt takes the last element and
                    // the indices still to be removed do not shift; the same index goes from both
                    // lists to keep them paired.
                    for (int iNB = iCount - 1; iNB >= iNumNewTargets; iNB--)
                    {
                        m_objLeafGraphicTargets.RemoveAt(iNB);
                        m_objTopGraphicTargets.RemoveAt(iNB);
                    }
                }

            }
            catch (Exception e)
            {
                // An error in the middle of a swap can leave the leaf list swapped and the top
                // list not, for example when the top list is shorter than the leaf list.
                Logger.HandleRADError(e, "Error in MSymbolLabel.ClearTextFromTargets");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.ClearTextFromTargets");
            }
        }
        /// <summary>
        /// This routine determines whether or not the SmartLabel can legally be stacked onto a target.
        /// If it can be, then StackLabel() gets called which performs the actual stacking & dynamics.
        /// 
        /// The watches of the SmartLabel found as target are split into an AttributeSet and a graphic,
        /// which become the preferred objects. If the symbol being dragged is itself a SmartLabel with
        /// watches, its AttributeSet or graphic must match the preferred ones for the stacking to occur.
        /// A symbol without watches, or a plain label, is always stacked.
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        /// <returns></returns>
        private static bool StackToTarget(double dX, double dY)
        {
            // bReturn becomes true whenever StackLabel is called, even if the cursor then lies in
            // none of the label's quadrants, so true means the stacking rules allowed the drop.
            bool bReturn = false;
            object objCloseTarget1 = null;
            object objCloseTarget2 = null;
            AttributeSet attrSetCloseTarget1 = null;
            object objGraphic1 = null;
            AttributeSet attrSetCloseAS2 = null;
            object objGraphic2 = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.StackToTarget", null, 2);
                Logger.m_log.LogParameter("System.Double", dX);
                Logger.m_log.LogParameter("System.Double", dY);
            }

            try
            {
                // Both fields are used unconditionally below, so if either is missing the error is
                // reported and the method returns false.
                if (m_HiliteTextBox == null
                    || MSymbolLabel.g_SymbolBehaviors == null)
                    throw new Exception("MSymbolLabel.StackToTarget has invalid m_HiliteTextBox or g_SymbolBehaviors");

                bool bStackIt = false;
                // Reset the highlight list; it will include only the
                // label that the dragged symbol gets stacked onto.
                m_HiliteTextBox.Clear();
                // A target is looked up only when the symbol's behaviors mark it as a label;
                // otherwise the method returns false with the highlight list already emptied.
                if (MSymbolLabel.g_SymbolBehaviors.IsLabel)
                {
                    // Only the first of the two closest targets is used, and the switch acts only
                    // on eSmartLabel, so any other target type leaves the result false.
                    GetTargetObjects(ref objCloseTarget1, ref objCloseTarget2, false);
                    switch (GetTypeOfDynamic(objCloseTarget1))
                    {
                        case (int)ObjectType.igSmartLabel2d:
                            SmartLabel.SmartLabel l_SmartLabel = (SmartLabel.SmartLabel)objCloseTarget1;
                            int iSymbolType = GetTypeOfDynamic(MSymbolLabel.g_Symbol);

                            if (l_SmartLabel == null)
                                throw new Rad2dExpectedObjectIsNullException("MSymbolLabel.StackToTarget: Could not get SmartLabel or its WatchCount property.");

                            int iCount = l_SmartLabel.WatchCount;

                            // Identify the preferred AttributeSet and graphic from the watches
                            // of the target label.
                            if (iSymbolType == (int)ObjectType.igSmartLabel2d)
                            {
                                // iSymbolType already showed that g_Symbol is a SmartLabel, so
                                // this cast views the dragged symbol itself.
                                SmartLabel.SmartLabel l_SmartLabelTemp = (SmartLabel.SmartLabel)MSymbolLabel.g_Symbol;

                                // A symbol without watches adopts the target's watches as the
                                // preferred objects. Each eAttributeSet watch overwrites
                                // m_attrSetPreferredObj and every other watch overwrites
                                // m_objPreferredLeafGraphic, so the last of each kind wins, and a
                                // kind the target lacks keeps its value from an earlier call.
                                if (l_SmartLabelTemp.WatchCount == 0)
                                {
                                    for (int iB = 0; iB < iCount; iB++)
                                    {
                                        RADObject l_objThisCountIterationTemp1 = l_SmartLabel.GetWatch(iB);

                                        if ((int)l_objThisCountIterationTemp1.Type == (int)ObjectType.igAttributeSet)
                                        {
                                            m_attrSetPreferredObj = (AttributeSet)(object)l_objThisCountIterationTemp1;
                                        }
                                        else
                                        {
                                            m_objPreferredLeafGraphic = l_objThisCountIterationTemp1;
                                        }
                                    }
                                }
                                else  //the symbol has watches of its own, so compare them with the target's
                                {
                                    // The target's watches and then the symbol's watches are split
                                    // into locals with the same last-wins rule, so they can be
                                    // compared before anything is stored.
                                    for (int iB = 0; iB < iCount; iB++)
                                    {
                                        RADObject l_objThisCountIterationTemp1 = l_SmartLabel.GetWatch(iB);

                                        if ((int)l_objThisCountIterationTemp1.Type == (int)ObjectType.igAttributeSet)
                                        {
                                            attrSetCloseTarget1 = (AttributeSet)(object)l_objThisCountIterationTemp1;
                                        }
                                        else
                                        {
                                            objGraphic1 = l_objThisCountIterationTemp1;
                                        }
                                    }

                                    for (int iA = 0; iA < l_SmartLabelTemp.WatchCount; iA++)
                                    {
                                        RADObject l_objThisCountIterationTemp2 = l_SmartLabelTemp.GetWatch(iA);

                                        if ((int)l_objThisCountIterationTemp2.Type == (int)ObjectType.igAttributeSet)
                                        {
                                            attrSetCloseAS2 = (AttributeSet)(object)l_objThisCountIterationTemp2;
                                        }
                                        else
                                        {
                                            objGraphic2 = l_objThisCountIterationTemp2;
                                        }
                                    }

                                    //if the AttributeSets and the graphics are the same references,
                                    //use them as the preferred objects
                                    if (attrSetCloseTarget1 == attrSetCloseAS2
                                        && objGraphic1 == objGraphic2)
                                    {
                                        // The preferred fields are replaced only when both the
                                        // AttributeSets and the graphics agree; on any mismatch
                                        // they keep their earlier values, and the checks below
                                        // compare against those.
                                        m_attrSetPreferredObj = attrSetCloseTarget1;
                                        m_objPreferredLeafGraphic = objGraphic1;
                                    }
                                }
                            }
                            else  //just take the watches supplied on the target label
                            {
                                // Any symbol that is not a SmartLabel takes the target's watches
                                // as the preferred objects, with the same last-wins rule.
                                for (int iB = 0; iB < iCount; iB++)
                                {
                                    RADObject l_objThisCountIterationTemp1 = l_SmartLabel.GetWatch(iB);

                                    if ((int)l_objThisCountIterationTemp1.Type == (int)ObjectType.igAttributeSet)
                                    {
                                        m_attrSetPreferredObj = (AttributeSet)(object)l_objThisCountIterationTemp1;
                                    }
                                    else
                                    {
                                        m_objPreferredLeafGraphic = l_objThisCountIterationTemp1;
                                    }
                                }
                            }

                            // Decide whether the symbol can be stacked onto the target label.
                            if (iSymbolType == (int)ObjectType.eLabel)
                            {
                                // A plain label symbol is always stacked, whatever the target
                                // watches.
                                bStackIt = true;
                            }
                            else if (iSymbolType == (int)ObjectType.igSmartLabel2d)
                            {
                                SmartLabel.SmartLabel l_SmartLabelTemp = (SmartLabel.SmartLabel)MSymbolLabel.g_Symbol;

                                if (l_SmartLabelTemp.WatchCount == 0)
                                {
                                    bStackIt = true;
                                }
                                else
                                {
                                    // Re-reads the symbol's watches; when the branch that compares
                                    // watches ran above, these locals already hold the same
                                    // values.
                                    for (int iA = 0; iA < l_SmartLabelTemp.WatchCount; iA++)
                                    {
                                        RADObject l_objThisCountIterationTemp2 = l_SmartLabelTemp.GetWatch(iA);

                                        if ((int)l_objThisCountIterationTemp2.Type == (int)ObjectType.igAttributeSet)
                                        {
                                            attrSetCloseAS2 = (AttributeSet)(object)l_objThisCountIterationTemp2;
                                        }
                                        else
                                        {
                                            objGraphic2 = l_objThisCountIterationTemp2;
                                        }
                                    }
                                    //no graphic: the AttributeSet must be the preferred one
                                    if (objGraphic2 == null)
                                    {
                                        // A symbol that watches only an AttributeSet stacks when
                                        // that set is the preferred one. Example: the target
                                        // watches set A and graphic G, and the symbol watches only
                                        // A; stacking happens only if m_attrSetPreferredObj
                                        // already holds A, because the mismatch above left the
                                        // preferred fields unchanged.
                                        if (attrSetCloseAS2 == m_attrSetPreferredObj)
                                        {
                                            bStackIt = true;
                                        }
                                    }
                                    //no AttributeSet: the graphic must be the preferred one
                                    else if (attrSetCloseAS2 == null)
                                    {
                                        // A symbol that watches only a graphic stacks when that
                                        // graphic is the preferred one; a symbol watching both an
                                        // AttributeSet and a graphic passes neither test and is
                                        // not stacked.
                                        if (objGraphic2 == m_objPreferredLeafGraphic)
                                        {
                                            bStackIt = true;
                                        }
                                    }
                                }
                            }

                            if (bStackIt == true)
                            {
                                // StackLabel gets the cursor position unchanged and does the hit
                                // test, highlight and dynamics.
                                StackLabel(l_SmartLabel, dX, dY);
                                bReturn = true;
                            }
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in MSymbolLabel.StackToTarget");
            }

            attrSetCloseAS2 = null;
            objGraphic2 = null;
            objCloseTarget1 = null;
            objCloseTarget2 = null;
            attrSetCloseTarget1 = null;
            objGraphic1 = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", bReturn);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.StackToTarget");
            }
            return bReturn;
        }
        /// <summary>
        /// This routine determines which quadrant of the label the cursor
        /// is currently over, and persists this quadrant's information
        /// together with the matching drag position of the symbol.
        /// </summary>
        /// <param name="smartLabelObj"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private static void StackLabel(SmartLabel.SmartLabel smartLabelObj, double X, double Y)
        {
            // bResult records whether a quadrant test has succeeded; each later test runs only
            // while it is false, so the first matching quadrant wins.
            bool bResult = false;
            LineStringGeometry2d lineString2ds = null;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.StackLabel", null, 3);
                Logger.m_log.LogParameter("object", smartLabelObj);
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
            }

            try
            {
                int iNumVerts = 0;
                double[] l_dSymbolVerts = null;
                double[] l_dVerts = null;
                double l_dRetX = 0, l_dRetY = 0;  //gets assigned later to new value

                // get the range rectangle of the symbol
                lineString2ds = MGraphics.GetRangeRectangle(MSymbolLabel.g_Symbol, MSymbolLabel.g_Application);
                // l_dSymbolVerts keeps the symbol's rectangle as flat x,y pairs, with point k at
                // indices 2k and 2k+1; one of its first four points later becomes the anchor that
                // is pinned to the chosen label corner.
                lineString2ds.GetVertices(ref iNumVerts, ref l_dSymbolVerts);
                lineString2ds.Dispose();
                lineString2ds = null;
                l_dVerts = null;

                //
                // get the range rectagnle of the label
                //
                lineString2ds = MGraphics.GetRangeRectangle(smartLabelObj, MSymbolLabel.g_Application, true);
                // This label rectangle object is reused from here on, first to add midpoints and
                // then redefined as each quadrant polygon.
                if (lineString2ds == null)
                {
                    throw new Rad2dExpectedObjectIsNullException("MSymbolLabel.StackLabel: Unable to retrieve 2d line string geometry. Could not call GetVertices.");
                }
                //
                // get vertices. we are assuming that the
                // returned linestring is well formed. we further assume
                // that the first and the last point are the same as required for an rad2d linestring
                lineString2ds.GetVertices(ref iNumVerts, ref l_dVerts);
                //
                // Insert the new vertices for the midpoints
                // For linestring, you need to insert new points at indices 1,3,5,..iNumVerts
                //
                lineString2ds.InsertVertex(1, (l_dVerts[0] + l_dVerts[2]) / 2, (l_dVerts[1] + l_dVerts[3]) / 2);
                // Every midpoint is computed from l_dVerts as read before any insertion, so each
                // one uses the original corners P0 to P3. Each insertion shifts the later points
                // by one, which is why the inserts go at 1, 3, 5 and 7 and end up between the
                // right corners.
                lineString2ds.InsertVertex(3, (l_dVerts[2] + l_dVerts[4]) / 2, (l_dVerts[3] + l_dVerts[5]) / 2);
                lineString2ds.InsertVertex(5, (l_dVerts[4] + l_dVerts[6]) / 2, (l_dVerts[5] + l_dVerts[7]) / 2);
                lineString2ds.InsertVertex(7, (l_dVerts[6] + l_dVerts[0]) / 2, (l_dVerts[7] + l_dVerts[1]) / 2);
                // get the new vertices; you must call getvertices again,
                // in order for the modifications to take effect
                l_dVerts = null;
                // Re-reading gives 9 points: P0 at indices 0–1, m01 at 2–3, P1 at 4–5, m12 at 6–7,
                // P2 at 8–9, m23 at 10–11, P3 at 12–13, m30 at 14–15 and the closing P0 at 16–17;
                // every index below follows this layout.
                iNumVerts = 0;
                lineString2ds.GetVertices(ref iNumVerts, ref l_dVerts);
                //
                // create the areas from the corners, their adjacent midpoints and the centroid, and use them
                // solely as test areas to determine in which quadrant the user clicked
                lineString2ds.GetCentroid(ref l_dRetX, ref l_dRetY);

                // Upper left quadrant
                iNumVerts = 5;
                // Each quadrant polygon has five points, closed by repeating its first point, and
                // overwrites the same array and linestring in turn. Example: for P0(0,10),
                // P1(20,10), P2(20,0) and P3(0,0), the midpoints are (10,10), (20,5), (10,0) and
                // (0,5). Taking the centroid as (10,5), the first polygon is P0, m01, centroid,
                // m30, and a cursor at (3,8) falls inside it, so the drag target becomes (0,10).
                double[] l_dHitPoints = new double[iNumVerts * 2];
                l_dHitPoints[0] = l_dVerts[0];
                l_dHitPoints[1] = l_dVerts[1];
                l_dHitPoints[2] = l_dVerts[2];
                l_dHitPoints[3] = l_dVerts[3];
                l_dHitPoints[4] = l_dRetX;
                l_dHitPoints[5] = l_dRetY;
                l_dHitPoints[6] = l_dVerts[14];
                l_dHitPoints[7] = l_dVerts[15];
                l_dHitPoints[8] = l_dVerts[0];
                l_dHitPoints[9] = l_dVerts[1];
                lineString2ds.DefineByPoints(iNumVerts, l_dHitPoints);

                double X1 = 0.0;
                double Y1 = 0.0;

                // In the region around P0, the label corner P0 becomes the drag destination and
                // symbol point 3 becomes the anchor X1,Y1. Across the four regions, the symbol
                // point used is 3 minus the label corner's index.
                if (lineString2ds.IsPointInside(X, Y))
                {
                    X1 = l_dSymbolVerts[6];
                    Y1 = l_dSymbolVerts[7];

                    g_dDragToX = l_dVerts[0];
                    g_dDragToY = l_dVerts[1];
                    bResult = true;
                    m_iQuadrant = iQuadrant.UPPER_LEFT;
                }

                // Upper right quadrant
                if (!bResult)
                {
                    // The region around P1 is m01, P1, m12, centroid; its destination is P1 and
                    // its anchor is symbol point 2.
                    l_dHitPoints[0] = l_dVerts[2];
                    l_dHitPoints[1] = l_dVerts[3];
                    l_dHitPoints[2] = l_dVerts[4];
                    l_dHitPoints[3] = l_dVerts[5];
                    l_dHitPoints[4] = l_dVerts[6];
                    l_dHitPoints[5] = l_dVerts[7];
                    l_dHitPoints[6] = l_dRetX;
                    l_dHitPoints[7] = l_dRetY;
                    l_dHitPoints[8] = l_dVerts[2];
                    l_dHitPoints[9] = l_dVerts[3];
                    lineString2ds.DefineByPoints(iNumVerts, l_dHitPoints);
                    if (lineString2ds.IsPointInside(X, Y))
                    {
                        X1 = l_dSymbolVerts[4];
                        Y1 = l_dSymbolVerts[5];

                        g_dDragToX = l_dVerts[4];
                        g_dDragToY = l_dVerts[5];
                        bResult = true;
                        m_iQuadrant = iQuadrant.UPPER_RIGHT;
                    }
                }

                // Lower left quadrant
                if (!bResult)
                {
                    // The region around P3 is m30, centroid, m23, P3; its destination is P3 and
                    // its anchor is symbol point 0.
                    l_dHitPoints[0] = l_dVerts[14];
                    l_dHitPoints[1] = l_dVerts[15];
                    l_dHitPoints[2] = l_dRetX;
                    l_dHitPoints[3] = l_dRetY;
                    l_dHitPoints[4] = l_dVerts[10];
                    l_dHitPoints[5] = l_dVerts[11];
                    l_dHitPoints[6] = l_dVerts[12];
                    l_dHitPoints[7] = l_dVerts[13];
                    l_dHitPoints[8] = l_dVerts[14];
                    l_dHitPoints[9] = l_dVerts[15];
                    lineString2ds.DefineByPoints(iNumVerts, l_dHitPoints);
                    if (lineString2ds.IsPointInside(X, Y))
                    {
                        X1 = l_dSymbolVerts[0];
                        Y1 = l_dSymbolVerts[1];

                        g_dDragToX = l_dVerts[12];
                        g_dDragToY = l_dVerts[13];
                        bResult = true;
                        m_iQuadrant = iQuadrant.LOWER_LEFT;
                    }
                }

                // Lower right quadrant
                if (!bResult)
                {
                    // The region around P2 starts and closes at the centroid: centroid, m12, P2,
                    // m23. Its destination is P2 and its anchor is symbol point 1.
                    l_dHitPoints[0] = l_dRetX;
                    l_dHitPoints[1] = l_dRetY;
                    l_dHitPoints[2] = l_dVerts[6];
                    l_dHitPoints[3] = l_dVerts[7];
                    l_dHitPoints[4] = l_dVerts[8];
                    l_dHitPoints[5] = l_dVerts[9];
                    l_dHitPoints[6] = l_dVerts[10];
                    l_dHitPoints[7] = l_dVerts[11];
                    l_dHitPoints[8] = l_dRetX;
                    l_dHitPoints[9] = l_dRetY;
                    lineString2ds.DefineByPoints(iNumVerts, l_dHitPoints);
                    if (lineString2ds.IsPointInside(X, Y))
                    {
                        X1 = l_dSymbolVerts[2];
                        Y1 = l_dSymbolVerts[3];

                        g_dDragToX = l_dVerts[8];
                        g_dDragToY = l_dVerts[9];
                        bResult = true;
                        m_iQuadrant = iQuadrant.LOWER_RIGHT;
                    }
                }

                // If the cursor is in none of the four regions, nothing is highlighted, and
                // g_dDragToX, g_dDragToY, m_iQuadrant and g_dAngle keep their earlier values.
                if (bResult)
                {
                    // StackToTarget cleared m_HiliteTextBox before calling here, so it now holds
                    // just this label.
                    m_HiliteTextBox.Add(smartLabelObj);

                    if (MSymbolLabel.g_SymbolBehaviors.DisplayDynamics)
                    {
                        // Any running dynamics are ended and restarted from the anchor X1,Y1 at
                        // the symbol's own angle, so the feedback jumps to the chosen corner.
                        g_DynamicsHelper.EndDynamics();
                        g_DynamicsHelper.StartDynamicsCollection(m_collSymbolDynamics, X1, Y1, ((dynamic)MSymbolLabel.g_Symbol).Angle);
                    }
                    else
                    {
                        // Without dynamics, the anchor is stored as the drag origin instead.
                        g_dFromX = X1;
                        g_dFromY = Y1;
                    }
                    // The target label's angle is kept, not the symbol's.
                    g_dAngle = smartLabelObj.Angle;
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in MSymbolLabel.StackLabel");
            }
            finally
            {
                // Only the object lineString2ds holds last, the label rectangle reused for the hit
                // tests, is disposed here, also when an error was raised.
                if (lineString2ds != null)
                {
                    lineString2ds.Dispose();
                }
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.StackLabel");
            }
        }
        /// <summary>
        /// Stores the initial drag position and creates a copy
        /// of each of the given drag points.
        /// </summary>
        /// <param name="dInitialX"></param>
        /// <param name="dInitialY"></param>
        /// <param name="iNumDragPoints"></param>
        /// <param name="geomPointsArray"></param>
        internal static void InitializeDragPointData(double dInitialX, double dInitialY,
                                              int iNumDragPoints, Valnovex.RAD2D.PointGeometry2d[] geomPointsArray)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.InitializeDragPointData", null, 4);
                Logger.m_log.LogParameter("System.Double", dInitialX);
                Logger.m_log.LogParameter("System.Double", dInitialY);
                Logger.m_log.LogParameter("System.Int32", iNumDragPoints);
                Logger.m_log.LogParameter<PointGeometry2d>("object", geomPointsArray);
            }
            try
            {
                // The origin and count are stored first, so if copying fails, g_iNumDragPoints
                // keeps the requested count while g_DragPoints may be only partly filled.
                g_dFromX = dInitialX;
                g_dFromY = dInitialY;
                // The old array is released before the new one is made, so a failed allocation,
                // such as a negative count raising OverflowException, leaves g_DragPoints null
                // rather than holding the previous points.
                g_DragPoints = null;
                g_iNumDragPoints = iNumDragPoints;
                g_DragPoints = new PointGeometry2d[g_iNumDragPoints];

                // Only the first iNumDragPoints entries of geomPointsArray are read, and a shorter
                // or null array raises an error that is caught below. Each stored entry is the
                // object CreatePointGeometry2d returns for that point's x and y, not the caller's
                // own object.
                for (int iIndex = 0; iIndex < g_iNumDragPoints; iIndex++)
                {
                    g_DragPoints[iIndex] = MSymbolLabel.g_GeometryServices.CreatePointGeometry2d(geomPointsArray[iIndex].x,
                                                                              geomPointsArray[iIndex].y);
                }
            }
            catch (Exception e)
            {
                Logger.HandleRADError(e, "Error in MSymbolLabel.InitializeDragPointData");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.InitializeDragPointData");
            }
        }
    }
}
