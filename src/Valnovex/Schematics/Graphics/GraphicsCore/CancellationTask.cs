namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    internal class CancellationTask : IDisposable
    {
        public CancellationTask()
        {
            CancellationTokenSource = new CancellationTokenSource();
        }

        internal Task Task { get; set; }

        internal CancellationTokenSource CancellationTokenSource { get; set; }

        #region Dispoable
        /// <summary>
        /// Disposes the objects referenced 
        /// by this object
        /// </summary>
        public void Dispose()
        {
            Task.Dispose();
            CancellationTokenSource.Dispose();
        }
        #endregion
    }
}
