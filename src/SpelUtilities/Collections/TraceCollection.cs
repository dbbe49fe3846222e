/*
 * Keeps a bindable list that records which items were inserted, removed or reported as changed
 * since construction or the last ApplyChanges call. The overridden InsertItem and RemoveItem
 * update _Added and _Removed. PropertyChanged notifications and direct ItemChanged calls feed
 * _Changed. Callers read the read-only AddedItems, RemovedItems and ChangedItems views and call
 * ApplyChanges to start a new round. Sorting reorders the inner list without touching these
 * records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace SpelUtilities.Collections
{
    public class TraceCollection<T>: BindingList<T>
    {
        /// <summary>
        /// Working records behind the public read-only views; Reset replaces all three, so they are
        /// never null after construction.
        /// </summary>
        private Collection<T> _Added;
        private Collection<T> _Removed;
        private Collection<T> _Changed;

        /// <summary>
        /// Gets a readonly collection of the added elements.
        /// </summary>
        /// <value>The added items.</value>
        public ReadOnlyCollection<T> AddedItems { get; private set; }
        /// <summary>
        /// Gets a readonly collection of the deleted elements.
        /// </summary>
        /// <value>The removed items.</value>
        public ReadOnlyCollection<T> RemovedItems { get; private set; }
        /// <summary>
        /// Gets a readonly collection of the changed items.
        /// </summary>
        /// <value>The changed items.</value>
        public ReadOnlyCollection<T> ChangedItems { get; private set; }


        private bool _Sorted;
        private ListSortDirection _SortDirection;
        private PropertyDescriptor _SortProperty;

        /// <summary>
        /// Accepts the current contents as the new baseline by discarding all three change records.
        /// </summary>
        public void ApplyChanges()
        {
            this.Reset();
        }


        /// <summary>
        /// Releases the collections and all
        /// </summary>
        private void Reset()
        {
            // Fresh collections and fresh wrappers are created, so a view fetched before this call
            // keeps showing the old records, not the new empty ones.
            _Added = new Collection<T>();
            _Removed = new Collection<T>();
            _Changed = new Collection<T>();
            this.AddedItems = new ReadOnlyCollection<T>(_Added);
            this.RemovedItems = new ReadOnlyCollection<T>(_Removed);
            this.ChangedItems = new ReadOnlyCollection<T>(_Changed);

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceCollection&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="originalCollection">The original collection.</param>
        /// <exception cref="ArgumentNullException">A <see cref="ArgumentNullException"/> is raised if originalCollection is null.</exception>
        public TraceCollection(IList<T> originalCollection)
            : base(originalCollection)
        {
            // The starting items enter through the base constructor rather than InsertItem, so
            // they count as existing items and are only hooked for change notifications.
            foreach (T item in originalCollection)
            {
                AddPropertChangeHandler(item);
            }
            this.Reset();
        }

        private void AddPropertChangeHandler(T item)
        {
            // Items that do not implement INotifyPropertyChanged are tracked as changed only when
            // ItemChanged is called for them.
            if (item is INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)item).PropertyChanged += this.not_PropertyChanged;
            }
        }
        private void not_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var i = (T)sender;
            this.ItemChanged(i);
        }

        public void ItemChanged(T item)
        {
            // An item inserted in this round is already reported as added, so a change to it is
            // not listed again; the second check keeps each item at most once in the changed list.
            if (!this.AddedItems.Contains(item) && !_Changed.Contains(item))
            {
                _Changed.Add(item);
            }
        }

        protected override void ClearItems()
        {
            // Removing from the front one item at a time routes every removal through RemoveItem,
            // so a Clear is recorded item by item.
            while (this.Count > 0)
            {
                RemoveAt(0);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _Added.Add(item);
            AddPropertChangeHandler(item);
        }

        protected override void RemoveItem(int index)
        {
            T item = this.Items[index];
            // Removing an item added in this round cancels the add, e.g. add X then remove X
            // leaves X in neither list; otherwise the item is recorded as removed.
            if (_Added.Contains(item)) {_Added.Remove(item);}
            else { _Removed.Add(item); }
            if (item is INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)item).PropertyChanged -= this.not_PropertyChanged;
            }
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, T item)
        {
            // Replacing by index would bypass the add and remove records, so it is refused;
            // callers remove the old item and insert the new one.
            throw new InvalidOperationException("You cannot change the value of a specific index when tracing changes. Use Remove and add");
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }
        protected override bool IsSortedCore
        {
            get { return _Sorted; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return _SortDirection; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return _SortProperty; }
        }

        protected sealed override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            _SortDirection = direction;
            _SortProperty = prop;
            _Sorted = true;
            List<T> newList;
            if (direction == ListSortDirection.Ascending)
            {
                // LINQ ordering is stable, so equal keys keep their relative order; keys are
                // compared by the default comparer for object, so the property values must be
                // comparable with each other.
                newList = this.Items.OrderBy(GetSortKeySelector(prop)).ToList();
            }
            else 
            {
                newList = this.Items.OrderByDescending(GetSortKeySelector(prop)).ToList();
            }
            // The inner Items list is rewritten directly, bypassing InsertItem and RemoveItem, so
            // a sort never shows up as adds or removals.
            this.Items.Clear();
            foreach (T item in newList)
            {
                this.Items.Add(item);
            }
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));

        }

        /// <summary>
        /// Default key is the property value read through the descriptor; a derived class can
        /// override this to sort by another key.
        /// </summary>
        protected virtual Func<T, object> GetSortKeySelector(PropertyDescriptor prop)
        {

            return (T e) => prop.GetValue(e);

        }
    }
}
