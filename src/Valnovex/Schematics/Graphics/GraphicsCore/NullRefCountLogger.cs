namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// For bypassing logging. Serves the purpose of the null object pattern.
    /// </summary>
    internal class NullRefCountLogger
    {
        #region methods

        /// <summary>
        /// When enabled, doesn't log
        /// </summary>
        /// <param name="referenceCount">Reference count after collection change has occurred</param>
        /// <param name="variableName">Name of the collection variable</param>
        public void Log(int referenceCount, string variableName)
        {
        }

        #endregion methods
    }
}
