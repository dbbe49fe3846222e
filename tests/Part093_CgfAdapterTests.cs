using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using RADNetLoader413;
using SpelCgfAdapter;
using SpelCgfInterfaces;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.RAD2D;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    /// <summary>
    /// The drawing manager as the host reaches it: the engine has loaded the graphics add-in
    /// (124's CgfAddin, through 043's add-in loader), which binds the graphics core to the engine;
    /// the host then asks 113's ComFactory for the manager.
    /// </summary>
    public class Part093_CgfAdapterTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part093_CgfAdapterTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
            object engineApplication = typeof(WrapperApplication).GetField("m_oComRadWrapperApplication", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Rad2dEngineApi.Started);
            var loader = new RadAddInLoader();
            Assert.True(loader.InitializeAssembly("Spel.dll", "Valnovex.Spel.Addins.CgfAddin"));
            loader.InitializeApplication(ref engineApplication);
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        [Fact]
        public void ComFactoryGivesTheManagerWhichListsTheDrawingsPlantItems()
        {
            ICgfManager manager = new SpelComFactory.ComFactory().GetCgfManager();
            Assert.Same(CgfManager.Manager, manager);
            // The drawing's graphics (sheet and graphic name) and a connector hanging on its symbol.
            foreach (string sql in new[] { "ALTER TABLE Representation ADD COLUMN SP_GraphicID TEXT", "ALTER TABLE Representation ADD COLUMN SP_ParentID TEXT",
                "ALTER TABLE Representation ADD COLUMN ItemTypeName TEXT DEFAULT 'Representation'",
                "UPDATE Representation SET SP_GraphicID = 'Sheet1 G1' WHERE SP_ID = 'P0001'", "INSERT INTO Representation VALUES ('P0003', 'D0001', '', 330, 0, 'Sheet1 C1', 'P0001', 'Representation')" })
                using (var command = new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection))
                    command.ExecuteNonQuery();

            XDocument items = XDocument.Parse(manager.GetDocumentPlantItemsXml("D0001", 0));

            Assert.Equal(new[] { "T0001 Transformer Sheet1 G1 G1", "T0001 Transformer Sheet1 C1 C1" }, items.Root.Elements("Item").Select(i => string.Join(" ", i.Attributes().Select(a => a.Value))));
        }

        [Fact]
        public void StatusValidationWithoutADrawingAnswersNo()
        {
            IStatusValidation status = new SpelComFactory.ComFactory().GetCgfManager().StatusValidation;
            Assert.False(status.HasActiveDocument());
            Assert.False(status.IsLockedDocument());
            Assert.False(status.IsAvailableForAssociate());
        }
    }
}
