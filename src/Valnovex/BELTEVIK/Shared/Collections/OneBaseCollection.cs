/*
 * Gives BaseCollection a one-based view for callers that count from 1, as VBA does. The integer
 * indexer and Remove treat position 1 as the first item and subtract one before calling the
 * zero-based base members, while text keys pass through unchanged. Because these members hide
 * rather than override the base ones, code holding a BaseCollection<T> reference, the enumerator
 * included, still sees zero-based positions.
 */
using System;
using System.Linq;

namespace Valnovex.BELTEVIK.Shared.Collections
{
    /// <summary>
    /// Summary description for OneBased.
    /// This class has been reconstructed from the original version done in VB.Net
    /// It is mandatory to maintain the same functionallity since the first release
    /// </summary>
    //***************************************************************************
    //
    // CLASS: OneBaseCollection
    //
    // REMARKS: classes from the BaseCollection class.
    //          this will result in a 1 based array.
    //
    //***************************************************************************

    [Serializable()]
    public class OneBaseCollection<T> : BaseCollection<T>
    {
        public OneBaseCollection()
        {
        }

        /// <summary>
        /// Return an element by index
        /// </summary>
        /// <param name="index"></param>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public new T this[int index]
        {
            get
            {
                if (index <= 0)
                {
                    throw new ArgumentOutOfRangeException("The collection defined as one based");
                }
                // Position 1 reads base position 0; with three items, position 4 maps to base 3
                // and reads as default(T).
                return base[index = index - 1];
            }
            set
            {
                if (index <= 0)
                {
                    throw new ArgumentOutOfRangeException("The collection defined as one based");
                }
                // Writes shift the same way; positions past Count are ignored by the base setter.
                base[index = index - 1] = value;
            }
        }

        /// <summary>
        /// Gets or sets the count definition 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public new T this[object key]
        {
            get
            {
                // Numbers go through the one-based indexer above, so a position of 1 gives the
                // first item; strings look up by key.
                if (key.GetType() != Type.GetType("System.String"))
                {
                    return this[Convert.ToInt32(key)];
                }
                else
                {
                    return base[key.ToString()];
                }
            }
            set
            {
                if (key.GetType() != Type.GetType("System.String"))
                {
                    this[Convert.ToInt32(key)] = value;
                }
                else
                {
                    base[key.ToString()] = value;
                }
            }
        }

        /// <summary>
        /// Remove an item from the collection
        /// </summary>
        /// <param name="index"></param>
        /// <remarks></remarks>
        public new bool Remove(int index)
        {
            if (index <= 0)
            {
                throw new ArgumentOutOfRangeException("The collection defined as one based");
            }

            // Removal events report the zero-based position, one less than the value given here.
            return base.Remove(index = index - 1);
        }

        /// <summary>
        /// Elimina un elemento de la colección
        /// </summary>
        /// <param name="key"></param>
        /// <remarks></remarks>
        public new bool Remove(object key)
        {
            if (key.GetType() != Type.GetType("System.String"))
            {
                // Non-string values are converted and treated as one-based positions, so 2 removes
                // the second item.
                return this.Remove(Convert.ToInt32(key));
            }
            else
            {
                // Only strings reach here, so the base resolves them as keys.
                return base.Remove(key);
            }
        }
    }
}
