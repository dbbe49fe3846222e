/*
 * Read-only view over the non-generic object collection, forwarding construction.
 */
namespace SpelUtilities.Collections
{
    public class ReadOnlyCollection : Generic.ReadOnlyCollection<object>
    {
        public ReadOnlyCollection(Collection col) : base(col) { }
    }
}
