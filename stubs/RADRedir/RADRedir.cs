/*
 * Stand-in for the native engine's loader (type library Valnovex.RAD2D.Interop.RADRedir: ICLoader,
 * coclass CLoader); the COM runtime stand-in (stubs/native) serves the coclass as CLoaderServer, a
 * plain managed class. The loader readies the process to load the application
 * named by its ProgId before the engine starts it, and answers 0 when it could, non-zero when not.
 * Here the COM runtime stand-in already serves the application's classes in this process, so
 * readying comes down to finding the application registered under
 * Software\Pelrenor\Applications\<ProgId>.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Valnovex.RAD2D.Interop.RADRedir
{
    [ComImport, Guid("8ACC88F2-D6C8-4250-AE40-846C91026365"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ICLoader
    {
        [DispId(1)]
        int InitializeApplication([MarshalAs(UnmanagedType.BStr)] string progId);
    }

    [ComImport, Guid("8ACC88F2-D6C8-4250-AE40-846C91026365"), CoClass(typeof(CLoaderClass))]
    public interface CLoader : ICLoader
    {
    }

    [ComImport, Guid("0428E617-2D6C-400F-BE09-F10E9E9F68BE")]
    public class CLoaderClass : ICLoader, CLoader
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int InitializeApplication([MarshalAs(UnmanagedType.BStr)] string progId);
    }

    [ComVisible(true), Guid("0428E617-2D6C-400F-BE09-F10E9E9F68BE"), ClassInterface(ClassInterfaceType.None)]
    public class CLoaderServer : ICLoader
    {
        public int InitializeApplication(string progId)
        {
            using (RegistryKey application = Registry.LocalMachine.OpenSubKey("Software\\Pelrenor\\Applications\\" + progId))
            {
                return application != null ? 0 : 1;
            }
        }
    }
}
