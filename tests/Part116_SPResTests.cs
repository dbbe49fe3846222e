using System;
using System.IO;
using Valnovex.RAD2D.Components.SPResource;
using Xunit;

namespace Spel.Tests
{
    public class Part116_SPResTests
    {
        /// <summary>A component's strings under AppPath; an id no file holds comes back as the id. (Its
        /// bitmaps can't be had here: an OLE_HANDLE is 32 bits, libgdiplus's handles are pointers.)</summary>
        [Fact]
        public void ReadsStringsOfAComponentFromItsResourceFolder()
        {
            SpelHost.ComRuntime.Register();
            string appPath = Path.Combine(Path.GetTempPath(), "Part116_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(appPath, "igrTest_"));
            File.WriteAllLines(Path.Combine(appPath, "igrTest_", "strings.txt"), new[] { "1003=Attributes", "1004=Other" });

            var res = new SPRes();
            Assert.Null(res.GetBitmapByID(7));
            res.AppPath = appPath;
            res.SPCompName = "igrTest_";
            Assert.Equal("Attributes", res.GetString(1003));
            Assert.Equal("1005", res.GetString(1005));
            ((IDisposable)res).Dispose();
        }
    }
}
