/*
 * Keys item attributes by their Name, so each name can be stored only once.
 */
namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public class IRAttributesCollection : SelfKeyDictionary<string, IRAttribute>
    {
        public override string GetKey(IRAttribute value)
        {
            return value.Name;
        }
    }
}
