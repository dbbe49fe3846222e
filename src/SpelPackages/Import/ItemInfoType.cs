/*
 * Classifies an item as main, simple, unspecified or unknown.
 */
namespace SpelPackages.Import
{
    /// <summary>
    /// Current item type
    /// </summary>
    public enum ItemInfoType : short
    {
        MainItem = 0,
        SimpleItem = 1,
        UnSpecified = 2,
        UnKnown = 3
    }
}
