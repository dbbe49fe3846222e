/*
 * Feeds the host's Run four adds, b twice, and expects the trimmed output to end with a, b and c,
 * once each and in order.
 */
using System.IO;
using Xunit;

namespace Spel.Tests
{
    public class Part013_SortedHashKeysTests
    {
        [Fact]
        public void SpelHostAddsKeysAndReadsThemSortedAndDistinct()
        {
            var output = new StringWriter();
            SpelHost.Program.Run("Valnovex.Spel.SortedHashKeys.SPELSortHashKeys",
                new[] { "Add=b", "Add=a", "Add=b", "Add=c", "SortedKeys" }, output);
            Assert.EndsWith("SortedKeys -> abc", output.ToString().Trim());
        }
    }
}
