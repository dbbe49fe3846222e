using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.SmartTextFields;
using Xunit;

namespace Spel.Tests
{
    public class Part074_SmartTextFieldsTests
    {
        /// <summary>A text box on the engine stand-in holding the _SmartText format, one field set "Tag" and a plain set.</summary>
        private static TextBox SmartTextBox(Document document, string formatString)
        {
            TextBox box = document.Sheets[0].TextBoxes.Add(0, 0, 0);
            box.Text = "P-101";
            box.AttributeSets.Add("_SmartText").Add("FormatString", AttributeTypeConstants.igAttrTypeString).SetValue(formatString);
            AttributeSet tag = box.AttributeSets.Add("Tag");
            foreach (string name in new[] { "ItemFilter", "ItemProperty", "PropertyFormat", "ItemValue", "UseShortText" })
                tag.Add(name, AttributeTypeConstants.igAttrTypeString);
            tag["ItemFilter"].SetValue("ItemTag");
            tag["ItemProperty"].SetValue("Name");
            tag["PropertyFormat"].SetValue("{0}");
            tag["ItemValue"].SetValue("P-101");
            box.AttributeSets.Add("Revision").Add("Number", AttributeTypeConstants.igAttrTypeString);
            return box;
        }

        [Fact]
        public void FieldsAreReadFromATextBoxAndAChangedValueIsWrittenBackIntoIt()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            TextBox box = SmartTextBox(document, "<F ItemTag=P-101</F>");
            box.Text = "Tag: P-101";

            var fields = new CSmartTextFields();
            Assert.Equal(1, fields.AddByTextBox(box));
            CSmartTextField field = fields[0];
            Assert.Equal("Tag", field.AttributeSetName);
            Assert.Equal("ItemTag", field.ItemFilter);
            Assert.Equal("Name", field.ItemProperty);
            Assert.Equal("P-101", field.ItemValue);
            Assert.Equal("Tag: P-101", box.Text);

            field.ItemValue = "P-102";
            Assert.Equal("Tag: P-102", box.Text);
            Assert.Equal("<F ItemTag=P-102</F>", box.AttributeSets["_SmartText"]["FormatString"].GetValue<string>());
            Assert.Equal("P-102", box.AttributeSets["Tag"]["ItemValue"].GetValue<string>());
            Assert.Equal("P-102", field.ItemValue);

            // The same value again writes nothing.
            field.ItemValue = "P-102";
            Assert.Equal("Tag: P-102", box.Text);
            document.Close(false);
        }

        [Fact]
        public void ASecondFieldRewritesItsOwnEntryInTheSharedFormatString()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            TextBox box = SmartTextBox(document, "<F ItemTag=P-101</F> <F RatedVoltage=400</F>");
            box.Text = "P-101 400";
            AttributeSet rating = box.AttributeSets.Add("Rating");
            foreach (string name in new[] { "ItemFilter", "ItemProperty", "PropertyFormat", "ItemValue" })
                rating.Add(name, AttributeTypeConstants.igAttrTypeString);
            rating["ItemFilter"].SetValue("RatedVoltage");
            rating["ItemValue"].SetValue("400");
            var fields = new CSmartTextFields();
            fields.AddByTextBox(box);

            fields[1].ItemValue = "690";

            Assert.Equal("P-101 690", box.Text);
            Assert.Equal("<F ItemTag=P-101</F> <F RatedVoltage=690</F>", box.AttributeSets["_SmartText"]["FormatString"].GetValue<string>());
            document.Close(false);
        }

        [Fact]
        public void AFormatStringWithoutAnEqualsSignLeavesTheBoxAndTheFieldAsTheyWere()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            TextBox box = SmartTextBox(document, "P-101");
            var fields = new CSmartTextFields();
            fields.AddByTextBox(box);

            fields[0].ItemValue = "P-102";

            Assert.Equal("P-101", fields[0].ItemValue);
            Assert.Equal("P-101", box.Text);
            Assert.Equal("P-101", box.AttributeSets["Tag"]["ItemValue"].GetValue<string>());
            document.Close(false);
        }

        [Fact]
        public void FieldsAreKeptUnderFreeKeysSoANumberNamesAKeyNotAPosition()
        {
            var fields = new CSmartTextFields();
            CSmartTextField tag = fields.Add("Tag", "ItemTag", "Name", "{0}", false, "P-101", true);
            fields.Add("Rating", "RatedVoltage", "Value", "{0} V", true, "400", false);
            Assert.Same(tag, fields[0]);

            fields.Remove(0);
            CSmartTextField service = fields.Add("Service", "Service", "Name", "{0}", false, "Water", false);
            Assert.Null(fields[0]);
            Assert.Same(service, fields["2"]);
            Assert.Equal(2, fields.Count);
        }
    }
}
