/*
 * Steps through a fixed array of items, which is either given directly or copied from an
 * IRItemsCollection and cast to TItemType. The position starts before the first item, and MoveNext
 * advances it. Both Current properties turn a position outside the array into
 * InvalidOperationException.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Pelrenor.Items.MainItem.ItemsRelations
{

    public class ItemsEnumerator<TItemType> : IEnumerator<TItemType> where TItemType : IRItem
    {
        private TItemType[] _Items;
        private int _Position = -1;

        // Constructors
        public ItemsEnumerator(TItemType[] items)
        {
            // The array is used as given, not copied, so later changes to it show through.
            _Items = items;
        }

        public ItemsEnumerator(IRItemsCollection col)
        {
            _Items = new TItemType[col.Values.Count];
            int i = 0;
            foreach (var value in col.Values)
            {
                // Throws InvalidCastException if any stored item is not a TItemType.
                TItemType item = (TItemType)value;
                _Items[i] = item;
                i++;
            }
        }

        // IEnumerator
        public object Current
        {
            get
            {
                try
                {
                    // Before the first MoveNext, or after MoveNext has returned false, the index
                    // is out of range.
                    return _Items[_Position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        // IEnumerable
        public bool MoveNext()
        {
            _Position++;
            // Keeps counting past the end, so Current stays invalid once false has been returned.
            return (_Position < _Items.Length);
        }

        // IEnumerable
        public void Reset()
        {
            _Position = -1;
        }

        //IEnumerator<TItemType> Members
        TItemType IEnumerator<TItemType>.Current
        {
            get {
                try
                {
                    return _Items[_Position];
                }
                catch (IndexOutOfRangeException)
                {
                    throw new InvalidOperationException();
                }
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            // Drops the array reference, after which the enumerator can no longer be used.
            _Items = null;
        }
        #endregion
    }
}
