/*
 * Declares a COM interface with two calls that each take two names as BSTRs and return an int:
 * Isoa2b takes an input and an option name, and Isob2a takes an input and an output name.
 */
using System;
using System.Runtime.InteropServices;

namespace QuareVo
{
    [Guid("80D76FC4-8698-41A2-800D-23E6BA1E53DD")]
    [TypeLibType(0x1040)]
    [ComImport]
    public interface IUtility
    {
        [DispId(1)]
        int Isoa2b([MarshalAs(UnmanagedType.BStr)] string bstrInputName, [MarshalAs(UnmanagedType.BStr)] string bstrOptionName);

        [DispId(2)]
        int Isob2a([MarshalAs(UnmanagedType.BStr)] string bstrInputName, [MarshalAs(UnmanagedType.BStr)] string bstrOutputName);
    }
}
