/*
 * Checks whether linking a label to a target would form a loop, picks a target curve for the
 * current symbol, and stores the shared lock state. The loop check climbs the parent chain from
 * the target, follows watched objects of smart labels, and recurses into both ends of connectors.
 * The curve choice scans the leaf graphic targets and can ask the drop-target filter to validate
 * each one against the symbol's wrapper. All methods are static and share class-wide state
 * (g_Symbol, m_objLeafGraphicTargets, m_objToRemember, m_iLockState), logging entry and exit when
 * logging is on.
 */
namespace Valnovex.RAD2D.Components
{
    using System;

    using Valnovex.RAD2D.Components.SmartLabel;
    using Valnovex.RAD2D.Components.Connector;


    public partial class MSymbolLabel : RADObject
    {
        #region MSymbolLabel API

        /// <summary>
        /// Returns true when smartLabelObj is met while climbing from objTarget's parent toward the
        /// application. Any exception, including the one thrown for a null objTarget, goes to
        /// HandleRADError, and the method then returns bRetVal as it stood, so a null target yields
        /// false.
        /// </summary>
        internal static bool LoopDetected(SmartLabel.SmartLabel smartLabelObj, RADObject objTarget)
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.LoopDetected", null, 2);
                ErrorLogger.Logger.m_log.LogParameter("object", smartLabelObj);
                ErrorLogger.Logger.m_log.LogParameter("object", objTarget);
            }
            bool bRetVal = false;
            try
            {
                bool bTest = false;
                // objTmpAux and iAux only receive the extra outputs of GetConnectObject; their
                // values are never read here.
                RADObject objTmpAux = null, objLeft = null, objRight = null;
                int iAux = 0;
                RADObject objParent = null;


                if (objTarget == null)
                {

                    throw new Exception("MSymbolLabel.LoopDetected received null objTarget");
                }

                objParent = objTarget.Parent;

                // The climb stops at the application or its parent, so a chain that reaches the
                // top without meeting smartLabelObj returns false.
                while (objParent != g_Application && 
                       objParent != g_Application.Parent)
                {
                    // Objects with this type code are cast to SmartLabel below, so this branch
                    // handles labels met on the way up.
                    if (MSymbolLabel.GetTypeOfDynamic(objParent) == (int)ObjectType.igSmartLabel2d)
                    {
                        if (objParent == smartLabelObj)
                        {
                            bRetVal = true;
                            break;
                        }
                        SmartLabel.SmartLabel objSmartLabel = (SmartLabel.SmartLabel)objParent;
                        // For a label, the climb follows the first watched object with the
                        // matching type code and jumps to that object's parent instead of the
                        // label's own parent. bTest tells the step at the end of the pass to skip
                        // its normal move. If no watch matches, the climb continues from the
                        // label's parent.
                        for (int i = 0; i < objSmartLabel.WatchCount; i++)
                        {
                            DrawingObjectBase objWatch = (DrawingObjectBase)objSmartLabel.GetWatch(i);
                            if (objWatch.Type == ObjectType.igAttributeSet)
                            {
                                objParent = objWatch.Parent;
                                bTest = true;
                                break;
                            }
                        }
                    }
                    else if (MSymbolLabel.GetTypeOfDynamic(objParent) == -773244111)
                    {
                        // Objects with this type code are treated as connectors. Each connected
                        // end is searched recursively, starting from that end's parent, and a hit
                        // on either end stops the loop. If neither end hits, the climb carries on
                        // from the connector's own parent.
                        Connector.Connector connectorObj = (Connector.Connector)objParent;
                        connectorObj.GetConnectObject(ConnectorEndConstant.igStart, out objLeft, out iAux, out objTmpAux);
                        connectorObj.GetConnectObject(ConnectorEndConstant.igEnd, out objRight, out iAux, out objTmpAux);
                        if (objLeft != null)
                        {
                            //Look in the left side
                            bRetVal = LoopDetected(smartLabelObj, objLeft);
                            if (bRetVal) break;
                        }

                        if (objRight != null)
                        {
                            //Look in the right side
                            bRetVal = LoopDetected(smartLabelObj, objRight);
                            if (bRetVal) break;
                        }

                    }
                    // bTest is cleared on every pass, so one jump to a watch's parent does not
                    // stop the next ordinary step up.
                    if (!bTest) objParent = objParent.Parent;
                    bTest = false;
                }
                objTmpAux = null;
                objLeft = null;
                objRight = null;
                objParent = null;
            }
            catch (Exception ex)
            {
                ErrorLogger.Logger.HandleRADError(ex, "Error in MSymbolLabel.LoopDetected");
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", bRetVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.LoopDetected");
            }
            return bRetVal;
        }

        /// <summary>
        /// Returns the remembered target if it qualifies, otherwise the last qualifying target, or
        /// null when none qualifies. For example, if targets A, B and C all pass and
        /// m_objToRemember is B, the scan stops at B. With nothing remembered, C is returned.
        /// </summary>
        internal static dynamic GetTargetCurve(bool bIgnorePoints = false)
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.GetTargetCurve", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bIgnorePoints);
            }
            object objRetVal = null;
            object objCurve = null;
            try
            {
                int iAux = 0;
                int iTargetType = 0;
                bool bFound;

                // iAux holds g_Symbol's type code, and wrapper-based filtering applies only when
                // it equals the code checked here.
                iAux = MSymbolLabel.GetTypeOfDynamic(g_Symbol);
                if (m_objDropTargetFilter != null && g_objOuterApplication != null && iAux == (int)ObjectType.igSymbol2d)
                {
                    try
                    {
                        // The symbol's wrapper is fetched once for all targets. A failure is
                        // logged and leaves objCurve null.
                        ((dynamic)g_objOuterApplication).GetWrapperFromRADObject(g_Symbol, out objCurve);
                    }
                    catch (Exception)
                    {
                        ErrorLogger.Logger.m_log.LogToFile("MSymbolLabel.GetTargetCurve GetWrapperFromRADObject failed");
                    }
                }


                for (int i = 0; i < g_iNumTargets; i++)
                {
                    if (m_objLeafGraphicTargets[i] != null)
                    {
                        bFound = false;
                        if (m_objDropTargetFilter != null)
                        {

                            if (iAux == (int)ObjectType.igSymbol2d && g_objOuterApplication != null)
                            {
                                object aTmpTarget = null;
                                try
                                {
                                    aTmpTarget = null;
                                    ((dynamic)g_objOuterApplication).GetWrapperFromRADObject(m_objLeafGraphicTargets[i], out aTmpTarget);
                                }
                                catch (Exception)
                                {
                                    ErrorLogger.Logger.m_log.LogToFile("MSymbolLabel.GetTargetCurve GetWrapperFromRADObject failed");
                                }
                                // If either wrapper is missing, the target is accepted without
                                // asking the filter. So when the symbol's wrapper failed, every
                                // target with geometry passes.
                                if (objCurve != null && aTmpTarget != null)
                                {
                                    bFound = m_objDropTargetFilter.IsValidTarget(objCurve, aTmpTarget);
                                }
                                else
                                {
                                    //This indicates that we failed to get the wrapper, we retain the old behavior of just getting any object
                                    bFound = true;
                                }
                                aTmpTarget = null;
                            }
                            else
                            {
                                // With a filter set but a symbol of another type, every target is
                                // accepted. If the symbol's type matches but g_objOuterApplication
                                // is null, no wrapper can be fetched, so the target is likewise
                                // accepted.
                                bFound = true;
                            }

                        }
                        else //No drop target filtering, accept the symbol
                        {
                            bFound = true;
                        }
                        if (bFound)
                        {
                            iTargetType = MSymbolLabel.GetTypeOfDynamic(m_objLeafGraphicTargets[i]);
                            // When bIgnorePoints is true, targets with this type code are skipped.
                            // Otherwise every type goes on to the geometry check.
                            if (!bIgnorePoints || iTargetType != (int)ObjectType.igPoint2d)
                            {
                                if (MGraphics.HasGeometryType(iTargetType))
                                {
                                    // Each qualifying target overwrites objRetVal, so the result
                                    // is the last one seen unless the remembered object ends the
                                    // scan first.
                                    objRetVal = m_objLeafGraphicTargets[i];
                                    if (m_objToRemember != null)
                                    {
                                        if (m_objLeafGraphicTargets[i] == m_objToRemember)
                                        {
                                            break;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, and the method returns whatever target was chosen before the
                // failure.
                ErrorLogger.Logger.HandleRADError(ex, "Error in MSymbolLabel.GetTargetCurve");
            }
            objCurve = null;
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", objRetVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.GetTargetCurve");
            }
            return objRetVal;
        }

        /// <summary>
        /// Stores the value in the shared field that GetLockState returns. No range check is made.
        /// </summary>
        internal static void SetLockState(iLockState iNewValue)
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.SetLockState", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.Int32", (int)iNewValue);
            }
            m_iLockState = iNewValue;
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.SetLockState");
            }
        }

        /// <summary>
        /// Returns the last value passed to SetLockState, or the field's initial value if it was
        /// never set.
        /// </summary>
        internal static iLockState GetLockState()
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.GetLockState", null, 0);
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", m_iLockState);
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.GetLockState");
            }
            return m_iLockState;
        }



        #endregion
    }
}
