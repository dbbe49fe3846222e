/*
 * The managed side of the COM runtime stand-in (stubs/native/ole32.c): the factory that
 * CoCreateInstance asks for a CLSID, registered as soon as this library loads in a process that
 * maps ole32.dll to the stand-in (SpelHost, the tests and the part's own programs, run with
 * MONO_CONFIG), as Windows serves registered classes to every process. It creates the managed class whose [Guid] is that CLSID (a
 * stand-in in stubs/ or a part's own COM-visible class, never a [ComImport] declaration) and hands
 * back its COM interface, so the given code's `new XClass()` on a [ComImport] coclass runs here.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace SpelHost
{
    public static class ComRuntime
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Factory(ref Guid clsid, ref Guid iid, out IntPtr ppv);

        [DllImport("ole32.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern void SpelHost_SetFactory(Factory factory);

        private static Factory s_factory;

        [DllImport("ole32.dll")]
        private static extern IntPtr SpelHost_Foreign(IntPtr unknown);

        [DllImport("ole32.dll")]
        private static extern void SpelHost_Detach();

        [DllImport("ole32.dll")]
        private static extern void SpelHost_CoClassConstructor(string name);

        /// <summary>Registers the factory where the COM runtime stand-in is mapped; elsewhere nothing.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterOnLoad()
        {
            try
            {
                Register();
                foreach (Type coclass in Types().Where(t => !t.IsImport && t.BaseType != null && t.BaseType.IsImport).Select(t => t.BaseType).Distinct())
                    SpelHost_CoClassConstructor(coclass.FullName + "::.ctor");
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }

        /// <summary>
        /// Registers the factory with the COM runtime stand-in; once is enough. As the domain unloads, Mono
        /// frees its COM wrappers of managed objects in any order, so the stand-in stops releasing them.
        /// </summary>
        public static void Register()
        {
            if (s_factory != null) return;
            s_factory = Create;
            SpelHost_SetFactory(s_factory);
            AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
            {
                // The wrappers of [ComImport] coclasses hold the servers' interfaces themselves: those no
                // longer used release them now, while the servers live.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                SpelHost_Detach();
            };
        }

        private static System.Collections.Generic.IEnumerable<Type> Types()
        {
            return AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } });
        }

        /// <summary>The managed class standing for a CLSID, or null.</summary>
        public static Type FindClass(Guid clsid)
        {
            return Types()
                .FirstOrDefault(t => t.IsClass && !t.IsAbstract && !t.IsImport && t.GUID == clsid
                    && t.GetCustomAttributes(typeof(GuidAttribute), false).Length > 0);
        }

        /// <summary>
        /// Whether a stand-in extends the [ComImport] coclass of the CLSID: that stand-in is a COM
        /// object whose server is the class created here; handed out as a foreign object (stubs/native),
        /// it is found again by that object when it comes back through a COM call.
        /// </summary>
        private static bool Extended(Guid clsid)
        {
            return Types().Any(t => t.BaseType != null && t.BaseType.IsImport && t.BaseType.GUID == clsid);
        }

        /// <summary>
        /// A stand-in that extends a coclass is a COM object whose identity is that coclass's server;
        /// created for its own CLSID, the object itself is handed out (its COM callable wrapper): the
        /// object behind Mono's proxy of it.
        /// </summary>
        private static object Unwrapped(object instance)
        {
            if (!System.Runtime.Remoting.RemotingServices.IsTransparentProxy(instance) || !instance.GetType().GetCustomAttributes(typeof(ComVisibleAttribute), false).Any()) return instance;
            object proxy = System.Runtime.Remoting.RemotingServices.GetRealProxy(instance);
            return proxy.GetType().GetField("com_object", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(proxy);
        }

        /// <summary>
        /// The COM object (Mono's proxy) of an instance of a stand-in that extends a coclass, as its callers
        /// hold it; anything else as it is. Inside its own members such an instance is the object behind
        /// the proxy, which Marshal.ReleaseComObject refuses: what it hands out of itself goes as its proxy.
        /// </summary>
        public static object HandedOut(object instance)
        {
            if (instance == null || !s_comObject.IsInstanceOfType(instance) || System.Runtime.Remoting.RemotingServices.IsTransparentProxy(instance)) return instance;
            var proxy = (System.Runtime.Remoting.Proxies.RealProxy)s_proxy.GetValue(instance);
            return proxy == null ? instance : proxy.GetTransparentProxy();
        }

        private static readonly Type s_comObject = typeof(object).Assembly.GetType("System.__ComObject");
        /// <summary>Mono's proxy of a COM object, which the object behind it keeps.</summary>
        private static readonly System.Reflection.FieldInfo s_proxy = s_comObject.GetField("proxy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);

        private static int Create(ref Guid clsid, ref Guid iid, out IntPtr ppv)
        {
            ppv = IntPtr.Zero;
            try
            {
                Type type = FindClass(clsid);
                if (type == null) return REGDB_E_CLASSNOTREG;
                object server = Unwrapped(Activator.CreateInstance(type));
                IntPtr unknown = Marshal.GetIUnknownForObject(server);
                // A coclass's wrapper holds this server's interface itself: Mono frees that interface when it
                // finalizes the server, which a domain's unload does in any order, before the wrapper releases it.
                GC.SuppressFinalize(server);
                if (Extended(clsid))
                {
                    IntPtr foreign = SpelHost_Foreign(unknown);
                    Marshal.Release(unknown);
                    unknown = foreign;
                }
                try { return Marshal.QueryInterface(unknown, ref iid, out ppv); }
                finally { Marshal.Release(unknown); }
            }
            catch (Exception e)
            {
                return Marshal.GetHRForException(e);
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>The compiler's module initializer mark, which .NET Framework's library lacks.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
