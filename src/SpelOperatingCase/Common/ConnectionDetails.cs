/*
 * COM-visible entry point through which the host opens the operating case window. Open takes a
 * connection id, a native owner window handle and the user's rights. It creates the grid window,
 * attaches it to the host window, stores the rights for the view models, and then initializes the
 * view with the connection id.
 */
namespace SpelOperatingCase.Common
{
    using System;
    using System.Runtime.InteropServices;
    using Valnovex.BELTEVIK;
    using SpelOperatingCase.Interfaces;
    using SpelOperatingCase.PresentationLayer.Views;
    using SpelOperatingCase.PresentationLayer.ViewModels;
    using System.Windows.Interop;

    /// <summary>
    /// Initializing the Operating Case UI.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None),
     Guid("2530E3AF-E2C9-461D-AAD3-238DCC7FDB35"),
     ComSourceInterfaces(typeof(IConnectionDetails))]
    [ComVisible(true)]
    public class ConnectionDetails : IConnectionDetails
    {
        /// <summary>
        /// Open the window for adding, editing and viewing the cases from the option manager command.
        /// </summary>
        /// <param name="connectionId">Connection id helps to get current database connection details.</param>
        /// <param name="owner">Owner window handle.</param>
        /// <param name="userRights">USer rights will give the specified command access for the user.</param>
        public void Open(int connectionId, IntPtr owner, SPUserRightsValue userRights)
        {
            OperatingCaseGridView windowObj = new OperatingCaseGridView();
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(windowObj);
            // Setting Owner through WindowInteropHelper lets a native window handle own a WPF
            // window, so the dialog stays above the host window and minimizes with it.
            windowInteropHelper.Owner = owner;
            // UserRights is set through the type name, so it is static and shared by every
            // OperatingCaseViewModel instance; it is assigned before InitalizeView runs.
            OperatingCaseViewModel.UserRights = userRights;
            windowObj.InitalizeView(connectionId);
        }
    }
}
