/*
 * Exposes the one-based collection through the VBA.Collection COM interface, turning VBA's Add,
 * Item, Remove and Count calls into the typed members beneath. The bulk constructor unpacks the
 * same flat array layout as AddRangeFromSafeArray, and it empties the collection again if any step
 * fails. Optional VBA arguments that were left out arrive as Missing and are treated as absent.
 */
using System;
using System.Collections;
using System.Linq;

namespace Valnovex.BELTEVIK.Shared.Collections
{
    /// <summary>
    /// Summary description for VBACollection.
    ///                         
    /// This class has been reconstructed from the original version done in VB.Net
    /// It is mandatory to maintain the same functionallity since the first release
    /// </summary>
    [Serializable()]
    public class VBACollection<T> : OneBaseCollection<T>, VBA.Collection
    {
        public VBACollection()
        {
        }

        public VBACollection(object p_bulkData)
        {
            Array objArray = null;
            int valuesCount = 0;
            int x = 0;
            int keysCount = 0;
            T[] values = null;
            String[] keys = null;
            int pos = 0;

            if (p_bulkData != null)
            {
                try
                {
                    objArray = (Array)p_bulkData;

                    if (objArray.Length > 0)
                    {
                        // Element 1 holds n; these direct casts need boxed Int32 values, and any
                        // other type throws and lands in the catch.
                        valuesCount = (int)objArray.GetValue(1);

                        if (valuesCount > 0)
                        {
                            // k sits right after the n values; when k is larger than n, nothing is
                            // loaded.
                            keysCount = (int)objArray.GetValue(1 + valuesCount + 1);

                            if (valuesCount >= keysCount)
                            {
                                int keyIndx = -1;
                                string keyvalue = "";

                                values = new T[valuesCount];
                                keys = new String[valuesCount];

                                for (x = 0; x < valuesCount; x++)
                                {
                                    // Value x is read from x+2, after the marker and the count.
                                    values[x] = (T)objArray.GetValue(1 + (1 + x));

                                    if (x < keysCount)
                                    {
                                        // For pair x, the position is at n+4+2x and its key just
                                        // before it; for n=2, the first pair reads its key at 5
                                        // and its position at 6.
                                        pos = 1 + valuesCount + 1 + 2 + x * 2;
                                        keyIndx = (int)objArray.GetValue(pos);
                                        keyvalue = (string)objArray.GetValue(pos - 1);
                                        // A position outside 0 to n-1 throws here and sends the
                                        // whole load to the catch; a repeated position overwrites
                                        // the earlier key.
                                        keys[keyIndx] = keyvalue;
                                    }
                                }

                                for (x = 0; x < valuesCount; x++)
                                {
                                    // Unkeyed items get generated keys, and an empty-string key
                                    // also ends up there through Add(string, T); a repeated key
                                    // throws into the catch.
                                    if (keys[x] != null)
                                    {
                                        Add(keys[x], values[x]);
                                    }
                                    else
                                    {
                                        Add(values[x]);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // On any failure, the items already added are removed from the last down using
                    // one-based positions; with three loaded, Remove(3), Remove(2) and Remove(1)
                    // leave the collection empty, and the exception is not passed on.
                    int totalCount = 0;
                    int y = 0;
                    totalCount = this.Count();
                    y = totalCount;
                    while (y > 0)
                    {
                        Remove(y);
                        y--;
                    }
                }
            }
        }

        /// <summary>
        /// Add a new Item to the Collection
        /// </summary>
        /// <param name="p_item">Item to Add</param>
        /// <param name="p_key">Key to assign to the item</param>
        /// <param name="p_before">No Supported</param>
        /// <param name="p_after">Not Supported</param>
        /// <remarks></remarks>
        public void Add(ref object p_item, ref object p_key, ref object p_before, ref object p_after)
        {
            string key = "";

            // Missing marks an optional argument that VBA left out; only a real key is turned into
            // text.
            if (p_key != null && !(p_key.GetType().Equals(Type.Missing.GetType())))
            {
                key = p_key.ToString();
            }

            if (p_before != null && p_before.GetType().Equals(Type.Missing.GetType()))
            {
                p_before = null;
            }

            if (p_after != null && p_after.GetType().Equals(Type.Missing.GetType()))
            {
                p_after = null;
            }

            // Omitted Before and After arguments have already been set to null and written back
            // through the ref parameters, so only a real value for either reaches this rejection.
            if (p_before != null || p_after != null)
            {
                throw new ArgumentException("The parameters Before/After are not supported");
            }
            else
            {
                try
                {
                    // An empty key adds the item under a generated key.
                    if (key.Equals("") || key.GetType().Equals(Type.Missing.GetType()))
                    {
                        // The (T) cast throws InvalidCastException when the item is not a T; that
                        // error and duplicate-key errors go back to the caller.
                        this.Add((T)p_item); ;
                    }
                    else
                    {
                        this.Add(key, (T)p_item); ;
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Return the Number of Members on the Collection
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int Count()
        {
            // VBA.Collection needs Count as a method; it returns the base property.
            return base.Count;
        }

        /// <summary>
        /// GetEnumerator()
        /// </summary>
        /// <returns> An enumerator of the current list</returns>
        ///<remarks></remarks>
        public new IEnumerator GetEnumerator()
        {
            // Returns the same removal-tolerant enumerator as the base, walking items in insertion
            // order.
            return base.GetEnumerator();
        }

        /// <summary>
        /// Get the data of collection based in a index
        /// </summary>
        /// <param name="p_index"></param>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        object VBA.Collection.this[object Index] { get { return Item(ref Index); } }

        public object Item(ref object p_index)
        {
            object retData = null;
            try
            {
                // The object argument binds to OneBaseCollection's object indexer: numbers are
                // one-based positions and strings are keys, and a missing key or a position past
                // the end returns default(T) rather than raising an error.
                retData = this[p_index];
            }
            catch (Exception ex)
            {
                retData = null;
                throw ex;
            }

            return retData;
        }

        /// <summary>
        /// Remove an item from a collection based on its key
        /// </summary>
        /// <param name="p_index"></param>
        /// <remarks></remarks>
        public void Remove(ref object p_index)
        {
            // Binds to OneBaseCollection.Remove(object), so numbers are one-based positions and
            // strings are keys; the bool result is dropped.
            this.Remove(p_index);
        }
    }
}
