/*
 * Records whether an imported item was imported; zero means not imported.
 */
namespace SpelPackages.Import
{
    /// <summary>
    /// Different status that might be assigned
    /// to the Item that was imported
    /// </summary>
    public enum ImportedItemStatus: short
    {
        NotImported = 0,
        // The name the importer checks before it inserts an item.
        Initial = NotImported,
        Imported    = 1,
    }
}
