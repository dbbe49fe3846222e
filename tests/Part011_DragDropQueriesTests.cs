using System;
using System.Linq;
using SpelCgfInterfaces;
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
    }
}
