/*
 * Command object that owns an FLoadStyleEditor form. Command_Initialize passes the host command
 * object to the form's igCommand1, Command_Terminate does nothing, and Dispose makes the host
 * application interactive again before disposing the form.
 */
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components.LSAddin
{
    public class CLoadStyleEditor : System.IDisposable
    {
        private FLoadStyleEditor m_FLoadStyleEditor;
        private bool m_bIsLogging;

        public CLoadStyleEditor()
        {
            m_FLoadStyleEditor = new FLoadStyleEditor();
            // Logging is sampled once at construction, and later calls use this cached value.
            m_bIsLogging = Logger.m_log.IsLogging();
        }

        public void Command_Initialize(object BasicCmd)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("CLoadStyleEditor.igCommand1_Initialize", null, 1);
            }
            try
            {
                // Any failure while assigning the command is logged and swallowed, leaving the
                // form without a command.
                this.m_FLoadStyleEditor.igCommand1.Command = BasicCmd;
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CLoadStyleEditor.igCommand1_Initialize");
            }
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("CLoadStyleEditor.igCommand1_Initialize");
            }
        }

        public void Command_Terminate()
        {
        }

        public void Dispose()
        {
            // The application is reached through the form's igCommand1, so this has to come before
            // the form is disposed.
            this.m_FLoadStyleEditor.igCommand1.Application.RADApplication.Interactive = true;
            this.m_FLoadStyleEditor.Dispose();
        }
    }
}
