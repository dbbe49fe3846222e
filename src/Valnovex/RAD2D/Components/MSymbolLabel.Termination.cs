/*
 * Ends a label placement and snaps cursor positions onto curves, using state shared across the
 * partial MSymbolLabel class: the dynamics helper, the current symbol, drag points, graphic target
 * lists and a leader line. TerminateSymbol stops dynamics first. It then tears down the drop
 * points, target lists, symbol, empty leftover layers and leader line, leaving the shared fields
 * null or empty for the next placement. GetSmartMouseAdjustedPoint projects a point onto a curve
 * through the smart mouse, then returns the curve's own nearest point, switching grid snapping off
 * around the projection for one curve type. Both methods log entry and exit, and they pass
 * exceptions to the shared error handler instead of throwing.
 */
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.ObjectModel;
using Valnovex.RAD2D.Logging;
using System.Runtime.CompilerServices;


namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// This class acts as a framework for symbol placement and manipulation.
    /// </summary>
    public partial class MSymbolLabel : RADObject
    {
        /// <summary>
        /// This clean-up function terminates the symbol and resets all of the shared variables.
        /// </summary>
        /// <param name="bDeleteSymbol"></param>
        /// <param name="collCleanupLayers"></param>
        static internal void TerminateSymbol(bool bDeleteSymbol = true, Collection<Valnovex.RAD2D.Layer> collCleanupLayers = null)
        {
            // Parameters are logged only when logging is on.
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.TerminateSymbol");
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bDeleteSymbol);
                ErrorLogger.Logger.m_log.LogParameter<Valnovex.RAD2D.Layer>("object", collCleanupLayers);
            }
            try
            {
                // Dynamics are ended before anything is deleted, so the helper stops working with
                // the symbol and drop points before they go away.
                if (g_DynamicsHelper != null)
                {
                    g_DynamicsHelper.EndDynamics();
                }
                //Check and see if we actually have a symbol yet
                if (g_Symbol != null)
                {
                    //Now we clean up all of our input/output points if we made any - but only drop
                    //points will be manipulated in this class
                    DropPointCleanup();
                    //Clear out all holder arrays/collections
                    g_DragPoints = null;
                    // The graphic target lists are cleared only when a symbol existed; with no
                    // symbol they keep their contents.
                    m_objTopGraphicTargets.Clear();
                    m_objLeafGraphicTargets.Clear();
                    //Now clean up the symbol if we need to
                    if (bDeleteSymbol)
                        ((dynamic)g_Symbol).Delete();
                }
                //Clean up the symbol object
                g_Symbol = null;

                //Check for empty layers that may need to be cleaned up.
                if (collCleanupLayers != null)
                {
                    //Check each layer - delete those that are empty and not active
                    foreach (Valnovex.RAD2D.Layer lyrItem in collCleanupLayers)
                    {
                        // A layer is removed only when it is both empty and not the active layer
                        // of the active sheet, so non-empty layers and the active layer are kept
                        // even when passed in.
                        if (lyrItem.IsEmpty)
                        {
                            //A layer that was created for the label and ended up being empty
                            //should be removed to prevent residuals
                            if (lyrItem != g_Application.ActiveDocument.ActiveSheet.Layers.ActiveLayer)
                                lyrItem.Delete();
                        }
                    }
                }
                //Cleanup the leaderline.
                if (m_leaderlineObj != null)
                {
                    // The leader line is deleted and its field nulled whether or not a symbol
                    // existed.
                    m_leaderlineObj.Delete();
                    m_leaderlineObj = null;
                }
            }
            catch (Exception ex)
            {
                // A failure is logged through the shared handler and not rethrown; steps after the
                // failing one are skipped, but the function end is still logged.
                ErrorLogger.Logger.HandleRADError(ex, "Error in " + "MSymbolLabel.TerminateSymbol"); ;
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.TerminateSymbol");
        }

        /// <summary>
        /// Returns the point on objCurve nearest to (X, Y) as judged by the curve geometry, after
        /// the smart mouse has projected the input onto it; if anything fails, including a null
        /// objCurve, the outputs stay equal to X and Y.
        /// </summary>
        static internal void GetSmartMouseAdjustedPoint(dynamic objCurve, double X, double Y, out double dReturnX, out double dReturnY)
        {
            bool bDetSmartMouse = false;
            bool bSnapTurnedOff = false;
            double dPointX = 0;
            double dPointY = 0;
            double dParameter = 0;
            int iMinDistIdx = 0;
            dynamic objCurveDetails = null;

            //Initialize the return value.
            dReturnX = X;
            dReturnY = Y;

            Backdrop backdropSess = null;
            int iCurveType;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.GetSmartMouseAdjustedPoint");
                ErrorLogger.Logger.m_log.LogParameter("object", objCurve);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                // These log the out values as just initialized, which at this point always equal X
                // and Y.
                ErrorLogger.Logger.m_log.LogParameter("System.Double", dReturnX);
                ErrorLogger.Logger.m_log.LogParameter("System.Double", dReturnY);
            }
            try
            {
                // The exception goes to the catch below, so the caller gets X and Y back instead
                // of an exception.
                if (objCurve == null)
                {
                    throw new System.ArgumentNullException("RadNetSymbolLabel.GetSmartMouseAdjustedPoint: The argument objCurve is null, and its geometry cannot be retrieved.");
                }

                //Get the geometric details for the object
                objCurveDetails = objCurve.GetGeometry();

                //Turn Smart Cursor off when it is enabled so that we can get an honest projection
                backdropSess = g_Application.ActiveWindow.Backdrop;
                // The current snap setting is saved so it can be written back after the
                // projection.
                bDetSmartMouse = backdropSess.GridSnapTo;
                iCurveType = GetTypeOfDynamic(objCurveDetails);
                // Snapping is turned off only for curves of this one type and only while the
                // application shows points on elements; for other curves the saved value is
                // written back unchanged.
                if (iCurveType == (int)ObjectType.igLineStringGeometry2d && g_Application.ConstraintShowPointOnElement)
                {
                    backdropSess.GridSnapTo = false;
                    bSnapTurnedOff = true;
                }
                //Project our input X,Y onto the object.  This isn't required for the purpose of 
                //evaluating a point (X,Y needs to be on the object calculations), but it does make
                //it so we are checking that our point is either on the geometry, or close to it
                g_SmartMouse.EvaluatePointOnObject(objCurve,
                                                   X,
                                                   Y,
                                                   ref dPointX,
                                                   ref dPointY,
                                                   ref iMinDistIdx);
                //Restore our original Snap setting for the smart mouse
                backdropSess.GridSnapTo = bDetSmartMouse;

                //Get the parameter of the closest point on the curve
                objCurveDetails.MinDistanceFromPoint(dPointX, dPointY, ref dParameter);
                //When dReturnX and dReturnY are returned - they are the point on the curve at that parameter
                objCurveDetails.GetPointFromParameter(dParameter, ref dReturnX, ref dReturnY);
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in " + "MSymbolLabel.GetSmartMouseAdjustedPoint");
            }
            finally
            {
                // The backdrop is disposed on every path once it has been read; it stays null if
                // the failure came before that.
                if (backdropSess != null)
                {
                    if (bSnapTurnedOff)
                    {
                        backdropSess.GridSnapTo = bDetSmartMouse;
                    }
                    backdropSess.Dispose();
                }
            }
            objCurveDetails = null;
            if (ErrorLogger.Logger.m_log.IsLogging())
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.GetSmartMouseAdjustedPoint");
        }
    }
}
