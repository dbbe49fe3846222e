/*
 * Declares an empty internal class that holds no state.
 */
namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Stub class for the type ObjectCollection.
    /// </summary>
    internal class ObjectCollectionStub
    {
        /// <summary>
        /// Takes no arguments and does nothing.
        /// </summary>
        public ObjectCollectionStub() { }
    }
}
