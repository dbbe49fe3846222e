/*
 * Locates elements with a rectangular fence and then with a polygon fence on the three-element
 * sheet from the locate-helper tests. Each fence runs twice: once with the inside-only flag on and
 * once with it off. Found reads the located leaf nodes back as element types, in the order the
 * helper returns them.
 */
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.FenceLocateHelper;
using Xunit;

namespace Spel.Tests
{
    public class Part115_FenceLocateHelperTests
    {
        /// <summary>A fence, a rectangle or a polygon, takes the elements inside it, or with insideOnly off, those it crosses too.</summary>
        [Fact]
        public void FenceLocateTakesTheElementsInsideOrCrossingTheFence()
        {
            object app = Part072_LocateHelperTests.SheetWithThreeElements();
            var helper = new CFenceLocateHelper();
            helper.Initialize(ref app);

            // The same rectangle is used both times: only the circle lies wholly inside it, and
            // with the flag off the line it crosses is taken as well.
            helper.FenceLocate(-1, -1, 8, 3, true);
            Assert.Equal(new[] { ObjectType.igCircle2d }, Found(helper));
            helper.FenceLocate(-1, -1, 8, 3, false);
            Assert.Equal(new[] { ObjectType.igLine2d, ObjectType.igCircle2d }, Found(helper));

            // Four x,y pairs, (5,-1), (8,1.5), (5,4) and (2,1.5), form the diamond; the 4 passed
            // below is the vertex count.
            double[] diamond = { 5, -1, 8, 1.5, 5, 4, 2, 1.5 };
            helper.PolygonFenceLocate(4, ref diamond, true);
            Assert.Equal(new[] { ObjectType.igCircle2d }, Found(helper));
            helper.PolygonFenceLocate(4, ref diamond, false);
            Assert.Equal(new[] { ObjectType.igLine2d, ObjectType.igCircle2d }, Found(helper));
        }

        /// <summary>
        /// The leaf nodes are indexed from zero up to Count, so the returned array keeps the
        /// helper's order, and the assertions compare in that order.
        /// </summary>
        private static ObjectType[] Found(CFenceLocateHelper helper)
        {
            LocateNodes nodes = helper.GetLeafNodes();
            return Enumerable.Range(0, nodes.Count).Select(i => ((DrawingObjectBase)nodes[i]).Type).ToArray();
        }
    }
}
