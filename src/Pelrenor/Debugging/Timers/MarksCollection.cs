namespace Pelrenor.Debugging.Timers
{
    using SpelUtilities.Collections;
    using SpelUtilities.Collections.Generic;
    
    
    /// <summary>
    /// Holds a collection of Timer marks.
    /// </summary>
    public class MarksCollection : Collection<Mark>
    {
        
        /// <summary>
        /// Initializes a new instance of the MarksCollection class.
        /// </summary>
        public MarksCollection()
        {
        }
    }
    
    /// <summary>
    /// Exposes a read only wrapper on top of a source MarksCollection object.
    /// </summary>
    public class ReadOnlyMarksCollection : ReadOnlyCollection<Mark>
    {
        
        /// <summary>
        /// Creates a read only wrapper collection around the given marks collection.
        /// </summary>
        public ReadOnlyMarksCollection(MarksCollection col) :
                base(((Collection<Mark>)(col)))
        {
        }
    }
}
