/*
 * Stores application items in a BaseCollection keyed by ID string. New and Delete throw
 * ArgumentNullException for an empty ID, while ContainsKey and GetItem treat an empty ID as absent
 * and return false or null. New ignores an ID that already exists and keeps the first item. Delete
 * and GetItem log a missing ID at INFO level instead of failing. Exceptions raised inside these
 * members are logged and rethrown.
 */
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.BELTEVIK.Shared.Collections;
using System;
using System.Collections;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class ApplicationItems : Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationItems
    {
        private Valnovex.BELTEVIK.Shared.Collections.BaseCollection<Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationItem> m_ApplicationItems;

        public ApplicationItems()
        {
            m_ApplicationItems = new BaseCollection<IApplicationItem>();
        }

        public int Count
        {
            get { return m_ApplicationItems.Count; }
        }

        /// <summary>
        /// Returns the enumerator of the underlying BaseCollection unchanged, so the iteration
        /// order is whatever that collection gives.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return m_ApplicationItems.GetEnumerator();
        }

        /// <summary>
        /// An empty ID throws. An ID not in the collection is logged and ignored, so deleting twice
        /// does no harm.
        /// </summary>
        public void Delete(string ID)
        {
            try
            {
                if (string.IsNullOrEmpty(ID))
                {
                    throw new ArgumentNullException("ID");
                }
                if (!m_ApplicationItems.ContainsKey(ID))
                {
                    Logger.Log(MessageType.INFO, string.Format("{0} as ID is not present in the collection", ID));
                    return;
                }
                m_ApplicationItems.Remove(ID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// A duplicate ID returns without replacing the stored item. To swap an item, Delete its ID
        /// first.
        /// </summary>
        public void New(string ID, Valnovex.Schematics.Graphics.IGraphicsCore.IApplicationItem ApplicationItem)
        {
            try
            {
                if (string.IsNullOrEmpty(ID))
                {
                    throw new ArgumentNullException("ID");
                }
                if (ApplicationItem == null)
                {
                    throw new ArgumentNullException("ApplicationItem");
                }
                if (m_ApplicationItems.ContainsKey(ID))
                {
                    return;
                }
                m_ApplicationItems.Add(ID, ApplicationItem);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// An empty ID is logged and reported as absent rather than throwing.
        /// </summary>
        public bool ContainsKey(string ID)
        {
            try
            {
                if (string.IsNullOrEmpty(ID))
                {
                    Logger.Log(MessageType.INFO, "ID is null");
                    return false;
                }
                return m_ApplicationItems.ContainsKey(ID);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// The key is checked before the indexer is used, so an empty or missing ID gives null with
        /// an INFO log.
        /// </summary>
        public IApplicationItem GetItem(string ID)
        {
            try
            {
                if (string.IsNullOrEmpty(ID))
                {
                    Logger.Log(MessageType.INFO, "ID is null");
                    return null;
                }
                if (!m_ApplicationItems.ContainsKey(ID))
                {
                    Logger.Log(MessageType.INFO, string.Format("{0}as ID is not present in the collection.", ID));
                    return null;
                }
                return m_ApplicationItems[ID];
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }
    }
}
