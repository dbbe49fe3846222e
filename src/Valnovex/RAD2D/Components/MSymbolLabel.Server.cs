/*
 * Holds the static, shared state of a symbol-label placement command and manages its start,
 * activation and end. ServerInitialize builds the locate helper, the dynamics helper, a highlight
 * list and three dynamics displays from g_Application and resets the tracking fields.
 * ServerActivate then attaches a smart mouse to the active window and sets the locate radius; it
 * reads g_LocateHelper, so it must run after ServerInitialize. ServerTerminate drops those
 * references, nulls the target and point lists through CleanupDynamicArrays, can reset the command
 * state, and restores the status bar and snap indicator. Every method logs its start and end when
 * logging is on, and reports exceptions to the error handler instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;

using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.DynamicsHelper;
using Valnovex.RAD2D.Components.LocateHelper;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.RAD2D.Logging;

namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RADObject
    {
        /// <summary>
        /// All three lifecycle methods dereference this application, so it must be assigned before
        /// ServerInitialize; a null here throws inside each try block and is only logged.
        /// </summary>
        internal static Valnovex.RAD2D.Application g_Application = null;
        internal static System.Object g_objOuterApplication = null;

        internal static GeometryServices g_GeometryServices = null;
        internal static CSymbolBehaviors g_SymbolBehaviors = null;


        internal static System.Drawing.Bitmap g_BitmapBullseye = null;
        internal static System.Drawing.Bitmap g_BitmapSolidCircle = null;
        internal static System.Drawing.Bitmap g_BitmapHollowCircle = null;
        internal static System.Drawing.Bitmap g_LeaderlineBitmap = null;
        internal static System.Drawing.Bitmap g_ParamScaleBitmap = null;
        internal static System.Drawing.Bitmap g_RotateBitmap = null;
        internal static System.Drawing.Bitmap g_MirrorBitmap = null;
        internal static System.Drawing.Bitmap g_DragPointBitmap = null;
        internal static System.Drawing.Bitmap g_DragPointTargetBitmap = null;
        internal static System.Drawing.Bitmap g_CopyCursorBitmap = null;
        internal static System.Drawing.Bitmap g_LockedBitmap = null;
        internal static System.Drawing.Bitmap g_UnlockedBitmap = null;
        internal static System.Drawing.Bitmap g_LockedBitmapForBlackBackground = null;
        internal static System.Drawing.Bitmap g_UnlockedBitmapForBlackBackground = null;

        internal static bool g_bAllowArcCirclePointAsWatch = false;


        /// <summary>
        /// ServerInitialize resets the pre-alignment, post-alignment and pre-stacking angles only
        /// when bResetBehaviors is true; g_dAngle and g_dPreviousAngle are never reset by the
        /// lifecycle methods shown.
        /// </summary>
        internal static double g_dAngle = 0.0;
        internal static double g_dPreviousAngle = 0.0;
        internal static double g_dPreAlignmentAngle = 0.0;
        static object m_objPreferredTopGraphic = null;
        static object m_objPreferredLeafGraphic = null;

        /// <summary>
        /// These lists start out empty, but CleanupDynamicArrays sets them to null and neither
        /// ServerInitialize nor ServerActivate creates them again, so after a terminate any reader
        /// must handle null until they are assigned anew.
        /// </summary>
        private static List<object> m_objTopGraphicTargets = new List<object>();
        private static List<object> m_objLeafGraphicTargets = new List<object>();

        static iQuadrant m_iQuadrant = iQuadrant.UPPER_LEFT;

        internal static object g_Symbol = null;

        internal static double g_dDragToX = 0.0;
        internal static double g_dDragToY = 0.0;

        static HighlightList m_HiliteTextBox = null;

        static AttributeSet m_attrSetPreferredObj = null;

        internal static double g_dFromX = 0.0;
        internal static double g_dFromY = 0.0;


        internal static DynamicsHelper.CDynamicsHelper g_DynamicsHelper = null;

        static System.Collections.ObjectModel.Collection<RADObject> m_collSymbolDynamics = null;


        /// <summary>
        /// CleanupDynamicArrays sets this array to null on every terminate.
        /// </summary>
        internal static PointGeometry2d[] g_DragPoints = null;
        internal static int g_iNumDragPoints = 0;

        /// <summary>
        /// Kept across ServerTerminate when bClearLeaderline is false, so a later run can reuse the
        /// same leader line.
        /// </summary>
        static Leader m_leaderlineObj = null;

        internal static int g_iNumTargets = 0;

        static Vector m_vectorInitial = null;

        static TextBox m_textBoxLabelOutputObj = null;

        static System.Collections.Generic.Dictionary<string, object> m_collSymbolOutput = null;

        static double m_dTerminatorX = 0.0;
        static double m_dTerminatorY = 0.0;

        static object m_objPreviousTarget = null;
        static object m_objPreviousCurve = null;

        static DynamicsDisplay2d m_DynamicClosestDropPoint = null;
        static DynamicsDisplay2d m_DynamicDropPoints = null;
        static DynamicsDisplay2d m_DynamicLeaderlineCursor = null;

        internal static SmartMouse g_SmartMouse = null;

        internal static int g_iCurrentDragPoint = 0;

        internal static List<CAttributeInfo> g_collAttributes = null;

        internal static System.Collections.Generic.List<CParameterInfo> g_collParameters = null;

        /// <summary>
        /// Entry type of g_DropPoints, whose list reference is set to null by CleanupDynamicArrays.
        /// </summary>
        internal class DropPointInfo
        {
            internal PointGeometry2d pointObj;
            internal double dAngle;
            internal bool bHasAngle;
            internal String strTooltip = "";
        }

        static double dLastProjectedX = 0.0;
        static double dLastProjectedY = 0.0;
        static double dLastCursorX = 0.0;
        static double dLastCursorY = 0.0;

        static DropTargetFilter m_objDropTargetFilter = null;

        static object m_objToRemember = null;

        static iLockState m_iLockState = iLockState.IS_UNLOCKED;

        /// <summary>
        /// Unlike g_RelatedObjects, this list is never nulled or emptied by the lifecycle methods,
        /// so its contents survive from one run to the next.
        /// </summary>
        internal static List<RADObject> g_collObjsToSelect = new List<RADObject>();
        internal static int g_iNumRelatedObjects = 0;
        /// <summary>
        /// CleanupDynamicArrays nulls this list and zeroes g_iNumRelatedObjects, and
        /// ServerInitialize zeroes the count again but does not recreate the list.
        /// </summary>
        internal static List<Object> g_RelatedObjects = new List<Object>();

        static iCommandState m_iCommandState = iCommandState.CMD_DRAGNDROP;

        internal static bool m_bMirrorForPlacement = false;

        internal static bool g_HandlesSymbolLayers = false;

        internal static LocateHelper.CLocateHelper g_LocateHelper = null;

        internal static short g_iNumDropPoints = 0;
        internal static List<DropPointInfo> g_DropPoints = new List<DropPointInfo>();

        static bool m_bPreviouslyStackedLabel = false;

        internal static double g_dPostAlignmentAngle = 0.0;


        static bool m_bPreviouslyLocatedTarget = false;
        static bool bValidTarget = false;
        static long statClosestIndex = 0;

        internal static double g_dPreStackingAngle = 0.0;

        /// <summary>
        /// Both flags default to true. Passing false for bResetCommandState leaves the current
        /// command state in place. Passing false for bClearLeaderline keeps m_leaderlineObj for the
        /// next run. Fields set by ServerActivate and ServerInitialize are dropped here, not
        /// disposed.
        /// </summary>
        internal static void ServerTerminate(bool bResetCommandState = true,
                                             bool bClearLeaderline = true)
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart(nameof(MSymbolLabel) + "." + nameof(ServerTerminate), null, 2);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bResetCommandState);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bClearLeaderline);
            }

            Backdrop backdrop = null;

            try
            {
                // The plain field resets come first, so a failure later in SetCommandState or the
                // application calls cannot leave them set. g_collParameters and g_collAttributes
                // are cleared only if those calls succeed.
                g_SmartMouse = null;
                g_Symbol = null;
                m_objPreviousTarget = null;
                m_objPreviousCurve = null;
                m_vectorInitial = null;
                g_LocateHelper = null;
                g_DynamicsHelper = null;

                m_DynamicDropPoints = null;
                m_HiliteTextBox = null;

                m_DynamicClosestDropPoint = null;
                m_DynamicLeaderlineCursor = null;

                m_objDropTargetFilter = null;
                m_objToRemember = null;

                m_collSymbolOutput = null;

                m_collSymbolDynamics = null;

                m_attrSetPreferredObj = null;

                m_objPreferredTopGraphic = null;
                m_objPreferredLeafGraphic = null;

                m_textBoxLabelOutputObj = null;

                if (bClearLeaderline)
                    m_leaderlineObj = null;

                // Releases the target, drag-point, drop-point and related-object lists as a group,
                // which also zeroes the related-object count.
                CleanupDynamicArrays();


                // CMD_NONE replaces the initial CMD_DRAGNDROP value of m_iCommandState.
                if (bResetCommandState)
                    SetCommandState(iCommandState.CMD_NONE);

                // Restores the user interface: the status bar is emptied and the snap point
                // indicator on the active window's backdrop is turned back on.
                g_Application.StatusBar = "";
                backdrop = g_Application.ActiveWindow.Backdrop;
                backdrop.SnapPointIndicator = true;

                g_collParameters = null;
                g_collAttributes = null;
            }
            catch (Exception e)
            {
                ErrorLogger.Logger.HandleRADError(e, " Error in " + nameof(MSymbolLabel) + "." + nameof(ServerTerminate));
            }
            finally
            {
                // The backdrop is disposed only if reading it succeeded. A failure before that
                // leaves it null, and nothing is disposed.
                if (backdrop is object)
                {
                    backdrop.Dispose();
                }
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
                ErrorLogger.Logger.m_log.LogFunctionEnd(nameof(MSymbolLabel) + "." + nameof(ServerTerminate));
        }

        /// <summary>
        /// Sets the lists to null instead of clearing them, so any code that uses them later must
        /// assign new instances. The try block only wraps plain assignments and logs any exception.
        /// </summary>
        internal static void CleanupDynamicArrays()
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
                ErrorLogger.Logger.m_log.LogFunctionStart(nameof(MSymbolLabel) + "." + nameof(CleanupDynamicArrays), null, 0);

            try
            {
                m_objTopGraphicTargets = null;
                m_objLeafGraphicTargets = null;
                g_DragPoints = null;
                g_DropPoints = null;
                g_RelatedObjects = null;
                g_iNumRelatedObjects = 0;
            }
            catch (Exception e)
            {
                ErrorLogger.Logger.HandleRADError(e, "Error in " + nameof(MSymbolLabel) + "." + nameof(CleanupDynamicArrays));
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
                ErrorLogger.Logger.m_log.LogFunctionEnd(nameof(MSymbolLabel) + "." + nameof(CleanupDynamicArrays));
        }

        /// <summary>
        /// Needs ServerInitialize to have run first. Otherwise g_LocateHelper is null, and the
        /// exception is caught after g_SmartMouse is already assigned, which leaves the locate
        /// radius unset.
        /// </summary>
        internal static void ServerActivate()
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
                ErrorLogger.Logger.m_log.LogFunctionStart(nameof(MSymbolLabel) + "." + nameof(ServerActivate), null, 0);

            try
            {
                // The smart mouse is bound to whichever window is active at activation time, and
                // ServerTerminate drops the reference later.
                g_SmartMouse = g_Application.AddSmartMouse();
                g_SmartMouse.SetWindow(g_Application.ActiveWindow);

                // g_Application is passed by reference, so HandleLocateTolerance may replace the
                // shared static as well as return the radius.
                g_LocateHelper.Radius = MGraphics.HandleLocateTolerance(ref g_Application);
            }
            catch (Exception e)
            {
                ErrorLogger.Logger.HandleRADError(e, "Error in " + nameof(MSymbolLabel) + "." + nameof(ServerActivate));
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
                ErrorLogger.Logger.m_log.LogFunctionEnd(nameof(MSymbolLabel) + "." + nameof(ServerActivate));
        }

        /// <summary>
        /// Creates new helpers and displays on every call and replaces any left from an earlier
        /// call without disposing them. bResetBehaviors defaults to true; false keeps the symbol
        /// behaviors and the three stored angles from the previous run.
        /// </summary>
        internal static void ServerInitialize(bool bResetBehaviors = true)
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart(nameof(MSymbolLabel) + "." + nameof(ServerInitialize), null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bResetBehaviors);
            }

            try
            {
                g_LocateHelper = new LocateHelper.CLocateHelper();
                g_LocateHelper.Initialize(g_Application);

                g_DynamicsHelper = new DynamicsHelper.CDynamicsHelper();
                g_DynamicsHelper.Initialize(g_Application);

                // Dynamics are drawn in the application's highlight color, which is read once here
                // and does not follow later changes to that option.
                g_DynamicsHelper.Color = g_Application.OptionsColorHighlight;

                // Builds a vertex highlight list and three separate dynamics displays, each held
                // in its own field, so ServerTerminate can drop them individually.
                m_HiliteTextBox = g_Application.AddHighlightList(HighlightTypeConstants.HighlightVertex);
                m_DynamicDropPoints = g_Application.AddDynamicsDisplay2d();

                m_DynamicClosestDropPoint = g_Application.AddDynamicsDisplay2d();
                m_DynamicLeaderlineCursor = g_Application.AddDynamicsDisplay2d();

                if (bResetBehaviors)
                {
                    // g_SymbolBehaviors must already exist, because this method calls it without
                    // creating it first.
                    g_SymbolBehaviors.Initialize(g_Application);
                    g_dPostAlignmentAngle = 0.0;
                    g_dPreAlignmentAngle = 0.0;
                    g_dPreStackingAngle = 0.0;
                }

                // These resets run whatever the value of bResetBehaviors, so every run starts with
                // no previous target, curve or initial vector, drag point 0 and no related
                // objects.
                m_objPreviousTarget = null;
                m_objPreviousCurve = null;
                m_vectorInitial = null;
                g_iCurrentDragPoint = 0;
                g_iNumRelatedObjects = 0;
            }
            catch (Exception e)
            {
                ErrorLogger.Logger.HandleRADError(e, "Error in " + nameof(MSymbolLabel) + "." + nameof(ServerInitialize));
            }

            if (ErrorLogger.Logger.m_log.IsLogging())
                ErrorLogger.Logger.m_log.LogFunctionEnd(nameof(MSymbolLabel) + "." + nameof(ServerInitialize));
        }

    }
}
