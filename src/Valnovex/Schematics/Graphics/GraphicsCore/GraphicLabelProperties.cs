/*
 * Keeps label properties keyed by ID in a BaseCollection and looks them up by key, by position or
 * by a LabelProperty's Spid. Add and Delete ignore duplicate and missing IDs with an info log,
 * while empty IDs and null items throw; every failure is logged and rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.BELTEVIK.Shared.Collections;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class GraphicLabelProperties : IGraphicLabelProperties
    {
        private readonly BaseCollection<IProperty> _labelProperties;

        public int Count
        {
            get { return _labelProperties.Count; }
        }

        public bool Replace(IGraphic FromGraphic, IGraphic ToGraphic)
        {
            // Replacing one graphic with another is not supported and always throws.
            throw new NotSupportedException();
        }


        public GraphicLabelProperties()
        {
            _labelProperties = new BaseCollection<IProperty>();
        }

        IEnumerator<IProperty>
        IEnumerable<IProperty>.GetEnumerator()
        {
            // Both enumerators return the same underlying enumerator, so generic and non-generic
            // loops see the same items in the same order.
            return _labelProperties.GetEnumerator();
        }


        public IEnumerator GetEnumerator()
        {
            return _labelProperties.GetEnumerator();
        }

        public void Delete(string id)
        {
            try
            {
                if (String.IsNullOrEmpty(id))
                {
                    // An empty ID throws ArgumentNullException too, not just a null one.
                    throw new ArgumentNullException("id");
                }
                if (!_labelProperties.ContainsKey(id))
                {
                    Logger.Log(MessageType.INFO, id + " as ID is not present in the collection");
                    return;
                }
                _labelProperties.Remove(id);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public void Add(string id, IProperty labelProperty)
        {
            try
            {
                if (String.IsNullOrEmpty(id))
                {
                    throw new ArgumentNullException("id");
                }
                if (labelProperty == null)
                {
                    throw new ArgumentNullException("labelProperty");
                }
                if (_labelProperties.ContainsKey(id))
                {
                    // The first item added under an ID wins; later adds with that ID are dropped.
                    Logger.Log(MessageType.INFO, id + "as ID already exists in the collection");
                    return;
                }

                _labelProperties.Add(id, labelProperty);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public IProperty GetItem(string id)
        {
            try
            {
                // Unlike Add and Delete, an empty ID returns null instead of throwing.
                if (String.IsNullOrEmpty(id))
                {
                    Logger.Log(MessageType.INFO, "ID is null.");
                    return null;
                }
                if (_labelProperties.ContainsKey(id))
                {
                    return _labelProperties[id];
                }
                // Falls back to matching Spid when the key is not found. For example, an item
                // stored under key A with Spid X is found by GetItem of X, yet Exists of X is
                // false because Exists only checks keys. Every item must be a LabelProperty or the
                // cast throws.
                return _labelProperties.Cast<LabelProperty>().FirstOrDefault(lp => lp.Spid == id);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public IProperty GetItem(int index)
        {
            try
            {
                // Valid indexes run from 0 to Count minus 1, so an empty collection rejects every
                // index.
                if (index < 0 || index >= _labelProperties.Count)
                {
                    throw new ArgumentOutOfRangeException("index");
                }
                return _labelProperties[index];
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }


        public bool Exists(string id)
        {
            try
            {
                return !String.IsNullOrEmpty(id) && _labelProperties.ContainsKey(id);
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }
    }
}
