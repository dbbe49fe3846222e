/*
 * Enumerates Balloons while holding only a position and a reference to the collection. MoveNext
 * re-reads Count and advances the position, and Current fetches the item through the collection's
 * indexer on every read. It derives from MarshalByRefObject and has an unlimited lease, so a
 * remote caller can keep enumerating through a proxy for as long as it holds one.
 */
using System.Collections;
using System.Collections.Generic;
using Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D
{
    public partial class Balloons
    {
        private class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject
           , IEnumerator<TItemClass>, IEnumerator
           where TItemClass : Balloon
           where TItemCollectionClass : Balloons
        {
            // To make sure we don't return any null elements if a collection permits null elements
            System.Boolean m_bCheckForNullElement;

            // This denotes which element in the collection is refereced.
            private int m_Index;

            // This is the collection.
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// With no lease expiry, a proxy held during a long enumeration is never disconnected
            /// by the remoting lifetime service.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                // Null returned to indicate an infinite lifetime.
                return null;
            }

            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
                : base()
            {
                // Starts before the first item; MoveNext increments first, so its first call lands
                // on index 0.
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }


            #region IEnumerator Members

            public TItemClass Current
            {
                get
                {
                    // Each read goes through the collection indexer, which asks COM for item
                    // m_Index + 1; reading before the first MoveNext passes -1 and raises
                    // RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            public void Dispose()
            {
                // After this, the collection reference is null, so further MoveNext or Current
                // calls fail with NullReferenceException.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            object System.Collections.IEnumerator.Current
            {
                get
                {
                    try
                    {
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        // Turns IndexOutOfRangeException into the InvalidOperationException that
                        // IEnumerator callers expect for a position outside the sequence.
                        throw new System.InvalidOperationException();
                    }
                }
            }

            public bool MoveNext()
            {
                bool bMoveNext = false;

                // If collection is empty, return false
                if (m_CollectionInstance.Count == 0)
                {
                    return bMoveNext;
                }

                if (m_bCheckForNullElement)
                {
                    TItemClass itemClass = null;

                    // Keeps advancing past null items while the index stays below Count; the
                    // method returns true only when a non-null item was found.
                    do
                    {
                        m_Index++;
                        if (m_Index >= m_CollectionInstance.Count)
                        {
                            break;
                        }
                        itemClass = (TItemClass)m_CollectionInstance[m_Index];
                        if (itemClass != null)
                        {
                            break;
                        }
                    }
                    while (m_Index >= 0 && m_Index < m_CollectionInstance.Count);

                    if (itemClass != null)
                    {
                        bMoveNext = true;
                    }
                }
                else
                {
                    // Example: with Count 3, the first three calls move to 0, 1 and 2 and return
                    // true, and the fourth moves to 3 and returns false.
                    m_Index++;

                    if (m_Index >= 0 && m_Index < m_CollectionInstance.Count)
                    {
                        bMoveNext = true;
                    }
                }

                return bMoveNext;
            }

            public void Reset()
            {
                // Reset always throws, so starting over needs a new enumerator from GetEnumerator.
                throw new System.NotImplementedException();
            }
            #endregion

            #region IEnumerator<TItemClass> Members
            TItemClass IEnumerator<TItemClass>.Current
            {
                get { return Current; }
            }

            void System.IDisposable.Dispose()
            {
                Dispose();
            }

            bool System.Collections.IEnumerator.MoveNext()
            {
                return MoveNext();
            }

            void System.Collections.IEnumerator.Reset()
            {
                Reset();
            }

            #endregion
        }
    }
}
