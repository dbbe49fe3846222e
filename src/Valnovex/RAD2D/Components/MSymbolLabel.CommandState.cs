/*
 * Picks which leaf graphic under a hit top-level graphic a symbol label should attach to, and
 * keeps the command's current step in a static field. FindLeafGraphicIndex scans the parallel
 * top-graphic and leaf-graphic target arrays for entries whose top graphic is the given object. It
 * returns the chosen position through index and reports whether a drop point was seen.
 * SetCommandState and GetCommandState write and read one shared static value, logging each call
 * when logging is on.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.ErrorLogger;
using Microsoft.CSharp;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D;

namespace Valnovex.RAD2D.Components
{
    public partial class MSymbolLabel : RADObject
    {
        internal static bool FindLeafGraphicIndex(object objGraphic, ref int index, bool bGeomTypesOnly = true)
        {
            int i = 0;
            bool found = true;
            bool lastIndex = false;
            // Starting at -1 means callers get -1 when no target under objGraphic qualifies,
            // including when an exception stops the scan before any match.
            index = -1;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.FindLeafGraphicIndex", null, 3);
                ErrorLogger.Logger.m_log.LogParameter("object", objGraphic);
                ErrorLogger.Logger.m_log.LogParameter("System.Int32", index);
                ErrorLogger.Logger.m_log.LogParameter("System.Boolean", bGeomTypesOnly);
            }
            try
            {

                // The leaf and top arrays are read at the same position up to g_iNumTargets. A
                // later qualifying entry overwrites index, so unless a break fires, the last
                // qualifying entry wins.
                for (i = 0; i < g_iNumTargets; i++)
                {
                    if (m_objLeafGraphicTargets[i] == null) continue;

                    if (objGraphic == m_objTopGraphicTargets[i])
                    {
                        int graphicType = GetTypeOfDynamic(m_objLeafGraphicTargets[i]);
                        if (bGeomTypesOnly)
                            found = MGraphics.HasGeometryType(graphicType);

                        if (found)
                        {
                            // Leaves with this type code are cast to Point2d. One carrying the
                            // drop-point attribute sets lastIndex, so the next qualifying leaf
                            // that is not one of the three excluded types ends the scan.
                            if (graphicType == (int)ObjectType.igPoint2d)
                            {
                                Point2d actionPoint;
                                actionPoint = (Point2d)(dynamic)(m_objLeafGraphicTargets[i]);
                                if (actionPoint.IsAttributeSetPresent(STR__DropPoint))
                                {
                                    lastIndex = true;
                                    index = i;
                                }

                            }
                            if(m_objToRemember != null)
                            {
                                // A leaf equal to the remembered object takes index and stops the
                                // scan at once, overriding both earlier and later candidates.
                                if (m_objLeafGraphicTargets[i] == m_objToRemember)
                                {
                                    index = i;
                                    break;
                                }
                            }
                            // Example: under objGraphic, leaf 0 is plain, leaf 1 is a drop point
                            // and leaf 2 is plain. Index becomes 0, then 1 with lastIndex set,
                            // then 2, where the loop breaks. The call returns true with index 2.
                            if (graphicType != (int)ObjectType.igArc2d &&
                                graphicType != (int)ObjectType.igCircle2d &&
                                graphicType != (int)ObjectType.igPoint2d)
                            {
                                index = i;
                                if (lastIndex)
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // The error is only logged, so the method still returns whatever index and
                // lastIndex held when it was thrown.
                ErrorLogger.Logger.HandleRADError(err, "Error in MSymbolLabel.FindLeafGraphicIndex");
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", index);
                ErrorLogger.Logger.m_log.LogParameter("Out", lastIndex);
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.FindLeafGraphicIndex");
            }

            // The result only says whether a drop point was seen. The chosen entry is reported
            // through index.
            return lastIndex;
        }

        internal static void SetCommandState(iCommandState iNewValue)
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.SetCommandState", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("System.Int32", (int)iNewValue);
            }

            // This field is static, so one command state is shared by every instance. Any value is
            // accepted without checks.
            m_iCommandState = iNewValue;

            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.SetCommandState");
            }
        }

        internal static iCommandState GetCommandState()
        {
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("MSymbolLabel.GetCommandState", null, 0);
            }
            if (ErrorLogger.Logger.m_log.IsLogging())
            {
                ErrorLogger.Logger.m_log.LogParameter("System.Int32", (int)m_iCommandState);
                ErrorLogger.Logger.m_log.LogFunctionEnd("MSymbolLabel.GetCommandState");
            }
            // This returns the shared value last stored by SetCommandState.
            return m_iCommandState;
        }
    }
   
}
