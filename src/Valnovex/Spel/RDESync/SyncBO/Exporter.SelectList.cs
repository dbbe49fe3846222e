/*
 * The other half of Exporter: the text a package holds for a select-list attribute's index, read
 * through the plant item type's select list.
 */
using Valnovex.Spel.WPF.Utilities;

namespace Valnovex.Spel.RDESync.SyncBO
{
    partial class Exporter
    {
        /// <summary>The entry's text, or the index as text where the list has no such entry.</summary>
        private string SelectListValue(string itemTypeName, string attributeName, int index)
        {
            SelectListEntry entry = new SelectListReadersFactory(RDESync.BOCommon).GetReader(itemTypeName).GetEntry(attributeName, index);
            return entry == null ? index.ToString() : entry.Description;
        }
    }
}
