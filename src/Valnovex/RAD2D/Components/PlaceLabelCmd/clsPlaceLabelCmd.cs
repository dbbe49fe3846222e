/*
 * Wraps the hidden command form so the host can drive it. The constructor creates the form and
 * reads the logging switch once. Command_Initialize passes the host's command object to the form's
 * command control. Dispose restores interactive mode and then releases the form.
 */
using System;

namespace Valnovex.RAD2D.Components.PlaceLabelCmd
{
    public class clsPlaceLabelCmd : IDisposable
    {
        private frmPlaceLabelCmd m_frmPlaceLabelCmd;

		private bool m_bIsLogging;

        public clsPlaceLabelCmd()
        {
			m_frmPlaceLabelCmd = new frmPlaceLabelCmd();
            m_bIsLogging = ErrorLogger.Logger.m_log.IsLogging();
        }

		/// <summary>
		/// Failures are logged through HandleRADError and not rethrown, so the caller is never told
		/// that the assignment failed.
		/// </summary>
		public void Command_Initialize(object BasicCmd)
		{
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("frmPlaceLabelCmd.igCommand1_Initialize", null, (int)ErrorLogger.Logger.LOGGING_LEVEL.VERBOSE);
            }

            try
			{
                m_frmPlaceLabelCmd.igCommand1.Command = BasicCmd;
			}
			catch (Exception exc)
            {
                ErrorLogger.Logger.HandleRADError(exc, "Error in frmPlaceLabelCmd.igCommand1_Initialize");
			}

            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("frmPlaceLabelCmd.igCommand1_Initialize");
            }
		}

	    public void Dispose()
	    {
			// This runs before the form is disposed, because the application is reached through
			// the form's command control.
			m_frmPlaceLabelCmd.igCommand1.Application.RADApplication.Interactive = true;
			m_frmPlaceLabelCmd.Dispose();
	    }
    }
}
