namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Layers stub class.
    /// Allows uniform method calls in macro mode and UI mode. 
    /// </summary>
    internal class LayersStub
    {
        /// <summary>
        /// Parameterless constructor needed for the classes not having a
        /// CCAbstractFactory just so that they don't fail in stubs mode. 
        /// </summary>
        public LayersStub()
        {
        }
    }
}
