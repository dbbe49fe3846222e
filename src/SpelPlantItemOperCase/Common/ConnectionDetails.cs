/*
 * Opens the operating-case loads window of the item selected in the host (133's
 * CmdManageOperatingCases runs it) on the host's connection, owned by the host window. When the
 * window saved the loads of the active case, the item's own load values changed with them, so
 * the item is shown again in the host's property grid.
 */
namespace SpelPlantItemOperCase.Common
{
    using System;
    using System.Windows.Interop;
    using SpelPlantItemOperCase.PresentationLayer.Views;
    using Valnovex.Spel.ApplicationManager;
    using Valnovex.Spel.SpelItems;
    using Factory = Valnovex.Spel.ApplicationManager.Factory;

    public class ConnectionDetails
    {
        /// <summary>
        /// Set by the view model's Apply when it saved a row of the active case.
        /// </summary>
        public static bool IsBaseItemChanged;

        public void Run()
        {
            IAppMgr appManager = Factory.GetAppMgr();
            SPELItem item = (SPELItem)appManager.SelectedItem;
            if (item == null)
            {
                return;
            }

            IsBaseItemChanged = false;
            PlantItemOperCaseView view = new PlantItemOperCaseView();
            if (appManager.RADApplication != null)
            {
                new WindowInteropHelper(view).Owner = new IntPtr(appManager.RADApplication.HWnd);
            }
            view.InitalizeView(appManager.ConnectionID, item.wrappedISPItem);

            if (IsBaseItemChanged)
            {
                appManager.ShowInPropGridSPID(item.ID, item.wrappedISPItem.ItemType.Name, false);
            }
        }
    }
}
