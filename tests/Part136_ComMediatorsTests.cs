using System.Collections.Generic;
using Xunit;

namespace Spel.Tests
{
    public class Part136_ComMediatorsTests
    {
        [Fact]
        public void MediatorDictionaryReadsAndWritesTheDictionaryItIsBuiltAround()
        {
            // As 127's Notification hands OutData to a COM observer, which sets what .NET reads back.
            var outData = new Dictionary<string, object> { { "Step", 3 } };
            var mediator = new SpelComMediators.Dictionary(outData);
            mediator["Canceled"] = true;
            mediator.Add("Reason", "user");

            Assert.Equal(3, mediator["Step"]);
            Assert.Equal(true, outData["Canceled"]);
            Assert.Equal("user", outData["Reason"]);
        }

        [Fact]
        public void StringListFilledByTheServerIsReadThroughInnerList()
        {
            // As 001's GetItemParents hands an empty list to the associate's request and reads it back.
            var parents = new SpelComMediators.StringList();
            parents.Add("P-1");
            parents.Add("P-2");
            Assert.Equal(new[] { "P-1", "P-2" }, parents.InnerList);
        }
    }
}
