/*
 * The COM interface through which the host opens the operating case window (ConnectionDetails).
 */
namespace SpelOperatingCase.Interfaces
{
    using System;
    using System.Runtime.InteropServices;
    using Valnovex.BELTEVIK;

    [ComVisible(true)]
    [Guid("6C1D2E43-8B5A-4F0E-9C7D-2E4B1A3F5D60")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IConnectionDetails
    {
        [DispId(1)]
        void Open(int connectionId, IntPtr owner, SPUserRightsValue userRights);
    }
}
