using System;
using System.IO;
using Valnovex.RAD2D.Components.RadNetTaggedTxtIntStgIOAuto;
using Xunit;

namespace Spel.Tests
{
    public class Part075_TaggedTxtIOTests
    {
        [Fact]
        public void TaggedTextKeptInADrawingFileIsReadBackSortedAndOnlyWhenSaved()
        {
            SpelHost.ComRuntime.Register();
            string file = Path.Combine(Path.GetTempPath(), "part075_" + Guid.NewGuid().ToString("N") + ".r2d");
            try
            {
                var writer = new TaggedTxtIO();
                writer.SetFileName(file);
                writer.SetData("SmartText", "P-101", "Tag=P-101");
                writer.SetData("SmartText", "E-7", "Tag=E-7");
                writer.SetData("Scratch", "x", "dropped");
                writer.RemoveData("Scratch");
                writer.Complete(1);

                var reader = new TaggedTxtIO();
                reader.SetFileName(file);
                string text = null;
                reader.GetData("SmartText", "P-101", ref text);
                Assert.Equal("Tag=P-101", text);
                long count = 0;
                string[] names = null;
                reader.GetStreamNames("SmartText", ref count, ref names);
                Assert.Equal(2, count);
                Assert.Equal(new[] { "E-7", "P-101" }, names);
                string gone = "x";
                reader.GetData("Scratch", "x", ref gone);
                Assert.Null(gone);
                reader.SetData("SmartText", "P-101", "not saved");
                reader.Complete(0);

                var again = new TaggedTxtIO();
                again.SetFileName(file);
                again.GetData("SmartText", "P-101", ref text);
                Assert.Equal("Tag=P-101", text);
                again.Complete(0);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
