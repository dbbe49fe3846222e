/*
 * Exposes the add-in to COM as the entry point for the export and import dialogs. Each run stores
 * the connection ID and an ICommon business object in static properties that the rest of the
 * add-in reads. It then loads the active plant and project into the PBSItem singleton and shows a
 * modal WPF window owned by the caller's native window. The starter is initialized in the constructor,
 * or at the start of a run when none is installed, and uninstalled at the end of every run, whether
 * or not the run succeeded.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using Valnovex.BELTEVIK;
using Valnovex.Spel.BO.Common;
using static Valnovex.Spel.BO.Factory;
using Valnovex.Spel.RDESync.Utils;
using Pelrenor.Items.MainItem;
using MainItem = Pelrenor.Items.MainItem;
using SPELStarter;

namespace Valnovex.Spel.RDESync
{
    [ComVisible(true)]
    [Guid("1A97A6BF-EAEF-4D73-B678-B2EDA8AF5311")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(ISPELRDESync))]
    public class RDESync : ISPELRDESync
    {
        #region User Rights

        /// <summary>
        /// Rights levels rise from no access at 0 to full control at 3.
        /// </summary>
        public enum UserRightsEnum
        {
            None = 0,
            ReadOnly = 1,
            Modify = 2,
            FullControl = 3
        }

        #endregion User Rights

        public static PBSItem PBS = PBSItem.Instance;
        /// <summary>
        /// Static, so each new instance replaces the starter that later runs uninstall.
        /// </summary>
        static IStarter _starter;
        public static int ConnectionId { get; private set; }
        public String LastErrorMessage { get; private set; }
        public static IBOCommon BOCommon
        {
            get;
            private set;
        }

        public RDESync()
        {
            _starter = new Starter();
            _starter.Initialize();
            PBSItem.Instance.PropertyChanged -= OnPBSInstancePropertyChanged;
            PBSItem.Instance.PropertyChanged += OnPBSInstancePropertyChanged;
        }

        private static void OnPBSInstancePropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// Returns 0 when the dialog closes normally and 1 on any exception, after storing the
        /// formatted message in LastErrorMessage and logging it.
        /// </summary>
        public int RunExportData(Int32 connectionId, IntPtr owner, SPUserRightsValue userRights)
        {
            int iHr = 0;
            try
            {
                if (ReferenceEquals(_starter, null))
                {
                    _starter = new Starter();
                    _starter.Initialize();
                }
                ConnectionId = connectionId;
                BOCommon = BOFactory.OpenBO("ICommon", connectionId);
                GetPBS();
                // Rights are handed to the window through a static property that is set before the
                // window is built.
                RDESyncExport.UserRights = userRights;
                RDESyncExport win = new RDESyncExport();
                // Setting Owner to the caller's native handle makes the WPF dialog an owned window
                // of it while the dialog is shown modally.
                var windowInteropHelper = new WindowInteropHelper(win) { Owner = owner };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                iHr = 1; // error
                LastErrorMessage = CommonUtils.FormatErrorMessage(ex);
                MainItem.General.AddLog(LastErrorMessage);
            }
            finally
            {
                if (ReferenceEquals(_starter, null) == false)
                {
                    _starter.UnInstall();
                    _starter = null;
                }
            }
            return iHr;
        }

        /// <summary>
        /// Follows the same sequence and return codes as RunExportData, but opens the import
        /// window.
        /// </summary>
        public int RunImportData(int connectionId, IntPtr owner, SPUserRightsValue userRights)
        {
            int iHr = 0;
            try
            {
                if (ReferenceEquals(_starter, null))
                {
                    _starter = new Starter();
                    _starter.Initialize();
                }
                ConnectionId = connectionId;
                BOCommon = BOFactory.OpenBO("ICommon", connectionId);
                GetPBS();
                RDEImport.UserRights = userRights;
                RDEImport win = new RDEImport();
                var windowInteropHelper = new WindowInteropHelper(win) { Owner = owner };
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                iHr = 1; // error
                LastErrorMessage = CommonUtils.FormatErrorMessage(ex);
                MainItem.General.AddLog(LastErrorMessage);
            }
            finally
            {
                if (ReferenceEquals(_starter, null) == false)
                {
                    _starter.UnInstall();
                    _starter = null;
                }
            }
            return iHr;
        }



        /// <summary>
        /// Requires BOCommon to be open. Name is set last, so the PropertyChanged event it raises
        /// fires after both IDs are already in place.
        /// </summary>
        public void GetPBS()
        {
            //Get active project

            string plantID = RDESync.BOCommon.BODataPile.ThePlant.ID;
            string projectID = RDESync.BOCommon.BODataPile.ActiveProject.ID;
            RDESync.PBS.PlantID = plantID;
            RDESync.PBS.ProjectID = projectID;
            RDESync.PBS.Name = (string)RDESync.BOCommon.BODataPile.ActiveProject.Attributes["Name"].Value;

        }
    }
}
