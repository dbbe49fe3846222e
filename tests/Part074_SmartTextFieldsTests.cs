using Valnovex.RAD2D.Components.SmartTextFields;
using Xunit;

namespace Spel.Tests
{
    public class Part074_SmartTextFieldsTests
    {
        [Fact]
        public void FieldsAreKeptUnderFreeKeysAndAValueOnlyChangesThroughItsTextBox()
        {
            var fields = new CSmartTextFields();
            CSmartTextField tag = fields.Add("Tag", "ItemTag", "Name", "{0}", false, "P-101", true);
            fields.Add("Rating", "RatedVoltage", "Value", "{0} V", true, "400", false);
            Assert.Equal(2, fields.Count);
            Assert.Same(tag, fields[0]);
            Assert.Equal("P-101", tag.ItemValue);

            fields.Remove(0);
            CSmartTextField service = fields.Add("Service", "Service", "Name", "{0}", false, "Water", false);
            Assert.Same(service, fields["2"]);
            Assert.Equal(2, fields.Count);

            // No text box has been read, so the new value can't be written into one and the field keeps its value.
            tag.ItemValue = "P-102";
            Assert.Equal("P-101", tag.ItemValue);
        }
    }
}
