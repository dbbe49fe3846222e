/*
 * Command object that owns an FDefinePointStyle form. The host passes its command object to
 * Command_Initialize, which hands it to the form's igCommand1. Dispose makes the host application
 * interactive again and then disposes the form.
 */
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components.LSAddin
{
    public class CDefinePointStyle : System.IDisposable
    {
        private FDefinePointStyle m_frmFDefinePointStyle;
        private bool m_bIsLogging;

        public CDefinePointStyle()
        {
            m_frmFDefinePointStyle = new FDefinePointStyle();
            // The logging flag is read once here, so changes to logging after construction are not
            // seen by this object.
            m_bIsLogging = Logger.m_log.IsLogging();
        }

        public void Command_Initialize(object BasicCmd)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("CDefinePointStyle.igCommand1_Initialize", null, 1);
            }
            try
            {
                this.m_frmFDefinePointStyle.igCommand1.Command = BasicCmd;
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CDefinePointStyle.igCommand1_Initialize");
            }
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("CDefinePointStyle.igCommand1_Initialize");
            }
        }

        public void Dispose()
        {
            // This must run before the form is disposed, because the application is reached
            // through the form's igCommand1.
            this.m_frmFDefinePointStyle.igCommand1.Application.RADApplication.Interactive = true;
            this.m_frmFDefinePointStyle.Dispose();
        }
    }
}
