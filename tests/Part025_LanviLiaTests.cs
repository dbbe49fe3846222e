/*
 * Runs the POD file index class through SpelHost by name and checks what its two commands write.
 */
using System;
using System.IO;
using Xunit;

namespace Spel.Tests
{
    public class Part025_LanviLiaTests
    {
        [Fact]
        public void SpelHostRunsPodFileIndexThroughItsClsid()
        {
            SpelHost.ComRuntime.Register();
            var output = new StringWriter();
            SpelHost.Program.Run("LanviLia.PODFileIndexClass", new[] { "DumpContents", "LookUpType=x" }, output);
            // Output lines are joined with bars so that both results compare as one string.
            Assert.Equal("DumpContents -> 0 POD file(s)|LookUpType -> pfotUnknown", output.ToString().Trim().Replace(Environment.NewLine, "|"));
        }
    }
}
