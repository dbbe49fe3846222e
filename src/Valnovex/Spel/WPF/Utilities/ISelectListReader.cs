/*
 * Reads pick-list entries for a property, either one by index or the whole list, optionally with
 * an empty entry added.
 */
using System.Collections.Generic;

namespace Valnovex.Spel.WPF.Utilities
{
    public interface ISelectListReader
    {
        SelectListEntry GetEntry(string propertyName, int index);
        IEnumerable<SelectListEntry> GetSelectList(string propertyName, bool addEmptyEntry);
    }
}
