using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.LocateHelper;
using Valnovex.RAD2D.Interop.RAD2D.StandIns;
using Xunit;

namespace Spel.Tests
{
    public class Part072_LocateHelperTests
    {
        /// <summary>A new sheet with a line, a circle that touches it at (5, 0), and a text far off.</summary>
        internal static Application SheetWithThreeElements()
        {
            Application app = Rad2dEngineApi.Started.RADApplication;
            Sheet sheet = app.Documents.Add().Sheets[0];
            sheet.Lines2d.AddBy2Points(0, 0, 10, 0);
            sheet.Circles2d.AddByCenterRadius(5, 1, 1);
            sheet.TextBoxes.Add(20, 20, 0);
            return app;
        }

        /// <summary>Under a point where a line and a circle meet, the locate helper finds both and
        /// steps from one to the other on each SelectPath; the one chosen is highlighted.</summary>
        [Fact]
        public void LocateFindsTheGraphicsUnderThePointAndCyclesThroughThem()
        {
            Application app = SheetWithThreeElements();
            var helper = new CLocateHelper();
            helper.Initialize(app);
            object top;

            helper.Locate(5, 0);
            Assert.True(helper.SelectPath());
            helper.GetTopGraphic(out top);
            Assert.Equal(ObjectType.igCircle2d, ((DrawingObjectBase)top).Type);
            Assert.True(helper.SelectPath());
            helper.GetTopGraphic(out top);
            Assert.Equal(ObjectType.igLine2d, ((DrawingObjectBase)top).Type);
            helper.HighlightTopGraphic();
            var engine = (EngineRADApplication)InteropUtils.NetWrapperToCOM(app);
            Assert.IsType<EngineLine2d>(engine.HighlightLists.Last().Items.Single());

            helper.Locate(30, 30);
            Assert.False(helper.GraphicsFound());
        }
    }
}
