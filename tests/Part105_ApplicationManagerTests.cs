/*
 * Runs the application manager's business-object layer against the plant database. IBOCommon
 * retrieves items by navigation XML or by type and id, and creates, saves and deletes them.
 * IAppMgr wraps changes in transactions that can be rolled back and relays system messages to its
 * event. Each test opens the plant and initializes the manager in the constructor, and Dispose
 * terminates the manager.
 */
using System;
using System.IO;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.ComponentModel;
using Valnovex.Spel.SpelItems;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part105_ApplicationManagerTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part105_ApplicationManagerTests()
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

        private static string Cables(string attribute, string value, string oper = "=")
        {
            // Builds a one-condition navigation query on Cable items and returns its XML text,
            // which RetrieveItems takes as a string.
            return SpelUtilities.NavigationXML.BuildSimpleXMLNavigation("Cable", attribute, oper, value).OuterXml;
        }

        [Fact]
        public void BOCommonRetrievesCreatesSavesAndDeletesThePlantsItems()
        {
            IBOCommon bo = Factory.GetBOCommon();

            ISPELItemsCollection cables = bo.RetrieveItems(Cables("Length", "12"));
            // The plant holds two cables of length 12, which the collection-save test also relies
            // on.
            Assert.Equal(2, cables.Count);
            Assert.Equal("SWB-1", bo.RetrieveItem("Cable", "C0002").Attributes["FromItem"].ValueAsString);

            ISPELItem cable = bo.NewItem(true, "Cable");
            Assert.Equal("Cable", bo.RetrieveItem("Cable", cable.ID).Attributes["ItemTypeName"].ValueAsString);

            bo.DeleteItem(cable);
            Assert.Null(bo.RetrieveItem("Cable", cable.ID));
            // Navigating an item type the plant doesn't hold raises SPELBOException instead of
            // returning an empty collection.
            Assert.Throws<SPELBOException>(() => bo.RetrieveItems(SpelUtilities.NavigationXML.BuildSimpleXMLNavigation("Pump", "ItemTag", "=", "P-1").OuterXml));
        }

        [Fact]
        public void SavingACollectionWritesEachItemsChanges()
        {
            IBOCommon bo = Factory.GetBOCommon();
            ISPELItemsCollection cables = bo.RetrieveItems(Cables("Length", "12"));
            foreach (ISPELItem cable in cables) cable.Attributes["Length"].Value = 15.0;

            // SaveItems writes every item in the collection, so both cables move from 12 to 15 and
            // none remain at 12.
            bo.SaveItems(cables);

            Assert.Equal(0, bo.RetrieveItems(Cables("Length", "12")).Count);
            Assert.Equal(2, bo.RetrieveItems(Cables("Length", "15")).Count);
        }

        [Fact]
        public void ARolledBackTransactionLeavesThePlantAsItWas()
        {
            IAppMgr appMgr = Factory.GetAppMgr();
            IBOCommon bo = Factory.GetBOCommon();

            appMgr.BeginTransaction();
            Assert.True(appMgr.TransactionInProgress);
            string created = bo.NewItem(true, "Cable").ID;
            // Both the creation and this deletion happen inside the transaction, so the rollback
            // undoes both.
            bo.DeleteItem(bo.RetrieveItem("Cable", "C0003"));
            appMgr.RollBackTransaction();

            Assert.False(appMgr.TransactionInProgress);
            Assert.Null(bo.RetrieveItem("Cable", created));
            Assert.NotNull(bo.RetrieveItem("Cable", "C0003"));
        }

        [Fact]
        public void ASpelSystemMessageRaisesOnSpelSystemMessage()
        {
            IAppMgr appMgr = Factory.GetAppMgr();
            MessageEventArgs received = null;
            appMgr.OnSpelSystemMessage += (sender, e) => received = e;

            string param = "M0001";
            // SendMessage returns 0 and has already raised OnSpelSystemMessage with the id, the
            // ref string and the extra parameter by the time the asserts run.
            Assert.Equal(0, appMgr.SendMessage("SelectItem", ref param, 7));

            Assert.Equal("SelectItem", received.StrMsgID);
            Assert.Equal("M0001", received.StrParam);
            Assert.Equal(7, received.VarParam);
        }

        [Fact]
        public void BOFactoryRefusesConnectionZeroAndAConcreteRetrieveReadsTheItemsOwnType()
        {
            IBOFactory boFactory = Valnovex.Spel.BO.Factory.BOFactory;
            // Connection id 0 is rejected with ArgumentException; a real id comes from the
            // application manager.
            Assert.Throws<ArgumentException>(() => boFactory.OpenBO("Cable", 0));

            IBOCommon bo = boFactory.OpenBO("PlantItem", Factory.GetAppMgr().ConnectionID);
            // This overload takes an id and a flag instead of a type name, yet the item comes back
            // with the cable's Length of 42.5.
            ISPELItem cable = bo.RetrieveItem("C0001", true);

            Assert.Equal(42.5, Convert.ToDouble(cable.Attributes["Length"].Value));
        }
    }
}
