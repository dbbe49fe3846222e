/*
 * Drives the interactive move, copy, duplicate, rotate and mirror commands for one placed symbol
 * or smart label, working mostly through the shared state in MSymbolLabel (application, current
 * symbol, dynamics helper, drag points) and a few display lists owned by this class. Each command
 * runs in a fixed order: an initialize method takes the first item of the active select set and
 * builds the preview, a per-mouse-move method (SymbolRotate, SymbolMirror, SymbolMove) redraws it,
 * and a terminate method applies or drops the change and clears the previews. Rotate and mirror
 * keep their axes, pivot, flags and accumulated angle in instance fields between these calls.
 * Move, place and duplicate hand most of the work to the MSymbolLabel back end. Every method
 * catches its own exceptions and reports them to ErrorLogger, so a failed step leaves the fields
 * as they were and the command carries on.
 */
using System;
using System.Linq;
using System.Text;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Helper;
namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// All modification of symbols logic and operations
    /// </summary>
    public class CModify : RADObject
    {
        /// <summary>
        /// Start point passed to SymbolRotateInitialize or SymbolMirrorInitialize, and only those
        /// two methods assign it. It is the fixed reference for the starting side of each mirror
        /// axis, for the starting rotate angle, and for the "previous" point in
        /// DetermineStepAmount.
        /// </summary>
        double m_dPreviousX;

        double m_dPreviousY;

        /// <summary>
        /// Set by DoMirror when the cursor has crossed mirror axis 2. SymbolMirrorTerminate then
        /// mirrors the symbol about m_geomMirrorAxis2.
        /// </summary>
        bool m_bMirrorX;

        /// <summary>
        /// Set by DoMirror when the cursor has crossed mirror axis 1. SymbolMirrorTerminate then
        /// mirrors the symbol about m_geomMirrorAxis1.
        /// </summary>
        bool m_bMirrorY;

        /// <summary>
        /// Model point where the two mirror axes cross, taken from the current drag point in
        /// DrawMirrorAxes. DoMirror also uses it as the base point when it restarts the dynamics
        /// helper.
        /// </summary>
        double m_dAxisCenterX;

        double m_dAxisCenterY;

        /// <summary>
        /// Symbol angle read once in SymbolRotateInitialize. It sets the starting direction of the
        /// rotate preview axis and is the base that turns the previewed absolute angle into
        /// m_dRotateAmount.
        /// </summary>
        double m_dOriginalSymbolAngle;

        /// <summary>
        /// Pivot of the rotation, set from the current drag point each time CreateRotateAxes runs.
        /// Mouse angles, pixel distances and the final rotate call are all measured about this
        /// point.
        /// </summary>
        double m_dPivotPointX;

        double m_dPivotPointY;

        /// <summary>
        /// Rotation applied by SymbolRotateTerminate, relative to m_dOriginalSymbolAngle. DoRotate
        /// updates it on every mouse move, and SymbolRotateInitialize resets it to 0 so a terminate
        /// with no movement rotates by nothing.
        /// </summary>
        double m_dRotateAmount;

        /// <summary>
        /// Side (1 or 2, from GetSideOfLine) of mirror axis 1 on which the start point lies,
        /// recorded in DrawMirrorAxes. DoMirror compares the cursor's side against it to tell
        /// whether that axis has been crossed.
        /// </summary>
        short m_iOriginalCurrentSide1;

        /// <summary>
        /// Same as m_iOriginalCurrentSide1, for mirror axis 2.
        /// </summary>
        short m_iOriginalCurrentSide2;

        /// <summary>
        /// Angle of the line from the pivot to the start point, set in CreateRotateAxes.
        /// DetermineMouseDelta measures every mouse angle against it.
        /// </summary>
        double m_dInitialAngle;

        /// <summary>
        /// Visible mirror axis through the drag point, perpendicular to the symbol angle. A change
        /// of side across it sets m_bMirrorY.
        /// </summary>
        LineGeometry2d m_geomMirrorAxis1;

        /// <summary>
        /// Visible mirror axis through the drag point along the symbol angle. A change of side
        /// across it sets m_bMirrorX.
        /// </summary>
        LineGeometry2d m_geomMirrorAxis2;

        /// <summary>
        /// Scratch line used only inside DrawMirrorAxes to find the far end of axis 1 in the
        /// opposite direction. It is set to null once the final axes are built.
        /// </summary>
        LineGeometry2d m_geomMirrorAxis3;

        /// <summary>
        /// Scratch line used only inside DrawMirrorAxes to find the far end of axis 2 in the
        /// opposite direction.
        /// </summary>
        LineGeometry2d m_geomMirrorAxis4;

        /// <summary>
        /// Display list for the two text lines drawn beside the cursor during rotate. The mirror
        /// command does not create it, which is why ClearDynamics checks it for null.
        /// </summary>
        DynamicsDisplay2d m_DynamicCursorText;

        /// <summary>
        /// One display list shared by the mirror and rotate axes. Each redraw clears it, adds the
        /// lines again and calls EndAdd. It must exist before DrawMirrorAxes or DrawRotateAxes
        /// runs.
        /// </summary>
        DynamicsDisplay2d m_DynamicAxis;

        /// <summary>
        /// Fixed reference line from the pivot at angle 0, twice the length from
        /// FindBestAxisLength, drawn throughout the rotate preview.
        /// </summary>
        LineGeometry2d m_geomZeroAxis;

        /// <summary>
        /// Line from the pivot that follows the previewed angle. DoRotate sets its Angle on each
        /// move before redrawing it.
        /// </summary>
        LineGeometry2d m_geomDynamicRotateAxis;

        LineGeometry2d m_geomMirrorAxis;

        /// <summary>
        /// Transform built by SymbolMirrorInitialize and used only by the smart-label branch of
        /// MirrorSymbol. Mirroring a smart label therefore depends on the initialize call having
        /// happened first.
        /// </summary>
        Transform m_transformMirror;

        /// <summary>
        /// Instance whose AddObjectToSelect is called by SymbolDuplicate. SymbolMoveTerminate sets
        /// the field to null.
        /// </summary>
        private CSymbolLabel m_objSymbolLabel = new CSymbolLabel();

        /// <summary>
        /// Called when a Modify to command is activate.  It calls code
        /// from back-end to start the dynamic display of the command.
        /// </summary>
        /// <param name="objGraphic"></param>
        private void InitializeSmartSymbol(object objGraphic)
        {
            // Chooses how the back end prepares the moved item. The condition matches the one
            // SymbolPlace uses to decide whether to place a symbol.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.InitializeSmartSymbol", null, 1);
                m_log.LogParameter("object", objGraphic);
            }
             // A null graphic is always written to the log file, even with logging off, and the
             // method returns before touching any global state.
             if (objGraphic == null)
            {
                m_log.LogToFile("CModify.InitializeSmartSymbol received null objGraphic");
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CModify.InitializeSmartSymbol");
                }
                return;
            }
            try
            {
                // The first branch runs for the type code handled as a Symbol2d elsewhere in this
                // class, for copy commands, and for the IS_LOCKED and NO_LOCK states. Only this
                // branch turns on the back-end dynamic display and calls InitializeSymbol.
                int iType = MSymbolLabel.GetTypeOfDynamic(objGraphic);
                if (iType == (int)ObjectType.igSymbol2d || CommandState == MSymbolLabel.iCommandState.CMD_MODIFYCOPY ||
                    LockState == MSymbolLabel.iLockState.IS_LOCKED || LockState == MSymbolLabel.iLockState.NO_LOCK)
                {
                    // The inner try lets a failing InitializeSymbol be reported under the same
                    // message without skipping the end-of-method logging.
                    try
                    {
                        MSymbolLabel.g_SymbolBehaviors.DisplayDynamics = true;
                        MSymbolLabel.InitializeSymbol(objGraphic, false);
                    }
                    catch (System.Exception ex)
                    {
                        ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.InitializeSmartSymbol");
                    }
                }
                else 
                {
                    // For other cases no back-end dynamics are started. The graphic becomes the
                    // global symbol, and its current angle is stored both as g_dAngle and as the
                    // pre-alignment angle.
                    MSymbolLabel.g_SymbolBehaviors.DisplayDynamics = false;
                    MSymbolLabel.g_Symbol = objGraphic;
                    MSymbolLabel.g_dAngle = ((dynamic)MSymbolLabel.g_Symbol).Angle;
                    MSymbolLabel.g_dPreAlignmentAngle = MSymbolLabel.g_dAngle;
                }
                
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.InitializeSmartSymbol");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.InitializeSmartSymbol");
            }
        }

        /// <summary>
        /// given the symbol, X and Y, return which side of mirror axis 
        /// the mouse point defined by X and Y is on.
        /// </summary>
        /// <param name="objGraphic"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="side"></param>
        private void GetSideOfLine(ref LineGeometry2d objGraphic, double X, double Y, out short side)
        {
            double dUnusedX = 0;
            double dUnusedY = 0;
            double dPos = 0;
            Vector normalVector = null;
            Vector vTemp = null;
            double dPos2 = 0;
            // -1 is the result if projection or the normal fails, since the catch leaves it
            // unchanged. Callers compare it with stored sides, so a failure counts as a side
            // change.
            side = -1;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.GetSideOfLine", this, 4);
                m_log.LogParameter("object", objGraphic);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", Y);
                m_log.LogParameter("System.Int32", side);
            }
            try
            {
                // ProjectPoint returns the foot of the perpendicular and its parameter on the
                // line. The normal at that parameter, dotted with the vector from the foot to (X,
                // Y), gives the side by its sign. A positive dot gives side 1. Zero, meaning a
                // point exactly on the line, or a negative value gives side 2.
                objGraphic.ProjectPoint(X, Y, ref dUnusedX, ref dUnusedY, ref dPos);
                normalVector = objGraphic.GetNormal(dPos);
                vTemp = MSymbolLabel.g_GeometryServices.CreateVector();
                vTemp.dx = X - dUnusedX;
                vTemp.dy = Y - dUnusedY;
                dPos2 = normalVector.DotProduct(vTemp);
                if (dPos2 > 0)
                {
                    side = 1;
                }
                else
                {
                    side = 2;
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.GetSideOfLine");
            }
            finally
            {
                // The normal and the temporary vector are disposed even when the dot product
                // throws.
                if (normalVector != null) normalVector.Dispose();
                if (vTemp != null) vTemp.Dispose();
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("System.Int32", side);
                m_log.LogFunctionEnd("CModify.GetSideOfLine");
            }
        }

        /// <summary>
        /// Draw the Mirror axes for dynamic display.  before the mirror axes are drawn, 
        /// a calculation is done to determine how long the mirror axes have to be in order to encompass 
        /// the symbol's entire range so that the symbol can be mirrored along the entire axis.  The axes
        /// are drawn at the symbol's angle and perpendicular to it.
        /// </summary>
        private void DrawMirrorAxes()
        {
            double dMirrorMinX = 0;
            double dMirrorMinY = 0;
            double dMirrorMaxX = 0;
            double dMirrorMaxY = 0;
            int iHardware = default(int);
            double dSymbolRangeMinX = 0;
            double dSymbolRangeMinY = 0;
            double dSymbolRangeMaxX = 0;
            double dSymbolRangeMaxY = 0;
            double dBestAxisLength = 0;
            double dDrawingAngle = 0;

            // Builds the two crossing mirror axes, records which side of each the start point lies
            // on, and draws them. DoMirror calls it again whenever KeyStateAdjuster reports a
            // change.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.DrawMirrorAxes", this, 0);
            }
            try
            {
                // Writes the axis center fields directly from the current drag point, so a later
                // change of g_iCurrentDragPoint moves the axes on the next rebuild.
                MSymbolLabel.GetDragPointXY(MSymbolLabel.g_iCurrentDragPoint, out m_dAxisCenterX, out m_dAxisCenterY);
                // to prevent executing the GetType().InvokeMember stuff if its a Smartlabel or Dimension type of dynamics
                // doesnt work to access a smart label because it doesnt have a "PROG_ID" attribute
                iHardware = MSymbolLabel.GetTypeOfDynamic(MSymbolLabel.g_Symbol);
                // For these two type codes and for every other type, Range gives the symbol's
                // extent box through out arguments.
                if (iHardware == (int)ObjectType.igSmartLabel2d || iHardware == -773244111)
                { // {C3738EEB-89FE-4710-9B9C-A3C965465153} = dim type and {798B428E-3C70-4907-8F14-F931D1ECBCBB} = smart label type
                    ((dynamic)MSymbolLabel.g_Symbol).Range(out dSymbolRangeMinX,
                                           out dSymbolRangeMinY,
                                           out dSymbolRangeMaxX,
                                           out dSymbolRangeMaxY);
                }
                else
                {
                    ((dynamic)MSymbolLabel.g_Symbol).Range(out dSymbolRangeMinX,
                                             out dSymbolRangeMinY,
                                             out dSymbolRangeMaxX,
                                             out dSymbolRangeMaxY);
                }

                // The half-length of each axis is the larger side of the extent box, so the full
                // axis is twice that length and centered on the drag point.
                dBestAxisLength = FindBestAxisLength(dSymbolRangeMinX,
                                                     dSymbolRangeMinY,
                                                     dSymbolRangeMaxX,
                                                     dSymbolRangeMaxY);

                dDrawingAngle = ((dynamic)MSymbolLabel.g_Symbol).Angle;

                m_geomMirrorAxis1 = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                m_geomMirrorAxis2 = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                m_geomMirrorAxis3 = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                m_geomMirrorAxis4 = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                // create two lines at the drag point, perpendicular to each other
                // which pass through the extents of the contents

                // create mirror axis line 1
                m_geomMirrorAxis1.DefineByPointAngleLength(m_dAxisCenterX,
                                                        m_dAxisCenterY,
                                                        dDrawingAngle + (Math.PI / 2),
                                                        dBestAxisLength);
                // TreatAsInfinite makes the side tests in GetSideOfLine treat the axis as an
                // unbounded line, so a cursor beyond the drawn ends still gets a side.
                m_geomMirrorAxis1.TreatAsInfinite = true;
                m_geomMirrorAxis1.GetEndPoint(ref dMirrorMaxX, ref dMirrorMaxY);

                // create mirror axis line 2
                m_geomMirrorAxis2.DefineByPointAngleLength(m_dAxisCenterX,
                                                        m_dAxisCenterY,
                                                        dDrawingAngle,
                                                        dBestAxisLength);
                m_geomMirrorAxis2.TreatAsInfinite = true;
                m_geomMirrorAxis2.GetEndPoint(ref dMirrorMinX, ref dMirrorMinY);

                // draw opposite directions of axes
                m_geomMirrorAxis3.DefineByPointAngleLength(m_dAxisCenterX,
                                                           m_dAxisCenterY,
                                                           m_geomMirrorAxis1.Angle + System.Math.PI,
                                                           m_geomMirrorAxis1.Length);
                m_geomMirrorAxis3.GetEndPoint(ref dSymbolRangeMinX, ref dSymbolRangeMinY);
                m_geomMirrorAxis4.DefineByPointAngleLength(m_dAxisCenterX,
                                                           m_dAxisCenterY,
                                                           m_geomMirrorAxis2.Angle + System.Math.PI,
                                                           m_geomMirrorAxis1.Length);
                m_geomMirrorAxis4.GetEndPoint(ref dSymbolRangeMaxX, ref dSymbolRangeMaxY);

                // create the final axes
                m_geomMirrorAxis1.DefineBy2Points(dSymbolRangeMinX, dSymbolRangeMinY,
                                                  dMirrorMaxX, dMirrorMaxY);

                m_geomMirrorAxis2.DefineBy2Points(dMirrorMinX, dMirrorMinY,
                                                  dSymbolRangeMaxX, dSymbolRangeMaxY);

                // draw the dynamic display axes using the 2 geometry objects just defined
                m_DynamicAxis.AddGeometry(m_geomMirrorAxis1,
                                          MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                          DynamicsLineWeightConstants.dsAutoLineWeight,
                                          DynamicsLineStyleConstants.dsDotted3);
                m_DynamicAxis.AddGeometry(m_geomMirrorAxis2,
                                          MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                          DynamicsLineWeightConstants.dsAutoLineWeight,
                                          DynamicsLineStyleConstants.dsDotted3);
                m_geomMirrorAxis3 = null;
                m_geomMirrorAxis4 = null;

                m_DynamicAxis.EndAdd();

                // Sides are taken from the start point, not the cursor, so every rebuild resets
                // what counts as "not mirrored" to the start point's quadrant.
                GetSideOfLine(ref m_geomMirrorAxis1, m_dPreviousX, m_dPreviousY, out m_iOriginalCurrentSide1);
                GetSideOfLine(ref m_geomMirrorAxis2, m_dPreviousX, m_dPreviousY, out m_iOriginalCurrentSide2);
                MSymbolLabel.g_Application.DrawDisplayLists();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.DrawMirrorAxes");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.DrawMirrorAxes");
            }
        }

        /// <summary>
        /// given the current location of the cursor, determine which mirror axes it is between, and 
        /// send the mirrored symbol on the dynamics helper.  The dynamics helper mimics the dynamic display
        /// of the symbol, which allows us to use the dynamics helper to control the drawing of the mirror axes
        /// based on the current location of the cursor.
        /// </summary>
        /// <param name="objGraphic"></param>
        /// <param name="dynaHelper"></param>
        /// <param name="CurrX"></param>
        /// <param name="CurrY"></param>
        private void DoMirror(ref object objGraphic, ref Components.DynamicsHelper.CDynamicsHelper dynaHelper, double CurrX, double CurrY)
        {
            double dAngle;
            short iCurrentMouseSide1 = 0;
            short iCurrentMouseSide2 = 0;
            string strStatusText = null;
            SPResource.SPRes objStringResources = null;
            string appPath;
            string SPCompName;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.DoMirror", this, 4);
                m_log.LogParameter("object", objGraphic);
                m_log.LogParameter("object", dynaHelper);
                m_log.LogParameter("System.Double", CurrX);
                m_log.LogParameter("System.Double", CurrY);
            }

            try
            {
                // A rebuild here also re-records the original sides before the cursor is tested
                // against them.
                if (MSymbolLabel.KeyStateAdjuster())
                {
                    DrawMirrorAxes();
                }

                GetSideOfLine(ref m_geomMirrorAxis1, CurrX, CurrY, out iCurrentMouseSide1);
                GetSideOfLine(ref m_geomMirrorAxis2, CurrX, CurrY, out iCurrentMouseSide2);
                // The string resource reader is created on every mouse move and disposed in the
                // finally block. The status texts come from resource ids 118 to 122.
                objStringResources = new SPResource.SPRes();
                appPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                objStringResources.AppPath = appPath;
                SPCompName = "igrSymbolLabel_";
                objStringResources.SPCompName = SPCompName;
                // A side change on axis 1 alone sets only m_bMirrorY, and on axis 2 alone only
                // m_bMirrorX. Changes on both set both flags, and no change clears both. Example:
                // start in side (1,1) and cursor at (2,1) gives mirror Y only.
                if (iCurrentMouseSide1 == m_iOriginalCurrentSide1 & iCurrentMouseSide2 == m_iOriginalCurrentSide2)
                {
                    // NOT mirrored about dynamics axis1 and NOT mirrored about dynamics axis 2
                    m_bMirrorX = false;
                    m_bMirrorY = false;
                    strStatusText = objStringResources.GetString(119);
                }
                else if ((!(iCurrentMouseSide1 == m_iOriginalCurrentSide1) & iCurrentMouseSide2 == m_iOriginalCurrentSide2))
                {
                    // mirrored about dynamics axis1 and NOT mirrored about dynamics axis 2
                    m_bMirrorX = false;
                    m_bMirrorY = true;
                    strStatusText = objStringResources.GetString(120);
                }
                else if ((!(iCurrentMouseSide1 == m_iOriginalCurrentSide1) & !(iCurrentMouseSide2 == m_iOriginalCurrentSide2)))
                {
                    // mirrored about dynamics axis1 and mirrored about dynamics axis 2
                    m_bMirrorX = true;
                    m_bMirrorY = true;
                    strStatusText = objStringResources.GetString(121);
                }
                else if ((iCurrentMouseSide1 == m_iOriginalCurrentSide1 & !(iCurrentMouseSide2 == m_iOriginalCurrentSide2)))
                {
                    // mirrored about dynamics axis2 and NOT mirrored about dynamics axis 1
                    m_bMirrorX = true;
                    m_bMirrorY = false;
                    strStatusText = objStringResources.GetString(122);
                }
                // With several drag points, the text for resource 118 is put in front of the
                // mirror status, separated by a tab.
                if (MSymbolLabel.g_iNumDragPoints > 1)
                {
                    strStatusText = objStringResources.GetString(118) + "\t" + strStatusText;
                }
                MSymbolLabel.g_Application.StatusBar = strStatusText;

                // draw the mirrored symbol on a dynamics helper, shown along with the dynamic mirror axes
                dynaHelper.EndDynamics();
                // The helper is restarted about the axis center before any MirrorTo call, so each
                // move starts a fresh preview of the symbol. The axis list is then reset to both
                // axes dotted.
                dynaHelper.StartDynamics((RADObject)objGraphic, m_dAxisCenterX, m_dAxisCenterY);
                m_DynamicAxis.Clear();
                m_DynamicAxis.AddGeometry(m_geomMirrorAxis1,
                                          MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                          DynamicsLineWeightConstants.dsAutoLineWeight,
                                          DynamicsLineStyleConstants.dsDotted3);
                m_DynamicAxis.AddGeometry(m_geomMirrorAxis2,
                                          MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                          DynamicsLineWeightConstants.dsAutoLineWeight,
                                          DynamicsLineStyleConstants.dsDotted3);
                if (m_bMirrorY)
                { // mirrored in the Y direction
                    // Mirroring about axis 1 passes the symbol angle plus PI to MirrorTo and
                    // redraws axis 1 in the dsDemolish style to show it is active.
                    dAngle = System.Math.PI;
                    dynaHelper.MirrorTo(dAngle
                                                 + ((dynamic)objGraphic).Angle);
                    m_DynamicAxis.Clear();

                    m_DynamicAxis.AddGeometry(m_geomMirrorAxis1,
                                              MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                              DynamicsLineWeightConstants.dsAutoLineWeight,
                                              DynamicsLineStyleConstants.dsDemolish);
                    m_DynamicAxis.AddGeometry(m_geomMirrorAxis2,
                                              MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                              DynamicsLineWeightConstants.dsAutoLineWeight,
                                              DynamicsLineStyleConstants.dsDotted3);
                }
                if (m_bMirrorX)
                {
                    // Mirror X alone passes the plain symbol angle and marks axis 2. When both
                    // flags are set, the else branch passes the angle plus PI and marks both axes.
                    if (!m_bMirrorY)
                    {
                        dAngle = 0;
                        dynaHelper.MirrorTo(dAngle
                                                     + ((dynamic)objGraphic).Angle);
                        m_DynamicAxis.Clear();
                        m_DynamicAxis.AddGeometry(m_geomMirrorAxis1,
                                                  MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                                  DynamicsLineWeightConstants.dsAutoLineWeight,
                                                  DynamicsLineStyleConstants.dsDotted3);
                        m_DynamicAxis.AddGeometry(m_geomMirrorAxis2,
                                                  MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                                  DynamicsLineWeightConstants.dsAutoLineWeight,
                                                  DynamicsLineStyleConstants.dsDemolish);
                    }
                    else
                    { // mirrored in both X and Y directions
                        dAngle = System.Math.PI;
                        dynaHelper.MirrorTo(dAngle
                                                     + ((dynamic)objGraphic).Angle);
                        m_DynamicAxis.Clear();
                        m_DynamicAxis.AddGeometry(m_geomMirrorAxis1,
                                                  MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                                  DynamicsLineWeightConstants.dsAutoLineWeight,
                                                  DynamicsLineStyleConstants.dsDemolish);
                        m_DynamicAxis.AddGeometry(m_geomMirrorAxis2,
                                                  MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                                  DynamicsLineWeightConstants.dsAutoLineWeight,
                                                  DynamicsLineStyleConstants.dsDemolish);
                    }
                }
                // EndAdd closes the rebuilt axis list, and DrawDisplayLists shows the axes
                // together with the helper's mirrored preview.
                m_DynamicAxis.EndAdd();
                MSymbolLabel.g_Application.DrawDisplayLists();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.DoMirror");
            }
            finally { if (objStringResources != null) objStringResources.Dispose(); }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.DoMirror");
            }
        }

        /// <summary>
        /// based on the range coordinates of a symbol, determine which coordinates are 
        /// farthest apart based on the distance from the min X to the max X value and the
        /// min Y to the max Y of the symbol.
        /// </summary>
        /// <param name="dSymbolRangeMinX"></param>
        /// <param name="dSymbolRangeMinY"></param>
        /// <param name="dSymbolRangeMaxX"></param>
        /// <param name="dSymbolRangeMaxY"></param>
        /// <returns></returns>
        private double FindBestAxisLength(double dSymbolRangeMinX, double dSymbolRangeMinY,
                                          double dSymbolRangeMaxX, double dSymbolRangeMaxY)
        {
            // Compares the width (maxX minus minX, measured along minY) with the height (maxY
            // minus minY, measured along maxX) and returns the larger. Example: range (0,0)-(4,3)
            // gives 4, not the diagonal 5. Equal sides return the height, an empty range returns
            // 0, and an exception returns 0.
            double dResult = 0;
            double dVectorComponent1 = 0;
            double dVectorComponent2 = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.FindBestAxisLength", this, 4);
                m_log.LogParameter("System.Double", dSymbolRangeMinX);
                m_log.LogParameter("System.Double", dSymbolRangeMinY);
                m_log.LogParameter("System.Double", dSymbolRangeMaxX);
                m_log.LogParameter("System.Double", dSymbolRangeMaxY);
            }
            try
            {
                dVectorComponent1 = DistanceBetweenPoints(dSymbolRangeMinX,
                                                         dSymbolRangeMinY,
                                                         dSymbolRangeMaxX,
                                                         dSymbolRangeMinY);
                dVectorComponent2 = DistanceBetweenPoints(dSymbolRangeMaxX,
                                                          dSymbolRangeMinY,
                                                          dSymbolRangeMaxX,
                                                          dSymbolRangeMaxY);

                if (dVectorComponent1 > dVectorComponent2)
                {
                    dResult = dVectorComponent1;
                }
                else
                {
                    dResult = dVectorComponent2;
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.FindBestAxisLength");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("System.Double", dResult);
                m_log.LogFunctionEnd("CModify.FindBestAxisLength");
            }
            return dResult;
        }

        /// <summary>
        /// creates the dynamic rotate axes which define for us the initial angle and the 
        /// mouse angle.
        /// </summary>
        private void CreateRotateAxes()
        {
            double dUnusedX = 0;
            double dUnusedY = 0;
            double dUnusedX2 = 0;
            double dUnusedY2 = 0;
            double dSymbolRangeDiagLength = 0;
            LineGeometry2d lineTemp = null;
            int iType = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.CreateRotateAxes", this, 0);
            }
            try
            {
                // The inner try reports geometry errors, while the outer finally always disposes
                // the temporary line. The two axes themselves are kept in fields for
                // DrawRotateAxes.
                try
                {
                    // The pivot is the current drag point, so SymbolRotateInitialize must set
                    // g_iCurrentDragPoint and g_DragPoints before calling this method.
                    MSymbolLabel.GetDragPointXY(MSymbolLabel.g_iCurrentDragPoint, out m_dPivotPointX, out m_dPivotPointY);
                    // to prevent executing the GetType().InvokeMember stuff if its a Smartlabel or Dimension type of dynamics
                    // doesnt work to access a smart label because it doesnt have a "PROG_ID" attribute
                    iType = MSymbolLabel.GetTypeOfDynamic(MSymbolLabel.g_Symbol);
                    if (iType == (int)ObjectType.igSmartLabel2d || iType == -773244111)
                    { // {C3738EEB-89FE-4710-9B9C-A3C965465153} = dim type and {798B428E-3C70-4907-8F14-F931D1ECBCBB} = smart label type
                        ((dynamic)MSymbolLabel.g_Symbol).Range(out dUnusedX,
                                               out dUnusedY,
                                               out dUnusedX2,
                                               out dUnusedY2);
                    }
                    else
                    {
                        ((dynamic)MSymbolLabel.g_Symbol).Range(out dUnusedX,
                                                 out dUnusedY,
                                                 out dUnusedX2,
                                                 out dUnusedY2);
                    }
                    dSymbolRangeDiagLength = FindBestAxisLength(dUnusedX, dUnusedY, dUnusedX2, dUnusedY2);
                    lineTemp = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                    // The start point's direction from the pivot becomes m_dInitialAngle, the zero
                    // of every later mouse delta.
                    lineTemp.DefineBy2Points(m_dPivotPointX, m_dPivotPointY, m_dPreviousX, m_dPreviousY);
                    // get the initial angle by which which to test the current angle against
                    // during the dynamic display
                    m_dInitialAngle = lineTemp.Angle;

                    // Both axes are twice the FindBestAxisLength value, so they reach past the
                    // symbol extent. Example: a 4-by-3 range gives lines of length 8.
                    m_geomZeroAxis = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                    m_geomZeroAxis.DefineByPointAngleLength(m_dPivotPointX,
                                                           m_dPivotPointY,
                                                           0,
                                                           dSymbolRangeDiagLength * 2.0);
                    m_geomDynamicRotateAxis = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                    m_geomDynamicRotateAxis.DefineByPointAngleLength(m_dPivotPointX,
                                                                   m_dPivotPointY,
                                                                   m_dOriginalSymbolAngle,
                                                                   dSymbolRangeDiagLength * 2.0);
                }
                catch (System.Exception ex)
                {
                    ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.CreateRotateAxes");
                }
            }
            finally { if (lineTemp != null) lineTemp.Dispose(); }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.CreateRotateAxes");
            }
        }

        /// <summary>
        /// Based on where the current mouse cursor is, draw the dynamic display of the symbol
        /// with rotation amounts base on increments per a set amount of pixels, between 0 and 360 degrees.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void DoRotate(double X, double Y)
        {
            double dAngleToDraw = 0;
            double dMouseDifference = 0;
            short iStepMultiplier = 0;
            short iPositiveNegativeMultiplier = 0;
            double dStepAngle = 0;
            double dAngleDegFormatted = 0;
            double dAngleRadians = 0;
            double dRotationRadians = 0;
            double dUnusedY = 0;
            string dynamicsDisplayRotateText = null;
            string dynamicsDisplayRotate2Text = null;
            string statusBarText = null;

            SPResource.SPRes objStringResources = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.DoRotate", this, 2);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", Y);
            }

            try
            {
                // After a rebuild the pivot may have moved, so the helper is restarted about the
                // new pivot before any RotateTo call.
                if (MSymbolLabel.KeyStateAdjuster())
                {
                    CreateRotateAxes();
                    DrawRotateAxes();
                    MSymbolLabel.g_DynamicsHelper.EndDynamics();
                    MSymbolLabel.g_DynamicsHelper.StartDynamics((RADObject)MSymbolLabel.g_Symbol,
                                                                m_dPivotPointX,
                                                                m_dPivotPointY);
                }
                // The signed mouse angle comes from DetermineMouseDelta, and the step size (0.1°,
                // 1°, 5° or 15° in radians) comes from how far the cursor has moved outward from
                // the pivot.
                DetermineMouseDelta(out dAngleRadians, X, Y);
                DetermineStepAmount(X, Y, m_dPreviousX, m_dPreviousY, out dRotationRadians);
                // if the old step amount isnt equal to zero, calculate based
                // on whats the absolute angle between the mouse angle and the step angle
                // ex. abs(35 degrees / 5 degrees)
                if (!RADHelper.AreEqual(dRotationRadians, 0))
                {
                    iStepMultiplier = (short)System.Math.Abs(dAngleRadians / dRotationRadians);
                }
                // A delta of exactly 0 takes the -1 branch, but the step count is then 0, so the
                // result is still 0.
                if (dAngleRadians > 0)
                {
                    iPositiveNegativeMultiplier = 1;
                }
                else
                {
                    iPositiveNegativeMultiplier = -1;
                }

                objStringResources = new SPResource.SPRes();
                string appPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                objStringResources.AppPath = appPath;
                string SPCompName = "igrSymbolLabel_";
                objStringResources.SPCompName = SPCompName;

                // For the finest 0.1° step the angle is not snapped. Example: original 30°, delta
                // 12.34° gives 123 steps, so 12.3° is shown as 42.3°, and 12.3° is stored as the
                // rotate amount.
                if (RADHelper.AreEqual((dRotationRadians * 180) / System.Math.PI, 0.1))
                {
                    // if we are looking at 0.1 (degrees), which is the 0/360 boundary,
                    // dont round the rotation amount
                    dMouseDifference = iPositiveNegativeMultiplier * System.Math.Abs(dRotationRadians) * iStepMultiplier;
                    m_dRotateAmount = dMouseDifference;
                    dAngleToDraw = dMouseDifference + m_dOriginalSymbolAngle;
                    MSymbolLabel.g_DynamicsHelper.RotateTo(dAngleToDraw);
                    m_geomDynamicRotateAxis.Angle = dAngleToDraw;
                    DrawRotateAxes();
                    dAngleDegFormatted = MGraphics.AngleRange(dAngleToDraw);
                    dynamicsDisplayRotateText = objStringResources.GetString(115) + " " + MSymbolLabel.g_Application.ActiveDocument.FormatUnit(UnitTypeConstants.igUnitAngle, dAngleDegFormatted);
                    statusBarText = dynamicsDisplayRotateText + "";
                }
                else
                {
                    // Other steps snap the absolute angle, original plus delta, by adding half a
                    // step and truncating to whole steps. Example: original 30°, delta 37°, step
                    // 5° gives 35°, then (2.5°+35°+30°)/5° = 13.5, truncated to 13, so 65° is
                    // shown and the stored amount is 65° minus 30° = 35°.
                    dMouseDifference = iPositiveNegativeMultiplier * System.Math.Abs(dRotationRadians) * iStepMultiplier;
                    if (!RADHelper.AreEqual(dRotationRadians, 0))
                    {
                        // round the dynamic rotation to the closest rotation increment defined
                        dMouseDifference = (int)((((0.5 * dRotationRadians) + dMouseDifference) + m_dOriginalSymbolAngle) / dRotationRadians) * dRotationRadians;
                    }
                    MSymbolLabel.g_DynamicsHelper.RotateTo(dMouseDifference);
                    m_geomDynamicRotateAxis.Angle = dMouseDifference;
                    DrawRotateAxes();
                    m_dRotateAmount = dMouseDifference - m_dOriginalSymbolAngle;
                    dAngleDegFormatted = MGraphics.AngleRange(dMouseDifference);
                    dynamicsDisplayRotate2Text = MSymbolLabel.g_Application.ActiveDocument.FormatUnit(UnitTypeConstants.igUnitAngle, dAngleDegFormatted);
                    dynamicsDisplayRotateText = objStringResources.GetString(115);
                    dynamicsDisplayRotateText = dynamicsDisplayRotateText + " " + dynamicsDisplayRotate2Text;
                    statusBarText = dynamicsDisplayRotateText + "";
                }
                // The second text line shows the current step size. It is formatted from
                // dRotationRadians directly, while the first line uses the AngleRange result.
                dynamicsDisplayRotate2Text = objStringResources.GetString(116);
                dynamicsDisplayRotate2Text = dynamicsDisplayRotate2Text + " " + MSymbolLabel.g_Application.ActiveDocument.FormatUnit(UnitTypeConstants.igUnitAngle, dRotationRadians);
                statusBarText = statusBarText + ", " + dynamicsDisplayRotate2Text;
                // With several drag points, the text for resource 117 is put in front of the
                // status, separated by a tab.
                if (MSymbolLabel.g_iNumDragPoints > 1)
                {
                    statusBarText = objStringResources.GetString(117) + "\t" + statusBarText;
                }
                MSymbolLabel.g_Application.StatusBar = statusBarText;
                // dAngleRadians and dStepAngle are reused here as the model Y positions 20 and 35
                // window pixels from the cursor along the window's y axis. The two labels are
                // stacked at those heights at the cursor's X.
                AdjustCoordinates(X, Y, out dUnusedY, out dAngleRadians, System.Convert.ToInt16(0), System.Convert.ToInt16(20));
                AdjustCoordinates(X, Y, out dUnusedY, out dStepAngle, System.Convert.ToInt16(0), System.Convert.ToInt16(35));
                m_DynamicCursorText.Clear();
                m_DynamicCursorText.AddText(X, dAngleRadians, 0, dynamicsDisplayRotateText, "Arial", 9, true, false, false, MSymbolLabel.g_Application.OptionsColorHighlight,
                                             TextHorizontalJustificationConstants.igHorizontalTextLeft, TextVerticalJustificationConstants.igVerticalTextBottom, false);
                m_DynamicCursorText.AddText(X, dStepAngle, 0, dynamicsDisplayRotate2Text, "Arial", 9, true, false, false, MSymbolLabel.g_Application.OptionsColorHighlight,
                                            TextHorizontalJustificationConstants.igHorizontalTextLeft, TextVerticalJustificationConstants.igVerticalTextBottom, false);
                m_DynamicCursorText.EndAdd();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.InitializeApplication");
            }
            finally { if (objStringResources != null) objStringResources.Dispose(); }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.InitializeApplication");
            }
        }

        /// <summary>
        /// using the vector between the initial pivot point of rotation and the mouse point,
        /// evaluate the mouse point for it's direction away from the pivot point to determine 
        /// the delta angle between where the mouse points are, and where we want to rotate.
        /// </summary>
        /// <param name="mouseDelta"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        private void DetermineMouseDelta(out double mouseDelta, double X, double Y)
        {
            double dCurrentAngle = 0;
            LineGeometry2d geomTemp = null;
            // Zero is the result if the line cannot be built, and the catch keeps it, so the
            // preview stays at the unrotated step count.
            mouseDelta = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.DetermineMouseDelta", this, 3);
                m_log.LogParameter("System.Double", mouseDelta);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", Y);
            }
            try
            {

                geomTemp = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                // The line from the pivot to the cursor gives the current mouse angle. The
                // magnitude of the delta is the absolute difference from m_dInitialAngle,
                // whichever branch below runs.
                geomTemp.DefineBy2Points(m_dPivotPointX, m_dPivotPointY, X, Y);
                dCurrentAngle = geomTemp.Angle;
                if (m_dInitialAngle > 0)
                {
                    mouseDelta = System.Math.Abs(m_dInitialAngle - dCurrentAngle);
                }
                else
                {
                    mouseDelta = System.Math.Abs(dCurrentAngle - m_dInitialAngle);
                }

                // if the current angle is less than the initial angle, mouseDelta has to be negative
                if (dCurrentAngle < m_dInitialAngle)
                {
                    mouseDelta = -mouseDelta;
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.DetermineMouseDelta");
            }
            finally { if (geomTemp != null) geomTemp.Dispose(); }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", mouseDelta);
                m_log.LogFunctionEnd("CModify.DetermineMouseDelta");
            }
        }

        /// <summary>
        /// find the length of a vector using the two xy coordinates pairs.
        /// </summary>
        /// <param name="point1x"></param>
        /// <param name="point1y"></param>
        /// <param name="point2x"></param>
        /// <param name="point2y"></param>
        /// <returns></returns>
        private double DistanceBetweenPoints(double point1x, double point1y, double point2x, double point2y)
        {
            double returnValue = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.DistanceBetweenPoints", this, 4);
                m_log.LogParameter("System.Double", point1x);
                m_log.LogParameter("System.Double", point1y);
                m_log.LogParameter("System.Double", point2x);
                m_log.LogParameter("System.Double", point2y);
            }
            try
            {
                // Plain Euclidean distance. Example: (0,0) to (3,4) gives 5. An exception returns
                // 0.
                returnValue = System.Math.Abs(System.Math.Sqrt(System.Math.Pow(point1x - point2x, 2) + System.Math.Pow(point1y - point2y, 2)));
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.DistanceBetweenPoints");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", returnValue);
                m_log.LogFunctionEnd("CModify.DistanceBetweenPoints");
            }
            return returnValue;
        }

        /// <summary>
        /// based on how fast the mouse is moving, determine at what speed the 
        /// symbol will be dynamically drawn in from the start (0 degrees) to the current mouse point.  The distances defined
        /// are kind of arbitrary and they were defined based on testing of the speed of the symbol's draw.  Analyzing what
        /// the mouse is doing and defining different speeds make us able to control effort vs. accuracy during the rotate command.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="prevX"></param>
        /// <param name="prevY"></param>
        /// <param name="stepAngleRadians"></param>
        private void DetermineStepAmount(double X, double Y, double prevX, double prevY, out double stepAngleRadians)
        {
            int prevPointinWindowCoordinatesX = 0;
            int prevPointinWindowCoordinatesY = 0;
            int currPointinWindowCoordinatesX = 0;
            int currPointinWindowCoordinatesY = 0;
            int prevPointinWindowCoordinatesX2 = 0;
            int prevPointinWindowCoordinatesY2 = 0;
            double prevPointinWindowDistance = 0;
            double currPointinWindowDistance = 0;
            double changePointinWindowDistance = 0;
            // 15° is the default result. It stays in place for a change between 0 and 1 pixel,
            // which no band below matches, and when a window conversion throws.
            stepAngleRadians = 15 * 2d * Math.PI / 360;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.DetermineStepAmount", this, 5);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", Y);
                m_log.LogParameter("System.Double", prevX);
                m_log.LogParameter("System.Double", prevY);
                m_log.LogParameter("System.Double", stepAngleRadians);
            }
            try
            {
                // All three points are turned into window pixels so the bands do not depend on
                // zoom. The measure is how much farther the cursor is from the pivot than the
                // start point was.
                MSymbolLabel.g_Application.ActiveWindow.ModelToWindow(m_dPivotPointX, m_dPivotPointY, out prevPointinWindowCoordinatesX, out prevPointinWindowCoordinatesY);
                MSymbolLabel.g_Application.ActiveWindow.ModelToWindow(prevX, prevY, out prevPointinWindowCoordinatesX2, out prevPointinWindowCoordinatesY2);
                MSymbolLabel.g_Application.ActiveWindow.ModelToWindow(X, Y, out currPointinWindowCoordinatesX, out currPointinWindowCoordinatesY);
                prevPointinWindowDistance = DistanceBetweenPoints(prevPointinWindowCoordinatesX, prevPointinWindowCoordinatesY, prevPointinWindowCoordinatesX2, prevPointinWindowCoordinatesY2);
                currPointinWindowDistance = DistanceBetweenPoints(prevPointinWindowCoordinatesX, prevPointinWindowCoordinatesY, currPointinWindowCoordinatesX, currPointinWindowCoordinatesY);
                changePointinWindowDistance = currPointinWindowDistance - prevPointinWindowDistance;
                // Bands: at least 140 pixels farther gives 0.1°, 70 to 139 gives 1°, 1 to 69 gives
                // 5°, and none or closer gives 15°. Example: pivot at pixel (100,100), start at
                // (150,100) is 50 away, cursor at (300,100) is 200 away, the change is 150, so the
                // step is 0.1°.
                if (changePointinWindowDistance >= 20 * 7)
                {
                    stepAngleRadians = 0.1 * 2d * Math.PI / 360;
                }
                else if (changePointinWindowDistance >= 10 * 7 && changePointinWindowDistance < 20 * 7)
                {
                    stepAngleRadians = 1 * 2d * Math.PI / 360;
                }
                else if (changePointinWindowDistance >= 1 && changePointinWindowDistance < 10 * 7)
                {
                    stepAngleRadians = 5 * 2d * Math.PI / 360;
                }
                else if (changePointinWindowDistance <= 0)
                {
                    stepAngleRadians = 15 * 2d * Math.PI / 360;
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.DetermineStepAmount");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", stepAngleRadians);
                m_log.LogFunctionEnd("CModify.DetermineStepAmount");
            }
        }

        /// <summary>
        /// draw the rotate axes
        /// </summary>
        private void DrawRotateAxes()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.DrawRotateAxes", this, 0);
            }
            try
            {
                // The shared axis list is cleared first, so only the two rotate lines show, each
                // in its current state. DoRotate calls this after every change to
                // m_geomDynamicRotateAxis.Angle.
                m_DynamicAxis.Clear();
                m_DynamicAxis.AddGeometry(m_geomDynamicRotateAxis,
                                          MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                          DynamicsLineWeightConstants.dsAutoLineWeight,
                                          DynamicsLineStyleConstants.dsDotted3);
                m_DynamicAxis.AddGeometry(m_geomZeroAxis,
                                          MSymbolLabel.g_Application.OptionsColorDisabledElement,
                                          DynamicsLineWeightConstants.dsAutoLineWeight,
                                          DynamicsLineStyleConstants.dsDotted3);
                m_DynamicAxis.EndAdd();
                MSymbolLabel.g_Application.DrawDisplayLists();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.DrawRotateAxes");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.DrawRotateAxes");
            }
        }

        /// <summary>
        /// given an x and y (in model coordinates) and an amount of pixels to adjust the model coordinates
        /// by (calculate up one pixel, calculate down one pixel, etc), do the modification and return the new
        /// modified model coordinates to the calling function.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="dAdjustedX"></param>
        /// <param name="dAdjustedY"></param>
        /// <param name="iPixelsX"></param>
        /// <param name="iPixelsY"></param>
        private void AdjustCoordinates(double X, double Y, out double dAdjustedX, out double dAdjustedY, short iPixelsX, short iPixelsY)
        {
            int iWindowX = 0;
            int iWindowY = 0;
            dAdjustedX = 0;
            dAdjustedY = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.AdjustCoordinates", this, 6);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", dAdjustedX);
                m_log.LogParameter("System.Double", dAdjustedY);
                m_log.LogParameter("System.Double", iPixelsX);
                m_log.LogParameter("System.Double", iPixelsY);
            }
            try
            {
                // Works through whole window pixels. The model point is converted to window
                // coordinates, the pixel offsets are added, and the result is converted back. The
                // output is therefore snapped to a pixel position, and 0 offsets return the point
                // rounded to its pixel.
                MSymbolLabel.g_Application.ActiveWindow.ModelToWindow(X, Y, out iWindowX, out iWindowY);
                iWindowX = iWindowX + iPixelsX;
                iWindowY = iWindowY + iPixelsY;
                MSymbolLabel.g_Application.ActiveWindow.WindowToModel(iWindowX, iWindowY, out dAdjustedX, out dAdjustedY);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.AdjustCoordinates");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", dAdjustedX);
                m_log.LogParameter("Out", dAdjustedY);
                m_log.LogFunctionEnd("CModify.AdjustCoordinates");
            }
        }

        /// <summary>
        /// we don't use the selectset (which is the default way) of mirroring a symbol, because when the rotate command is being
        /// used, the symbol isnt selected, but the rotate command uses the contruct selecset, where the symbol wont be initialize as
        /// 'selected.'  Because  of this, we encapsulate mirror part of the command in the CModify class.
        /// </summary>
        /// <param name="objGraphic"></param>
        /// <param name="mirrorAxis"></param>
        private void MirrorSymbol(ref object objGraphic, ref LineGeometry2d mirrorAxis)
        {
            double dMirrorMaxX = 0;
            double dMirrorMaxY = 0;
            double dMirrorMinX = 0;
            double dMirrorMinY = 0;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.MirrorSymbol", this, 2);
                m_log.LogParameter("object", objGraphic);
                m_log.LogParameter("object", mirrorAxis);
            }
            try
            {
                // Only two type codes are handled. Any other type is left unchanged without an
                // error.
                int iType = MSymbolLabel.GetTypeOfDynamic(objGraphic);

                if (iType == (int)ObjectType.igSymbol2d)
                { // {71A16043-FA12-11D2-B89B-0030AFD60F5A} = Symbols                    
                    // A symbol is mirrored about the line through the axis's start and end points.
                    // For the final axes built in DrawMirrorAxes these are the two far ends.
                    mirrorAxis.GetStartPoint(ref dMirrorMinX, ref dMirrorMinY);
                    mirrorAxis.GetEndPoint(ref dMirrorMaxX, ref dMirrorMaxY);
                    Symbol2d objGraphicSym = (Symbol2d)objGraphic;
                    objGraphicSym.Mirror(dMirrorMinX, dMirrorMinY, dMirrorMaxX, dMirrorMaxY, false);
                }
                else if (iType == (int)ObjectType.igSmartLabel2d)
                { // {D65BE1C1-F7DA-4bd3-BAFD-19DF0E31B1E5} = SmartLabels 
                    // Setup our tranform to do the mirror operation             
                    m_transformMirror.DefineByMirror2d(mirrorAxis);

                    // Apply the transform to all portions of the annotation/graphic that lies within the mirror line
                    SmartLabel.SmartLabel objSmartLabel = (SmartLabel.SmartLabel)objGraphic;
                    objSmartLabel.Transform(m_transformMirror);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.MirrorSymbol");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.MirrorSymbol");
            }
        }

        /// <summary>
        /// we don't use the selectset (which is the default way) of rotating a symbol, because when the rotate command is being
        /// used, the symbol isnt selected, but the rotate command uses the contruct selecset, where the symbol wont be initialize as
        /// 'selected.'  Because  of this, we encapsulate the rotate part of the command in the CModify class.
        /// </summary>
        /// <param name="objGraphic"></param>
        /// <param name="rotationAngle"></param>
        /// <param name="rotatePtX"></param>
        /// <param name="rotatePtY"></param>
        private void RotateSymbol(ref object objGraphic, double rotationAngle, double rotatePtX, double rotatePtY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.RotateSymbol", this, 4);
                m_log.LogParameter("object", objGraphic);
                m_log.LogParameter("System.Double", rotationAngle);
                m_log.LogParameter("System.Double", rotatePtX);
                m_log.LogParameter("System.Double", rotatePtY);
            }
            // Brings the angle into [0, 2π) with a single wrap. Example: 7.0 rad becomes about
            // 0.717 and -1 becomes about 5.283. Values beyond one extra turn would stay out of
            // range.
            double dAngle = 0;
            dAngle = rotationAngle;
            //keep dAngle in (0 - 360)
            if (dAngle >= 360 * System.Math.PI / 180)
            {
                dAngle -= 360 * System.Math.PI / 180;
            }
            else if (dAngle < 0)
            {
                dAngle += 360 * System.Math.PI / 180;
            }
            // The late-bound Rotate call works for any object exposing Rotate(angle, x, y). An
            // object without it raises a binder exception, which the catch reports.
            try
            {
                ((dynamic)objGraphic).Rotate(dAngle, rotatePtX, rotatePtY);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.RotateSymbol");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.RotateSymbol");
            }
        }

        /// <summary>
        /// clears all the variables and dynamics for rotate and mirror commands and turns off each of their dynamic displays
        /// </summary>
        /// <param name="bClearVariables"></param>
        private void ClearDynamics(bool bClearVariables = false)
        {
            // Ends the helper's preview and empties both display lists. With bClearVariables the
            // references are dropped as well, so the next initialize must create new lists through
            // AddDynamicsDisplay2d.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.ClearDynamics", this, 1);
                m_log.LogParameter("System.Boolean", bClearVariables);
            }
            try
            {
                if (MSymbolLabel.g_DynamicsHelper != null)
                {
                    MSymbolLabel.g_DynamicsHelper.EndDynamics();
                }
                if (m_DynamicAxis != null)
                {
                    m_DynamicAxis.Clear();
                    if (bClearVariables)
                        m_DynamicAxis = null;
                }
                if (m_DynamicCursorText != null)
                {
                    m_DynamicCursorText.Clear();
                    if (bClearVariables)
                        m_DynamicCursorText = null;
                }

            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.ClearDynamics");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.ClearDynamics");
            }
        }

        /// <summary>
        /// this is the second part of the rotate command sequence, the initialize command is setting variable values, this command
        /// sets drag points for rotate valid drag points, draw the original axes for mouse and symbol angle, and sets up the rotate command for dynamics.
        /// </summary>
        /// <param name="objApplication"></param>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        public void SymbolRotateInitialize(ref object objApplication, ref double dX, ref double dY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolRotateInitialize", this, 3);
                m_log.LogParameter("object", objApplication);
                m_log.LogParameter("System.Double", dX);
                m_log.LogParameter("System.Double", dY);
            }
            // A null application throws at once into the catch, so nothing below is set up and the
            // globals keep their previous values.
            try
            {
                if (objApplication == null)
                {
                    throw new System.Exception("CModify.SymbolRotateInitialize received null objApplication object");
                }
                MSymbolLabel.g_Application = (Valnovex.RAD2D.Application)((dynamic)objApplication).RADApplication;
                // just from testing, the symbol is always at the beginning of the 
                // SelectSet list.  When we test the nth object in the list, it returns 
                // null with error 
                MSymbolLabel.g_Symbol = MSymbolLabel.g_Application.ActiveSelectSet[0];
                // Save the symbols current angle, this will be saved to our undo buffer if the
                // move is completed succesfully
                m_dOriginalSymbolAngle = ((dynamic)MSymbolLabel.g_Symbol).Angle;
                // Rotate uses drag point 1, while the mirror command uses 0. CreateRotateAxes
                // reads this index to place the pivot.
                MGraphics.FindAllDragPoints(MSymbolLabel.g_Symbol, MSymbolLabel.g_Application, out MSymbolLabel.g_DragPoints, out MSymbolLabel.g_iNumDragPoints);
                MSymbolLabel.g_iCurrentDragPoint = 1;
                m_dPreviousX = dX;
                m_dPreviousY = dY;
                MSymbolLabel.ServerInitialize(true);

                // get an instance of our dynamic display sets and symbols
                m_DynamicAxis = MSymbolLabel.g_Application.AddDynamicsDisplay2d();
                m_DynamicCursorText = MSymbolLabel.g_Application.AddDynamicsDisplay2d();
                CreateRotateAxes();
                DrawRotateAxes();
                m_dRotateAmount = 0;
                // set the dynamics helper to use the symbol, because we might not want to use dynamic versions of the symbol in the display
                // rather versions of the symbol that are rotated a fixed amount, to give us a cleaner display
                // dynamics with each rotate angle not the "dynamic" symbol (which would mirror the symbol as you rotate it).
                MSymbolLabel.g_DynamicsHelper.StartDynamics((RADObject)MSymbolLabel.g_Symbol, m_dPivotPointX, m_dPivotPointY);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolRotateInitialize");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolRotateInitialize");
            }
        }

        /// <summary>
        /// this is the final command called when we've completed or cancelled out of the mirror command, this terminate is the actual termination of 
        /// the command, all past terminates are base only calls for setting and resetting variables and performing callbacks, this is the termination
        /// that we use to actually clear dynamics.
        /// </summary>
        /// <param name="bDoMirror"></param>
        public void SymbolMirrorTerminate(bool bDoMirror = true)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolMirrorTerminate", null, 1);
                m_log.LogParameter("System.Boolean", bDoMirror);
            }
            try
            {
                // m_bMirrorY mirrors about axis 1 first, then m_bMirrorX about axis 2, so a double
                // mirror applies both in that order. With bDoMirror false the symbol is untouched.
                if (bDoMirror)
                {
                    if (m_bMirrorY)
                    {
                        MirrorSymbol(ref MSymbolLabel.g_Symbol, ref m_geomMirrorAxis1);
                    }
                    if (m_bMirrorX)
                    {
                        MirrorSymbol(ref MSymbolLabel.g_Symbol, ref m_geomMirrorAxis2);
                    }
                }

                // Previews are cleared before the back end is told the outcome. The axis,
                // transform and scratch fields are then set to null, so a new mirror must begin
                // with SymbolMirrorInitialize.
                ClearDynamics(true);

                MSymbolLabel.ServerTerminate(bDoMirror, true);
                m_geomMirrorAxis1 = null;
                m_geomMirrorAxis2 = null;
                m_geomMirrorAxis3 = null;
                m_geomMirrorAxis4 = null;
                m_geomMirrorAxis = null;
                m_transformMirror = null;
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolMirrorTerminate");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolMirrorTerminate");
            }
        }

        /// <summary>
        /// this is the final command called when we've completed or cancelled out of the rotate command, this terminate is the actual termination of 
        /// the command, all past terminates are base only calls for setting and resetting variables and performing callbacks, this is the termination
        /// that we use to actually clear dynamics.
        /// </summary>
        /// <param name="bDoRotate"></param>
        public void SymbolRotateTerminate(bool bDoRotate = true)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolRotateTerminate", null, 1);
                m_log.LogParameter("System.Boolean", bDoRotate);
            }
            try
            {
                // The rotation is applied only on completion, about the stored pivot and by the
                // last rotate amount. Cancelling passes false to both this check and
                // ServerTerminate.
                if (bDoRotate)
                {
                    RotateSymbol(ref MSymbolLabel.g_Symbol, m_dRotateAmount, m_dPivotPointX, m_dPivotPointY);
                }
                ClearDynamics(true);
                MSymbolLabel.ServerTerminate(bDoRotate, true);
                // The rotate axes are set to null after the display lists are released. A later
                // rotate must start with SymbolRotateInitialize, which rebuilds them.
                m_geomZeroAxis = null;
                m_geomDynamicRotateAxis = null;
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolRotateTerminate");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolRotateTerminate");
            }
        }

        /// <summary>
        /// for any SymbolRotate command, this method is the most central and important to the command.  The reason for which, is that 
        /// this is where the system is constantly being told where the control points are (as mouse moves are sent) so that the command
        /// can track where these control points, to be able to draw them in different areas that are viable for this command.  This
        /// command only calls do rotate.
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        public void SymbolRotate(double dX, double dY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolRotate", null, 2);
                m_log.LogParameter("System.Double", dX);
                m_log.LogParameter("System.Double", dY);
            }
            try
            {
                // Runs once per mouse move with model coordinates. It requires
                // SymbolRotateInitialize to have set the pivot, the axes and both display lists.
                DoRotate(dX, dY);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolRotate");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolRotate");
            }
        }

        /// <summary>
        /// for any SymbolMirror command, this method is the most central and important to the command.  The reason for which, is that 
        /// this is where the system is constantly being told where the control points are (as mouse moves are sent) so that the command
        /// can track where these control points, to be able to draw them in different areas that are viable for this command.  This
        /// command only calls do Mirror.
        /// </summary>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        public void SymbolMirror(double dX, double dY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("SymbolMirror.SymbolRotate", null, 2);
                m_log.LogParameter("System.Double", dX);
                m_log.LogParameter("System.Double", dY);
            }
            try
            {
                // Passes the shared global symbol and dynamics helper by reference. DoMirror
                // restarts that helper on every move.
                DoMirror(ref MSymbolLabel.g_Symbol, ref MSymbolLabel.g_DynamicsHelper, dX, dY);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in SymbolMirror.SymbolRotate");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("SymbolMirror.SymbolRotate");
            }
        }

        /// <summary>
        /// this is the second part of the mirror command sequence, the initialize command is setting variable values, this command
        /// sets drag points for mirror valid drag points, draw the original axes for mouse and symbol angle, and sets up the rotate command for dynamics.
        /// </summary>
        /// <param name="objApplication"></param>
        /// <param name="dX"></param>
        /// <param name="dY"></param>
        public void SymbolMirrorInitialize(ref object objApplication, ref double dX, ref double dY)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolMirrorInitialize", this, 3);
                m_log.LogParameter("object", objApplication);
                m_log.LogParameter("System.Double", dX);
                m_log.LogParameter("System.Double", dY);
            }
            try
            {
                // As in the rotate initialize, a null application skips all setup.
                if (objApplication == null)
                {
                    throw new System.Exception("CModify.SymbolMirrorInitialize received null objApplication object");
                }
                MSymbolLabel.g_Application = (Valnovex.RAD2D.Application)((dynamic)objApplication).RADApplication;
                // just from testing, the symbol is always at the beginning of the 
                // SelectSet list.  When we test the nth object in the list, it returns 
                // null with error 
                MSymbolLabel.g_Symbol = MSymbolLabel.g_Application.ActiveSelectSet[0];
                MGraphics.FindAllDragPoints(MSymbolLabel.g_Symbol, MSymbolLabel.g_Application, out MSymbolLabel.g_DragPoints, out MSymbolLabel.g_iNumDragPoints);
                // The mirror axes are centered on drag point 0.
                MSymbolLabel.g_iCurrentDragPoint = 0;
                MSymbolLabel.ServerInitialize(true);
                // Order matters. The axis list must exist and the start point must be stored
                // before DrawMirrorAxes draws the axes and records the start sides from
                // m_dPreviousX.
                m_DynamicAxis = MSymbolLabel.g_Application.AddDynamicsDisplay2d();
                m_geomMirrorAxis = MSymbolLabel.g_GeometryServices.CreateLineGeometry2d();
                m_dPreviousX = dX;
                m_dPreviousY = dY;
                DrawMirrorAxes();

                // create a new transform for the duration of the mirror command
                m_transformMirror = MSymbolLabel.g_GeometryServices.CreateTransform();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolMirrorInitialize");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolMirrorInitialize");
            }
        }

        /// <summary>
        /// This is the SymbolMove initialize command that handles instantiating the objects to declare the symbol for the move command.
        /// It reads the behaviors of the selected symbol or smart label and initializes it for the move.
        /// </summary>
        /// <param name="objApplication"></param>
        public void SymbolMoveInitialize(ref object objApplication)
        {
            object graphic;
            int type;
            graphic = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolMoveInitialize", this, 1);
                m_log.LogParameter("object", objApplication);
            }
            try
            {
                if (objApplication == null)
                {
                    throw new System.Exception("CModify.SymbolMoveInitialize received null objApplication object");
                }
                MSymbolLabel.g_Application = (Valnovex.RAD2D.Application)((dynamic)objApplication).RADApplication;
                // The back end is initialized before the item is read, and the behaviors are read
                // before InitializeSmartSymbol chooses a drag mode.
                MSymbolLabel.ServerInitialize(true);
                graphic = MSymbolLabel.g_Application.ActiveSelectSet[0];
                type = MSymbolLabel.GetTypeOfDynamic(graphic);
                // This type code is read as a smart label. Every other item is cast to Symbol2d,
                // so an item of any other type throws into the catch and InitializeSmartSymbol is
                // skipped.
                if (type == (int)ObjectType.igSmartLabel2d)
                {
                    // SmartLabel
                    SmartLabel.SmartLabel SLGraphic;
                    SLGraphic = (SmartLabel.SmartLabel)graphic;
                    MSymbolLabel.g_SymbolBehaviors.ReadBehaviors(SLGraphic);
                }
                else
                {
                    Symbol2d Graph;
                    Graph = (Symbol2d)graphic;
                    MSymbolLabel.g_SymbolBehaviors.ReadBehaviors(Graph);
                }
                InitializeSmartSymbol(graphic);
                graphic = null;
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolMoveInitialize");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolMoveInitialize");
            }
        }

        /// <summary>
        /// Activates the back-end for the move command.
        /// </summary>
        public void SymbolMoveActivate()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolMoveActivate", this, 0);
            }
            try
            {
                // Passes straight to the back end's activate step, with errors reported by the
                // catch.
                MSymbolLabel.ServerActivate();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolMoveActivate");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolMoveActivate");
            }
        }

        /// <summary>
        ///  It resets its internal state to the waiting data point state (in the backend dll).
        /// </summary>
        public void SymbolMoveTerminate()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolMoveTerminate", this, 0);
            }
            try
            {
                // The first argument is the same flag the rotate and mirror terminates pass as
                // their apply-or-cancel choice. It is false only while the command state is
                // CMD_MODIFYMOVE.
                if (CommandState == MSymbolLabel.iCommandState.CMD_MODIFYMOVE)
                {
                    MSymbolLabel.ServerTerminate(false, true);
                }
                else
                {
                    MSymbolLabel.ServerTerminate(true, true);
                }
                m_objSymbolLabel = null;
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolMoveTerminate");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolMoveTerminate");
            }
        }

        /// <summary>
        /// SymbolMove, along with SymbolPlace and SymbolDuplicate, handles the graphical interaction of the move command.
        /// Symbols, copies, unlocked or leader-line items are dragged as symbols; otherwise the smart label is dragged.
        /// </summary>
        /// <param name="Button"></param>
        /// <param name="Shift"></param>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <param name="Z"></param>
        /// <param name="Window"></param>
        /// <param name="State"></param>
        /// <param name="KeyPointType"></param>
        /// <param name="Graphic"></param>
        public void SymbolMove(short Button = 0, short Shift = 0, double X = 0, double Y = 0, double Z = 0, object Window = null, short State = 0, int KeyPointType = 0, object Graphic = null,
                                double? xUnadjusted = default, double? yUnadjusted = default)
        {
            int type;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolMove", this, 11);
                m_log.LogParameter("System.Int32", Button);
                m_log.LogParameter("System.Int32", Shift);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", Y);
                m_log.LogParameter("System.Double", Z);
                m_log.LogParameter("object", Window);
                m_log.LogParameter("System.Int32", State);
                m_log.LogParameter("System.Int32", KeyPointType);
                m_log.LogParameter("object", Graphic);
                m_log.LogParameter("object", xUnadjusted);
                m_log.LogParameter("object", yUnadjusted);
            }
            try
            {
                // Uses the same condition as SymbolPlace, plus the Leaderline behavior. Matching
                // items are dragged as symbols, and all others go through DragSmartLabel.
                type = MSymbolLabel.GetTypeOfDynamic(MSymbolLabel.g_Symbol);
                if (type == (int)ObjectType.igSymbol2d || CommandState == MSymbolLabel.iCommandState.CMD_MODIFYCOPY ||
                    LockState == MSymbolLabel.iLockState.IS_LOCKED || LockState == MSymbolLabel.iLockState.NO_LOCK || MSymbolLabel.g_SymbolBehaviors.Leaderline)
                {
                    // The unadjusted point is forwarded only when xUnadjusted has a value, and
                    // yUnadjusted is then read with .Value. Callers must supply both or neither.
                    if (!xUnadjusted.HasValue)
                    {
                        MSymbolLabel.DragSymbol(X, Y, null, null, false, true, null);
                    }
                    else
                    {
                        MSymbolLabel.DragSymbol(X, Y, xUnadjusted.Value, yUnadjusted.Value, false, true, null);
                    }
                }
                else
                {
                    MSymbolLabel.DragSmartLabel(X, Y);
                }
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolMove");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolMove");
            }
        }

        /// <summary>
        /// SymbolPlace, along with SymbolDuplicate and SymbolMove, handles the graphical interaction of the move command.
        /// It places the symbol using the back-end code and redraws the display.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public void SymbolPlace(double X, double Y)
        {
            int type;
            object placedGraphic;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolPlace", this, 2);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", Y);
            }
            try
            {
                // A symbol is placed only in the same cases that InitializeSmartSymbol prepared
                // with the back end. The display is redrawn in every case.
                type = MSymbolLabel.GetTypeOfDynamic(MSymbolLabel.g_Symbol);
                if (type == (int)ObjectType.igSymbol2d || CommandState == MSymbolLabel.iCommandState.CMD_MODIFYCOPY ||
                    LockState == MSymbolLabel.iLockState.IS_LOCKED || LockState == MSymbolLabel.iLockState.NO_LOCK)
                {
                    placedGraphic = null;
                    MSymbolLabel.PlaceSymbol(out placedGraphic, true, true);
                    placedGraphic = null;
                }
                MSymbolLabel.g_Application.DrawDisplayLists();
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolPlace");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolPlace");
            }
        }

        /// <summary>
        /// SymbolDuplicate, along with SymbolPlace and SymbolMove, handles the graphical interaction of the move command.
        /// It duplicates the symbol at the given point, places the duplicate and makes it the object to select.
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        public void SymbolDuplicate(double X, double Y)
        {
            object placedGraphic;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CModify.SymbolDuplicate", this, 2);
                m_log.LogParameter("System.Double", X);
                m_log.LogParameter("System.Double", Y);
            }
            try
            {
                // The duplicate replaces g_Symbol, so later moves and places act on the new copy
                // and not on the original.
                MSymbolLabel.g_Symbol = ((dynamic)MSymbolLabel.g_Symbol).Duplicate(X, Y);
                placedGraphic = null;
                MSymbolLabel.PlaceSymbol(out placedGraphic, false, true);
                placedGraphic = null;
                // The select list is cleared so that only the new duplicate is marked for
                // selection afterwards.
                CSymbolLabel.ClearObjectsToSelect();
                CSymbolLabel.AddObjectToSelect(MSymbolLabel.g_Symbol);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.SymbolDuplicate");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CModify.SymbolDuplicate");
            }
        }

        /// <summary>
        /// Initialize the drag point data
        /// </summary>
        /// <param name="dInitialX"></param>
        /// <param name="dInitialY"></param>
        /// <param name="iNumDragPoints"></param>
        /// <param name="geomPointsArray"></param>
        public static void CallInitializeDragPointData(double dInitialX, double dInitialY, int iNumDragPoints, ref PointGeometry2d[] geomPointsArray)
        {
            // Static, so it uses ErrorLogger.Logger's log instead of an instance logger, and it
            // can run without a CModify instance.
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("CModify.CallInitializeDragPointData", null, 4);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", dInitialX);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", dInitialY);
                ErrorLogger.Logger.m_log.LogParameter("System.Int32", iNumDragPoints);
                ErrorLogger.Logger.m_log.LogParameter("object", geomPointsArray);
            }
            try
            {
                MSymbolLabel.InitializeDragPointData(dInitialX, dInitialY, iNumDragPoints, geomPointsArray);
            }
            catch (System.Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in CModify.CallInitializeDragPointData");
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("CModify.CallInitializeDragPointData");
            }
        }

        /// <summary>
        /// Checks whether the current command is locked or not locked. (IS_LOCKED or IS_UNLOCKED)
        /// </summary>
        public static MSymbolLabel.iLockState LockState
        {
            get
            {
                if (ErrorLogger.Logger.m_log.IsLogging())
                {
                    ErrorLogger.Logger.m_log.LogFunctionStart("CModify.LockState", null, 0);
                }
                // The default value is overwritten at once by the back end's lock state. The
                // property only forwards to MSymbolLabel and keeps no state of its own.
                MSymbolLabel.iLockState CModifyVal = MSymbolLabel.iLockState.IS_UNLOCKED;
                CModifyVal = MSymbolLabel.GetLockState();
                if (ErrorLogger.Logger.m_log.IsLogging())
                {
                    ErrorLogger.Logger.m_log.LogParameter("Out", CModifyVal); ;
                    ErrorLogger.Logger.m_log.LogFunctionEnd("CModify.LockState");
                }
                return CModifyVal;

            }
            set
            {
                if (ErrorLogger.Logger.m_log.IsLogging())
                {
                    ErrorLogger.Logger.m_log.LogFunctionStart("CModify.LockState", null, 1);
                    ErrorLogger.Logger.m_log.LogParameter("System.Int32", (int)value);
                }

                // Setting the property writes straight through to the back end, so every CModify
                // instance sees the new lock state.
                MSymbolLabel.SetLockState(value);
                if (ErrorLogger.Logger.m_log.IsLogging())
                {
                    ErrorLogger.Logger.m_log.LogFunctionEnd("CModify.LockState");
                }
            }

        }
        /// <summary>
        /// Checks to see what the current command state is at the moment.
        /// </summary>
        public static MSymbolLabel.iCommandState CommandState
        {
            get
            {
                if (ErrorLogger.Logger.m_log.IsLogging())
                {
                    ErrorLogger.Logger.m_log.LogFunctionStart("CModify.CommandState", null, 0);
                }
                // As with LockState, the value always comes from the back end.
                // InitializeSmartSymbol, SymbolMove, SymbolPlace and SymbolMoveTerminate branch on
                // it.
                MSymbolLabel.iCommandState CModifyVal = MSymbolLabel.iCommandState.CMD_NONE;
                CModifyVal = MSymbolLabel.GetCommandState();
                if (ErrorLogger.Logger.m_log.IsLogging())
                {
                    ErrorLogger.Logger.m_log.LogParameter("Out", CModifyVal);
                    ErrorLogger.Logger.m_log.LogFunctionEnd("CModify.CommandState");
                }
                return CModifyVal;
            }
            set
            {
                if (ErrorLogger.Logger.m_log.IsLogging())
                {
                    ErrorLogger.Logger.m_log.LogFunctionStart("CModify.CommandState", null, 1);
                    ErrorLogger.Logger.m_log.LogParameter("System.Int32", (int)value);
                }

                // Setting the property changes the command state for all code that reads
                // MSymbolLabel's command state, not just for this instance.
                MSymbolLabel.SetCommandState(value);
                if (ErrorLogger.Logger.m_log.IsLogging())
                {
                    ErrorLogger.Logger.m_log.LogFunctionEnd("CModify.CommandState");
                }
            }

        }
    }
}
