/*
 * Handles one mouse-move step while a symbol is dragged, deciding whether the symbol stacks onto,
 * aligns with or snaps along a nearby target, or just follows the mouse when there is none.
 * DragSymbol sets the status prompt, locates targets, then takes either the stacking path or the
 * align and snap path, and finally draws either the dynamics or the moved symbol or leader-line
 * cursor. The decisions rest on shared static state, chiefly g_iNumTargets, g_dDragToX and
 * g_dDragToY, g_dAngle, and the m_bPreviously flags that carry the last call's outcome into the
 * next. DisplayClosestPointAlongGeometry draws a marker at the drag-to point once a snap has set
 * it.
 */
using System;
using System.Collections.Generic;
using Valnovex.RAD2D;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.DynamicsHelper;
using Valnovex.RAD2D.Components.SPResource;
using Valnovex.RAD2D.Helper;

namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RADObject
    {
        #region Internal Methods

        // Summary:
        //     Dragging a symbol in the active trace could result in finding a 
        //     target which would lead to the symbol being labeled
        //
        //     (when dragging a copy of a symbol React2D passed the X and Y of the
        //     position of the mouse click that inserted the symbol - and in calls
        //     to Locate the X and Y was obtained from the View.LocateX and LocateY
        //     so the values were already SmartMouse adjusted - in the hope of being 
        //     more efficient only take action if the mouse position changes - this is
        //     not the scenario when dragging symbols - always call StackToTarget and
        //     SnapToTarget - if we find a target we look at the mouse position and
        //     only redisplay if it has changed - fix designed to address CR57025
        //     
        // Parameters:
        //   X: X Position of the Mouse
        //
        //   Y: Y Position of the Mouse
        //
        internal static void DragSymbol(double X, double Y, double? xUnadjusted = null, double? yUnadjusted = null,
            bool bDisplayLeaderlineBitmap = false, bool bDisplayGraphics = true, string strStatusBarPrompt = null)
        {
            // Seven parameter entries are logged, matching the count passed to LogFunctionStart.
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.DragSymbol", null, 7);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", xUnadjusted);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", yUnadjusted);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bDisplayLeaderlineBitmap);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bDisplayGraphics);
                ErrorLogger.Logger.m_log.LogParameter("System.String", strStatusBarPrompt);
            }

            // bMirrorForAlignment is filled by alignment or by undoing a mirror and reaches DragTo
            // or MoveSymbol at the end; bStackedWithinNodes becomes m_bPreviouslyStackedLabel for
            // the next call; bRedrawDynamics stops DragTo running in the same pass in which
            // dynamics were restarted.
            string strStatusPrompt = null;
            bool bMirrorForAlignment = false;
            bool bStackedWithinNodes = false;
            bool bRedrawDynamics = false;
            double dFromX = 0;
            double dFromY = 0;
            // The backdrops are kept in locals so the finally block can dispose whichever of them
            // was fetched, even when an exception is thrown part way through.
            Backdrop backdropTarget = null;
            Backdrop backdropNoTarget = null;
            try
            {
                // Document calculation stays off during the whole step and is turned back on near
                // the end of the method.
                g_Application.ActiveDocument.CalculateOff(); //CRc57066

                // With no symbol being dragged there is nothing to locate or draw.
                if (g_Symbol == null)
                {
                    g_Application.ActiveDocument.CalculateOn(); //CRc57066
                    return;
                }
                // The resource object supplies the localized status strings and is disposed when
                // this block ends, after the display lists are drawn.
                using (SPRes res = new SPRes
                {
                    AppPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase,
                    SPCompName = "igrSymbolLabel_"
                })
                {
                    // A prompt passed by the caller is used unchanged; otherwise one is built from
                    // the symbol's behaviors.
                    if (strStatusBarPrompt == null)
                    {
                        if (g_SymbolBehaviors.Leaderline)
                        {
                            //
                            //  Dragging symbol labels - Symbol contains a label - note database tables will support multiple labels
                            //  but we will currently only create one - in this situation we won't be snapping to anything just
                            //  dragging the symbol with it's label around.
                            //

                            if (bDisplayLeaderlineBitmap)
                            {
                                strStatusPrompt = res.GetString(123); //"Indicate location for leaderline"
                            }
                            else
                            {
                                strStatusPrompt = res.GetString(124); //"Indicate location to place label"
                            }
                        }
                        else
                        {
                            // The hints combine: with three drag points and a non-zero RotateStep
                            // the prompt is the drag-point hint, two spaces, then the rotation
                            // hint. With one drag point and RotateStep zero the prompt stays null,
                            // and null is what the status bar receives.
                            if (g_iNumDragPoints > 1)
                            {
                                strStatusPrompt = res.GetString(113); //"Press Tab or Shift+Tab to change drag point  "
                                strStatusPrompt += "  ";
                            }
                            // Adding to a null prompt works because C# string concatenation treats
                            // null as empty, so the rotation hint can stand alone.
                            if (!Helper.RADHelper.AreEqual(g_SymbolBehaviors.RotateStep, 0.0))
                            {
                                strStatusPrompt = strStatusPrompt + res.GetString(114); //"Press Ctrl+Left or Ctrl+Right to change rotation"
                            }
                        }
                    }
                    else
                    {
                        strStatusPrompt = strStatusBarPrompt;
                    }
                    // The status bar is rewritten on every call, so a Tab or rotation key change
                    // shows up on the next mouse move.
                    g_Application.StatusBar = strStatusPrompt;

                    // Key state is adjusted before locating, so a drag point changed by Tab is in
                    // place before targets are searched for.
                    if (bDisplayGraphics && g_SymbolBehaviors.DisplayDynamics) //for Leaderline, Display Graphics is false
                    {   //CR57025: duplicated while dragging symbols: moved from ABOVE "DisplayGraphics"
                        //   fix: the user may be using the tab key to change a drag point - which may mean the ability
                        //        to snap to a target is enabled or disabled - need to accommodate when this happens
                        //  fix for CR67924: moved this code up from above "DisplayGraphics" AND wrapped with test for bDisplayGraphics
                        //                   - this is because the tab key handler sets bDisplayGraphics to false
                        //
                        //  When the user hits the tab key - SPTab will pass in the unadjusted X and Y dragpoint so that we can 
                        //  determine if there now is a snap through between the two points - only of concern for labelling though
                        //  because for routing the tab key simply clears the routing - it is interactive from a snap through point of view
                        //
                        KeyStateAdjuster();
                    }

                    // The target count tested next is whatever state DoLocate leaves for these
                    // coordinates.
                    DoLocate(X, Y);
                    if (g_iNumTargets != 0)
                    {
                        // Remembering that a target was found lets a later call with no target
                        // restore the pre-alignment angle.
                        m_bPreviouslyLocatedTarget = true;
                        // Stacking is attempted only when graphics are shown and no leader-line
                        // bitmap is shown; otherwise bStackedWithinNodes stays false and the align
                        // and snap path runs.
                        if (bDisplayGraphics && !bDisplayLeaderlineBitmap)
                        {
                            bStackedWithinNodes = StackToTarget(X, Y);
                        }
                        if (!bStackedWithinNodes) //not stacked - optionally align parallel to the current target and then snap along
                        {   //note no symbols so the commons are not part of the logic
                            // On the first call after leaving a stacked position, the stacking
                            // state is dropped and dynamics restart from the current drag point at
                            // the symbol's own angle. Without dynamics, the drag points are found
                            // again and the from-point is stored in g_dFromX and g_dFromY.
                            if (m_bPreviouslyStackedLabel)  //we could have eluded the node begin/end threshold
                            {   //so clean up dynamics and destroy the loads of data that Smartlabel stored away for us for doing the snap
                                m_attrSetPreferredObj = null;
                                m_objPreferredLeafGraphic = null;
                                if (bDisplayGraphics)
                                {
                                    if (g_SymbolBehaviors.DisplayDynamics)
                                    {
                                        GetDragPointXY(g_iCurrentDragPoint, out dFromX, out dFromY);
                                        g_DynamicsHelper.EndDynamics();
                                        g_DynamicsHelper.StartDynamicsCollection(m_collSymbolDynamics, dFromX, dFromY, ((dynamic)g_Symbol).Angle);
                                    }
                                    else
                                    {
                                        MGraphics.FindAllDragPoints(g_Symbol, g_Application,
                                                                    out g_DragPoints, out g_iNumDragPoints);
                                        GetDragPointXY(g_iCurrentDragPoint, out dFromX, out dFromY);
                                        g_dFromX = dFromX;
                                        g_dFromY = dFromY;
                                    }
                                    // Dynamics were just restarted, so the DragTo near the end is
                                    // skipped for this call.
                                    bRedrawDynamics = true;
                                }
                            }
                            ClearTextFromTargets();

                            // The count is checked again, so snapping runs only if targets remain
                            // after the calls above.
                            if (g_iNumTargets != 0)
                            {   //we are near a target -  optionally align to the target then snap along operation - g_dAngle
                                //always gets updated - if StackToTarget threshold the symbol will be stacked on top of the
                                //target and we will not use the highlight and/or associated angle.  this should allow us to
                                //have smooth transitions from stacking to snap operations - when well inside the targets the 
                                //symbol will align with the target and a dynamic graphic will be displayed indicating that the
                                //symbol will be stacked on top if release the mouse at this point
                                //also when the node threshold is tested we will allow the position of the symbols origin to be
                                //internally adjusted towards the mouse based on the preferred/search radius test - using the 
                                //internally adjusted position for:
                                //   1. calculating the angle for presentation purposes via snap or align operations - when inside 
                                //      the target
                                //   2. determining the point along the geometry to graphically display and apply as the 
                                //      the drag to x,y location for managing symbol dynamics
                                //   3. for placing the symbol after exiting as the x,y drop point
                                //We do not want to do this in any of the dynamic graphics roundtriped for LeaderLines where the
                                //leaderline paradigm is to show the user the exact point they clicked on so they know what will
                                //be dropped - so we use the "unadjusted" X,Y for leaderlines
                                //We also want to use the point specified by the user for the destination point of the drop if a
                                //LeaderLine is used
                                backdropTarget = g_Application.ActiveWindow.Backdrop;
                                // The snap point indicator is hidden while over a target and is
                                // turned back on in the no-target branch below.
                                backdropTarget.SnapPointIndicator = false;
                                // Leader lines and the default case only snap; AlignParallel first
                                // aligns, then snaps with the extra true argument. In every case
                                // the unadjusted point replaces X and Y when xUnadjusted has a
                                // value, so callers must then pass yUnadjusted as well, or .Value
                                // throws and the catch below handles it.
                                if (g_SymbolBehaviors.Leaderline)
                                {
                                    if (!xUnadjusted.HasValue)
                                    {
                                        SnapToTarget(X, Y);
                                    }
                                    else
                                    {
                                        SnapToTarget(xUnadjusted.Value, yUnadjusted.Value);
                                    }
                                }
                                else if (g_SymbolBehaviors.AlignParallel)
                                {
                                    if (!xUnadjusted.HasValue)
                                    {
                                        // AlignToTarget may set bMirrorForAlignment through ref,
                                        // and that value is applied when the symbol is drawn at
                                        // the end.
                                        AlignToTarget(X, Y, ref bMirrorForAlignment);
                                        SnapToTarget(X, Y, true);
                                    }
                                    else
                                    {
                                        AlignToTarget(xUnadjusted.Value, yUnadjusted.Value, ref bMirrorForAlignment);
                                        SnapToTarget(xUnadjusted.Value, yUnadjusted.Value, true);
                                    }
                                }
                                else
                                {
                                    if (!xUnadjusted.HasValue)
                                    {
                                        SnapToTarget(X, Y);
                                    }
                                    else
                                    {
                                        SnapToTarget(xUnadjusted.Value, yUnadjusted.Value);
                                    }
                                }
                                // The marker goes at the drag-to point that the snap has just set.
                                DisplayClosestPointAlongGeometry();
                            }
                        }
                        else
                        {
                            // When the symbol is stacked on the target, drop-point cleanup runs
                            // instead of a snap, so no closest-point marker is drawn.
                            DropPointCleanup();
                        }
                    }
                    // This is a separate test rather than an else, so it acts on the target count
                    // as it stands after the target branch.
                    if (g_iNumTargets == 0)
                    {   //we are not near a passive target (no positive SmartLabel.CalculateArea.Indexation) - handle cleanup
                        backdropNoTarget = g_Application.ActiveWindow.Backdrop;
                        backdropNoTarget.SnapPointIndicator = true;
                        // The drag-to point is set from the adjusted mouse position before the
                        // drawing block, so DragTo and the leader-line bitmap below use the
                        // current point and not one left over from an earlier target.
                        GetSmartMouseAdjustedPoint(null, X, Y, out g_dDragToX, out g_dDragToY); //CR57025 symbol labels i.e. Stack or Leaderlline
                        //set the drag to points to the mouse point        //CR57025 fix was to move this code from below to ABOVE 
                        //                                                  the code block where we test bDisplayGraphics
                        //                                                  and make sure drag to points are set
                        m_objPreviousTarget = null; //the DynamicHelpers's Locate method has a different behavior
                        m_objPreviousCurve = null; //or Curve needed here to assure collections are recalculated for stacking
                        DropPointCleanup();
                        // On leaving a target the alignment is undone: the post-alignment angle
                        // resets to zero and g_dAngle returns to the pre-alignment angle,
                        // normalized by AngleRange.
                        if (m_bPreviouslyLocatedTarget || m_bPreviouslyStackedLabel)
                        {
                            m_bPreviouslyLocatedTarget = false;
                            g_dPostAlignmentAngle = 0.0;
                            g_dAngle = MGraphics.AngleRange(g_dPreAlignmentAngle);
                            //symbol was dynamically mirrored for target alignment - undo the mirroring
                            if (m_bMirrorForPlacement)
                            {
                                // Clearing m_bPreviouslyLocatedTarget and m_bMirrorForPlacement
                                // makes this mirror request happen only once, on the first call
                                // without a target.
                                bMirrorForAlignment = true;
                                m_bMirrorForPlacement = false;
                            }
                        }
                        // Same restart of dynamics as in the target branch, plus clearing the
                        // highlighted text box that stacking used.
                        if (m_bPreviouslyStackedLabel)
                        {
                            m_HiliteTextBox.Clear();
                            m_attrSetPreferredObj = null;
                            m_objPreferredLeafGraphic = null;
                            if (bDisplayGraphics)
                            {
                                if (g_SymbolBehaviors.DisplayDynamics)
                                {
                                    GetDragPointXY(g_iCurrentDragPoint, out dFromX, out dFromY);
                                    g_DynamicsHelper.EndDynamics();
                                    g_DynamicsHelper.StartDynamicsCollection(m_collSymbolDynamics, dFromX, dFromY, ((dynamic)g_Symbol).Angle);
                                }
                                else
                                {
                                    MGraphics.FindAllDragPoints(g_Symbol, g_Application,
                                                                out g_DragPoints, out g_iNumDragPoints);
                                    // We don't calculate a SnapPoint so as to mimic the original stacked symbol behavior
                                    GetDragPointXY(g_iCurrentDragPoint, out dFromX, out dFromY);
                                    g_dFromX = dFromX;
                                    g_dFromY = dFromY;
                                }
                                bRedrawDynamics = true;
                            }
                        }
                    }
                    // Drawing follows the mode: with dynamics, the dynamics move to the drag-to
                    // point with the current angle and mirror flag. Without dynamics, the
                    // leader-line cursor is cleared and then either the leader-line bitmap is
                    // placed bottom-left at the drag-to point, or the symbol itself is moved.
                    if (bDisplayGraphics)
                    {
                        if (g_SymbolBehaviors.DisplayDynamics)
                        {   //for leaderline case we don't do this
                            if (!bRedrawDynamics)
                            {
                                g_DynamicsHelper.DragTo(g_dDragToX, g_dDragToY, g_dAngle, bMirrorForAlignment);
                            }
                        }
                        else
                        {
                            m_DynamicLeaderlineCursor.Clear();
                            if (bDisplayLeaderlineBitmap)
                            {
                                m_DynamicLeaderlineCursor.AddImage(g_dDragToX, g_dDragToY, g_LeaderlineBitmap,
                                                                   BitmapJustificationConstants.igBottomLeft);
                                m_DynamicLeaderlineCursor.EndAdd();
                            }
                            else
                            {
                                MoveSymbol(g_Symbol, bMirrorForAlignment);
                            }
                        }
                    }
                    // Solution #37817
                    g_Application.DrawDisplayLists();
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so the drag keeps going and the code after
                // the finally block still runs.
                Logger.HandleRADError(e, "Error in MSymbolLabel.DragSymbol");
            } //end of 'try-catch exception' for drag symbol
            finally
            {
                // Each backdrop fetched from the active window is disposed whether or not the step
                // succeeded.
                if (backdropTarget != null)
                {
                    backdropTarget.Dispose();
                }
                if (backdropNoTarget != null)
                {
                    backdropNoTarget.Dispose();
                }
            }

            // Saved even after a caught exception, so the next drag call knows whether this one
            // ended stacked and can tear down the stacking state.
            m_bPreviouslyStackedLabel = bStackedWithinNodes;
            // Turns document calculation back on, pairing with the call at the top of the method.
            g_Application.ActiveDocument.CalculateOn(); //CRc57066

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.DragSymbol");
            }
        }//end of MSymbolLabel.DragSymbol

        
        // Summary:
        //     Draw a point along the currently active geometry in or trace 
        //     in the editor window
        //
        // Notes:
        //         Called from DragSymbol after snapping to a target.
        //		 Note: we draw a point along the geometry (regardless of whether
        //         the mouse (X,Y) is equal to the snap point (or our snap point
        //         is on a TRACE or a COMMON at a particular measure value)
        //
        internal static void DisplayClosestPointAlongGeometry()
        {
            // Logs entry with a parameter count of zero, since the marker's position comes from
            // shared state and not from arguments.
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.DisplayClosestPointAlongGeometry", null, 0);
            }
            try
            {
                // Clearing first keeps a single marker; without it, each mouse move would add
                // another circle along the target.
                m_DynamicClosestDropPoint.Clear();
                // The solid-circle bitmap is centered on the drag-to point and drawn in white and
                // the application's highlight color, so it marks the exact drop point even when
                // that is not under the mouse.
                m_DynamicClosestDropPoint.AddImage(g_dDragToX, g_dDragToY, g_BitmapSolidCircle,
                                                   BitmapJustificationConstants.igVCenterCenter,
                                                   null, Color.White, g_Application.OptionsColorHighlight);
                // EndAdd closes the batch of images; the marker is drawn on the screen when
                // DragSymbol calls DrawDisplayLists.
                m_DynamicClosestDropPoint.EndAdd();

            }
            catch (Exception e)
            {
                // Failures are logged and not rethrown, so a marker that cannot be drawn does not
                // stop DragSymbol.
                Logger.HandleRADError(e, "Error in MSymbolLabel.DisplayClosestPointAlongGeometry");
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.DisplayClosestPointAlongGeometry");
            }
        }//end of MSymbolLabel.DisplayClosestPointAlongGeometry
        #endregion
    }
}
