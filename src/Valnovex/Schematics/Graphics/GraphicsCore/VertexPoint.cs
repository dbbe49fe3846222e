/*
 * A mutable point with X and Y coordinates and a status, the element type that ConnectionInfo
 * stores and flattens for the connector.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    internal class VertexPoint : IVertexPoint
    {
        /// <summary>
        /// X coordinate
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y coordinate
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Vertex status
        /// </summary>
        public VertexStatus VertexStatus { get; set; }
    }
}
