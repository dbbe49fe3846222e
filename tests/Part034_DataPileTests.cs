using System;
using System.IO;
using InteropSPELWrappers;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.SPConnect420;
using Valnovex.BELTEVIK.StandIn;
using Xunit;

namespace Spel.Tests
{
    public class Part034_DataPileTests
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part034_DataPileTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
        }

        /// <summary>
        /// Builds a Motor filter with one criterion, attribute = value, and hands it to
        /// CreateCollection inside a navigation. It returns the items that call filled in, and a
        /// nonzero result fails the calling test.
        /// </summary>
        private static ISPItems Motors(ISPDataPile pile, string attribute, string value, string where = "")
        {
            var filter = (ISPFilter)new WelleLia.SPFilterClass();
            filter.ItemType = "Motor";
            ISPCriterion criterion = new PlantCriterion(attribute, "=", value);
            // Criteria.Add and CreateCollection take their arguments by ref, hence the locals.
            filter.get_Criteria().Add(ref criterion);
            var navigation = (ISPNavigation)new WelleLia.SPNavigationClass();
            navigation.Filter = filter;
            var items = (ISPItems)new WelleLia.SPItemsClass();
            bool parentIds = true;
            Assert.Equal(0, pile.CreateCollection(ref navigation, ref items, ref where, ref parentIds));
            return items;
        }

        [Fact]
        public void DataPileAnswersTheCoclassesNavigationFilterAndItemsWithThePlantsItems()
        {
            var pile = (ISPDataPile)new WelleLia.SPDataPileClass();
            string application = "SPEL", format = "";
            bool editMetaData = false;
            // A newly created pile opens a connection to Plant1 with return code 0; the queries
            // below go through Plant.DataPile.
            Assert.Equal(0, pile.OpenConnection("Plant1", 1033, ref application, ref editMetaData, ref format));

            ISPItems motors = Motors(Plant.DataPile, "RatedVoltage", "400");

            Assert.Equal(2, motors.Count);
            // Items are reached either by 1-based position or by their SP_ID string.
            Assert.Equal("M-101", motors[1].Attributes["ItemTag"].Value);
            Assert.Equal("Cooling fan motor", motors["M0002"].Attributes["Description"].Value);
            Assert.Equal("Motor", motors[2].ItemType.Name);
            var typeNames = new System.Collections.Generic.List<string>();
            foreach (ISPItemType type in Plant.DataPile.ISPItemTypes) typeNames.Add(type.Name);
            Assert.Equal(new[] { "Bus", "Cable", "Cell", "Connector", "Document", "Group", "LabelPersist", "LabelProperty", "Motor", "ParallelEquipment", "ParallelPlantItemJoin", "Plant", "PowerDistributionBoard", "RefCBDDrawing", "RefCable", "RefGland", "RefItemTypeStorage", "RefSynchPropertyList", "Representation", "Revision", "SmartText", "Symbol", "Task", "TaskDependency", "TaskItemProperty", "Transformer" }, typeNames);
        }

        [Fact]
        public void ElectItemWrapsAnItemReadsItsRightsAndTellsChangedAttributes()
        {
            ISPItem motor = Motors(Plant.DataPile, "SP_ID", "M0002")[1];
            SPElectItem electItem = new SPElectItemClass { WrappedSPItem = motor };

            // Changing the wrapped item's value makes the wrapper report the attribute as changed,
            // with 400 as its original value. Restoring the original values clears that.
            motor.Attributes["RatedVoltage"].Value = 690L;
            object original = null;
            int index = 0;

            Assert.Equal(SPUserRightsValue.spUserRightReadOnly, electItem.UserRightValue);
            Assert.True(electItem.IsAttributeChanged("RatedVoltage", ref original, ref index));
            Assert.Equal(400L, original);
            Assert.False(electItem.IsAttributeChanged("ItemTag", ref original, ref index));
            electItem.RestoreOriginalValues();
            Assert.False(electItem.IsAttributeChanged("RatedVoltage", ref original, ref index));
        }

        [Fact]
        public void PlantOpenedBySpelHostIsSeenThroughTheDataPileAndThroughDBConnect()
        {
            // SpelHost opens the plant file and calls DBConnect's Connect, returning 0; the motor
            // edit is then committed.
            Assert.Equal(0, SpelHost.Program.Main(new[] { "--plant", PlantFile, "Valnovex.BELTEVIK.SPConnect420.DBConnect", "Connect" }));
            ISPItem motor = Motors(Plant.DataPile, "ItemTag", "M-201")[1];
            motor.Attributes["Description"].Value = "Mixer motor";
            Assert.Equal(0, motor.Commit());

            // The DBConnect is taken from the pile's connection collection, keyed by the pile's
            // schema.
            var connections = (VBA.Collection)((WelleLia.SPDataPile)Plant.DataPile).m_SPConnections;
            object schema = Plant.DataPile.Schema;
            var connection = (DBConnect)connections.Item(ref schema);
            int columns = 0, rows = 0;
            Assert.Equal(0, connection.GetResults("SELECT Description FROM Motor WHERE SP_ID = 'M0003'", ref columns, ref rows));
            object row = null;
            // GetNextRow gives 0 with a row while rows remain, and 1 once they run out.
            Assert.Equal(0, connection.GetNextRow(ref row));
            Assert.Equal(new object[] { "Mixer motor" }, row);
            Assert.Equal(1, connection.GetNextRow(ref row));

            // Raising M0003 to 400 adds it to the two 400 V motors found in the first test, giving
            // 3.
            Assert.Equal(0, connection.ExecuteCommand("UPDATE Motor SET RatedVoltage = 400 WHERE SP_ID = 'M0003'"));
            Assert.Equal(3, Motors(Plant.DataPile, "RatedVoltage", "400").Count);
        }
    }
}
