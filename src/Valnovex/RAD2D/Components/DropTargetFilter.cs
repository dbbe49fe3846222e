/*
 * Answers a drop-compatibility query by returning true for every symbol and target pair, logging
 * entry, both arguments, the result and exit only while logging is enabled.
 */
using System;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components
{
    public class DropTargetFilter
    {
        public bool IsValidTarget(object objDragSymbol, object objTargetCandidate)
        {
            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogFunctionStart("DropTargetFilter.IsValidTarget", this, 2);
                Logger.m_log.LogParameter("object", objDragSymbol);
                Logger.m_log.LogParameter("object", objTargetCandidate);
            }

            // Neither argument is inspected, so null or mismatched objects are still accepted.
            bool bIsCompatible = true;

            if (Logger.m_log.IsLogging())
            {
                Logger.m_log.LogParameter("System.Boolean", bIsCompatible);
                Logger.m_log.LogFunctionEnd("DropTargetFilter.IsValidTarget");
            }
            return bIsCompatible;
        }

    }
}
