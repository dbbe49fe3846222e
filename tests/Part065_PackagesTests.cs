using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using SpelPackages;
using Valnovex.BELTEVIK.StandIn;
using SpelPackages.Import;
using SpelPackages.ImportInterface;
using Xunit;

namespace Spel.Tests
{
    public class Part065_PackagesTests
    {
        private const string Package =
            "<Export><Items>" +
            "<Item SP_ID='RC001' ItemTypeName='RefCable' ItemInfoType='MainItem'><Attributes ItemTag='NYY-3x2.5' CableFormation='3x2.5'/>" +
            "<Relations><Relation SourceSPID='RC001' DestSPID='RG001'><RelationType SourceEntity='12' SourceAttribute='SP_RefGlandSide1ID' DestEntity='11' DestAttribute='SP_ID' SourceEntityName='T_RefCable' DestEntityName='T_RefGland'/></Relation></Relations></Item>" +
            "<Item SP_ID='RG001' ItemTypeName='RefGland' ItemInfoType='SimpleItem'><Attributes ItemTag='GL-M20'/></Item>" +
            "</Items><SelectedItems><Items><Item SP_ID='RC001' IsSelected='True'/><Item SP_ID='RG001' IsSelected='False'/><Item SP_ID='XX' IsSelected='True'/></Items></SelectedItems></Export>";

        // The import's first step: the package's items, with their attributes and relations, are read
        // back through 024's item model, and only the items chosen (and present) are selected.
        [Fact]
        public void PackageItemsAreReadBackWithTheirRelationsAndOnlyChosenItemsSelected()
        {
            var doc = new XmlDocument();
            doc.LoadXml(Package);
            var reader = new ImportXmlReader(doc);
            reader.LoadItems();

            Assert.Equal(2, reader.Count);
            Assert.Equal(new[] { "RC001" }, reader.SelectedKeys.ToArray());
            ImportedItem cable = reader["RC001"];
            Assert.Equal(SpelPackages.Import.ItemInfoType.MainItem, cable.ItemInfoType);
            Assert.Equal("3x2.5", cable.Attributes["CableFormation"].Value);
            Assert.Equal("RG001", cable.Relations.Single().DestSPID);
            Assert.Equal("T_RefCable->T_RefGland", cable.Relations.Single().ToString());
            Assert.Equal(SpelPackages.Import.ItemInfoType.SimpleItem, reader["RG001"].ItemInfoType);

            // Written again, the item reads the same.
            var written = new XmlDocument();
            XmlNode node = written.AppendChild(written.CreateElement("Item"));
            cable.ToXml(node, true, false);
            Assert.Equal(doc.SelectSingleNode("Export/Items/Item").OuterXml.Replace("'", "\"").Replace(" ItemInfoType=\"MainItem\"", ""), node.OuterXml);
        }

        private static readonly string Plants = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants"));

        // As 045's export window calls it: the chosen reference cable goes into a package with the
        // glands it names and what relates to them.
        [Fact]
        public void ChosenReferenceItemsAreExportedToAPackage()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(Path.Combine(Plants, "Plant1.sql"));
            string folder = Path.Combine(Path.GetTempPath(), "Part065"), package = Path.Combine(folder, "Package.zip");
            Directory.CreateDirectory(folder);
            var sync = new SyncItems();

            Assert.Equal(0, sync.ExportRefItems("<Root><PBS Name='Plant1'/><Items><Item SP_ID='RC001' ItemType='RefCable'/></Items></Root>", Plant.DataPile, package, null));

            var doc = new XmlDocument();
            using (ZipArchive zip = ZipFile.OpenRead(package))
            using (Stream xml = zip.GetEntry("RDESyncPackage.xml").Open()) doc.Load(xml);
            Assert.Equal("MainItem", doc.SelectSingleNode("Export/Items/Item[@SP_ID='RC001']/@ItemInfoType").Value);
            Assert.Equal("RG001", doc.SelectSingleNode("Export/Items/Item[@SP_ID='RC001']/Relations/Relation/@DestSPID").Value);
            Assert.NotNull(doc.SelectSingleNode("Export/Root/PBS[@Name='Plant1']"));
        }

        // The exporter given only a builder queries the builder's data pile for the reference cable Cable-2.
        [Fact]
        public void ReferenceCablesExportThroughTheBuildersDataPile()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(Path.Combine(Plants, "Plant1.sql"));
            Scalar("INSERT INTO RefCable (SP_ID, ItemTag) VALUES ('RC009', 'Cable-2')");

            XmlDocument doc = new ExportRefCables(new Pelrenor.Items.MainItem.MainItemBuilder(Plant.DataPile)).ExportAll();

            Assert.NotNull(doc.SelectSingleNode("Export/Items/Item[@SP_ID='RC009']"));
        }

        // As 045's windows call them: the cable chosen in Plant1 goes into a package, and the package,
        // imported into Plant2, brings the cable and the glands it names.
        [Fact]
        public void AnExportedPackageImportsIntoAnotherPlantWithItsRelatedItems()
        {
            SpelHost.ComRuntime.Register();
            string package = ExportFromPlant1("RC001");

            Plant.Open(Path.Combine(Plants, "Plant2.sql"));
            var doc = new XmlDocument();
            using (ZipArchive zip = ZipFile.OpenRead(package))
            using (Stream xml = zip.GetEntry("RDESyncPackage.xml").Open()) doc.Load(xml);
            var sync = new SyncItems();

            Assert.Equal(0, sync.ImportRefItems(doc, package, Plant.DataPile, null));

            Assert.Equal("3x2.5", Scalar("SELECT CableFormation FROM RefCable WHERE SP_ID = 'RC001'"));
            Assert.Equal("RG002", Scalar("SELECT SP_RefGlandSide2ID FROM RefCable WHERE SP_ID = 'RC001'"));
            Assert.Equal("GL-M20", Scalar("SELECT group_concat(ItemTag) FROM RefGland"));
        }

        // 045's CommonUtils asks for the items related to an item: the gland the reference cable
        // names, and what relates to that in turn (the cables using it, their other glands).
        [Fact]
        public void RelatedItemsOfAnItemAreTheItemsItsRelationsReach()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(Path.Combine(Plants, "Plant1.sql"));

            XmlDocument related = new SyncItems().GetRelatedItems("RC001", "RefCable", Plant.DataPile, false);

            Assert.Equal("RG001", related.SelectSingleNode("Export/Items/Item[@SP_ID='RC001']/Relations/Relation/@DestSPID").Value);
            Assert.Equal(new[] { "C0001", "C0002", "RC001", "RC002", "RG001", "RG002" },
                related.SelectNodes("Export/Items/Item/@SP_ID").Cast<XmlNode>().Select(n => n.Value).OrderBy(v => v).ToArray());
        }

        // Each chosen item is imported in its own transaction: one the plant can't hold (no Cable
        // here) is rolled back alone and the import reports partial success; an item already in the
        // plant is not inserted again; and no data pile is a failure with its message.
        [Fact]
        public void ImportSkipsItemsThePlantHoldsAndRollsBackOnlyTheItemThatFails()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(Path.Combine(Plants, "Plant2.sql"));
            var doc = new XmlDocument();
            doc.LoadXml(Package.Replace("<Item SP_ID='XX' IsSelected='True'/>", "<Item SP_ID='C9' IsSelected='True'/>")
                .Replace("</Items><SelectedItems>", "<Item SP_ID='C9' ItemTypeName='Cable' ItemInfoType='MainItem'><Attributes ItemTag='C-900'/></Item></Items><SelectedItems>"));
            var sync = new SyncItems();

            Assert.Equal(1, sync.ImportRefItems(doc, null, Plant.DataPile, null));
            Assert.Equal(0, sync.ImportRefItems(Package, null, Plant.DataPile, null));

            Assert.Equal("RC001:NYY-3x2.5,RG001:GL-M20", Scalar("SELECT group_concat(SP_ID || ':' || ItemTag) FROM (SELECT SP_ID, ItemTag FROM RefCable UNION ALL SELECT SP_ID, ItemTag FROM RefGland)"));
            // A chosen drawing whose file the package doesn't hold is not a success.
            Assert.Equal(2, sync.ImportRefItems(Package.Replace("</Items><SelectedItems><Items>",
                "<Item SP_ID='DR1' ItemTypeName='RefCBDDrawing' ItemInfoType='SimpleItem'><Attributes Name='T-1' SP_DocStorage='DR1.dwg'/></Item></Items><SelectedItems><Items><Item SP_ID='DR1' IsSelected='True'/>"), null, Plant.DataPile, null));
            Assert.Equal(2, sync.ImportRefItems(doc, null, "no data pile", null));
            Assert.Equal("Invalid DataPile object", sync.LastErrorMessage);
        }

        internal static string ExportFromPlant1(string id)
        {
            Plant.Open(Path.Combine(Plants, "Plant1.sql"));
            string folder = Path.Combine(Path.GetTempPath(), "Part065"), package = Path.Combine(folder, "Import.zip");
            Directory.CreateDirectory(folder);
            string selection = "<SelectedItems><PBS Name='Plant1'/><Items><Item SP_ID='" + id + "' ItemType='RefCable' IsMandatory='False' IsSelected='True'/></Items></SelectedItems>";
            Assert.Equal(0, new SyncItems().ExportRefItems(selection, Plant.DataPile, package, null));
            return package;
        }

        internal static string Scalar(string sql)
        {
            using (var command = new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection)) return Convert.ToString(command.ExecuteScalar());
        }
    }
}
