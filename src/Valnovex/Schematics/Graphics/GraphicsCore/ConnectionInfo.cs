/*
 * Carries a new connection: an optional graphic at each end and the ordered vertices from side 1
 * to side 2. Update, also used by the constructor, enforces at least two vertices and assigns the
 * fields only after both checks pass. The indexer and both enumerators read that same list. The
 * two Convert methods flatten it into arrays in vertex order for the drawing API.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    /// <summary>
    /// Information for a new connection
    /// </summary>
    public sealed class ConnectionInfo : IConnectionInfo
    {
        /// <summary>
        /// Gets the side 1
        /// </summary>
        public IGraphic GraphicSide1 { get; private set; }

        /// <summary>
        /// Gets the side 2
        /// </summary>
        public IGraphic GraphicSide2 { get; private set; }

        /// <summary>
        /// Vertices from side 1 to side 2 
        /// </summary>
        public IList<IVertexPoint> Vertices { get; private set; }

        /// <summary>
        /// Gets the vertext from the collection
        /// </summary>
        /// <param name="index">Vertex index</param>
        /// <returns>Vertext of particular index</returns>
        public IVertexPoint this[int index]
        {
            get
            {
                // An out-of-range index returns null instead of throwing.
                if (index >= 0 && index < this.Vertices.Count)
                {
                    return this.Vertices[index];
                }

                return default(IVertexPoint);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConnectionInfo"/> class.
        /// </summary>
        /// <param name="graphicSide1">Selected graphic</param>
        /// <param name="graphicSide2">Suspected graphic</param>
        /// <param name="vertices">Collection of vertices</param>
        public ConnectionInfo(IGraphic graphicSide1, IGraphic graphicSide2, IList<IVertexPoint> vertices)
        {
            // Uses the same validation as Update, so a null or one-vertex list makes the
            // constructor throw.
            this.Update(graphicSide1, graphicSide2, vertices);
        }

        /// <summary>
        /// Updates with the new information.
        /// </summary>
        /// <param name="graphicSide1">Origin graphic</param>
        /// <param name="graphicSide2">Suspected graphic</param>
        /// <param name="vertices">Collection of vertices</param>
        public void Update(IGraphic graphicSide1, IGraphic graphicSide2, IList<IVertexPoint> vertices)
        {
            try
            {
                // Both checks come before any assignment, so a failed Update logs, rethrows and
                // leaves the previous sides and vertices untouched.
                if (vertices == null)
                {
                    throw new ArgumentNullException(nameof(vertices));
                }

                if (vertices.Count < 2)
                {
                    throw new ArgumentException("vertices count should be minimum of count: 2");
                }

                // Either side may be null, which leaves that end of the connector unattached.
                this.GraphicSide1 = graphicSide1;
                this.GraphicSide2 = graphicSide2;
                this.Vertices = vertices;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Specifies an iterator which can be used to iterate through the collection.
        /// </summary>
        /// <returns>Enumerator over the vertices</returns>
        IEnumerator<IVertexPoint> IEnumerable<IVertexPoint>.GetEnumerator()
        {
            // Both enumerators walk the stored vertex list directly.
            return this.Vertices.GetEnumerator();
        }

        /// <summary>
        /// Specifies an iterator which can be used to iterate through the collection.
        /// </summary>
        /// <returns>Enumerator over the vertices</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.Vertices.GetEnumerator();
        }

        /// <summary>
        /// Converts vertices to an array. obj = {v1.x, v1.y, v2.x, v2.y, ... }
        /// </summary>
        /// <returns>Array of coordinates</returns>
        public object ConvertVertices()
        {
            try
            {
                // After a successful construction the list is never null, because Update rejects
                // null.
                if (this.Vertices == null)
                {
                    Logger.Log(MessageType.INFO, "No vertices to convert");
                    return new double[0];
                }

                // The array holds two slots per vertex, and j advances twice per pass: once by the
                // pre-increment and once in the loop header. For example (0,0),(5,0),(5,4) becomes
                // {0,0,5,0,5,4}.
                double[] vertices = new double[this.Vertices.Count * 2];
                for (int i = 0, j = 0; i < this.Vertices.Count; i++, j++)
                {
                    vertices[j] = this.Vertices[i].X;
                    vertices[++j] = this.Vertices[i].Y;
                }

                return vertices;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        public object ConvertToVertexStatus()
        {
            try
            {
                if (this.Vertices == null)
                {
                    Logger.Log(MessageType.INFO, "No vertices to convert the status");
                    return new double[0];
                }

                // One status per vertex in the same order, so status i belongs to coordinates 2i
                // and 2i+1 of ConvertVertices.
                VertexStatus[] vertexStatus = new VertexStatus[this.Vertices.Count];

                for (int i = 0; i < this.Vertices.Count; i++)
                {
                    vertexStatus[i] = this.Vertices[i].VertexStatus;
                }

                return vertexStatus;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
    }
}
