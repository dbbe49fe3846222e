using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.PlaceLabel;
using Xunit;

namespace Spel.Tests
{
    public class Part099_PlaceLabelTests
    {
        private const string Schema = @"<?xml version='1.0'?>
<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>
  <xs:element name='TitleBlock'>
    <xs:complexType>
      <xs:sequence>
        <xs:element name='Drawing'>
          <xs:complexType>
            <xs:sequence>
              <xs:element name='Number' type='xs:string'/>
              <xs:element name='Revision' type='xs:string' maxOccurs='unbounded'/>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
        <xs:element name='Project' type='xs:string'/>
      </xs:sequence>
      <xs:attribute name='Sheet' type='xs:string'/>
    </xs:complexType>
  </xs:element>
</xs:schema>";

        private static T Field<T>(PlaceLabel ribbon, string name)
        {
            return (T)typeof(PlaceLabel).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ribbon);
        }

        // The engine's SetApp fills the label sets from the catalogue (its document, fonts and units
        // are not in the engine stand-in); here the label set is listed and picked as SetApp and
        // the user would, and the ribbon lists that schema's fields.
        [Fact]
        public void PickingALabelSetListsTheFieldsOfItsSchema()
        {
            SpelHost.ComRuntime.Register();
            string xsd = Path.Combine(Path.GetTempPath(), "Part099_TitleBlock.xsd");
            File.WriteAllText(xsd, Schema);
            using (var ribbon = new PlaceLabel())
            {
                Assert.Equal(0, ribbon.AddSchema(xsd, "TitleBlock", "TitleStream", true));
                // Without the flag the schema is added too, only no default stream is recorded.
                Assert.Equal(0, ribbon.AddSchema(xsd, "Other", "OtherStream"));

                var labelSets = Field<ComboBox>(ribbon, "cboLabelSet");
                labelSets.Enabled = true;
                labelSets.Items.Add("TitleBlock");
                labelSets.SelectedIndex = 0;

                var fields = Field<ComboBox>(ribbon, "cboField");
                Assert.Equal(new[] { "TitleBlock\\Sheet", "Number", "Revision", "Project" }, fields.Items.Cast<string>().ToArray());
                Assert.True(fields.Enabled);

                // A field that may repeat offers the functions (resource strings 23 to 25, shown by
                // their ids where the component's strings are not installed); a single one none.
                var functions = Field<ComboBox>(ribbon, "cboFunction");
                fields.SelectedItem = "Revision";
                Assert.Equal(new[] { "23", "24", "25" }, functions.Items.Cast<object>().Select(f => f.ToString()).ToArray());
                fields.SelectedItem = "Number";
                Assert.Empty(functions.Items);
            }
        }

        // A schema of its own namespace, with two attributes on its root, a choice beside the
        // elements of the root's sequence, a field named as one of those attributes and a field
        // that repeats at most three times: each attribute is listed under the root, the walk goes
        // on past the choice and the name used twice, and the bounded field offers the functions.
        [Fact]
        public void AllFieldsOfASchemaAreListedWhateverItsRootHolds()
        {
            SpelHost.ComRuntime.Register();
            string xsd = Path.Combine(Path.GetTempPath(), "Part099_Sheet.xsd");
            File.WriteAllText(xsd, @"<?xml version='1.0'?>
<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:sheet' xmlns='urn:sheet'>
  <xs:element name='Sheet'>
    <xs:complexType>
      <xs:sequence>
        <xs:choice>
          <xs:element name='Title' type='xs:string'/>
          <xs:element name='Caption' type='xs:string'/>
        </xs:choice>
        <xs:element name='Notes'>
          <xs:complexType>
            <xs:sequence>
              <xs:element name='Scale' type='xs:string'/>
              <xs:element name='Note' type='xs:string' maxOccurs='3'/>
            </xs:sequence>
          </xs:complexType>
        </xs:element>
      </xs:sequence>
      <xs:attribute name='Size' type='xs:string'/>
      <xs:attribute name='Scale' type='xs:string'/>
    </xs:complexType>
  </xs:element>
</xs:schema>");
            using (var ribbon = new PlaceLabel())
            {
                Assert.Equal(0, ribbon.AddSchema(xsd, "Sheet", "SheetStream", true));
                var labelSets = Field<ComboBox>(ribbon, "cboLabelSet");
                labelSets.Enabled = true;
                labelSets.Items.Add("Sheet");
                labelSets.SelectedIndex = 0;

                var fields = Field<ComboBox>(ribbon, "cboField");
                Assert.Equal(new[] { "Note", "Scale", "Sheet\\Scale", "Sheet\\Size" }, fields.Items.Cast<string>().OrderBy(f => f).ToArray());
                fields.SelectedItem = "Note";
                Assert.Equal(3, Field<ComboBox>(ribbon, "cboFunction").Items.Count);
            }
        }

        // The place-label command hands the engine's application to the ribbon: it lists the
        // engine's fonts, the label sets (the default one and each schema added) and the text
        // styles. It runs on to the unit and border buttons (ActiveX controls, which can't be created here).
        [Fact]
        public void SetAppListsTheEnginesFontsAndTheLabelSets()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Valnovex.RAD2D.Document document = app.Documents.Add();
            string xsd = Path.Combine(Path.GetTempPath(), "Part099_TitleBlock.xsd");
            File.WriteAllText(xsd, Schema);
            try
            {
                using (var ribbon = new PlaceLabel())
                {
                    ribbon.AddSchema(xsd, "TitleBlock", "TitleStream", true);
                    document.TextStyles.Add("Title", "Normal");
                    document.TextStyles.ActiveStyle = document.TextStyles["Title"];

                    Assert.Equal(0, ribbon.SetApp(app));

                    Assert.Equal(System.Drawing.FontFamily.Families.Select(f => f.Name), Field<ComboBox>(ribbon, "cboFonts").Items.Cast<string>());
                    Assert.Equal("TitleBlock", Field<ComboBox>(ribbon, "cboLabelSet").Items.Cast<string>().Last());
                    // and the document's text styles, the active one chosen.
                    var styles = Field<ComboBox>(ribbon, "cboTxtStyle");
                    Assert.Equal(new[] { "Normal", "Title" }, styles.Items.Cast<string>());
                    Assert.Equal("Title", styles.SelectedItem);
                }
            }
            finally
            {
                document.Close(false);
            }
        }
    }
}
