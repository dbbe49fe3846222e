/*
 * Checks that the SPEL item factory wraps a Motor item read from the stub plant database and
 * exposes its attributes as typed values. The constructor registers the COM runtime and opens the
 * plant file, and Motor then fetches one item by its SP_ID through a filter, a navigation and a
 * collection. The test compares the wrapper's ID, type name and attribute conversions against that
 * item, and checks that asking the factory twice for the same item gives back the same wrapper.
 */
using System;
using System.IO;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.SpelItems;
using Xunit;

namespace Spel.Tests
{
    public class Part094_SpelItemsTests
    {
        /// <summary>
        /// Resolved four directories up from the test binary's folder, so it depends on where the
        /// build output sits relative to the stubs folder.
        /// </summary>
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        /// <summary>
        /// xUnit builds a new instance for each fact, so registration and opening the plant happen
        /// before every test.
        /// </summary>
        public Part094_SpelItemsTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
        }

        private static ISPItem Motor(string id)
        {
            var filter = (ISPFilter)new WelleLia.SPFilterClass();
            filter.ItemType = "Motor";
            // The filter matches only the Motor whose SP_ID equals id; Add takes the criterion by
            // ref to fit the COM signature.
            ISPCriterion criterion = new PlantCriterion("SP_ID", "=", id);
            filter.get_Criteria().Add(ref criterion);
            var navigation = (ISPNavigation)new WelleLia.SPNavigationClass();
            navigation.Filter = filter;
            var items = (ISPItems)new WelleLia.SPItemsClass();
            string where = "";
            bool parentIds = true;
            // CreateCollection reports success as 0, and the item is read only after that is
            // asserted.
            Assert.Equal(0, Plant.DataPile.CreateCollection(ref navigation, ref items, ref where, ref parentIds));
            // The collection is indexed from 1, so this is the first match.
            return items[1];
        }

        [Fact]
        public void WrapsPlantItemsOneWrapperPerItemWithTypedAttributeValues()
        {
            ISPItem item = Motor("M0003");
            ISPELItem motor = Factory.CreateSPELItem(item);

            Assert.Same(motor, Factory.CreateSPELItem(item));
            Assert.Equal("M0003", motor.ID);
            Assert.Equal("Motor", motor.ItemTypeName);
            Assert.Equal("M-201", motor.Attributes["ItemTag"].ValueAsString);
            Assert.Equal(690, motor.Attributes["RatedVoltage"].ValueAsInt);
            Assert.False(motor.Attributes["RatedVoltage"].IsValueNull);

            // The value is written on the plant item and read back through the wrapper, so the
            // wrapper is expected to see the change.
            item.Attributes["Description"].Value = "2026-12-18";
            Assert.Equal(new DateTime(2026, 12, 18), motor.Attributes["Description"].ValueAsDateTime);
            item.Attributes["Description"].Value = "not a date";
            // Text that does not parse as a date gives DateTime.MinValue instead of throwing.
            Assert.Equal(DateTime.MinValue, motor.Attributes["Description"].ValueAsDateTime);

            Assert.NotSame(motor, Factory.CreateSPELItem(Motor("M0001")));
        }
    }
}
