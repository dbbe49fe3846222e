/*
 * Checks the rules for pairing items as parallel equipment and for joining a pair with a cable, on
 * plant 1 of the plant database. The constructor opens the plant, starts the observer hub,
 * installs the business-object and parallel-object factories, initializes the latter and opens the
 * parallel object for plant 1; Dispose terminates that factory. Two tests change a cable through
 * the host's business-object dispatcher instead, and check that its save or delete event updates
 * the parallel branches.
 */
using System;
using System.IO;
using System.Linq;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.BO.ParallelEquipments;
using Xunit;

namespace Spel.Tests
{
    public class Part023_ParallelEquipmentsTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        private readonly IPBOCommon m_pbo;

        /// <summary>As the start does: the observer hub, the factories 105's Factory.Initialize installs, then 023's item events.</summary>
        public Part023_ParallelEquipmentsTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            // Both factories are installed before PBOFactory.Initialize runs.
            Valnovex.Spel.BO.Factory.BOFactory = new Valnovex.Spel.ApplicationManager.BOFactory();
            Valnovex.Spel.BO.Factory.PBOFactory = new PBOFactory();
            PBOFactory.Initialize();
            // Plant 1 here matches the PlantConnection(1) that the dispatcher's objects use below.
            m_pbo = Valnovex.Spel.BO.Factory.PBOFactory.OpenPBO(1);
        }

        public void Dispose() => PBOFactory.Terminate();

        [Fact]
        public void ParallelItemsUpToTwoPerItemAndTheChainOfAnItem()
        {
            // T0001 gets one In and one Out partner; a third partner is refused, so two is the
            // limit per item.
            var first = m_pbo.CreateNewParallelItem("T0001", "T0002", ElectricalFlowDirection.In);
            m_pbo.CreateNewParallelItem("T0001", "T0003", ElectricalFlowDirection.Out);

            Assert.Equal("T0002", first.Attributes["SP_Item2ID"].ValueAsString);
            Assert.True(m_pbo.IsParallelEquipment("T0003"));
            Assert.Throws<ItemAlreadyConnectedToMaxItemsException>(() => m_pbo.CreateNewParallelItem("T0001", "T0004", ElectricalFlowDirection.In));
            IParallelEquipmentsList ofItem = m_pbo.ReadChainOfItem("T0001", false).FindItemParallelInfo("T0001");
            // Each pair prints as two names joined by ->; the list is sorted so the check does not
            // depend on its order.
            Assert.Equal(new[] { "TR-1->TR-2", "TR-1->TR-3" }, ofItem.Select(p => p.ToString()).OrderBy(s => s));
        }

        [Fact]
        public void ACableSavedIntoAGroupGetsTheGroupsBranchThroughTheItemEvent()
        {
            var parallel = m_pbo.CreateNewParallelItem("T0001", "T0002", ElectricalFlowDirection.In);
            // Joins the pair through cable C0003 at T0001; C0004 starts outside any branch.
            m_pbo.CreateNewParallelJoin(parallel.ID, "C0003", "T0001");
            Assert.False(m_pbo.IsInParallelBranch("C0004"));

            // The host's business-object server saves the cable and raises AfterSaveItem.
            var cables = ((InteropSPELBusinessInf.IBODispatcher)Microsoft.VisualBasic.Interaction.CreateObject("SPELBO.BODispatcher")).OpenBO("Cable");
            cables.PlantConnection(1);
            Valnovex.BELTEVIK.ISPItems found = null;
            Assert.Equal(0, cables.RetrieveISPItems(ref found, SpelUtilities.NavigationXML.BuildSimpleXMLNavigation("Cable", "SP_ID", "=", "C0004").OuterXml));
            // Moving C0004 into group G1 is the only change before the save.
            found[1].Attributes["SP_PlantItemGroupID"].Value = "G1";
            Assert.Equal(0, cables.SaveISPItems(found, 1, false));

            Assert.True(m_pbo.IsInParallelBranch("C0004"));
        }

        [Fact]
        public void DeletingACableInABranchDeletesItsJoinsThroughTheItemEvent()
        {
            var parallel = m_pbo.CreateNewParallelItem("T0001", "T0002", ElectricalFlowDirection.In);
            m_pbo.CreateNewParallelJoin(parallel.ID, "C0003", "T0001");
            Assert.True(m_pbo.IsInParallelBranch("C0003"));

            // The host's business-object server deletes the cable and raises AfterDeleteItem.
            var cables = ((InteropSPELBusinessInf.IBODispatcher)Microsoft.VisualBasic.Interaction.CreateObject("SPELBO.BODispatcher")).OpenBO("Cable");
            cables.PlantConnection(1);
            Valnovex.BELTEVIK.ISPItems found = null;
            Assert.Equal(0, cables.RetrieveISPItems(ref found, SpelUtilities.NavigationXML.BuildSimpleXMLNavigation("Cable", "SP_ID", "=", "C0003").OuterXml));
            // Deleting the cable removes its joins, yet the pair that T0001 belongs to stays, as
            // the two checks below show.
            Assert.Equal(0, cables.DeleteItems(found, true));

            Assert.False(m_pbo.IsInParallelBranch("C0003"));
            Assert.True(m_pbo.IsParallelEquipment("T0001"));
        }

        [Fact]
        public void DirectionsAndItemTypesFollowTheRules()
        {
            // Out is refused for T0001 with B0001 while In is accepted below; once that pair
            // exists, the same two items in the other order are refused as a repeat.
            Assert.Throws<DirectionNotAllowedException>(() => m_pbo.CreateNewParallelItem("T0001", "B0001", ElectricalFlowDirection.Out));
            Assert.Throws<ItemTypeNotAllowedException>(() => m_pbo.CreateNewParallelItem("M0001", "T0001", ElectricalFlowDirection.In));
            Assert.Throws<ItemCannotBeParallelWithItSelfException>(() => m_pbo.CreateNewParallelItem("T0001", "T0001", ElectricalFlowDirection.In));
            m_pbo.CreateNewParallelItem("T0001", "B0001", ElectricalFlowDirection.In);
            Assert.Throws<CombinationAlreadyExistException>(() => m_pbo.CreateNewParallelItem("B0001", "T0001", ElectricalFlowDirection.In));
        }

        [Fact]
        public void AJoinNeedsExactlyOneCable()
        {
            var parallel = m_pbo.CreateNewParallelItem("T0001", "T0002", ElectricalFlowDirection.In);
            // A join must hold exactly one cable: none (T0003 and T0001) and two (C0003 and C0004)
            // fail alike.
            Assert.Throws<ParallelJoinDoNotIncludeCable>(() => m_pbo.CreateNewParallelJoin(parallel.ID, "T0003", "T0001"));
            Assert.Throws<ParallelJoinDoNotIncludeCable>(() => m_pbo.CreateNewParallelJoin(parallel.ID, "C0003", "C0004"));
            // A motor may not be in a join; its refusal names it, also once serialized.
            var refused = Assert.Throws<ItemCannotBeInParallelJoin>(() => m_pbo.CreateNewParallelJoin(parallel.ID, "C0003", "M0001"));
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, refused);
            stream.Position = 0;
            Assert.Equal(refused.Message, ((Exception)formatter.Deserialize(stream)).Message);
        }
    }
}
