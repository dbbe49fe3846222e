/*
 * Change notification signature carrying CollectionChangedEventArgs typed to element type t.
 */
namespace SpelUtilities.Collections.Generic
{
    public delegate void CollectionChangedEventHandler<t>(object sender, CollectionChangedEventArgs<t> e);
}
