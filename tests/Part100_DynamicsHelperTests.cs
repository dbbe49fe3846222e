/*
 * Tests the dynamics helper, which draws an outline of elements while they are dragged. After
 * Initialize, the outline is read from the last dynamics display the engine's interop application
 * holds, written as text such as "line x1 y1 x2 y2" or "circle cx cy r". Moves, rotations, mirrors
 * and scales change only the outline, never the elements, and EndDynamics empties it. Two further
 * facts cover the layer filter and which object kinds count as having their own outline geometry.
 */
using System;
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

        /// <summary>The outline of a line on a sheet follows the drag: moved, then turned about the
        /// drag point, while the line itself stays; ending the dynamics clears the outline.</summary>
        [Fact]
        public void DragOutlineFollowsTheMovedPointsAndLeavesTheLine()
        {
            Application app = Rad2dEngineApi.Started.RADApplication;
            // The managed Application is unwrapped to its COM object, which is the only way to
            // reach DynamicsDisplays.
            var engine = (Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineRADApplication)InteropUtils.NetWrapperToCOM(app);
            Line2d line = app.Documents.Add().Sheets[0].Lines2d.AddBy2Points(0, 0, 10, 0);
            var helper = new CDynamicsHelper();
            helper.Initialize(app);
            // This is read after Initialize, and the test relies on the most recent display
            // belonging to this helper.
            var display = engine.DynamicsDisplays.Last();

            helper.StartDynamics(line, 0, 0);
            Assert.Equal(new[] { "line 0 0 10 0" }, display.Shown);
            // Moving the drag point from (0,0) to (5,5) shifts both ends by (5,5): 0 0 10 0
            // becomes 5 5 15 5.
            helper.MoveTo(5, 5);
            Assert.Equal(new[] { "line 5 5 15 5" }, display.Shown);
            // The line turns by π/2 about the drag point, now at (5,5). The far end, 10 along x,
            // ends up 10 along y at (5,15).
            helper.RotateTo(Math.PI / 2);
            Assert.Equal(new[] { "line 5 5 5 15" }, display.Shown);
            // The real line keeps its original coordinates; only the outline moved.
            Assert.Equal("line 0 0 10 0", InteropUtils.NetWrapperToCOM(line).ToString());

            helper.EndDynamics();
            Assert.Empty(display.Shown);
        }

        /// <summary>The outline of a line placed by point, angle and length and of a circle is
        /// mirrored about the axis through the drag point, then scaled about it.</summary>
        [Fact]
        public void DragOutlineMirrorsAndScalesLinesAndCircles()
        {
            Application app = Rad2dEngineApi.Started.RADApplication;
            var engine = (Valnovex.RAD2D.Interop.RAD2D.StandIns.EngineRADApplication)InteropUtils.NetWrapperToCOM(app);
            Sheet sheet = app.Documents.Add().Sheets[0];
            Circle2d circle = sheet.Circles2d.AddByCenterRadius(5, 3, 1);
            var helper = new CDynamicsHelper();
            helper.Initialize(app);
            var display = engine.DynamicsDisplays.Last();

            // A line from the origin at angle π/2 with length 10 ends at (0,10). The drag point is
            // the origin.
            helper.StartDynamicsCollection(new System.Collections.ObjectModel.Collection<RADObject> { sheet.Lines2d.AddByPointAngleLength(0, 0, Math.PI / 2, 10), circle }, 0, 0, 0, true);
            Assert.Equal(new[] { "line 0 0 0 10", "circle 5 3 1" }, display.Shown);
            // A mirror at angle 0 reflects about the x axis through the drag point, which negates
            // y. The line end (0,10) goes to (0,-10) and the circle centre (5,3) to (5,-3); the
            // radius stays 1.
            helper.MirrorTo(0);
            Assert.Equal(new[] { "line 0 0 0 -10", "circle 5 -3 1" }, display.Shown);
            // Scaling by 2 about the origin doubles every coordinate and the radius: (0,-10) goes
            // to (0,-20), and the circle becomes centre (10,-6) with radius 2.
            helper.ScaleTo(2);
            Assert.Equal(new[] { "line 0 0 0 -20", "circle 10 -6 2" }, display.Shown);
        }

        [Fact]
        public void LayerFilterPassesOnlyTheLayersAskedFor()
        {
            // While the list is empty, every layer passes.
            CDisplayLayers layers = new CDynamicsHelper().DisplayLayers;
            Assert.True(layers.Find(new LayeredElement { Layer = "Notes" }));

            // Once names are added, only those layers pass. ToArray returns the names in the order
            // they were added.
            layers.Add("Pipes");
            layers.Add("Valves");
            Assert.True(layers.Find(new LayeredElement { Layer = "Valves" }));
            Assert.False(layers.Find(new LayeredElement { Layer = "Notes" }));
            Assert.Equal(new[] { "Pipes", "Valves" }, layers.ToArray());

            // Clearing the list brings back the pass-all behaviour.
            layers.Clear();
            Assert.True(layers.Find(new LayeredElement { Layer = "Notes" }));
        }

        [Fact]
        public void OnlyCurveKindsGiveTheirOwnOutlineGeometry()
        {
            // The eight curve kinds report their own geometry, while symbols, groups, text boxes
            // and linear patterns do not. Each kind's name is passed as the assertion message so a
            // failure shows which kind broke.
            var helper = new CDynamicsHelper();
            foreach (var kind in new[] { ObjectType.igArc2d, ObjectType.igBoundary2d, ObjectType.igBsplineCurve2d, ObjectType.igCircle2d,
                ObjectType.igFittedCurve2d, ObjectType.igEllipse2d, ObjectType.igLine2d, ObjectType.igLineString2d })
                Assert.True(helper.HasGeometryType(kind), kind.ToString());
            foreach (var kind in new[] { ObjectType.igSymbol2d, ObjectType.igGroup, ObjectType.igTextBox, ObjectType.igLinearPattern })
                Assert.False(helper.HasGeometryType(kind), kind.ToString());
        }
    }
}
