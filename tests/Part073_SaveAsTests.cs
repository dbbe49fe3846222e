/*
 * Tests the save-as server, which the engine calls with its application and a new file name. The
 * SaveAs helper adds a line to a new document, saves it under an original name, writes the save-as
 * settings under the machine-wide behavior key, calls the server, and returns the target file's
 * text, or null when nothing was written. VetoingPlugIn stands in as a save-as plug-in that
 * records the mode it is told and always refuses to continue.
 */
using System.IO;
using Microsoft.Win32;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.RadNetSaveAsInf;
using Valnovex.RAD2D.Components.SaveAs;
using Xunit;

namespace Spel.Tests
{
    // The engine calls CSaveAsServer.SaveAs with its application; the settings are the engine's
    // SaveAsBehavior key, the plug-in one that the key names ("assembly path,type name").
    public class Part073_SaveAsTests
    {
        private const string BehaviorKey = @"SOFTWARE\Pelrenor\Applications\RAD2D.Application\Environments\Sketch\SaveAsBehavior";

        public class VetoingPlugIn : CSaveAsInf
        {
            /// <summary>
            /// Static because the server builds the plug-in from its type name and the test never
            /// holds the instance; -1 means the plug-in was never told a mode.
            /// </summary>
            public static int Mode = -1;
            public void BeforeSaveAs() { }
            public void AfterSaveAs() { }
            public void SaveAsMode(int mode) { Mode = mode; }
            public void PreprocessFileToSave(Application application, Document document) { }
            /// <summary>
            /// Returning false stops the save before anything is written.
            /// </summary>
            public bool ContinueSaveAs() { return false; }
            public bool DisplayMessageOnSaveFailure() { return false; }
        }

        private static string SaveAs(string plugIn, string newName, string originalName = "part073.igr")
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            string original = Path.Combine(Path.GetTempPath(), originalName), target = Path.Combine(Path.GetTempPath(), newName);
            // Deleting the target first means File.Exists reflects only this call.
            File.Delete(target);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(BehaviorKey))
            {
                key.SetValue("Behavior", "ORIGINAL");
                key.SetValue("DocumentExtension", ".igr");
                // Without a plug-in, the value is removed (false means a missing value is no
                // error), so a plug-in set by an earlier test doesn't linger.
                if (plugIn == null) key.DeleteValue("SaveAsInterfaceProgID", false); else key.SetValue("SaveAsInterfaceProgID", plugIn);
            }
            try
            {
                document.ActiveSheet.Lines2d.AddBy2Points(0, 0, 3, 4);
                // The line is added before saving so the file has content, and the original name's
                // extension (.igr or .sym) is what the symbol test varies.
                document.SaveAs(original);
                object application = Rad2dEngineApi.Started;
                string name = target;
                new CSaveAsServer().SaveAs(ref application, ref name);
                return File.Exists(target) ? File.ReadAllText(target) : null;
            }
            finally
            {
                document.Close(false);
            }
        }

        [Fact]
        public void SaveAsWritesTheActiveDocumentUnderTheNewName()
        {
            // Carriage returns are stripped so the text compares the same whatever line endings
            // the file was written with.
            Assert.Equal("sheet Sheet1\nline 0 0 3 4\n", SaveAs(null, "part073copy.igr").Replace("\r", ""));
        }

        [Fact]
        public void ASymbolIsSavedUnderALowerCaseSymExtension()
        {
            Assert.Equal("sheet Sheet1\nline 0 0 3 4\n", SaveAs(null, "part073copy.sym", "part073.sym").Replace("\r", ""));
        }

        [Fact]
        public void APlugInThatStopsTheSaveIsToldTheModeAndNothingIsWritten()
        {
            string assembly = typeof(VetoingPlugIn).Assembly.Location;
            // Drops the last four characters (the ".dll") and adds the nested type's full name;
            // for example, /bin/Tests.dll gives
            // "/bin/Tests,Spel.Tests.Part073_SaveAsTests+VetoingPlugIn".
            string plugIn = assembly.Substring(0, assembly.Length - 4) + "," + typeof(VetoingPlugIn).FullName;

            Assert.Null(SaveAs(plugIn, "part073vetoed.igr"));
            // The plug-in was told mode 0 before it stopped the save.
            Assert.Equal(0, VetoingPlugIn.Mode);
        }

        // The form reads its command control's saved state from its resources (left out: AxHost takes none).
        [Fact]
        public void TheSaveAsFormIsBuiltFromItsResources()
        {
            new FSaveAs().Dispose();
        }
    }
}
