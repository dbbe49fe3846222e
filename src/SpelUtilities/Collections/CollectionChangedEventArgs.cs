namespace SpelUtilities.Collections
{
    // CollectionChangedEventArgs 
    // =======================
    // defines what argument will be sent to SpelUtilities.Collections.AdvancedOrderedDictionary.CollectionChangedEventHandler
    // delegate object. this argument is the change that was made to collection, that is, 
    // the key that was added/removed 
    public class CollectionChangedEventArgs :
        Generic.CollectionChangedEventArgs<object>
    {
        /// <summary>
        /// Creates a new instance of CollectionChangedEventArgs object.
        /// </summary>
        /// <param name="eChangeType">defines what was the change in collection</param>
        /// <param name="objAffectedItem">item that has been added/removed</param>
        public CollectionChangedEventArgs(CollectionChangeType eChangeType, object objAffectedItem) :
            base(eChangeType, objAffectedItem)
        {
        }
    }
}
