/*
 * Binds the COM class behind IUtility, so new UtilityClass() creates it, and Isoa2b and Isob2a
 * pass their two BSTR arguments to it and each return an int.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [Guid("B3DAB063-C2BE-4739-82E6-0C6D74D3C988")]
    [TypeLibType(2)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class UtilityClass : IUtility, Utility
    {
        [DispId(1)]
        public virtual extern int Isoa2b([MarshalAs(UnmanagedType.BStr)] string bstrInputName, [MarshalAs(UnmanagedType.BStr)] string bstrOptionName);

        [DispId(2)]
        public virtual extern int Isob2a([MarshalAs(UnmanagedType.BStr)] string bstrInputName, [MarshalAs(UnmanagedType.BStr)] string bstrOutputName);
    }
}
