/*
 * Keys items by SP_ID alone, so two items that share an SP_ID under different type names cannot
 * both be added.
 */
namespace Pelrenor.Items.MainItem.ItemsRelations
{
    /// <summary>
    /// Represents a dictionary based on the key of an IRItem
    /// which is the SP_ID
    /// </summary>
    public class IRItemsCollection : SelfKeyDictionary<string, IRItem>
    {

        public override string GetKey(IRItem value)
        {
            return value.SP_ID;
        }
    }
}
