/*
 * Dual COM interface through which clients start and stop the services; the fixed DispIds keep
 * late-bound calls stable.
 */
using System;
using System.Runtime.InteropServices;

namespace SPELStarter
{
    [Guid("7F6467D6-9616-488d-83DC-599BF7F4CCF1"), ComVisible(true),
    InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IStarter
    {
        [DispId(1)]
        void Initialize();
        [DispId(2)]
        void UnInstall();
    }
}
