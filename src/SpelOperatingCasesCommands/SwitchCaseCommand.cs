/*
 * Host command that opens the case-switching dialog for the current connection and returns nothing
 * to its caller.
 */
using System;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.Commands;
using System.Windows.Interop;

namespace SpelOperatingCasesCommands
{
    public class SwitchCaseCommand : BaseCommand
    {
        public override void Run()
        {
            SpelSwitchCase.PresentationLayer.Views.SwitchCaseView view = new SpelSwitchCase.PresentationLayer.Views.SwitchCaseView();
            WindowInteropHelper wih = new WindowInteropHelper(view);
            //Get the current spel appmgr object/singleton
            IAppMgr appManager = Factory.GetAppMgr();
            // The owner is assigned before InitalizeView, so the host window is in place before
            // the view is initialized.
            if (appManager.RADApplication != null)
                wih.Owner = new IntPtr(appManager.RADApplication.HWnd);
            view.InitalizeView(appManager.ConnectionID);
        }
    }
}
