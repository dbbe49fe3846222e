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
            SpelHost.Program.Run("RAD2DCoreDotNetUtils.AppDomainHelper", new[] { "AppendAssemblySearchPath=" + folder }, output);
            Assembly loaded = Assembly.Load("Part103Probe");
            Assert.NotNull(loaded.GetType("Part103Probe.Probe"));
            Assert.Throws<DirectoryNotFoundException>(() => new AppDomainHelper().AppendAssemblySearchPath("NO_SUCH_FOLDER_103"));
        }

        [Fact]
        public void StartupRegistersTheEngineFolderAndItsBinFolderFromTheRegistry()
        {
            string bin = Path.Combine(Path.GetTempPath(), "part103engine", "bin", "x64");
            Directory.CreateDirectory(bin);
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\Part103Test.Application\RADEXE"))
                key.SetValue("", bin.Replace('/', '\\') + @"\Engine.exe");
            AutomationStartup.Startup("Part103Test.Application");
            var paths = AutomationStartup.GetAssemblySearchPaths;
            string expectedBin = Path.Combine(Path.GetTempPath(), "part103engine", "bin").Replace('/', '\\').ToUpper() + "\\";
            Assert.Equal(new[] { expectedBin, bin.Replace('/', '\\').ToUpper() + "\\" }, paths);
            AutomationStartup.RemoveAssemblySearchPath(bin.Replace('/', '\\'));
            Assert.Equal(new[] { expectedBin }, AutomationStartup.GetAssemblySearchPaths);
        }
    }
}
