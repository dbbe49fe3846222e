using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using SpelCgfAdapter;
using SpelCgfInterfaces;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;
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
            StartWithGraphicsAddIn();
        }

        /// <summary>The host's start on Plant1 with the drawing side started as SpelHost starts it; gives the engine's application.</summary>
        internal static object StartWithGraphicsAddIn()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
            object engineApplication = typeof(WrapperApplication).GetField("m_oComRadWrapperApplication", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Rad2dEngineApi.Started);
            SpelHost.Program.StartDrawing(engineApplication);
            return engineApplication;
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
            foreach (string sql in new[] { "UPDATE Representation SET SP_GraphicID = 'Sheet1 G1' WHERE SP_ID = 'P0001'",
                "INSERT INTO Representation VALUES ('P0003', 'D0001', '', 330, 0, 'Sheet1 C1', 'P0001')" })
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

        /// <summary>
        /// The plant's template folder with a one-sheet template, where the manager looks for it (set
        /// as on "PlantReconnected", which reaches the manager through the first test's application manager).
        /// </summary>
        /// <summary>The manager with drawing D0003 created from the single-sheet template, closed and opened again.</summary>
        internal static ICgfManager OpenedDrawing()
        {
            ICgfManager manager = new SpelComFactory.ComFactory().GetCgfManager();
            TemplateFolder(manager);
            Assert.True(manager.Create(Factory.GetBOCommon().RetrieveItem("Document", "D0003").wrappedISPItem));
            manager.Close(true);
            manager.Open("D0003", true);
            return manager;
        }

        /// <summary>Hands a notification to the manager's handler as the observer subject or the application manager would.</summary>
        internal static void Notify(ICgfManager manager, string handler, object argument)
        {
            typeof(CgfManager).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(manager, argument is Valnovex.Spel.ComponentModel.MessageEventArgs ? new[] { null, argument } : new[] { argument });
        }

        internal static string TemplateFolder(ICgfManager manager, string taggedText = "")
        {
            SynchronizationContext.SetSynchronizationContext(null);
            string templates = Path.Combine(Path.GetTempPath(), "templates");
            Directory.CreateDirectory(templates);
            File.WriteAllText(Path.Combine(templates, "Single line.spe"), "sheet Sheet1\n" + taggedText);
            manager.CgfApplication.ApplicationConfiguration.TemplatePath = templates + "\\";
            return templates;
        }

        internal static object Scalar(string sql)
        {
            using (var command = new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection))
                return command.ExecuteScalar();
        }

        [Fact]
        public void ADrawingIsCreatedOpenedSavedToItsItemClosedReopenedFromItAndDeleted()
        {
            ICgfManager manager = new SpelComFactory.ComFactory().GetCgfManager();
            TemplateFolder(manager);
            var item = Factory.GetBOCommon().RetrieveItem("Document", "D0003");

            Assert.True(manager.Create(item.wrappedISPItem));
            Assert.Equal("SLD-003", manager.Open("D0003", true));
            Assert.Equal("SLD-003", manager.GetActiveDocument().ItemTag);

            manager.Save();
            Assert.Equal("sheet Sheet1", Encoding.ASCII.GetString((byte[])Scalar("SELECT SP_DocStorage FROM Document WHERE SP_ID = 'D0003'")).Trim());
            manager.Close(true);
            Assert.False(manager.StatusValidation.HasActiveDocument());

            // The drawing comes back from the item's storage.
            Scalar("UPDATE Document SET SP_DocStorage = CAST('sheet Sheet1\nsheet Sheet2\n' AS BLOB) WHERE SP_ID = 'D0003'");
            manager.Open("D0003", true);
            string file = ((Valnovex.Schematics.Graphics.GraphicsCore.GraphicDocument)manager.CgfApplication.ActiveDocument).GraphicFileObj.FullFileName;
            Assert.Equal("sheet Sheet1\nsheet Sheet2\n", File.ReadAllText(file));
            manager.Close(true);
            manager.Delete("D0003");
            Assert.Equal(0, manager.CgfApplication.Childs.Count);
        }

        [Fact]
        public void StatusValidationAnswersForAnOpenDrawing()
        {
            ICgfManager manager = new SpelComFactory.ComFactory().GetCgfManager();
            TemplateFolder(manager);
            Assert.True(manager.Create(Factory.GetBOCommon().RetrieveItem("Document", "D0003").wrappedISPItem));
            manager.Close(true);

            manager.Open("D0003", true);
            Assert.True(manager.StatusValidation.HasActiveDocument());
            Assert.False(manager.StatusValidation.IsLockedDocument());
            Assert.False(manager.StatusValidation.IsAvailableForAssociate());
            manager.Close(true);
        }

        [Fact]
        public void StatusValidationAnswersForADrawingLockedByAnotherUser()
        {
            ICgfManager manager = new SpelComFactory.ComFactory().GetCgfManager();
            TemplateFolder(manager);
            Assert.True(manager.Create(Factory.GetBOCommon().RetrieveItem("Document", "D0003").wrappedISPItem));
            manager.Close(true);
            Scalar("UPDATE Document SET SP_LockedBy = 'OTHER\\Planner DESK-7' WHERE SP_ID = 'D0003'");

            manager.Open("D0003", true);
            Assert.True(manager.StatusValidation.HasActiveDocument());
            Assert.True(manager.StatusValidation.IsLockedDocument());
            Assert.False(manager.StatusValidation.IsAvailableForMultiPlacement());
            manager.Close(true);
        }

        /// <summary>030: the title block's fields, kept in the drawing's tagged text, are filled from the drawing's item and the plant on open.</summary>
        [Fact]
        public void TheTitleBlockIsFilledFromTheDrawingItemOnOpen()
        {
            ICgfManager manager = new SpelComFactory.ComFactory().GetCgfManager();
            TemplateFolder(manager, "tagged TaggedTxtData\tdocument\t<label><field stream=\"document\" select=\"/document/Name\"/></label>\n"
                + "tagged TaggedTxtData\tgeneral\t<label><field stream=\"general\" select=\"/general/PlantName\"/></label>\n");
            Assert.True(manager.Create(Factory.GetBOCommon().RetrieveItem("Document", "D0003").wrappedISPItem));
            manager.Close(true);
            // The drawing's item changed since (the plant counts it dirty).
            Scalar("UPDATE Document SET Name = 'Feeders A', SP_DirtyCount = 1 WHERE SP_ID = 'D0003'");

            manager.Open("D0003", true);
            string file = ((Valnovex.Schematics.Graphics.GraphicsCore.GraphicDocument)manager.CgfApplication.ActiveDocument).GraphicFileObj.FullFileName;
            string[] tagged = File.ReadAllLines(file).Where(l => l.StartsWith("tagged")).ToArray();
            manager.Close(true);

            Assert.Equal(new[] { "tagged TaggedTxtData\tdocument\t<?xml version=\"1.0\"?><document><Name>Feeders A</Name></document>", "tagged TaggedTxtData\tgeneral\t<?xml version=\"1.0\"?><general><PlantName>Plant1</PlantName></general>" }, tagged);
        }

        /// <summary>
        /// A symbol file placed on the open drawing and associated with a plant item is saved with the
        /// drawing (the engine's document and the plant's Symbol row) and comes back on reopening.
        /// </summary>
        [Fact]
        public void APlacedSymbolAssociatedWithAPlantItemIsSavedAndReopenedWithTheDrawing()
        {
            ICgfManager manager = OpenedDrawing();
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");

            IGraphic graphic = manager.PlaceSymbol("SLD-003", symbolFile, 10, 20);
            manager.AssociateItem(graphic, "T0001");
            manager.Save();
            manager.Close(true);

            manager.Open("D0003", true);
            ISymbol symbol = manager.CgfApplication.ActiveDocument.Childs.OfType<ISymbol>().Single();
            string file = ((Valnovex.Schematics.Graphics.GraphicsCore.GraphicDocument)manager.CgfApplication.ActiveDocument).GraphicFileObj.FullFileName;
            string[] lines = File.ReadAllLines(file);
            manager.Close(true);

            Assert.Equal(new[] { graphic.GID, "T0001", "TR-1" }, new[] { symbol.GID, symbol.ApplicationItem.SPID, symbol.ApplicationItem.Name });
            Assert.Equal(new[] { "sheet Sheet1", "symbol 10 20 0 1 " + graphic.GID + " " + symbolFile }, lines);
        }

        /// <summary>
        /// Symbols placed, associated and saved are the drawing's representations in the plant: its plant
        /// items XML lists each symbol's item, item type and graphic.
        /// </summary>
        [Fact]
        public void SavedSymbolsAreListedInTheDrawingsPlantItemsXml()
        {
            ICgfManager manager = OpenedDrawing();
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            IGraphic transformer = manager.PlaceSymbol("SLD-003", symbolFile, 10, 20), motor = manager.PlaceSymbol("SLD-003", symbolFile, 40, 20);
            manager.AssociateItem(transformer, "T0001");
            manager.AssociateItem(motor, "M0001");
            manager.Save();

            XDocument items = XDocument.Parse(manager.GetDocumentPlantItemsXml("D0003", 0));
            manager.Close(true);

            Assert.Equal(new[] { "T0001 Transformer " + transformer.GID, "M0001 Motor " + motor.GID },
                items.Root.Elements("Item").Select(i => i.Attribute("ID1").Value + " " + i.Attribute("ItemType").Value + " " + i.Attribute("RadName").Value));
        }

        /// <summary>
        /// The drawing side started from SpelHost's command line as the host starts it: two symbols placed on
        /// D0003 (each a duplicate the engine hands out) and associated with T0001 and M0001, saved, the drawing
        /// closed and a command loaded and unloaded, whose collections finalize the symbols' wrappers: the
        /// process exits 0 (an engine object handed out as a plain object aborted Mono there).
        /// </summary>
        [Fact]
        public void SymbolsPlacedAndAssociatedFromSpelHostAreSavedAndClosedAndTheProcessExitsCleanly()
        {
            string output = RunOnD0003FromSpelHost(symbol => " @manager PlaceSymbol=SLD-003," + symbol + ",10,20 AssociateItem=@last,T0001 @manager PlaceSymbol=SLD-003," + symbol + ",40,20 AssociateItem=@last,M0001"
                + " Save GetPlantItems=D0003 @last Count @manager Close=true RADNetLoader413.RadCommandLoader InitializeAssembly=Spel,CompositeDocumentCommands.UngroupCommand UnloadAssembly");

            Assert.Contains("Count -> 2", output);
            Assert.Contains("UnloadAssembly -> (nothing)", output);
        }

        // SpelHost run from the repository root on Plant1's D0003 with the calls given (handed the
        // transformer symbol file's path): it must exit 0 with no fatal error; what it printed.
        private static string RunOnD0003FromSpelHost(Func<string, string> calls)
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            string symbol = Path.Combine(root, "stubs/plants/symbols/Transformer.sym");
            var start = new System.Diagnostics.ProcessStartInfo("mono", "stubs/SpelHost/bin/Debug/net48/SpelHost.exe --plant stubs/plants/Plant1.sql --drawing D0003" + calls(symbol))
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var run = System.Diagnostics.Process.Start(start))
            {
                string output = run.StandardOutput.ReadToEnd();
                string errors = run.StandardError.ReadToEnd();
                run.WaitForExit();

                Assert.DoesNotContain("FATAL", errors);
                Assert.Equal(0, run.ExitCode);
                return output;
            }
        }

        /// <summary>
        /// From SpelHost's command line: a placed symbol copied and pasted on the open drawing's sheet, and
        /// differentiation run twice (it makes and deletes layers), then a collection: the sheets' and layers'
        /// wrappers finalize and the process exits 0 (a sheet or layer handed out as a plain object aborted Mono there).
        /// </summary>
        [Fact]
        public void CopyPasteAndDifferentiationFromSpelHostCollectAndTheProcessExitsCleanly()
        {
            string output = RunOnD0003FromSpelHost(symbol => " @manager PlaceSymbol=SLD-003," + symbol + ",10,20 @last Select @manager CopySelectSet Paste @last Count @manager DifferentiateGraphics DifferentiateGraphics"
                + " System.GC Collect WaitForPendingFinalizers");

            Assert.Contains("Count -> 1", output);
            Assert.Contains("WaitForPendingFinalizers -> (nothing)", output);
        }

        /// <summary>011's graphics core as the manager drives it: a placed symbol is associated, refreshed, dissociated, and deleted with its engine symbol.</summary>
        [Fact]
        public void APlacedSymbolIsAssociatedRefreshedDissociatedAndDeleted()
        {
            ICgfManager manager = OpenedDrawing();
            IGraphic symbol = manager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);
            try
            {
                manager.AssociateItem(symbol, "T0001");
                manager.RefreshDocument(true);
                Assert.Equal("TR-1", symbol.ApplicationItem.Name);
                symbol.Dissociate();
                Assert.False(symbol.IsAssociated);
                symbol.Delete();
                manager.Save();
                Assert.Empty(manager.CgfApplication.ActiveDocument.Childs.Cast<IGraphic>());
                Assert.Equal(new[] { "sheet Sheet1" }, File.ReadAllLines(((Valnovex.Schematics.Graphics.GraphicsCore.GraphicDocument)manager.CgfApplication.ActiveDocument).GraphicFileObj.FullFileName));
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>Two placed symbols, selected, are grouped under one group of the drawing and ungrouped again.</summary>
        [Fact]
        public void SelectedSymbolsAreGroupedAndUngrouped()
        {
            ICgfManager manager = OpenedDrawing();
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            IGraphic first = manager.PlaceSymbol("SLD-003", symbolFile, 10, 20), second = manager.PlaceSymbol("SLD-003", symbolFile, 40, 20);
            try
            {
                ((IGraphic2D)first).Select();
                ((IGraphic2D)second).Select();
                IGroup group = manager.GroupSelectedItems();

                Assert.Equal(new[] { group }, manager.CgfApplication.ActiveDocument.Childs.Cast<IGraphic>());
                Assert.Equal(new[] { first, second }, group.Childs.Cast<IGraphic>());

                manager.CgfApplication.ActiveDocument.SelectSet.UnGroup();
                Assert.Equal(new[] { manager.CgfApplication.ActiveDocument, manager.CgfApplication.ActiveDocument }, new[] { ((IGraphic2D)first).Parent, ((IGraphic2D)second).Parent });
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>Places a connector of the given definition file through the graphics core from the first symbol, at (10, 20), to the second, at (40, 20).</summary>
        internal static IConnector PlaceConnector(ICgfManager manager, string definitionFile, IGraphic first, IGraphic second)
        {
            var definition = (ISymbolDefinition)manager.CgfApplication.NewChild(GraphicDocumentType.SymbolDefinition);
            definition.Filename = definitionFile;
            definition.Get();
            var vertices = new[] { 10.0, 40.0 }.Select(x =>
            {
                var vertex = (IVertexPoint)Activator.CreateInstance(typeof(Valnovex.Schematics.Graphics.GraphicsCore.ConnectionInfo).Assembly.GetType("Valnovex.Schematics.Graphics.GraphicsCore.VertexPoint"), true);
                vertex.X = x;
                vertex.Y = 20;
                return vertex;
            }).ToList();
            var connector = (IConnector)manager.CgfApplication.ActiveDocument.NewChild(Graphic2DType.Connector);
            connector.Create();
            connector.Place(definition, new Valnovex.Schematics.Graphics.GraphicsCore.ConnectionInfo(first, second, vertices));
            return connector;
        }

        /// <summary>A connector is placed between two placed symbols through the graphics core: the engine connector runs through the vertices, joins the drawing, and its ends connect to the symbols.</summary>
        [Fact]
        public void AConnectorIsPlacedBetweenTwoSymbols()
        {
            ICgfManager manager = OpenedDrawing();
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            IGraphic first = manager.PlaceSymbol("SLD-003", symbolFile, 10, 20), second = manager.PlaceSymbol("SLD-003", symbolFile, 40, 20);
            try
            {
                IConnector connector = PlaceConnector(manager, symbolFile, first, second);

                var visual = (Valnovex.RAD2D.Components.Connector.Connector)((Valnovex.Schematics.Graphics.GraphicsCore.Graphic)connector).VisualGraphic;
                int count = 0;
                object points = null, statuses = null;
                visual.GetVertices(ref count, ref points, ref statuses);
                Assert.Equal(new[] { 10.0, 20, 40, 20 }, (double[])points);
                Assert.Same(connector, manager.CgfApplication.ActiveDocument.Childs.Cast<IGraphic>().Last());
                // Each end connects to the closest geometry of its symbol (the symbol file's line), at its vertex.
                var ends = new[] { Valnovex.RAD2D.Components.Connector.ConnectorEndConstant.igStart, Valnovex.RAD2D.Components.Connector.ConnectorEndConstant.igEnd }.Select(end =>
                {
                    RADObject connected, range;
                    double x, y;
                    visual.GetConnectObjectByPosition(end, out connected, out range, out x, out y);
                    return connected.GetType().Name + " " + x + " " + y;
                });
                Assert.Equal(new[] { "Line2d 10 20", "Line2d 40 20" }, ends);
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>
        /// Plant-data sync: a plant item that an open drawing shows is deleted; once the host reports
        /// the committed transaction, the manager dissociates its graphics.
        /// </summary>
        [Fact]
        public void DeletingAShownPlantItemDissociatesItsGraphicsWhenTheTransactionCommits()
        {
            ICgfManager manager = OpenedDrawing();
            IGraphic symbol = manager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);
            // The host starts one observer subject for its process, which the manager registered on when it
            // was made; each test class here starts its own: the notifications go to the manager's handlers
            // as that subject and the application manager hand them on.
            try
            {
                manager.AssociateItem(symbol, "T0001");
                var deleted = new Valnovex.Spel.Observer.Notification("PlantItemDeleted", "SPEL");
                deleted.InData.Add("ItemID", "T0001");
                deleted.InData.Add("ItemTypeName", "Transformer");
                Notify(manager, "PlantItemDeletedNotification", deleted);
                Assert.True(symbol.IsAssociated);

                Notify(manager, "ApplicationManager_OnSpelSystemMessage", new Valnovex.Spel.ComponentModel.MessageEventArgs { StrMsgID = "TransactionCommited" });

                Assert.False(symbol.IsAssociated);
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>
        /// Plant-data sync: a plant item that an open drawing shows is saved; once the host reports
        /// the committed transaction, the manager refreshes its graphics from the plant.
        /// </summary>
        [Fact]
        public void SavingAShownPlantItemRefreshesItsGraphicsWhenTheTransactionCommits()
        {
            ICgfManager manager = OpenedDrawing();
            IGraphic symbol = manager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);
            try
            {
                manager.AssociateItem(symbol, "T0001");
                var item = Factory.GetBOCommon().RetrieveItem("Transformer", "T0001").wrappedISPItem;
                item.Attributes["ItemTag"].Value = "TR-9";
                Assert.Equal(0, item.Commit());
                var saved = new Valnovex.Spel.Observer.Notification("AfterSaveItem", "SPEL");
                saved.InData.Add("item", item);
                Notify(manager, "PlantItemChangedNotification", saved);
                Assert.Equal("TR-1", symbol.ApplicationItem.Name);

                Notify(manager, "ApplicationManager_OnSpelSystemMessage", new Valnovex.Spel.ComponentModel.MessageEventArgs { StrMsgID = "TransactionCommited" });

                Assert.Equal("TR-9", symbol.ApplicationItem.Name);
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>
        /// Plant-data sync through the host: a shown plant item renamed and committed through the
        /// application manager has its label refreshed on the open drawing; renamed again and rolled
        /// back, its label stays.
        /// </summary>
        [Fact]
        public void ACommittedRenameRefreshesTheShownLabelAndARollbackLeavesIt()
        {
            ICgfManager manager = OpenedDrawing();
            // The host has one observer subject and one application manager a process, which the manager
            // registered on when it was made; each test class here starts its own, on which the manager's
            // handlers are registered as the manager registers them.
            Valnovex.Spel.ApplicationManager.IAppMgr appMgr = Factory.GetAppMgr();
            Func<Type, string, Delegate> handler = (type, name) => typeof(CgfManager).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).CreateDelegate(type, manager);
            appMgr.OnSpelSystemMessage += (EventHandler<Valnovex.Spel.ComponentModel.MessageEventArgs>)handler(typeof(EventHandler<Valnovex.Spel.ComponentModel.MessageEventArgs>), "ApplicationManager_OnSpelSystemMessage");
            new Valnovex.Spel.Observer.SubjectFactory().GetSubject().Register("AfterSaveItem", (Valnovex.Spel.Observer.OnNotifyDelegate)handler(typeof(Valnovex.Spel.Observer.OnNotifyDelegate), "PlantItemChangedNotification"));
            IGraphic symbol = manager.PlaceSymbol("SLD-003", Part011_LabelsTests.SymbolFileWith(Part011_LabelsTests.TagText), 10, 20);
            IGraphic smartText = symbol.Childs.OfType<ILabel>().Single().Childs.Cast<IGraphic>().Single();
            try
            {
                manager.AssociateItem(symbol, "T0001");
                // Saved as a user's drawing is: its graphics are then the plant's Representation rows, whose dirty counts the commit reads.
                manager.Save();
                Action<string> rename = tag =>
                {
                    appMgr.BeginTransaction();
                    var item = Factory.GetBOCommon().RetrieveItem("Transformer", "T0001");
                    item.Attributes["ItemTag"].Value = tag;
                    Factory.GetBOCommon().SaveItem(item);
                };

                rename("TR-9");
                appMgr.CommitTransaction();
                Assert.Equal("TR-9", Part011_LabelsTests.TextOf(smartText));

                rename("TR-8");
                appMgr.RollBackTransaction();
                Assert.Equal("TR-9", Part011_LabelsTests.TextOf(smartText));
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>A connector placed between two symbols is saved with the drawing (the plant's Connector row) and comes back on reopening.</summary>
        [Fact]
        public void AConnectorIsSavedAndReopenedWithTheDrawing()
        {
            ICgfManager manager = OpenedDrawing();
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            IConnector connector = PlaceConnector(manager, symbolFile, manager.PlaceSymbol("SLD-003", symbolFile, 10, 20), manager.PlaceSymbol("SLD-003", symbolFile, 40, 20));
            manager.Save();
            manager.Close(true);
            try
            {
                manager.Open("D0003", true);
                Assert.Equal(connector.GID, manager.CgfApplication.ActiveDocument.Childs.OfType<IConnector>().Single().GID);
                Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM Connector WHERE SP_DocumentID = 'D0003'"));
            }
            finally
            {
                manager.Close(true);
            }
        }

        /// <summary>
        /// Graphics selected on the drawing reach the graphics core's select set (through the engine's
        /// selection event), which decides whether grouping and dissociating are offered.
        /// </summary>
        [Fact]
        public void SelectedSymbolsCanBeGroupedAndAnAssociatedOneDissociated()
        {
            ICgfManager manager = OpenedDrawing();
            try
            {
                string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
                IGraphic first = manager.PlaceSymbol("SLD-003", symbolFile, 10, 20), second = manager.PlaceSymbol("SLD-003", symbolFile, 30, 20);
                manager.AssociateItem(first, "T0001");
                Assert.False(manager.StatusValidation.IsAvailableForGroup());

                manager.CgfApplication.ActiveDocument.SelectSet.Add((IGraphic2D)first);
                manager.CgfApplication.ActiveDocument.SelectSet.Add((IGraphic2D)second);

                Assert.Equal(2, manager.CgfApplication.ActiveDocument.SelectSet.GraphicsCount);
                Assert.True(manager.StatusValidation.IsAvailableForGroup());
                Assert.True(manager.StatusValidation.IsAvailableForDissociate());
            }
            finally
            {
                manager.Close(true);
            }
        }
    }
}
