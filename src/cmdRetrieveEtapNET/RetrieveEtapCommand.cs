/*
 * Shows the retrieve dialog modally and disposes it afterwards; any exception's message is shown
 * in a message box.
 */
using System;
using Valnovex.Spel.Etap;
using System.Windows.Forms;

namespace cmdRetrieveEtapNET
{
    public class RetrieveEtapCommand
    {

        public void Run()
        {
            try
            {
                frmRetrieveBase frm = new Valnovex.Spel.Etap.frmRetrieveEtap();
                try
                {
                    frm.ShowDialog();
                }
                finally
                {
                    frm.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, SpelUtilities.Resource.GetResource(SpelUtilities.ResourcesCompNames.ETAPNET).GetString(SpelUtilities.ETAPNETKeys.ERROR2_2));

            }
        }
    }
}
