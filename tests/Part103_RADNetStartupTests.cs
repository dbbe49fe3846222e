/*
 * Tests the assembly search paths used at automation startup. A dynamic assembly saved to a folder
 * must load by name once the host's helper has appended that folder. AutomationStartup.Startup
 * must read an application's RADEXE registry value and register the executable's folder and the
 * bin folder above it. Startup runs in a fresh AppDomain, and its static callbacks hand results
 * back through the domain's SetData/GetData. A missing folder throws DirectoryNotFoundException,
 * both from the helper and from Startup for an application with no registry entry.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Microsoft.Win32;
using Valnovex.RAD2D;
using Xunit;

namespace Spel.Tests
{
    public class Part103_RADNetStartupTests
    {
        // The helper stores folders upper-cased (a Windows file system ignores case): an upper-case
        // folder name relative to the current one keeps the stored path valid here.
        private static string MakeProbeAssembly(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            // AssemblyBuilderAccess.Save with a directory makes Save write the DLL into that
            // folder rather than the working directory.
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, Path.GetFullPath(folder));
            builder.DefineDynamicModule(name, name + ".dll").DefineType(name + ".Probe", TypeAttributes.Public).CreateType();
            builder.Save(name + ".dll");
            return folder;
        }

        [Fact]
        public void SpelHostsHelperResolvesAnAssemblyFromAnAppendedFolder()
        {
            string folder = MakeProbeAssembly("PART103PROBES", "Part103Probe");
            var output = new StringWriter();
            // The helper is reached by type name through the host program, with a name=value
            // argument; what it writes to the output is not checked.
            SpelHost.Program.Run("RAD2DCoreDotNetUtils.AppDomainHelper", new[] { "AppendAssemblySearchPath=" + folder }, output);
            // Loading by simple name succeeds only if the appended folder is probed.
            Assembly loaded = Assembly.Load("Part103Probe");
            Assert.NotNull(loaded.GetType("Part103Probe.Probe"));
            Assert.Throws<DirectoryNotFoundException>(() => new AppDomainHelper().AppendAssemblySearchPath("NO_SUCH_FOLDER_103"));
        }

        [Fact]
        public void StartupRegistersTheEngineFolderAndItsBinFolderFromTheRegistry()
        {
            string bin = Path.Combine(Path.GetTempPath(), "part103engine", "bin", "x64");
            Directory.CreateDirectory(bin);
            // The key's default value holds the engine executable's path, from which Startup
            // derives both folders.
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\Part103Test.Application\RADEXE"))
                key.SetValue("", bin.Replace('/', '\\') + @"\Engine.exe");
            // Startup registers its folders only when it creates the process's one helper (other
            // tests may have made it here): it runs in a domain of its own, as in a new host process.
            AppDomain domain = AppDomain.CreateDomain("Part103", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("bin", bin.Replace('/', '\\'));
                domain.DoCallBack(StartupAndRemove);
                // Entries are upper-cased with a trailing backslash, and the parent comes first:
                // for a path ending in bin\x64 the list is ...\BIN\ then ...\BIN\X64\.
                string expectedBin = Path.Combine(Path.GetTempPath(), "part103engine", "bin").Replace('/', '\\').ToUpper() + "\\";
                Assert.Equal(new[] { expectedBin, bin.Replace('/', '\\').ToUpper() + "\\" }, (string[])domain.GetData("after startup"));
                // Removing the x64 folder leaves only its parent in the list.
                Assert.Equal(new[] { expectedBin }, (string[])domain.GetData("after remove"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        [Fact]
        public void StartupFindsTheBinFolderByNameAndRegistersItAfterAFailedStart()
        {
            string bin = Path.Combine(Path.GetTempPath(), "part103combined", "bin", "x64");
            Directory.CreateDirectory(bin);
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\Part103Combined.Application\RADEXE"))
                key.SetValue("", bin.Replace('/', '\\') + @"\Engine.exe");
            AppDomain domain = AppDomain.CreateDomain("Part103Combined", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.DoCallBack(StartupWithoutThenWithTheRegistry);
                string expectedBin = Path.Combine(Path.GetTempPath(), "part103combined", "bin").Replace('/', '\\').ToUpper() + "\\";
                Assert.Equal(new[] { expectedBin, bin.Replace('/', '\\').ToUpper() + "\\" }, (string[])domain.GetData("after startup"));
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void StartupWithoutThenWithTheRegistry()
        {
            // A Startup that fails for an uninstalled application must not stop a later Startup in
            // the same domain from registering its folders.
            Assert.Throws<DirectoryNotFoundException>(() => AutomationStartup.Startup("Part103NotInstalled.Application"));
            AutomationStartup.Startup("Part103Combined.Application");
            AppDomain.CurrentDomain.SetData("after startup", System.Linq.Enumerable.ToArray(AutomationStartup.GetAssemblySearchPaths));
        }

        private static void StartupAndRemove()
        {
            AutomationStartup.Startup("Part103Test.Application");
            AppDomain.CurrentDomain.SetData("after startup", System.Linq.Enumerable.ToArray(AutomationStartup.GetAssemblySearchPaths));
            AutomationStartup.RemoveAssemblySearchPath((string)AppDomain.CurrentDomain.GetData("bin"));
            AppDomain.CurrentDomain.SetData("after remove", System.Linq.Enumerable.ToArray(AutomationStartup.GetAssemblySearchPaths));
        }
    }
}
