/*
 * Non-generic collection change notification and the kinds of change it reports.
 */
namespace SpelUtilities.Collections
{
    /// <summary>
    /// Implicitly numbered 0 to 2, so reordering the members renumbers them.
    /// </summary>
    public enum CollectionChangeType
    {
        eAdd,
        eRemove,
        eClear
    }

    /// <summary>
    /// A delegate that allows an object to subscribe to Collection changes notifications.
    /// </summary>
    public delegate void CollectionChangedEventHandler(object sender, CollectionChangedEventArgs e);
}
