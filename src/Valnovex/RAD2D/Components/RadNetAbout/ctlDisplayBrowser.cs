/*
 * The About dialog's browser for the support page: OpenLink shows a page, a relative name being
 * taken from the folder beside the assembly (where the help files are installed). The web browser
 * is created on the first link, so the dialog shows where no browser engine is installed.
 */
using System;
using System.Windows.Forms;

namespace Valnovex.RAD2D.Components.RadNetAbout
{
    public class ctlDisplayBrowser : UserControl
    {
        private WebBrowser browser;

        public void OpenLink(string link)
        {
            Uri uri;
            if (!Uri.TryCreate(link, UriKind.Absolute, out uri))
                uri = new Uri(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath), link));
            if (browser == null)
            {
                browser = new WebBrowser { Dock = DockStyle.Fill };
                Controls.Add(browser);
            }
            Visible = true;
            browser.Navigate(uri);
        }
    }
}
