using Valnovex.BELTEVIK;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Represents ISPELItem or SPELItem from IPlant or other Aviation models
    /// 
    /// isPELItem must have the abillity to get  information about its attributes
    /// </summary>
    public interface ISPELItem
    {
        /// <summary>
        /// Gets the ID
        /// </summary>
        string ID { get; }
        /// <summary>
        /// Gets all attributes
        /// </summary>
        ISPELAttributesCollection Attributes { get; }
        /// <summary>
        /// Gets the string presentation of this SPELItem
        /// </summary>
        /// <returns></returns>
        string ToString();
        /// <summary>
        /// Gets the wrapped P2D Item
        /// </summary>
        ISPItem wrappedISPItem { get; }
        /// <summary>
        /// Gets the item type name
        /// </summary>
        string ItemTypeName { get; }
    }
}
