/*
 * Declares a dispatch-only COM event interface with two methods, each returning an int through an
 * out parameter.
 */
namespace QuareVo
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls on an IDispatch interface bind by DispId, not member order, so changing these IDs
    /// breaks the binding.
    /// </summary>
    [ComImport, Guid("B976DEED-F360-4C9E-B9B8-1DBD6A1B78AA"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IPersonalIsogen2Events
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PostIDFGEN(out int pVal);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PostISOGEN(out int pVal);
    }
}
