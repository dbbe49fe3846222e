using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.DynamicsHelper;
using Xunit;

namespace Spel.Tests
{
    public class Part100_DynamicsHelperTests
    {
        /// <summary>An element as the layer filter reads it: by its Layer name.</summary>
        public class LayeredElement
        {
            public string Layer { get; set; }
        }

        [Fact]
        public void LayerFilterPassesOnlyTheLayersAskedFor()
        {
            CDisplayLayers layers = new CDynamicsHelper().DisplayLayers;
            Assert.True(layers.Find(new LayeredElement { Layer = "Notes" }));

            layers.Add("Pipes");
            layers.Add("Valves");
            Assert.True(layers.Find(new LayeredElement { Layer = "Valves" }));
            Assert.False(layers.Find(new LayeredElement { Layer = "Notes" }));
            Assert.Equal(new[] { "Pipes", "Valves" }, layers.ToArray());

            layers.Clear();
            Assert.True(layers.Find(new LayeredElement { Layer = "Notes" }));
        }

        [Fact]
        public void OnlyCurveKindsGiveTheirOwnOutlineGeometry()
        {
            var helper = new CDynamicsHelper();
            foreach (var kind in new[] { ObjectType.igArc2d, ObjectType.igBoundary2d, ObjectType.igBsplineCurve2d, ObjectType.igCircle2d,
                ObjectType.igFittedCurve2d, ObjectType.igEllipse2d, ObjectType.igLine2d, ObjectType.igLineString2d })
                Assert.True(helper.HasGeometryType(kind), kind.ToString());
            foreach (var kind in new[] { ObjectType.igSymbol2d, ObjectType.igGroup, ObjectType.igTextBox, ObjectType.igLinearPattern })
                Assert.False(helper.HasGeometryType(kind), kind.ToString());
        }
    }
}
