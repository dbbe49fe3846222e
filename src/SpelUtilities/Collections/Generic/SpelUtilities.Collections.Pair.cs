/*
 * Holds a fixed pair of values: only the constructor assigns them, since the setters and the
 * parameterless constructor are private.
 */
namespace SpelUtilities.Collections.Generic
{
    /// <summary>
    /// represents a class wrapper for two related objects similar to KeyValue pairs.
    /// </summary>
    public class Pair<tKey, tValue>
    {        
        private Pair() { }
        public Pair(tKey Key, tValue Value)
        {
            m_Key = Key;
            m_Value = Value;
        }

        private tKey m_Key;
        public tKey Key
        {
            get { return m_Key; }
            private set { m_Key= value; }
        }

        private tValue m_Value;
        public tValue Value
        {
            get { return m_Value; }
            private set { m_Value = value; }
        }

        public override string ToString()
        {
           // Pair(1, "a") prints as "1, a"; both parts must be non-null because ToString is called
           // on each.
           return  Key.ToString() + ", " + Value.ToString();
        }
    }

  

}
