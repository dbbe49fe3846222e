/*
 * Builds the label that goes with a symbol being placed, and reacts to keys pressed during
 * placement. Both methods work on static state shared across the partial class. CreateSmartLabel
 * either reuses g_Symbol when it already is a SmartLabel or adds a new label, fills it from the
 * target's attributes, and for labels or attribute outputs may swap g_Symbol for the label
 * returned by AddSmartLabelOutputs. KeyStateAdjuster is polled during placement: it reads key
 * states, changes the rotation angles, and steps through the symbol's drag points, restarting
 * dynamics at the chosen point. Because CreateSmartLabel clears g_iNumDragPoints in the label and
 * output cases, handle cycling in KeyStateAdjuster is skipped afterwards.
 */
namespace Valnovex.RAD2D.Components {
    using System;
    using Valnovex.RAD2D;
    using Valnovex.RAD2D.Components.ErrorLogger;
    using Valnovex.RAD2D.Components.SmartLabel;
    using Valnovex.RAD2D.Components.DynamicsHelper;
    using System.Windows.Forms;
    
    public partial class MSymbolLabel : Valnovex.RAD2D.RADObject {

        /// <summary>
        /// Create or update a SmartLabel and its contents based on the symbol behaviors and attributes.
        /// </summary>
        /// <param name="objTarget">Object containing the attributes to resolve.</param>
        /// <param name="attrSetToWatch">Attributes to resolve if this changes.</param>
        /// <param name="bPartOfAssembly">Flag to determine if this SmartLabel is part of an assembly.</param>
        /// <returns>SmartLabel with new attribute values.</returns>
        internal static SmartLabel.SmartLabel CreateSmartLabel(object objTarget, AttributeSet attrSetToWatch, ref bool bPartOfAssembly) {

            SmartLabel.SmartLabel ReturnedSmartLabel = null;
            DependencyObjects dependencyObjects = null;
            SmartLabel.SmartLabel newSmartLabel = null;
            SmartLabel.SmartLabel returnedSmartLabel = null;
            bool bIsPartOfAssembly = false;

            // bPartOfAssembly is reset here and written again only from bIsPartOfAssembly after
            // the try block, so it stays false unless AddSmartLabelOutputs sets that local.
            bPartOfAssembly = false;

            if (Logger.m_log.IsLogging()) {
                Logger.m_log.LogFunctionStart("MSymbolLabel.CreateSmartLabel", null, 3);
                Logger.m_log.LogParameter("object", objTarget);
                Logger.m_log.LogParameter("object", attrSetToWatch);
                Logger.m_log.LogParameter("System.Boolean", bPartOfAssembly);
            }

            // Any exception below is logged through Logger.HandleRADError and swallowed; the
            // method still returns whatever newSmartLabel holds, which is null if the failure came
            // before a label was obtained.
            try {
                // Type identifier of the symbol; a SmartLabel is reused as it is.
                int iSymbolType = GetTypeOfDynamic((dynamic)g_Symbol);

                if (iSymbolType == unchecked((int)0xD69F42DF)) {
                    newSmartLabel = (SmartLabel.SmartLabel)g_Symbol;
                }
                else {
                    // A new label is added through the active sheet's dependency object collection
                    // for this tag; the option settings that follow apply only to such new labels,
                    // never to a reused one.
                    dependencyObjects = g_Application.ActiveDocument.ActiveSheet.TagDependencyObjects("{D69F42DF-7717-11D1-9790-08003655F302}");
                    newSmartLabel = (SmartLabel.SmartLabel)(dependencyObjects.Add());

                    // New settings for SmartLabel option.
                    newSmartLabel.LockedToGeometry = false;
                    newSmartLabel.LeaderDisplay = false;
                    newSmartLabel.GraphicsFitToText = false;
                    newSmartLabel.GraphicsReflect = true;

                    // Labels copy with their graphic, and fit graphics to text only when the
                    // behaviors also ask for it; otherwise GraphicsFitToText stays false as set
                    // above.
                    if (g_SymbolBehaviors.IsLabel) {
                        newSmartLabel.CopyWithGraphicWatch = true;
                        if (g_SymbolBehaviors.GraphicsFitToText) {
                            newSmartLabel.GraphicsFitToText = true;
                        }
                    }
                }
                // The label is filled from objTarget and attrSetToWatch before any output step, so
                // the label passed to AddSmartLabelOutputs already carries the attribute values.
                ConfigureSmartLabel(newSmartLabel, objTarget, attrSetToWatch);

                // Skip the label from being filtered to the outputs.
                if (iSymbolType != unchecked((int)0xD69F42DF)) {
                    // Both the label case and the attribute-output case clear the drag points, so
                    // handle cycling in KeyStateAdjuster, which needs more than one point, is off
                    // afterwards.
                    if (g_SymbolBehaviors.IsLabel) {
                        g_DragPoints = null;
                        g_iNumDragPoints = 0;

                        // Replace the newly created SmartLabel with the one that was added to the database.
                        returnedSmartLabel = AddSmartLabelOutputs((dynamic)g_Symbol, newSmartLabel, ref bIsPartOfAssembly);
                        // When another label comes back, it replaces g_Symbol, the temporary label
                        // is deleted, and ConfigureSmartLabel runs again because the earlier
                        // configuration went to the deleted label.
                        if (returnedSmartLabel != null) {
                            g_Symbol = (object)(returnedSmartLabel);
                            newSmartLabel.Delete();
                            newSmartLabel = returnedSmartLabel;
                            ConfigureSmartLabel(newSmartLabel, objTarget, attrSetToWatch);
                        }
                        else {
                            // With no returned label, the newly added label itself becomes
                            // g_Symbol.
                            g_Symbol = (object)(newSmartLabel);
                        }
                    }
                    // Output the SmartLabel if attributes are attached.
                    else if (g_SymbolBehaviors.Output == eSymOutput.eOutputAttributes || g_SymbolBehaviors.Output == eSymOutput.eOutputAll) {
                        g_DragPoints = null;
                        g_iNumDragPoints = 0;

                        // Replace the newly created SmartLabel with the one that was added to the database.
                        returnedSmartLabel = AddSmartLabelOutputs((dynamic)g_Symbol, newSmartLabel, ref bIsPartOfAssembly);
                        // Same replacement as in the label branch: keep the returned label, delete
                        // the temporary one and configure the kept label again.
                        if (returnedSmartLabel != null) {
                            g_Symbol = (object)(returnedSmartLabel);
                            newSmartLabel.Delete();
                            newSmartLabel = returnedSmartLabel;
                            ConfigureSmartLabel(newSmartLabel, objTarget, attrSetToWatch);
                        }
                        else {
                            g_Symbol = (object)(newSmartLabel);
                        }
                    }
                    // Add a drawing object.
                    else {
                        // For any other output setting g_Symbol stays unchanged and is attached to
                        // the label as a drawing object.
                        newSmartLabel.AddDrawingObject((dynamic)g_Symbol);
                    }
                }
            }
            catch (Exception error1) { Logger.HandleRADError(error1, "Error in MSymbolLabel.CreateSmartLabel"); }

            // On success this is the reused symbol, the label returned from the database, or the
            // new label.
            ReturnedSmartLabel = newSmartLabel;

            dependencyObjects = null;
            newSmartLabel = null;
            returnedSmartLabel = null;

            bPartOfAssembly = bIsPartOfAssembly;

            if (Logger.m_log.IsLogging()) {
                Logger.m_log.LogParameter("Out", (object)ReturnedSmartLabel);
                Logger.m_log.LogParameter("Out", (object)bPartOfAssembly);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.CreateSmartLabel");
            }

            return ReturnedSmartLabel;
        }


        /// <summary>
        /// Address any keyboard states.
        /// </summary>
        /// <returns>Flag to update the SmartLabel.</returns>
        internal static bool KeyStateAdjuster() {
            // Set to true only when the drag point changes while a rotate or mirror command is
            // active; every other path returns false.
            bool returnBool = false;

            if (Logger.m_log.IsLogging())  { Logger.m_log.LogFunctionStart("MSymbolLabel.KeyStateAdjuster", null, 0); }

            // A starting point for keyboard shortcuts.
            short iKeyState1 = 0;
            short iKeyState2 = 0;
            short iKeyState3 = 0;
            short iKeyState4 = 0;
            short iKeyState5 = 0;

            double xPos = 0.0;
            double yPos = 0.0;

            try {
                // Check to see if an symbol is passed in.  Symbol cannot be null.
                if (((object)g_Symbol) == null) {
                    // The thrown exception is caught and logged below, so a null symbol makes the
                    // method return false rather than raise an error to the caller.
                    throw new Exception("MSymbolLabel.KeyStateAdjuster: g_Symbol is null ");
                }

                // Cycle through the commands on F3.
                if (GetCommandState() == iCommandState.CMD_NONE) {
                    // F3 is read only when no command is active; here and below, only the 0x8000
                    // bit of each key state is tested to treat a key as pressed.
                    iKeyState1 = GetAsyncKeyState((Keys.F3));
                    if ((iKeyState1 & (0x8000)) != 0) {
                        // Go to the next state.
                        g_Application.RunCommand((CommandConstants)10206);
                    }
                }

                // Rotate the symbol when the mirror or rotate command is not active.
                if (GetCommandState() != iCommandState.CMD_MODIFYMIRROR && GetCommandState() != iCommandState.CMD_MODIFYROTATE) {
                    // Right turns by minus RotateStep and Left by plus RotateStep; both can apply
                    // in one call and cancel out. g_dAngle is changed directly, while the
                    // post-alignment angle (with targets and AlignParallel) or else the
                    // pre-alignment angle is passed through MGraphics.AngleRange.
                    iKeyState1 = GetAsyncKeyState((Keys.Right));
                    iKeyState2 = GetAsyncKeyState((Keys.Left));

                    if ((iKeyState1 & (0x8000)) != 0) {
                        g_dAngle -= g_SymbolBehaviors.RotateStep;
                        if (g_iNumTargets != 0 && g_SymbolBehaviors.AlignParallel) {
                            g_dPostAlignmentAngle = MGraphics.AngleRange(g_dPostAlignmentAngle - g_SymbolBehaviors.RotateStep);
                        }
                        else {
                            g_dPreAlignmentAngle = MGraphics.AngleRange(g_dPreAlignmentAngle - g_SymbolBehaviors.RotateStep);
                        }
                    }
                    if ((iKeyState2 & (0x8000)) != 0) {
                        g_dAngle += g_SymbolBehaviors.RotateStep;
                        if (g_iNumTargets != 0 && g_SymbolBehaviors.AlignParallel) {
                            g_dPostAlignmentAngle = MGraphics.AngleRange(g_dPostAlignmentAngle + g_SymbolBehaviors.RotateStep);
                        }
                        else {
                            g_dPreAlignmentAngle = MGraphics.AngleRange(g_dPreAlignmentAngle + g_SymbolBehaviors.RotateStep);
                        }
                    }
                }

                // Move between drag handles if they are placed on the graphic.
                if (g_iNumDragPoints > 1) {
                    // Handles are indexed from 1 to g_iNumDragPoints.
                    iKeyState3 = GetAsyncKeyState((Keys.Down));
                    iKeyState4 = GetAsyncKeyState((Keys.Up));

                    if ((iKeyState3 & (0x8000)) != 0) {  g_iCurrentDragPoint++; }

                    if ((iKeyState4 & (0x8000)) != 0) {  g_iCurrentDragPoint--; }

                    // Wrap the drag handle index if necessary
                    if ((iKeyState4 & (0x8000)) != 0 || (iKeyState3 & (0x8000)) != 0 ) {

                        // Example with three points: Down at 3 gives 4, which wraps to 1; Up at 1
                        // gives 0, which wraps to 3. Down and Up pressed together leave the index
                        // unchanged but still take the step below.
                        if (g_iCurrentDragPoint > g_iNumDragPoints) { g_iCurrentDragPoint = 1; }
                        else if (g_iCurrentDragPoint == 0) { g_iCurrentDragPoint = g_iNumDragPoints; }

                        // During rotate or mirror the dynamics are not restarted; the true result
                        // tells the caller to update the label instead.
                        if (GetCommandState() == iCommandState.CMD_MODIFYROTATE) {
                            returnBool = true;
                        }
                        else if (GetCommandState() == iCommandState.CMD_MODIFYMIRROR) {
                            returnBool = true;
                        }
                        else {
                            // Find the symbol drag point to move to.
                            GetDragPointXY(g_iCurrentDragPoint, out xPos, out yPos);

                            // End the dynamics so the symbol angle can be updated independant of the dynamics.
                            g_DynamicsHelper.EndDynamics();
                            // Dynamics restart at the chosen drag point with the symbol's current
                            // angle, so the symbol is now held by the new handle.
                            g_DynamicsHelper.StartDynamicsCollection(m_collSymbolDynamics, xPos, yPos, ((dynamic)g_Symbol).Angle);
                        }
                    }
                }
            }
            catch (Exception error1) { Logger.HandleRADError(error1, "Error in MSymbolLabel.KeyStateAdjuster"); }

            if (Logger.m_log.IsLogging()) {
                Logger.m_log.LogParameter("Out", (object)returnBool);
                Logger.m_log.LogFunctionEnd("MSymbolLabel.KeyStateAdjuster");
            }

            return returnBool; }
    }
}
