/*
 * Keys ItemInfo entries by the SP_ID followed directly by the item type name, so the same SP_ID
 * under two type names gives two entries.
 */
namespace Pelrenor.Items.MainItem
{
    public class ItemInfoCollection : SelfKeyDictionary<string, ItemInfo>
    {
        /// <summary>
        /// Gets the key.
        /// </summary>
        /// <param name="SP_ID">The SP ID.</param>
        /// <param name="itemTypeName">Name of the item type.</param>
        /// <returns></returns>
        public static string GetKey(string SP_ID, string itemTypeName)
        {
            // No separator is inserted; for example, SP_ID "12" and type "AB" give the key "12AB".
            string sKey = SP_ID + itemTypeName;

            return sKey;
        }
        public override string GetKey(ItemInfo value)
        {
            return ItemInfoCollection.GetKey(value.SP_ID, value.ItemTypeName);
        }
    }
}
