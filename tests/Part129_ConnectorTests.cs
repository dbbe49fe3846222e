/*
 * Builds a connector on a new sheet, adds vertices at both ends, and connects its start to a line.
 * It then checks the vertex order and the end connections before and after SwapEnds.
 */
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.Connector;
using Xunit;

namespace Spel.Tests
{
    public class Part129_ConnectorTests
    {
        /// <summary>A connector added to a sheet through its server's dependency objects: vertices
        /// added at either end, the line its start connects to, and both after its ends are swapped.</summary>
        [Fact]
        public void AConnectorKeepsItsVerticesAndEndsAndSwapsThem()
        {
            Sheet sheet = Rad2dEngineApi.Started.RADApplication.Documents.Add().Sheets[0];
            Line2d line = sheet.Lines2d.AddBy2Points(0, 0, 10, 0);
            // The connector wraps a dependency object added to the sheet's collection for the
            // connector class.
            var connector = new Connector((DependencyObject)sheet.TagDependencyObjects(ConnectorClassConstants.ConnectorClass).Add());

            connector.AddVertex(ConnectorEndConstant.igEnd, 0, 0);
            connector.AddVertex(ConnectorEndConstant.igEnd, 5, 0);
            // Start vertices go in front and end vertices are appended. Traced: (0,0), then
            // (0,0),(5,0), then (-5,0),(0,0),(5,0).
            connector.AddVertex(ConnectorEndConstant.igStart, -5, 0);
            connector.SetConnectObject(ConnectorEndConstant.igStart, line, 0, null);
            Assert.Equal(new[] { -5.0, 0, 0, 0, 5, 0 }, Vertices(connector));
            RADObject connected, range;
            int index;
            connector.GetConnectObject(ConnectorEndConstant.igEnd, out connected, out index, out range);
            // Only the start is connected, so the end reports no object.
            Assert.Null(connected);

            // Swapping reverses the vertex list and moves the start's line connection to the end.
            connector.SwapEnds();
            Assert.Equal(new[] { 5.0, 0, 0, 0, -5, 0 }, Vertices(connector));
            connector.GetConnectObject(ConnectorEndConstant.igEnd, out connected, out index, out range);
            Assert.Equal(ObjectType.igLine2d, ((DrawingObjectBase)connected).Type);
        }

        /// <summary>
        /// GetVertices fills the count and a flat x,y array through ref arguments; every call here
        /// expects three vertices.
        /// </summary>
        private static double[] Vertices(Connector connector)
        {
            int count = 0;
            object vertices = null, statuses = null;
            connector.GetVertices(ref count, ref vertices, ref statuses);
            Assert.Equal(3, count);
            return (double[])vertices;
        }
    }
}
