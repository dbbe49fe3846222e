using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.DocProperties;
using Xunit;

namespace Spel.Tests
{
    public class Part135_UserPropsTests
    {
        /// <summary>A user property read from a symbol file without a key of its own gets the next
        /// numeric key that is free, so one stored under a given key is not replaced.</summary>
        [Fact]
        public void PropertyWithoutKeyTakesTheNextFreeNumber()
        {
            var props = new CUserProps();
            props.Add("Maker", "Acme", PropertyTypeConstants.igPropertyString, "1");
            CUserProp rating = props.Add("Rating", 16, PropertyTypeConstants.igPropertyTypeInteger);
            Assert.Same(rating, props.Item(2));
            Assert.Equal("Acme", props.Item("1").Value);
        }
    }
}
