/*
 * Stand-in for the host's VB6 helper type library (InteropigrVB6Helper): HelperClass hands out a new,
 * empty VBA.Collection (the VBA stand-in in stubs/VBA) for .NET code to fill and pass to VB6 code.
 * HelperClass is the library's COM coclass, so the caller's Marshal.FinalReleaseComObject finds a
 * COM object; `new HelperClass()` reaches the managed Helper below through the COM runtime stand-in
 * (stubs/native), which answers for the CLSID both carry. CollectionHelper fills such a collection
 * by key for .NET code and reads it back.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropigrVB6Helper
{
    [ComImport, Guid("59FC2E76-1AC5-4914-833B-990860C69F40"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _Helper
    {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        VBA.Collection GetEmptyCollection();
    }

    [ComImport, Guid("EE0B4472-31FE-40E4-B956-70AAD49C3467"), ClassInterface(ClassInterfaceType.None)]
    public class HelperClass : _Helper
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern VBA.Collection GetEmptyCollection();
    }

    [Guid("EE0B4472-31FE-40E4-B956-70AAD49C3467"), ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class Helper : _Helper
    {
        public VBA.Collection GetEmptyCollection()
        {
            return new VBA.Collection();
        }
    }

    public class CollectionHelper
    {
        public VBA.Collection VB6Collection { get; } = new VBA.Collection();

        public void Add2(object item, string key)
        {
            object keyValue = key, missing = System.Type.Missing;
            VB6Collection.Add(ref item, ref keyValue, ref missing, ref missing);
        }

        public object this[object index] => VB6Collection.Item(ref index);
    }
}
