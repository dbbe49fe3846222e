using System;
using System.IO;
using System.Linq;
using System.Xml;
using Pelrenor.Items.MainItem;
using Pelrenor.Items.MainItem.ItemsRelations;
using Plant = Valnovex.BELTEVIK.StandIn.Plant;
using Xunit;

namespace Spel.Tests
{
    public class Part024_MainItemTests
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part024_MainItemTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
        }

        // As 065's Exporter builds it: the reference cable, the glands its sides name, and what
        // relates to those in turn; disposed, the builder and its plant release the data pile.
        [Fact]
        public void AnItemGraphIsBuiltForExportAndReadBackFromXml()
        {
            var doc = new XmlDocument();
            XmlNode root = doc.AppendChild(doc.CreateElement("Items"));
            var builder = new MainItemBuilder(Plant.DataPile);
            Assert.Equal("RC001", builder.AddMainItem("RC001", "RefCable").SP_ID);
            builder.ToXml(root, true, true);

            var items = root.SelectNodes("Item").Cast<XmlNode>().Select(node => { var item = new IRItem(); item.FromXml(node); return item; }).ToList();
            Assert.Equal(new[] { "C0001", "C0002", "RC001", "RC002", "RG001", "RG002" }, items.Select(i => i.SP_ID).OrderBy(id => id));
            Assert.Equal("MainItem", root.SelectSingleNode("Item[@SP_ID='RC001']/@ItemInfoType").Value);
            IRItem cable = items.Single(i => i.SP_ID == "RC001");
            Assert.Equal("3x2.5", cable.Attributes["CableFormation"].Value);
            IRRelation gland = cable.Relations.Single();
            Assert.Equal("RG001", gland.DestSPID);
            Assert.Equal("T_RefCable->T_RefGland", gland.ToString());
            Assert.Equal(new[] { "SP_RefGlandSide1ID", "SP_RefGlandSide2ID" }, cable.RelationsTypes.Select(t => t.SourceAttribute));

            var plant = builder.Plant;
            builder.Dispose();
            Assert.Null(plant.DataPile);
        }

        // As the exporter and importer ask for an item: by its ID from a view of several types,
        // the item comes back from its own type's view, with that type's attributes.
        [Fact]
        public void AnItemAskedForFromAViewComesBackAsItsConcreteType()
        {
            var item = Pelrenor.Items.MainItem.PlantNavigation.Navigation.GetItemByID("M0001", "PlantItem", (Valnovex.BELTEVIK.ISPDataPile)Plant.DataPile, true);
            Assert.Equal("Motor", item.WrappedISPItem.ItemType.Name);
            Assert.True(item.ContainsAttribute("RatedPower"));
        }
    }
}
