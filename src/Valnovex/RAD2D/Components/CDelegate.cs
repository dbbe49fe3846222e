/*
 * Forwards each request the host makes about symbol labels to the static method of MSymbolLabel
 * that has the same name without the Call prefix, with one public static wrapper per request.
 * Every wrapper has the same shape. When Logger.m_log reports that logging is on, it records the
 * entry, a parameter count and the argument values. It then makes one forwarding call inside a
 * try, passes any exception to Logger.HandleRADError without rethrowing it, and logs the exit
 * along with any result. The wrappers keep no state of their own, so any dependence on call order
 * lives behind MSymbolLabel. Results come back through return values and out parameters, which
 * keep the defaults set before the call when that call throws early.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// The "interface layer" between RAD and the Symbol Label Wizard.
    /// All external access to the Symbol Label Wizard will be routed through this class.
    /// </summary>
    /// <remarks>
    ///     The following methods must be implemented to avoid Error 4:<br/>
    ///     <br/>
    ///     CallSetPreferredTargets<br/>
    ///     CallUpdateSymbol<br/>
    ///     CallRestartDynamics<br/>
    ///     CallRestartDynamics2 (must be stubbed out)<br/>
    ///     CallSetAttributeViewer (must be stubbed out)<br/>
    ///     CallTerminateSymbol<br/>
    ///     CallDragSymbol<br/>
    ///     CallInitializeSymbol (must be stubbed out)<br/>
    ///     CallPlaceSymbol<br/>
    ///     CallServerActivate <br/>
    ///     CallServerInitialize<br/>
    ///     CallServerTerminate<br/>
    ///     CallCheckForBootlegSymbol (must be stubbed out)<br/>
    ///     CallUpdateSelectSet<br/>
    ///     CallGetAttributes<br/>
    ///     CallSetAttributes<br/>
    ///     CallGetParameters<br/>
    ///     CallSetParameters<br/>
    ///     CallGetDropPointToolTip<br/>
    ///     CallCleanupSymboloutput<br/>
    /// </remarks>
    public class CDelegate : RADObject
    {
        #region Responses to RAD STS events
        /// <summary>
        /// The servers have been activated.  Go into business.
        /// </summary>
        /// <remarks>
        ///     Must be implemented to avoid run-time error 4.
        /// </remarks>
        public static void CallServerActivate()
        {
            // Logging is checked separately at entry and at exit. When logging is off, none of the
            // log calls run and the wrapper reduces to the forwarding call inside its try.
            if (Logger.m_log.IsLogging())
            {
                // The third argument is the number of LogParameter calls that follow it. It is
                // zero here because nothing is passed. Every wrapper keeps this count equal to its
                // parameter lines (7 in CallDragSymbol, 3 in CallPlaceSymbol), so the count must
                // change whenever a logged parameter is added or removed.
                Logger.m_log.LogFunctionStart("CDelegate.CallServerActivate", null, 0);
            }
            // Catching Exception stops any failure inside ServerActivate from reaching the host.
            // After HandleRADError returns, execution falls through to the exit log exactly as it
            // does on success.
            try //Outer Try
            {
                MSymbolLabel.ServerActivate();
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                // The message names this wrapper, so the reported error shows which entry point
                // the exception came through.
                Logger.HandleRADError(exception, "Error in CDelegate.CallServerActivate");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallServerActivate");
            }
        }//CallServerActivate {44D1065F}

        /// <summary>
        /// The servers are being initialized.
        /// </summary>
        /// <remarks>
        ///     Must be implemented to avoid run-time error 4.
        /// </remarks>
        public static void CallServerInitialize(bool bResetBehaviors = true)
        {
            if (Logger.m_log.IsLogging())
            {
                // The count of 1 matches the single LogParameter call for bResetBehaviors that
                // follows.
                Logger.m_log.LogFunctionStart("CDelegate.CallServerInitialize", null, 1);
                Logger.m_log.LogParameter("System.Boolean", bResetBehaviors);
            }
            try //Outer Try
            {
                // The flag defaults to true, so a host that calls without arguments forwards true
                // unless it passes false explicitly.
                MSymbolLabel.ServerInitialize(bResetBehaviors);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallServerInitialize");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallServerInitialize");
            }
        }//CallServerInitialize

        /// <summary>
        /// Done with the symbol-placement task.  Finish and restore states.
        /// </summary>
        /// <remarks>
        ///     Must be implemented to avoid run-time error 4.
        /// </remarks>
        public static void CallServerTerminate(bool bResetCommandState = true, bool bClearLeaderline = true)
        {
            if (Logger.m_log.IsLogging())
            {
                // Two flags are logged, in the same order they are then passed to ServerTerminate.
                Logger.m_log.LogFunctionStart("CDelegate.CallServerTerminate", null, 2);
                Logger.m_log.LogParameter("System.Boolean", bResetCommandState);
                Logger.m_log.LogParameter("System.Boolean", bClearLeaderline);
            }
            try //Outer Try
            {
                // Both flags default to true. A call with no arguments therefore forwards true,
                // true.
                MSymbolLabel.ServerTerminate(bResetCommandState, bClearLeaderline);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallServerTerminate");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallServerTerminate");
            }
        }//CallServerTerminate {5D704A9D}

        /// <summary>
        /// Stub; performs no check.
        /// </summary>
        /// <remarks>
        ///     Must be implemented to avoid run-time error 4.
        /// </remarks>
        public static void CallCheckForBootlegSymbol()
        {
            // Unlike the other wrappers, this one has no try block and forwards nothing to
            // MSymbolLabel. It only writes the entry and exit log lines, so it has no effect at
            // all when logging is off.
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallCheckForBootlegSymbol", null, 0);
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallCheckForBootlegSymbol");
            }
        }//CallCheckForBootlegSymbol

        #endregion

        #region Symbol method delegates

        /// <summary>
        /// Tell us about the Symbol graphics that you are managing.
        /// </summary>
        public static void CallSetPreferredTargets(object objTopGraphic, object objLeafGraphic)
        {
            if (Logger.m_log.IsLogging())
            {
                // Both graphics are logged as plain objects before the call, so the log records
                // what the host handed over even if SetPreferredTargets then throws.
                Logger.m_log.LogFunctionStart("CDelegate.CallSetPreferredTargets", null, 2);
                Logger.m_log.LogParameter("object", objTopGraphic);
                Logger.m_log.LogParameter("object", objLeafGraphic);
            }
            try //Outer Try
            {
                // Both objects go through untyped and unchanged. Any exception raised while
                // MSymbolLabel handles them ends up in the catch below.
                MSymbolLabel.SetPreferredTargets(objTopGraphic, objLeafGraphic);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallSetPreferredTargets");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallSetPreferredTargets");
            }
        }//CallSetPreferredTargets {40B1B555}

        /// <summary>
        /// Only called by Dynamics-Friendly Symbol, indicates that a restart of dynamics behaviors is needed.
        /// No parameter passing.
        /// </summary>
        public static void CallUpdateSymbol()
        {
            if (Logger.m_log.IsLogging())
            {
                // No parameters are logged, so the count is 0.
                Logger.m_log.LogFunctionStart("CDelegate.CallUpdateSymbol", null, 0);
            }
            try //Outer Try
            {
                MSymbolLabel.UpdateSymbol();
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallUpdateSymbol");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallUpdateSymbol");
            }
        }//CallUpdateSymbol {C5AC8B3D}

        /// <summary>
        /// Called by the User if something warrants a full dynamics refresh.
        /// </summary>
        public static void CallRestartDynamics()
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallRestartDynamics", null, 0);
            }
            try //Outer Try
            {
                // This wrapper and CallUpdateSymbol differ only in the MSymbolLabel method they
                // forward to. Neither passes arguments or returns a result.
                MSymbolLabel.RestartDynamics();
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallRestartDynamics");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallRestartDynamics");
            }
        }//CallRestartDynamics {1E5E0F5D}

        /// <summary>
        /// Called by Dynamics-Friendly Symbol when restarting dynamics after a Flip-Flop-Flip.
        /// The passed dAngle is the additional angle applied to the Symbol by the live handle or the placement drag.
        /// </summary>
        /// <remarks>
        ///     Must be implemented to avoid run-time error 4.
        /// </remarks>
        public static void CallRestartDynamics2(double dAngle)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallRestartDynamics2", null, 1);
                // The angle is logged before the call, so the log shows the value the host
                // supplied even when RestartDynamics2 fails.
                Logger.m_log.LogParameter("System.Double", dAngle);
            }
            try //Outer Try
            {
                // dAngle is forwarded exactly as given. No unit conversion or normalization
                // happens in this wrapper.
                MSymbolLabel.RestartDynamics2(dAngle);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallRestartDynamics2");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallRestartDynamics2");
            }
        }//CallRestartDynamics2 {43826030}

        /// <summary>
        /// Control when to show/hide attribute viewer using the show/hide command.
        /// </summary>
        /// <remarks>
        ///     Must be implemented to avoid run-time error 4.
        /// </remarks>
        public static void CallSetAttributeViewer(MSymbolLabel.iMode mode)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallSetAttributeViewer", null, 1);
                // The enum is logged as its underlying integer under the System.Int32 label, so
                // the log shows a number rather than the member name.
                Logger.m_log.LogParameter("System.Int32", (int)mode);
            }
            try //Outer Try
            {
                // The mode value passes through unchanged. Any mode value is forwarded, including
                // one outside the named members, because nothing here checks it.
                MSymbolLabel.SetAttributeViewer(mode);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallSetAttributeViewer");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallSetAttributeViewer");
            }
        }//CallSetAttributeViewer {E832119D}

        /// <summary>
        /// Clean-up routine called after Symbol placement is complete, or when the live handle is terminated.
        /// </summary>
        public static void CallTerminateSymbol(bool bDeleteSymbol = true, Collection<RAD2D.Layer> collCleanupLayers = null)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallTerminateSymbol", null, 2);
                Logger.m_log.LogParameter("System.Boolean", bDeleteSymbol);
                // The layer collection is logged as a single object, not element by element.
                Logger.m_log.LogParameter("object", collCleanupLayers);
            }
            try //Outer Try
            {
                // Both defaults flow straight through. Called with no arguments, TerminateSymbol
                // receives true and a null collection, so handling of a missing layer list is left
                // to MSymbolLabel.
                MSymbolLabel.TerminateSymbol(bDeleteSymbol, collCleanupLayers);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallTerminateSymbol");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallTerminateSymbol");
            }
        }//CallTerminateSymbol {1B93F06D}

        /// <summary>
        /// Call the placement drag function and set the Drag Point internally.
        /// </summary>
        public static bool CallDragSymbol(ref double X, ref double Y, double? xUnadjusted = null, double? yUnadjusted = null, bool bDisplayLeaderlineBitmap = false, bool bDisplayGraphics = true, string strStatusBarPrompt = null)
        {
            if (Logger.m_log.IsLogging())
            {
                // Seven values are logged, matching the count passed here. The two nullable
                // coordinates are logged under the System.Double label even when they hold no
                // value.
                Logger.m_log.LogFunctionStart("CDelegate.CallDragSymbol", null, 7);
                Logger.m_log.LogParameter("System.Double", X);
                Logger.m_log.LogParameter("System.Double", Y);
                Logger.m_log.LogParameter("System.Double", xUnadjusted);
                Logger.m_log.LogParameter("System.Double", yUnadjusted);
                Logger.m_log.LogParameter("System.Boolean", bDisplayLeaderlineBitmap);
                Logger.m_log.LogParameter("System.Boolean", bDisplayGraphics);
                Logger.m_log.LogParameter("System.String", strStatusBarPrompt);
            }
            bool bReturnValue = true;
            try //Outer Try
            {
                // All seven arguments are passed in the order they were logged. The unadjusted
                // coordinates stay null unless the host supplies them.
                MSymbolLabel.DragSymbol(X, Y, xUnadjusted, yUnadjusted, bDisplayLeaderlineBitmap, bDisplayGraphics, strStatusBarPrompt);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallDragSymbol");
                bReturnValue = false;
            }
            if (Logger.m_log.IsLogging())
            {
                // The returned flag is logged under the Out label just before the exit line, so
                // the result appears inside this call's entry and exit pair.
                Logger.m_log.LogParameter("Out", bReturnValue);
                Logger.m_log.LogFunctionEnd("CDelegate.CallDragSymbol");
            }
            return bReturnValue;
        }//CallDragSymbol {316F329C}

        /// <summary>
        /// Initialization method for copy operations.  
        /// This lets the DLL get all of the attributes from the source symbol before the dialog opens.
        /// </summary>
        /// <remarks>
        ///     Must be implemented to avoid run-time error 4.
        /// </remarks>
        public static bool CallInitializeSymbol(object objGraphic, bool bFindDragPoints = true)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallInitializeSymbol", null, 2);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("System.Boolean", bFindDragPoints);
            }
            bool bReturnValue = true;
            try //Outer Try
            {
                // objGraphic is passed untyped and bFindDragPoints defaults to true, exactly as
                // logged above.
                MSymbolLabel.InitializeSymbol(objGraphic, bFindDragPoints);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallInitializeSymbol");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", bReturnValue);
                Logger.m_log.LogFunctionEnd("CDelegate.CallInitializeSymbol");
            }
            return bReturnValue;
        }//CallInitializeSymbol {79A0C38E}

        /// <summary>
        /// Final call to place the newly created Symbol.  Non-interactive.
        /// </summary>
        public static bool CallPlaceSymbol(out object ReturnObject, bool bAddSymbolToSelectSet = true, bool bMoveSymbol = true)
        {
            // An out parameter must be assigned before it is read, so ReturnObject is set to null
            // first. This lets the entry log read it, and it means the caller gets null if
            // PlaceSymbol throws before assigning it.
            ReturnObject = null;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallPlaceSymbol", null, 3);
                // This entry log therefore always records null for ReturnObject. The placed object
                // is not logged on exit, only the boolean result.
                Logger.m_log.LogParameter("object", ReturnObject);
                Logger.m_log.LogParameter("System.Boolean", bAddSymbolToSelectSet);
                Logger.m_log.LogParameter("System.Boolean", bMoveSymbol);
            }
            bool bReturnValue = true;
            try //Outer Try
            {
                // The out argument writes straight into the caller's variable. An object assigned
                // by PlaceSymbol before it throws is still what the caller receives.
                MSymbolLabel.PlaceSymbol(out ReturnObject, bAddSymbolToSelectSet, bMoveSymbol);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallPlaceSymbol");
                // Here an exception clears the result to false. Combined with the initial true,
                // the value returned is true exactly when PlaceSymbol completed without throwing.
                bReturnValue = false;
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", bReturnValue);
                Logger.m_log.LogFunctionEnd("CDelegate.CallPlaceSymbol");
            }
            return bReturnValue;
        }//CallPlaceSymbol {69361837}

        /// <summary>
        /// Called when any event has happened that invalidates the select set.
        /// </summary>
        /// <remarks>
        /// * Select a new Symbol.
        /// * Symbol(s) in the select set were transformed - Move, Rotate, Mirror, etc - by a command that is <b>not</b> in the Symbol Dependency Exception List.
        /// * Symbol(s) in the select set were deleted.
        /// </remarks>
        public static void CallUpdateSelectSet()
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallUpdateSelectSet", null, 0);
            }
            try //Outer Try
            {
                // No arguments are passed, so this wrapper gives MSymbolLabel no information about
                // which of the listed changes invalidated the select set.
                MSymbolLabel.UpdateSelectSet();
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallUpdateSelectSet");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallUpdateSelectSet");
            }
        }//CallUpdateSelectSet {46F002CF}      

        /// <summary>
        /// Called when the local logic needs to know the names and values of user-visible attributes.
        /// </summary>
        /// <remarks>
        /// * The graphic will already be "opened" automatically and should be closed by the caller.
        /// * If the user aborts the dialog and does not accept changes, this function will not be called.
        /// * The caller should return NULL if no user-visible attributes were found.
        ///</remarks>
        public static void CallGetAttributes(object objGraphic, out List<CAttributeInfo> collAttributes)
        {
            // collAttributes has to be assigned before the entry log can read it. Null is also
            // what the caller keeps if GetAttributes throws before setting the list, which is the
            // same value the remarks use for no attributes.
            collAttributes = null;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallGetAttributes", null, 2);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", collAttributes);
            }
            try //Outer Try
            {
                MSymbolLabel.GetAttributes(objGraphic, out collAttributes);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallGetAttributes");
            }
            if (Logger.m_log.IsLogging())
            {
                // The result is logged under the Out label after the call, so the log pairs the
                // null input above with the list actually returned.
                Logger.m_log.LogParameter("Out", collAttributes);
                Logger.m_log.LogFunctionEnd("CDelegate.CallGetAttributes");
            }
        }//CallGetAttributes {D952961F}

        /// <summary>
        /// Called when the user accepts the changes made to the attributes in the dialog.
        /// This function does nothing if the user discards the changes.
        /// </summary>
        /// <remarks>
        /// * Commit the changes to the graphic.
        /// * The graphic will already be "opened" automatically and should be closed by the caller.
        /// * This function may possibly be called with nothing changed.
        /// </remarks>
        public static void CallSetAttributes(object objGraphic, List<CAttributeInfo> collAttributes)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallSetAttributes", null, 2);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", collAttributes);
            }
            try //Outer Try
            {
                // The list is handed over as the same reference the caller holds. This wrapper
                // makes no copy and does not check it for null or empty.
                MSymbolLabel.SetAttributes(objGraphic, collAttributes);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                // Because the method is void and the catch does not rethrow, the outcome of the
                // commit reaches the host only through HandleRADError.
                Logger.HandleRADError(exception, "Error in CDelegate.CallSetAttributes");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallSetAttributes");
            }
        }//CallSetAttributes {44F34FDF}

        /// <summary>
        /// Called when the calling process needs the parameters of the Symbol.
        /// This function is called when the Attribute Wizard's GUI launches, and automatically handles overrides.
        /// </summary>
        /// <remarks>
        ///1.	The graphic will already be "opened" automatically and should be closed by the caller.
        ///2.	The caller should return NULL if no user-visible parameters were found.
        ///</remarks>
        public static void CallGetParameters(object objGraphic, out List<CParameterInfo> collParameters)
        {
            // As in CallGetAttributes, null is assigned first so the entry log can read the out
            // parameter and so a failure before assignment leaves the caller with null.
            collParameters = null;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallGetParameters", null, 2);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", collParameters);
            }
            try //Outer Try
            {
                MSymbolLabel.GetParameters(objGraphic, out collParameters);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallGetParameters");
            }
            if (Logger.m_log.IsLogging())
            {
                // Logged after the call under Out, so the log shows whether a list or null came
                // back.
                Logger.m_log.LogParameter("Out", collParameters);
                Logger.m_log.LogFunctionEnd("CDelegate.CallGetParameters");
            }
        }//CallGetParameters {C3B437DE}

        /// <summary>
        /// Called after the Attribute Wizard is complete and the changes to the parameters are to be committed.
        /// </summary>
        /// <remarks>
        ///1.	The graphic will already be "opened" automatically and should be closed by the caller.
        ///2.	Commit the changes to the graphic.
        ///</remarks>
        public static void CallSetParameters(object objGraphic, List<CParameterInfo> collParameters)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallSetParameters", null, 2);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("object", collParameters);
            }
            try //Outer Try
            {
                // The parameter list is forwarded by reference, unchanged. As with
                // CallSetAttributes, a failed commit is visible only through HandleRADError.
                MSymbolLabel.SetParameters(objGraphic, collParameters);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallSetParameters");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallSetParameters");
            }
        }//CallSetParameters {EE817334}

        /// <summary>
        /// Called while the Symbol is being dragged to get the tool tip for the current drop position (Offset, Angle, Text Line).
        /// </summary>
        /// <remarks>
        ///1.	Must be in the form:  "XXXX | XXXXXXX | XXXXXX"
        ///2.	If NULL is returned, the Attribute Wizard's GUI will compute the tool tip itself.
        ///</remarks>
        public static string CallGetDropPointToolTip(double dCursorX, double dCursorY)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallGetDropPointToolTip", null, 2);
                Logger.m_log.LogParameter("System.Double", dCursorX);
                Logger.m_log.LogParameter("System.Double", dCursorY);
            }
            // This starts as null, so an exception in GetDropPointToolTip returns null. That is
            // the value the remarks above treat as the signal for the GUI to build the tool tip
            // itself.
            string strReturnValue = null;
            try //Outer Try
            {
                // The cursor coordinates go through unchanged. The format of the returned string
                // is produced entirely by MSymbolLabel, and this wrapper does not check it.
                strReturnValue = MSymbolLabel.GetDropPointToolTip(dCursorX, dCursorY);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallGetDropPointToolTip");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("Out", strReturnValue);
                Logger.m_log.LogFunctionEnd("CDelegate.CallGetDropPointToolTip");
            }
            return strReturnValue;
        }//CallGetDropPointToolTip {7343BA7A}

        /// <summary>
        /// Perform any housekeeping.
        /// Called when placement is completed, and when exiting locate.
        /// </summary>
        /// <remarks>
        /// This function gets called more often than CallTerminateSymbol(), and is intended as a full cleanup.
        /// </remarks>
        public static void CallCleanupSymbolOutput()
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallCleanupSymbolOutput", null, 0);
            }
            try //Outer Try
            {
                // Like CallTerminateSymbol this forwards a cleanup request, but it takes no flags
                // or layer list, so the caller cannot narrow what is cleaned up.
                MSymbolLabel.CleanupSymbolOutput();
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallCleanupSymbolOutput");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallCleanupSymbolOutput");
            }
        }//CallCleanupSymboloutput {E100B0AE}

        /// <summary>
        /// Called to manage the visibility of the Symbol graphics.
        /// If dependent Symbols are also selected, it asks them to also make visible/invisible.
        /// Called to temporarily hide the symbol during preview.
        /// </summary>
        public static void CallSetSymbolGraphicsVisible(object objGraphic, bool bMakeVisible)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallSetSymbolGraphicsVisible", null, 2);
                Logger.m_log.LogParameter("object", objGraphic);
                Logger.m_log.LogParameter("System.Boolean", bMakeVisible);
            }
            try //Outer Try
            {
                // The visibility flag is forwarded as given. Nothing here checks whether the
                // graphic is already in the requested state.
                MSymbolLabel.SetSymbolGraphicsVisible(objGraphic, bMakeVisible);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallSetSymbolGraphicsVisible");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallSetSymbolGraphicsVisible");
            }
        }//CallSetSymbolGraphicsVisible {802A56B3}

        /// <summary>
        /// Sets up the leaderline Symbol's corresponding Leader object.
        /// Can be null if no corresponding leaderline Symbol is found.
        /// </summary>
        public static bool CallSetupLeaderline(ref object leaderlineObj)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallSetupLeaderline", null, 1);
                Logger.m_log.LogParameter("object", leaderlineObj);
            }
            // This starts as false, so an exception from either SetupLeaderline overload returns
            // false, the same as an unsuccessful setup.
            bool bReturnValue = false;
            try //Outer Try
            {
                // The argument acts as a switch. Null selects the overload without an out
                // parameter, and any non-null value selects the overload that produces a Leader,
                // which is handed back to the caller in its place. The object's contents are never
                // passed to MSymbolLabel.
                if (leaderlineObj == null)
                {
                    bReturnValue = MSymbolLabel.SetupLeaderline();
                }
                else
                {
                    RAD2D.Leader placePoint = null;
                    bReturnValue = MSymbolLabel.SetupLeaderline(out placePoint);
                    leaderlineObj = placePoint;
                    placePoint = null;
                }
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallSetupLeaderline");
            }
            if (Logger.m_log.IsLogging())
            {
                // The result is logged under the System.Boolean label rather than Out, unlike the
                // other wrappers that return a value.
                Logger.m_log.LogParameter("System.Boolean", bReturnValue);
                Logger.m_log.LogFunctionEnd("CDelegate.CallSetupLeaderline");
            }
            return bReturnValue;
        }//CallSetupLeaderline {36DEBAB5}

        /// <summary>
        /// Assigns the m_pDragPoint member with the number of drag points found in the VB item.
        /// </summary>
        public static void CallInitializeDragPointData(double dInitialX, double dInitialY, short iNumDragPoints, PointGeometry2d[] geomPointsArray)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallInitializeDragPointData", null, 4);
                Logger.m_log.LogParameter("System.Double", dInitialX);
                Logger.m_log.LogParameter("System.Double", dInitialY);
                // iNumDragPoints is a short but is logged under the System.Int32 label. The point
                // array is logged as one object.
                Logger.m_log.LogParameter("System.Int32", iNumDragPoints);
                Logger.m_log.LogParameter("object", geomPointsArray);
            }
            try //Outer Try
            {
                // The count and the array are forwarded separately. Nothing here checks that
                // iNumDragPoints matches the array length or that the array is non-null. For
                // example, a count of 3 with a 2-element array reaches MSymbolLabel as is.
                MSymbolLabel.InitializeDragPointData(dInitialX, dInitialY, iNumDragPoints, geomPointsArray);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallInitializeDragPointData");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallInitializeDragPointData");
            }
        }//CallInitializeDragPointData {B05E8B60}

        /// <summary>
        /// This routine rotates a Non-Dynamics Symbol, for example when Dynamics is turned off, to simulate a true dynamics rotation.
        /// X & Y are the Symbol's final origin point.
        /// Dynamics-Friendly Symbols leave Dynamics turned on always and do not have a use for this.
        /// </summary>
        public static void CallRotateForNonDynamicsDisplay(double dAngle, double dX, double dY)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("CDelegate.CallRotateForNonDynamicsDisplay", null, 3);
                // The three doubles are logged under the object label, so each is boxed for the
                // log call.
                Logger.m_log.LogParameter("object", dAngle);
                Logger.m_log.LogParameter("object", dX);
                Logger.m_log.LogParameter("object", dY);
            }
            try //Outer Try
            {
                // The angle comes first, then the origin X and Y, in the same order as this
                // wrapper's parameters. None of them is adjusted before forwarding.
                MSymbolLabel.RotateForNonDynamicsDisplay(dAngle, dX, dY);
            }
            catch (Exception exception) //Outer Catch (Top)
            {
                Logger.HandleRADError(exception, "Error in CDelegate.CallRotateForNonDynamicsDisplay");
            }
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("CDelegate.CallRotateForNonDynamicsDisplay");
            }
        }//CallRotateForNonDynamicsDisplay {29F518D9}

        #endregion
    }
}
