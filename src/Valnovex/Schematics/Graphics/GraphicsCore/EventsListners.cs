/*
 * Keeps an ordered list of listeners of type T with no duplicates and no nulls. New and Delete log
 * an info message and return instead of throwing when given null, a listener already present, or
 * one not present; only failures inside the list itself are logged and rethrown. Both enumerators
 * walk the same list, so changing it during enumeration makes the enumerator throw.
 */
using System;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;

using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class EventsListners<T> : IEventsListners<T>
    {
        private List<T> m_EventsListners;

        public EventsListners()
        {
            m_EventsListners = new List<T>();
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return m_EventsListners.GetEnumerator();
        }

        public void Delete(T Events)
        {
            try
            {
                if (Events == null)
                {
                    Logger.Log(MessageType.INFO, "Events param is null");
                    return;
                }
                else
                {
                    // Contains and Remove use T's default equality, so a listener equal to a
                    // stored one, though not the same object, is removed.
                    if (!m_EventsListners.Contains(Events))
                    {
                        Logger.Log(MessageType.INFO, "Events is not present in the collection");
                        return;
                    }
                    
                    m_EventsListners.Remove(Events);
                }

            }
            catch (System.Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public void New(T Events)
        {
            try
            {
                if (Events == null)
                {
                    Logger.Log(MessageType.INFO, "Events param is null");
                    return;
                }
                else
                {
                    if (m_EventsListners.Contains(Events))
                    {
                        Logger.Log(MessageType.INFO, "Events already present in the collection");
                        return;
                    }
                    else
                    {
                        // Appending keeps listeners in the order they were registered.
                        m_EventsListners.Add(Events);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public bool Contains(T Events)
        {
            try
            {
                return m_EventsListners.Contains(Events);
            }
            catch (System.Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public T this[int index]
        {
            get
            {
                // An out-of-range index returns default(T), null for reference types, rather than
                // throwing; for example index 3 with Count 3 gives default(T).
                if ((index < 0) || (index >= m_EventsListners.Count))
                {
                    Logger.Log(MessageType.INFO, "index is out of bound");
                    return default(T);
                }
                else
                {
                    return m_EventsListners[index];
                }
            }
        }

        public int Count
        {
            get
            {
                return m_EventsListners.Count;
            }
        }
        #region IEnumerable<T> Members

        /// <summary>
        /// Explicit generic enumerator so foreach over IEnumerable&lt;T&gt; gets typed items, in
        /// insertion order.
        /// </summary>
        System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
        {
            return m_EventsListners.GetEnumerator();
        }

        #endregion
    }
}
