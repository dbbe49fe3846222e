/*
 * The business-object interface that the program's parts work through: retrieve, create, save,
 * delete, change, relate and duplicate plant items of one item type. 105's AppMgr and BOAdapter
 * implement it over the host's COM business object; 105's Factory and BOFactory hand it out.
 */
using System.Collections.Generic;
using Valnovex.BELTEVIK;
using Valnovex.Spel.SpelItems;

namespace Valnovex.Spel.BO.Common
{
    public interface IBOCommon
    {
        ISPELItemsCollection RetrieveItems(string xml);
        ISPELItem RetrieveItem(string xml);
        /// <summary>
        /// The two RetrieveItem overloads below both start with a string. This one takes the item
        /// type first and the SP_ID second, while the next takes the SP_ID first and then a bool,
        /// so arguments swapped between them still compile.
        /// </summary>
        ISPELItem RetrieveItem(string itemType, string SP_ID);
        ISPELItem RetrieveItem(string SP_ID, bool getConcreteItem);
        /// <summary>
        /// Returns rows instead of items, one IOrderedDictionary per row, so callers read values by
        /// column key or position rather than through ISPELItem.
        /// </summary>
        IRetrieveResult Retieve(string xml);
        bool IsExists(string xml);
        void SaveItems(ISPELItemsCollection items);
        void SaveItem(ISPELItem item);
        ISPELItem NewItem(bool persist, string itemType);
        ISPELItem NewItem(bool persist, string itemType, ISPELItem sourceItem);
        ISPELItemsCollection ApplyProfile(string profileID, Dictionary<string, object> options);
        List<object> ServiceRequest(string serviceName, Dictionary<string, object> inParams);
        void DeleteItem(ISPELItem itemToDelete);
        void DeleteItems(ISPELItemsCollection itemsToDelete);
        void DeleteItems(string xml);
        /// <summary>
        /// The PropertyChange pair returns nothing, while the TryPropertyChange pair returns an
        /// IBOResult whose ErrorCode is 0 on success. Within each pair the overloads differ only by
        /// the originalAttributes collection.
        /// </summary>
        void PropertyChange(ISPELItem item, string propertyName, object value, ISPELAttributesCollection originalAttributes);
        void PropertyChange(ISPELItem item, string propertyName, object value);
        IBOResult TryPropertyChange(ISPELItem item, string propertyName, object value, ISPELAttributesCollection originalAttributes);
        IBOResult TryPropertyChange(ISPELItem item, string propertyName, object value);
        string GetChildren(string SP_ID);
        /// <summary>
        /// The string overload above returns the children as its result, while this overload and
        /// GetParents hand theirs back through the ref itemsXml argument.
        /// </summary>
        void GetChildren(string SP_ID, ref string itemsXml);
        void GetParents(string SP_ID, ref string itemsXml);
        ISPDataPile BODataPile { get; }
        string ItemType { get; set; }
        void Relate(string relationName, string leftID, string rightID, string leftItemType, string rightItemType);
        /// <summary>
        /// The item overload takes the child before the parent, and the left and right item types
        /// are still passed as separate strings.
        /// </summary>
        void Relate(string relationName, ISPELItem childItem, ISPELItem parentItem, string leftItemType, string rightItemType);
        void UnRelate(string relationName, string leftID, string rightID, string leftItemType, string rightItemType);
        void DuplicateItem(string sTemplate, string itemId, InteropSPELBusinessInf.DuplicationMethod duplicationMethod, out ISPELItem duplicatedItem);
        void DuplicateItem(string sTemplate, ISPELItem item, InteropSPELBusinessInf.DuplicationMethod duplicationMethod, out ISPELItem duplicatedItem);
    }
}
