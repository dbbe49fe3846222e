/*
 * Helpers that set up a label as it is placed on the drawing, all static and working through
 * fields shared across the class. SetupLeaderline checks that there are targets and that the label
 * being placed is a smart label. It then resolves the target graphic, moves the label and creates
 * a black leader line from the drop point to the mid-left of the label's first text box. After
 * that it makes the leader, the label and every output object visible through
 * SetSymbolGraphicsVisible. DropPointCleanup resets the drag-point state. Failures in each method
 * are passed to Logger.HandleRADError and are not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Runtime.CompilerServices;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SmartLabel;


namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : Valnovex.RAD2D.RADObject
    {
        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////        
		static internal void SetSymbolGraphicsVisible(Object objGraphic, Boolean bMakeVisible)
        {
            // The object itself is set visible whatever bMakeVisible holds. The flag only controls
            // whether the inner shape is also shown.
            Logger.m_log.LogFunctionStart("MSymbolLabel.SetSymbolGraphicsVisible");
            Logger.m_log.LogParameter("object", objGraphic);
            Logger.m_log.LogParameter("System.Boolean", bMakeVisible);

            try
            {
                dynamic xObject = objGraphic;
                xObject.Visible = true;

                // ------------------------------------------------------------
                //  If making visible, also make any shapes underneath visible
                // ------------------------------------------------------------
                if (bMakeVisible == true)
                {
                    // See if the symbol contains a shape
                    if (GetTypeOfDynamic(xObject) == (int)ObjectType.igSmartLabel2d)
                    {
                        // Only the first entry of DrawingObjects is checked. A shape at any later
                        // index is left as it is.
                        SmartLabel.SmartLabel xSmartLabel = (SmartLabel.SmartLabel)objGraphic;

                        // If so, see if the shape is a shape
                        if (GetTypeOfDynamic(xSmartLabel.DrawingObjects[0]) == (int)ObjectType.SHAPE_2D_TYPE)
                        {
                            // Set it to be visible
                            Symbol2d xSymbol = (Symbol2d)xSmartLabel.DrawingObjects[0];
                            xSymbol.Visible = true;
                        }
                    }
                }


                // --------------------------------------------
                //  Make any output objects visible
                // --------------------------------------------
                if (m_collSymbolOutput != null)
                {
                    // Every non-null entry of the shared output collection is set visible, not
                    // only entries that belong to objGraphic.
                    foreach (KeyValuePair<string, Object> kvp in m_collSymbolOutput)
                    {
                        if (kvp.Value != null)
                        {
                            // The value is handled as dynamic, so an entry without a Visible
                            // property fails at runtime. The catch below then logs it, and the
                            // remaining entries are left unchanged.
                            dynamic xOutput = kvp.Value;
                            xOutput.Visible = true;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Logger.HandleRADError(Ex, "Error in MSymbolLabel.SetSymbolGraphicsVisible");
            }

            Logger.m_log.LogFunctionEnd("MSymbolLabel.SetSymbolGraphicsVisible");
        }

		/////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////        
		static internal Boolean SetupLeaderline(out Valnovex.RAD2D.Leader leaderlineObj)
        {  
            // The method returns true only when a leader line was created. In every other case
            // leaderlineObj stays null.
            Boolean rtn = false;
            Boolean bTargetingAKeyPoint = false;
            Application xApp;
            Double dTargetX = 0.0;
            Double dTargetY = 0.0;
            Double dTargetZ = 0.0;
            KeyPointType xAttachKeyType = KeyPointType.igNullKeyPoint;
            HandleType iHandleType = HandleType.igHandleNone;
            leaderlineObj = null;

            Logger.m_log.LogFunctionStart("MSymbolLabel.SetupLeaderline");
            Logger.m_log.LogParameter("object", leaderlineObj);

            try
            {
                // The method does nothing unless there is at least one target and g_Symbol is a
                // smart label.
                if (g_iNumTargets != 0)
                {
                    if (GetTypeOfDynamic(g_Symbol) == (int)ObjectType.igSmartLabel2d)
                    {
                        SmartLabel.SmartLabel xSymbolLabel = (SmartLabel.SmartLabel)g_Symbol;

                        // -------------------------------
                        //  Get the top and leaf objects
                        // -------------------------------
                        GetTargetObjects(ref m_objPreferredTopGraphic, ref m_objPreferredLeafGraphic, true);                    
                        // GetTargetObjects fills both preferred graphics. The leader is built only
                        // when a leaf graphic was found.
                        if (m_objPreferredLeafGraphic != null)
                        {
                            // MoveSymbol runs before the text box key point is read, so the attach
                            // point is taken after this call.
                            MoveSymbol(g_Symbol, false, true);

                            // ---------------------------------------------------------
                            //  Loop through the drawing objects to get the output symbol(s)
                            //  and initialize the first one found
                            // ---------------------------------------------------------
                            foreach (DrawingObjectBase item in xSymbolLabel.DrawingObjects)
                            {
                                // The first text item in DrawingObjects becomes the label output
                                // object. If there is none, dTargetX/Y/Z stay 0.0 and
                                // m_textBoxLabelOutputObj keeps its earlier value.
                                if ((Int32)item.Type == (Int32)ObjectType.igTextBox)
                                {
                                    m_textBoxLabelOutputObj = (TextBox)item;
                                    // The bounding-box mid-left point of the text box is where the
                                    // leader ends on the label. It is written into dTargetX/Y/Z.
                                    m_textBoxLabelOutputObj.GetKeyPoint((int)KeyPointType.eKeyPointBoundingboxMidleft, out dTargetX, out dTargetY, out dTargetZ, out xAttachKeyType, out iHandleType);
                                    break;
                                }
                            }


                            // Determine if the target location of the driven object is one of its key points
                            //  (because for the driven method to work for a driven object with a custom symbol [like Cap1], 
                            //   the stretch point (g_dTargetX&Y) must be of type eKeyPointEntityType - which is kind of weird)
                            bTargetingAKeyPoint = MGraphics.PointIsKeyPoint(m_objPreferredLeafGraphic, g_dDragToX, g_dDragToY);


                            // --------------------------------------------------------------------
                            // Determine whether we are dealing with a 2d drawing object (including leader lines).
                            // --------------------------------------------------------------------                
                            if (GetTypeOfDynamic(m_objPreferredLeafGraphic) == (Int32)ObjectType.igLeader)
                            {
                                // A leader is never attached to another leader. In that case the
                                // shared m_leaderlineObj is cleared and the method returns false.
                                rtn = false;
                                m_leaderlineObj = null;
                            }
                            else
                            {
                                //-------------------------
                                //  Create the leader line
                                //-------------------------                    
                                xApp = g_Application;
                                Valnovex.RAD2D.Leaders xLeaders = xApp.ActiveDocument.ActiveSheet.Leaders;
                                // The leader starts on the leaf graphic at the drag point, with z
                                // fixed at 0.0. It ends on the text box at its mid-left point.
                                m_leaderlineObj = xLeaders.AddByTerminatorConnect((DrawingObjectBase)m_objPreferredLeafGraphic, g_dDragToX, g_dDragToY, 0.0, bTargetingAKeyPoint, 
                                                                                                                              (DrawingObjectBase)m_textBoxLabelOutputObj, dTargetX, dTargetY, dTargetZ, true);                    
                                // The label end is connected again to the text box using the
                                // adapt-to-static-object behaviour, at the same mid-left point.
                                m_leaderlineObj.SetConnectObject((DrawingObjectBase)m_textBoxLabelOutputObj, ConnectAttachmentBehaviorConstants.eConnectAttachmentAdaptToStaticObject, dTargetX, dTargetY, true);

                                m_leaderlineObj.Style.DrivenColor = System.Drawing.Color.Black;
                                m_leaderlineObj.Style.DrivingColor = System.Drawing.Color.Black;
                                m_leaderlineObj.BreakLine = true;                    
                                m_leaderlineObj.BreakLineDirection = true;

                                // The leader is shown before SetSymbolGraphicsVisible, which then
                                // shows the label, its inner shape and the outputs.
                                m_leaderlineObj.Visible = true;
                                SetSymbolGraphicsVisible(g_Symbol, true);

                                // Initialize variables for moving the leader line
                                m_dTerminatorX = g_dDragToX;
                                // These terminator coordinates record the drag point at which the
                                // leader starts.
                                m_dTerminatorY = g_dDragToY;

                                rtn = true;
                                // The out parameter gets the same object as the shared field. Both
                                // refer to one leader.
                                leaderlineObj = m_leaderlineObj;
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Logger.HandleRADError(Ex, "Error in MSymbolLabel.SetupLeaderline");
            }

            Logger.m_log.LogParameter("Out", rtn);
            Logger.m_log.LogFunctionEnd("MSymbolLabel.SetupLeaderline");

            return rtn;
        }
        
		/////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////        
		static internal Boolean SetupLeaderline()
        {  
            // This overload only returns the success flag.
            Valnovex.RAD2D.Leader leaderlineObj = null;
            Boolean rtn = false;

            Logger.m_log.LogFunctionStart("MSymbolLabel.SetupLeaderline");

            try
            {
                rtn = SetupLeaderline(out leaderlineObj);
                // Only the local reference is dropped. The created leader stays in
                // m_leaderlineObj.
                leaderlineObj = null;
            }
            catch (Exception Ex)
            {
                Logger.HandleRADError(Ex, "Error in MSymbolLabel.SetupLeaderline");
            }

            Logger.m_log.LogParameter("Out", rtn);
            Logger.m_log.LogFunctionEnd("MSymbolLabel.SetupLeaderline");

            return rtn;
        }


        /////////////////////////////////////////////////////////////////////////////////////////////////////////////////////////        
        static internal void DropPointCleanup()
        {

            Logger.m_log.LogFunctionStart("MSymbolLabel.DropPointCleanup");

            try
            {
                // The closest-drop-point collection is cleared whenever it exists, even when no
                // drag points were counted.
                if (m_DynamicClosestDropPoint != null) // Handles errors where points never initialized to start dynamic
                {
                    m_DynamicClosestDropPoint.Clear();
                }

                // The drag-point array and the drop-point collection are reset only when the count
                // is non-zero. With a count of zero, m_DynamicDropPoints keeps its contents.
                if (g_iNumDragPoints != 0)
                {
                    g_iNumDragPoints = 0;
                    // Setting g_DragPoints to null along with zeroing the count keeps the two in
                    // step. A second call then does nothing to them.
                    g_DragPoints = null;

                    if (m_DynamicDropPoints != null)
                    {
                        m_DynamicDropPoints.Clear();
                    }
                }
            }
            catch (Exception Ex)
            {
                // The error is logged and not rethrown, so callers get no sign that the cleanup
                // failed.
                Logger.HandleRADError(Ex, "Error in MSymbolLabel.DropPointCleanup");
            }

            Logger.m_log.LogFunctionEnd("MSymbolLabel.DropPointCleanup");
        }


    }
}
