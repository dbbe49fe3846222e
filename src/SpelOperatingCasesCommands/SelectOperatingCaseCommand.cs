/*
 * Exposes a COM-callable command that opens the operating-case selection dialog for the current
 * connection and returns its outcome as a mediator dictionary. Callers read the entries
 * "IsOkPressed", "SelectedOperatingCases" and "ActiveOperatingCasesId".
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using Valnovex.Spel.ApplicationManager;

namespace SpelOperatingCasesCommands
{
    [ComVisible(true)]
    [Guid("156A8246-ABF4-4144-80C1-CEDD57133D7B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISelectOperatingCaseCommand
    {
        /// <summary>
        /// The fixed dispatch id lets late-bound COM callers reach this method.
        /// </summary>
        [DispId(1)]
        SpelComMediators.Dictionary GetDialogResult();
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("A38D4215-F130-47E9-8972-7B3B859140CE")]
    public class SelectOperatingCaseCommand : ISelectOperatingCaseCommand
    {
        public SpelComMediators.Dictionary GetDialogResult()
        {
            SpelSelectCaseRegisteredReports.PresentationLayer.Views.SelectCaseRegReportView view = new SpelSelectCaseRegisteredReports.PresentationLayer.Views.SelectCaseRegReportView();
            WindowInteropHelper wih = new WindowInteropHelper(view);
            //Get the current spel appmgr object/singleton
            IAppMgr appManager = Factory.GetAppMgr();
            // The owner is set only when a host application object exists; otherwise the dialog
            // has no owner window.
            if (appManager.RADApplication != null)
                wih.Owner = new IntPtr(appManager.RADApplication.HWnd);
            SpelSelectCaseRegisteredReports.PresentationLayer.Views.DialogResult result = view.InitalizeView(appManager.ConnectionID);
            SpelComMediators.Dictionary dictResult = new SpelComMediators.Dictionary();
            dictResult.Add("IsOkPressed", result.IsOkBtnPressed);
            // The selected cases are wrapped in their own mediator Dictionary, so COM callers get
            // a nested dictionary rather than the raw collection.
            dictResult.Add("SelectedOperatingCases", new SpelComMediators.Dictionary(result.SelectedOperatingCases));
            dictResult.Add("ActiveOperatingCasesId", result.ActiveOperatingCasesId);
            return dictResult;
        }
    }
}
