using System;
using System.Linq;
using SpelCgfInterfaces;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.BELTEVIK.StandIn;
using Xunit;
using Factory = Valnovex.Spel.ApplicationManager.Factory;

namespace Spel.Tests
{
    /// <summary>
    /// 011's drag-drop placement and its geometry and hierarchy queries, on a drawing that the
    /// manager opened with the graphics add-in bound to the engine stand-in.
    /// </summary>
    public class Part011_DragDropQueriesTests : IDisposable
    {
        public Part011_DragDropQueriesTests()
        {
            Part093_CgfAdapterTests.StartWithGraphicsAddIn();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        private static Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineRADApplication Engine()
        {
            return (Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineRADApplication)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(Rad2dEngineApi.Started.RADApplication);
        }

        /// <summary>A symbol file dragged onto the open drawing is placed where it is dropped.</summary>
        [Fact]
        public void ASymbolFileDroppedOnTheDrawingIsPlacedAtTheDropPoint()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");

                Engine().DropOnWindow(new[] { symbolFile }, 10, 20, 1);

                var symbol = (Valnovex.Schematics.Graphics.GraphicsCore.Graphic)manager.CgfApplication.ActiveDocument.Childs.OfType<ISymbol>().Single();
                var visual = (Valnovex.RAD2D.Symbol2d)symbol.VisualGraphic;
                double x, y;
                visual.GetOrigin(out x, out y);
                Assert.Equal(new[] { 10.0, 20 }, new[] { x, y });
            }
            finally
            {
                manager.Close(true);
            }
        }
    
        /// <summary>
        /// A plant item dragged from the host's item list (the selected item, no files) onto the
        /// drawing is placed with the symbol the plant assigns to its type and associated with it.
        /// </summary>
        [Fact]
        public void APlantItemDroppedOnTheDrawingIsPlacedWithItsSymbolAndAssociated()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
                using (var command = new Mono.Data.Sqlite.SqliteCommand("INSERT INTO ItemTypeSymbol VALUES ('Transformer', 'ispCmptDocument_SLD', @p0, 'Normal', 255, 0.35, 'Solid')", Plant.Connection))
                {
                    command.Parameters.AddWithValue("@p0", symbolFile);
                    command.ExecuteNonQuery();
                }
                Factory.GetAppMgr().ShowInPropGridSPID("T0001", "Transformer", false);

                Engine().DropOnWindow(null, 30, 40, 1);

                ISymbol symbol = manager.CgfApplication.ActiveDocument.Childs.OfType<ISymbol>().Single();
                Assert.Equal("T0001", symbol.ApplicationItem.SPID);
                double x, y;
                ((Valnovex.RAD2D.Symbol2d)symbol.VisualGraphic).GetOrigin(out x, out y);
                Assert.Equal(new[] { 30.0, 40 }, new[] { x, y });
            }
            finally
            {
                manager.Close(true);
            }
        }
    
        /// <summary>A plant item dropped with Ctrl held onto a placed symbol is associated with it.</summary>
        [Fact]
        public void APlantItemDroppedWithCtrlOntoASymbolIsAssociatedWithIt()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                IGraphic symbol = manager.PlaceSymbol("SLD-003", Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer"), 10, 20);
                Factory.GetAppMgr().ShowInPropGridSPID("T0001", "Transformer", false);

                Engine().DropOnWindow(null, 10, 20, 9);

                Assert.Equal("T0001", symbol.ApplicationItem.SPID);
                Assert.Single(manager.CgfApplication.ActiveDocument.Childs.OfType<ISymbol>());
            }
            finally
            {
                manager.Close(true);
            }
        }
    
        /// <summary>Two symbols placed through the manager at (10, 20) and (40, 20), and a connector from the first to the second.</summary>
        private static IGraphic[] SymbolsAndConnector(ICgfManager manager)
        {
            string symbolFile = Part057_SymbolLabelTests.SymbolFile("_Item Type", "Transformer");
            IGraphic first = manager.PlaceSymbol("SLD-003", symbolFile, 10, 20), second = manager.PlaceSymbol("SLD-003", symbolFile, 40, 20);
            return new IGraphic[] { first, second, Part093_CgfAdapterTests.PlaceConnector(manager, symbolFile, first, second) };
        }

        /// <summary>What the drawing shows at a point: the symbol or the connector drawn there, nothing on an empty spot.</summary>
        [Fact]
        public void TheGraphicsAtAPointAreTheSymbolOrConnectorDrawnThere()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                IGraphic[] graphics = SymbolsAndConnector(manager);
                IGraphicDocument drawing = manager.CgfApplication.ActiveDocument;

                Assert.Equal(new[] { graphics[0] }, drawing.LocateAt(10, 22).Cast<IGraphic>());
                Assert.Equal(new[] { graphics[1] }, drawing.LocateAt(40, 22).Cast<IGraphic>());
                Assert.Equal(new[] { graphics[2] }, drawing.LocateAt(25, 20).Cast<IGraphic>());
                Assert.Null(drawing.LocateAt(25, 30));
            }
            finally
            {
                manager.Close(true);
            }
        }

        private static double[] ClosestPoint(IGraphic graphic, double x, double y)
        {
            object[] arguments = { graphic, x, y, 0.0, 0.0 };
            typeof(GraphicsServer).Assembly.GetType("Valnovex.Schematics.Graphics.GraphicsCore.GraphicServices").GetMethod("GetClosestPoint").Invoke(null, arguments);
            return new[] { (double)arguments[3], (double)arguments[4] };
        }

        /// <summary>The point of a symbol closest to a given one, where labels and connectors attach: on its nearest geometry.</summary>
        [Fact]
        public void TheClosestPointOfAGraphicLiesOnItsNearestGeometry()
        {
            ICgfManager manager = Part093_CgfAdapterTests.OpenedDrawing();
            try
            {
                IGraphic[] graphics = SymbolsAndConnector(manager);

                Assert.Equal(new[] { 10.0, 22 }, ClosestPoint(graphics[0], 10, 25));
                Assert.Equal(new[] { 41.0, 20 }, ClosestPoint(graphics[1], 41, 16));
            }
            finally
            {
                manager.Close(true);
            }
        }
    }
}
