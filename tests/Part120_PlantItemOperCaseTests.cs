/*
 * Opens the Plant2 stub plant and builds one operating-case row model for motor M0001 under the
 * Normal case. The model's shared static settings are set first: its business object, item type,
 * type name and apply flag. The test checks the values the row reads, edits brake power, then
 * saves through the business object and confirms the change with direct SQL.
 */
using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using SpelPlantItemOperCase.PresentationLayer.Models;
using SpelUtilities;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.SpelItems;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part120_PlantItemOperCaseTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant2.sql"));

        public Part120_PlantItemOperCaseTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        /// <summary>
        /// The filter is added only when an attribute is given, and the results are returned as a
        /// zero-based array of SPELItem.
        /// </summary>
        private static SPELItem[] Items(IBOCommon bo, string itemType, string attribute, string value)
        {
            var xml = new NavigationXML();
            xml.ItemType(itemType);
            if (attribute != null) xml.AddFilterItem(attribute, "=", value);
            return bo.RetrieveItems(xml.Xml).Cast<SPELItem>().ToArray();
        }

        [Fact]
        public void AnAcceptedLoadEditMarksTheRowAndIsSavedWithIt()
        {
            int connectionId = Factory.GetAppMgr().ConnectionID;
            IBOCommon bo = Valnovex.Spel.BO.Factory.BOFactory.OpenBO("EquipmentOperatingCase", connectionId);
            // These settings are static, so they apply to every row model; they are set here
            // before the row is built.
            PlantItemOperModel.BOEquipmentOperCase = bo;
            PlantItemOperModel.ItemType = Items(bo, "Motor", "SP_ID", "M0001")[0].wrappedISPItem;
            PlantItemOperModel.ItemTypeName = "Motor";
            // The apply flag is cleared so the later assertion shows that the edit itself raised
            // it.
            PlantItemOperModel.IsEnableApplyFromModel = false;
            SPELItem normal = Items(bo, "OperatingCase", "SP_ID", "OC001")[0];
            var row = new PlantItemOperModel(Items(bo, "EquipmentOperatingCase", "SP_CaseID", "OC001")[0], normal);

            Assert.Equal("Normal", row.CaseName);
            Assert.True(row.CaseIsActiveStatus);
            Assert.Equal(1, row.OperatingMode);
            Assert.Equal("Continuous", row.OperatingModeValue);
            Assert.Equal("70", row.BrakePower);

            // Assigning the unchanged value leaves the row clean; a different value marks it
            // changed and enables Apply.
            row.BrakePower = "70";
            Assert.False(row.IsRowChanged);
            row.BrakePower = "72";
            Assert.True(row.IsRowChanged);
            Assert.True(PlantItemOperModel.IsEnableApplyFromModel);

            // Apply saves the changed row's item.
            bo.SaveItem(row.SpelEquipmentOpCaseItem);
            using (var command = new SqliteCommand("SELECT BrakePower FROM EquipmentOperatingCase WHERE SP_ID = 'EOC01'", Plant.Connection))
                Assert.Equal(72.0, Convert.ToDouble(command.ExecuteScalar()));
        }
    }
}
