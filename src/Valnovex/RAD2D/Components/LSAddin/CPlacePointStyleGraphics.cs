/*
 * Command object that owns an FPlacePointStyleGraphics form, as CDefinePointStyle owns its form.
 * The style editor panel runs it with the point style's name as its argument. The host passes its
 * command object to Command_Initialize, which hands it to the form's igCommand1. Dispose disposes
 * the form.
 */
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components.LSAddin
{
    public class CPlacePointStyleGraphics : System.IDisposable
    {
        private FPlacePointStyleGraphics m_frmFPlacePointStyleGraphics;

        public CPlacePointStyleGraphics()
        {
            m_frmFPlacePointStyleGraphics = new FPlacePointStyleGraphics();
        }

        public void Command_Initialize(object BasicCmd)
        {
            try
            {
                this.m_frmFPlacePointStyleGraphics.igCommand1.Command = BasicCmd;
            }
            catch (System.Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CPlacePointStyleGraphics.igCommand1_Initialize");
            }
        }

        public void Dispose()
        {
            this.m_frmFPlacePointStyleGraphics.Dispose();
        }
    }
}
