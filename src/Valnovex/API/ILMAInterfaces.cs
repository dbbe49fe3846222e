/*
 * The LMA automation API's own interfaces, through which API users and 082's data source work: a
 * data source, its items, attributes, filters, criteria and code lists. The *Base classes of this
 * part implement them; their members are those the base classes show and 082 calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valnovex.BELTEVIK;

namespace Valnovex.API
{
    /// <summary>
    /// Declares the interfaces through which callers reach a data source and its items, attributes,
    /// filters, criteria and code lists. ILMADataSource.Collect returns ILMAItems, which holds
    /// ILMAItem objects, and each of those carries its values in ILMAAttributes. A filter groups
    /// criteria and child filters. LMADataSourceBase casts the filter it receives to ISPFilter, so
    /// every filter passed in must be of that type.
    /// </summary>
    public enum LMAFilterType
    {
    }

    public enum ConjunctiveType
    {
    }

    public interface ILMADataSource : IDisposable
    {
        /// <summary>
        /// In LMADataSourceBase, a null filter returns all items of typeName, and a filter with no
        /// item type is given typeName.
        /// </summary>
        ILMAItems Collect(string typeName, ILMAFilter filter);
        /// <summary>
        /// Two ways to create an item: by item type name, or from a template item; the new item
        /// comes back through the out parameter.
        /// </summary>
        int CreateItem(string itemTypeName, out ILMAItem newItem);
        int CreateItem(ILMAItem templateItem, out ILMAItem newItem);
        void DeleteItems(string typeName, IEnumerable<string> iDs);
        void DeleteItems(ILMAItems items);
        /// <summary>
        /// Begin, Commit and Rollback bracket a transaction, and TransactionInProgress reports
        /// whether one is open.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        bool TransactionInProgress { get; }
    }

    public interface ILMAItem
    {
        string Id { get; }
        string ItemType { get; }
        bool IsReadOnly { get; }
        ILMAAttributes Attributes { get; }
        void Commit();
        void Delete();
    }

    public interface ILMAItems : IEnumerable
    {
        /// <summary>
        /// An item can be looked up by its string id or by an integer.
        /// </summary>
        ILMAItem this[string id] { get; }
        ILMAItem this[int id] { get; }
        void Add(ILMAItem newObject);
        int Count { get; }
        void Remove(string key);
    }

    public interface ILMAAttribute : IDisposable
    {
        int Index { get; }
        string Name { get; }
        double SIValue { get; }
        object Value { get; set; }
    }

    public interface ILMAAttributes : IEnumerable
    {
        ILMAAttribute this[int attId] { get; }
        ILMAAttribute this[string attName] { get; }
        void Add(ILMAAttribute newObject);
        int Count { get; }
        void Remove(string key);
    }

    public interface ILMAFilter
    {
        ILMAFilters ChildFilters { get; set; }
        ConjunctiveType Conjunctive { get; set; }
        LMAFilterType FilterType { get; set; }
        ILMACriterions Criteria { get; set; }
        string Name { get; set; }
    }

    public interface ILMAFilters
    {
        ILMAFilter this[string id] { get; }
        ILMAFilter this[int id] { get; }
        int Count { get; }
        void Remove(string Key);
        void Add(ILMAFilter newObject);
    }

    public interface ILMACriterion
    {
        ConjunctiveType Conjunctive { get; set; }
        double SIValue { get; }
        string Operator { get; set; }
        string AttributeName { get; set; }
        string AttributeValue { get; }
        string AttributeValueDisplay { get; }
    }

    public interface ILMACriterions : IEnumerable
    {
        ILMACriterion this[string vntIndexKey] { get; }
        ILMACriterion this[int vntIndexKey] { get; }
        int Count { get; }
        void Remove(string Key);
        /// <summary>
        /// The key is passed by ref.
        /// </summary>
        ILMACriterion AddNew(ref object vntIndexKey);
        void Add(ILMACriterion newObject);
    }

    public interface ILMAEnumAttLists : IEnumerable
    {
        /// <summary>
        /// In LMAEnumAttListsBase, this indexer takes either a position or a ListName. The indexer,
        /// Count and enumeration all read one collection that is built on first use.
        /// </summary>
        LMAEnumAttListBase this[object p_VntIndexKey] { get; }
        int Count { get; }
    }

    public interface ILMAEnumAttList
    {
        string Name { get; }
        LMAEnumeratedAttributesBase EnumeratedAttributes();
    }
}
