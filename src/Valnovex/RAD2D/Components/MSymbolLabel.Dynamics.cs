/*
 * Wraps attribute-panel and interactive-move operations for the symbol held in shared static state
 * (g_Symbol, g_DragPoints, g_iCurrentDragPoint, g_DynamicsHelper). GetDragPointXY picks the point
 * to anchor on: the symbol's origin when no drag points exist, otherwise the indexed drag point.
 * Both RestartDynamics variants read that point for the current drag point, end the running
 * preview and start a new one at it. Every method logs its entry and exit and sends any exception
 * to Logger.HandleRADError instead of throwing it to the caller.
 */
using System;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    /**
         * \ 
         * \brief   MSymbolLabel object corresponding to the Symbol Label
         * \ 
        */
    public partial class MSymbolLabel : RADObject
    {
        /// <summary>
        /// Sets the attribute viewer's EnableNotifyModify flag according to mode; does nothing if
        /// no viewer dispatch is returned for g_Application, and ignores any other mode value.
        /// </summary>
        internal static void SetAttributeViewer(iMode mode)
        {

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.SetAttributeViewer", null, 1);
                Logger.m_log.LogParameter("System.Int32", (int)mode);
            }

            try
            {
                dynamic attrViewer = AttributeViewerUtilities.GetAttributeViewerDispatch(g_Application);
                if (attrViewer != null)
                {
                    switch (mode)
                    {
                        case iMode.ACTION_REFRESH:
                            // Refresh turns notifications on and then straight off, so it always
                            // ends with them disabled.
                            attrViewer.EnableNotifyModify = true;
                            attrViewer.EnableNotifyModify = false;
                            break;
                        case iMode.ACTION_ENABLE:
                            attrViewer.EnableNotifyModify = true;
                            break;
                        case iMode.ACTION_DISABLE:
                            attrViewer.EnableNotifyModify = false;
                            break;
                    }
                    // The dynamic reference is dropped as soon as the switch is done.
                    attrViewer = null;
                }
            }
            catch (Exception exc)
            {
                Logger.HandleRADError(exc, "Error in MSymbolLabel.SetAttributeViewer");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.SetAttributeViewer");
            }
        }


        /// <summary>
        /// Zeroing the outputs first means a null symbol, a bad index or a failed GetOrigin call
        /// leaves the caller with (0, 0).
        /// </summary>
        internal static void GetDragPointXY(int index, out double xVal, out double yVal)
        {
            xVal = 0;
            yVal = 0;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.GetDragPointXY", null, 3);
                Logger.m_log.LogParameter("System.Int32", (int)index);
                // Both logged values are always 0 here, because they are logged just after being
                // zeroed.
                Logger.m_log.LogParameter("System.Double", (double)xVal);
                Logger.m_log.LogParameter("System.Double", (double)yVal);
            }
            try
            {
                if (g_Symbol == null)
                {
                    // Thrown into this method's own catch, so it reaches HandleRADError like any
                    // other failure.
                    throw new Exception("MSymbolLabel.GetDragPointXY:g_Symbol is found to be null");
                }
                else
                {
                    int IID;
                    IID = GetTypeOfDynamic(g_Symbol);
                    if (g_iNumDragPoints == 0)
                    {
                        // Only this type code takes the typed SmartLabel path, whose GetOrigin
                        // uses ref parameters. Any other symbol is called late-bound with out
                        // parameters.
                        if (IID == (int)ObjectType.igSmartLabel2d)
                        {
                            Valnovex.RAD2D.Components.SmartLabel.SmartLabel SMLblSymbol;
                            SMLblSymbol = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel)g_Symbol;
                            SMLblSymbol.GetOrigin(ref xVal, ref yVal);
                        }
                        else
                        {
                            dynamic Symbol = g_Symbol;
                            Symbol.GetOrigin(out xVal, out yVal);
                        }
                    }
                    else
                    {
                        // The index is only used when drag points exist. An index outside
                        // g_DragPoints throws and is handled below, leaving both outputs at zero.
                        xVal = g_DragPoints[index].x;
                        yVal = g_DragPoints[index].y;
                    }
                }
            }
            catch (Exception exc)
            {
                Logger.HandleRADError(exc, "Error in MSymbolLabel.GetDragPointXY");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.GetDragPointXY");
            }
        }


        internal static void RestartDynamics2(double dAngle)
        {
            double dXVal = 0;
            double dYVal = 0;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.RestartDynamics2", null, 1);
                Logger.m_log.LogParameter("System.Double", (double)dAngle);
            }
            try
            {
                // The point is read before EndDynamics so the new preview starts where the current
                // drag point is. If that read fails, the restart still goes ahead at (0, 0).
                GetDragPointXY(g_iCurrentDragPoint, out dXVal, out dYVal);
                g_DynamicsHelper.EndDynamics();
                g_dAngle = dAngle;
                // Both the current angle and the pre-alignment angle take dAngle.
                g_dPreAlignmentAngle = dAngle;

                dynamic symbol = g_Symbol;
                // The start angle passed here is read from the symbol's Angle property, not taken
                // from dAngle.
                g_DynamicsHelper.StartDynamicsCollection(m_collSymbolDynamics, dXVal, dYVal, symbol.Angle);
            }
            catch (Exception exc)
            {
                Logger.HandleRADError(exc, "Error in MSymbolLabel.RestartDynamics2");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.RestartDynamics2");
            }
        }


        /// <summary>
        /// Same restart as RestartDynamics2 but leaves g_dAngle and g_dPreAlignmentAngle unchanged.
        /// </summary>
        internal static void RestartDynamics()
        {
            double dXVal = 0;
            double dYVal = 0;
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("MSymbolLabel.RestartDynamics", null, 0);
            }
            try
            {
                GetDragPointXY(g_iCurrentDragPoint, out dXVal, out dYVal);
                g_DynamicsHelper.EndDynamics();

                dynamic symbol = g_Symbol;
                g_DynamicsHelper.StartDynamicsCollection(m_collSymbolDynamics, dXVal, dYVal, symbol.Angle);
            }
            catch (Exception exc)
            {
                Logger.HandleRADError(exc, "Error in MSymbolLabel.RestartDynamics");
            }

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionEnd("MSymbolLabel.RestartDynamics");
            }
        }
    }

}
