/*
 * Stand-in for the native 2D engine's in-process initializer (type library
 * Valnovex.RAD2D.Interop.RADInitializeDraft, coclass RADInitializerClass) and its server. The
 * native initializer loads the engine into the process and hands back the .NET API manager over
 * the engine's application object; the engine is its stand-in in stubs/RAD2DEngine. This server
 * creates the application object whose CLSID the caller names as the dispatch object (through the
 * COM runtime; EngineApplication's), gives it to a new API manager (028's RADNetIFace) and
 * returns that manager; ExitRAD releases the API.
 * Loading a physical model (the task id) and the startup DLL belong to the engine and are not done.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.RADNetAPIMgr;

namespace Valnovex.RAD2D.Interop.RADInitializeDraft
{
    public enum RADInitializer_enumTaskId
    {
        RADInitializer_TASK_LOADPHYSICALMODEL = 1
    }

    [ComImport, Guid("75CE937A-5F1C-478B-9402-DC3E1E2F07E5"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRADInitializer
    {
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object InitializeRAD([MarshalAs(UnmanagedType.BStr)] string appName, [MarshalAs(UnmanagedType.BStr)] string appResourceName,
            [MarshalAs(UnmanagedType.BStr)] string appPath, [MarshalAs(UnmanagedType.BStr)] string appStartupDllClsid,
            [MarshalAs(UnmanagedType.BStr)] string appDispatchObjectClsid, int taskId, bool bInproc,
            [MarshalAs(UnmanagedType.BStr)] string appEnvironmentName);

        [DispId(2)]
        void ExitRAD();
    }

    [ComImport, Guid("188EA1F4-F32E-45D4-9071-ADF71C5A508F"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RADInitializerClass : IRADInitializer
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object InitializeRAD([MarshalAs(UnmanagedType.BStr)] string appName, [MarshalAs(UnmanagedType.BStr)] string appResourceName,
            [MarshalAs(UnmanagedType.BStr)] string appPath, [MarshalAs(UnmanagedType.BStr)] string appStartupDllClsid,
            [MarshalAs(UnmanagedType.BStr)] string appDispatchObjectClsid, int taskId, bool bInproc,
            [MarshalAs(UnmanagedType.BStr)] string appEnvironmentName);

        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public extern virtual void ExitRAD();
    }
}

namespace Valnovex.RAD2D.Interop.RADInitializeDraft.StandIns
{
    /// <summary>The initializer's server: what `new RADInitializerClass()` creates through the COM runtime.</summary>
    [ComVisible(true), Guid("188EA1F4-F32E-45D4-9071-ADF71C5A508F"), ClassInterface(ClassInterfaceType.None)]
    public class RADInitializerServer : IRADInitializer
    {
        private const uint CLSCTX_ALL = 0x17;
        private static Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");

        [DllImport("ole32.dll")]
        private static extern int CoCreateInstance(ref Guid clsid, IntPtr outer, uint context, ref Guid iid, out IntPtr ppv);

        private RADNetIFace m_oNetAPIMgr;

        public object InitializeRAD(string appName, string appResourceName, string appPath, string appStartupDllClsid,
            string appDispatchObjectClsid, int taskId, bool bInproc, string appEnvironmentName)
        {
            Guid clsid = new Guid(appDispatchObjectClsid);
            IntPtr unknown;
            Marshal.ThrowExceptionForHR(CoCreateInstance(ref clsid, IntPtr.Zero, CLSCTX_ALL, ref IID_IUnknown, out unknown));
            object oComApplication;
            try { oComApplication = Marshal.GetObjectForIUnknown(unknown); }
            finally { Marshal.Release(unknown); }

            RADNetIFace oNetAPIMgr = new RADNetIFace();
            oNetAPIMgr.InitializeNetAPI(oComApplication);
            m_oNetAPIMgr = oNetAPIMgr;
            return oNetAPIMgr;
        }

        public void ExitRAD()
        {
            if (m_oNetAPIMgr == null)
            {
                return;
            }
            m_oNetAPIMgr.ReleaseNetAPI();
            m_oNetAPIMgr.Dispose();
            m_oNetAPIMgr = null;
        }
    }
}
