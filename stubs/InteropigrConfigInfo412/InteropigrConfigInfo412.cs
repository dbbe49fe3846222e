/*
 * Stand-in for the configuration helper's type library (InteropigrConfigInfo412: igrConfigInfo,
 * coclass igrConfigInfoClass, ConfigKeyTypes), with the members its callers use; the COM runtime
 * stand-in (stubs/native) serves the coclass as ConfigInfoServer. GetConfigString
 * reads the string value named by key in Software\Pelrenor\<ApplicationName>\<section> of the
 * registry (the current user's first, then the machine's where the key type asks for both); null
 * when it is missing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace InteropigrConfigInfo412
{
    public enum ConfigKeyTypes
    {
        enuKeyTypeRegistry = 0,
        IGR_CURRENT_USER_LOCAL_MACHINE = 1
    }

    [ComImport, Guid("5E3A2B71-4C0D-4E9A-9B1F-2F6C8D7A1E42"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface igrConfigInfo
    {
        string ApplicationName { get; set; }
        string GetConfigString(ref ConfigKeyTypes keyType, ref string section, ref string key);
    }

    [ComImport, Guid("BC033B68-E1F1-40EE-BF53-3D0BB540084C")]
    public class igrConfigInfoClass : igrConfigInfo
    {
        public virtual extern string ApplicationName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetConfigString(ref ConfigKeyTypes keyType, ref string section, ref string key);
    }

    [ComVisible(true), Guid("BC033B68-E1F1-40EE-BF53-3D0BB540084C"), ClassInterface(ClassInterfaceType.None)]
    public class ConfigInfoServer : igrConfigInfo
    {
        public string ApplicationName { get; set; }

        public string GetConfigString(ref ConfigKeyTypes keyType, ref string section, ref string key)
        {
            string path = "Software\\Pelrenor\\" + ApplicationName + "\\" + section;
            object value = null;
            if (keyType == ConfigKeyTypes.IGR_CURRENT_USER_LOCAL_MACHINE)
                using (RegistryKey user = Registry.CurrentUser.OpenSubKey(path))
                    value = user?.GetValue(key);
            if (value == null)
                using (RegistryKey machine = Registry.LocalMachine.OpenSubKey(path))
                    value = machine?.GetValue(key);
            return (string)value;
        }
    }
}
