/*
 * Copies one enumerated code-list entry's index, name, list name, description and changed flag
 * into read-only properties when it is constructed, so later changes to the underlying attribute
 * are not reflected here.
 */
using Valnovex.BELTEVIK;

namespace Valnovex.API
{
    public class LMAEnumeratedAttributeBase
    {
        private ISPEnumeratedAttribute m_MobjISPEnumeratedAttribute;

        internal LMAEnumeratedAttributeBase(ISPEnumeratedAttribute attr)
        {
            m_MobjISPEnumeratedAttribute = attr;
            Index = attr.Index;
            Name = attr.Name;
            // ListName is turned into text with ToString, whatever type the underlying value has.
            ListName = attr.ListName.ToString();
            Description = attr.Description;
            HasChanged = attr.HasChanged;
        }

        public int Index { get; private set; }

        public string Name { get; private set; }

        public string ListName { get; private set; }

        public string Description { get; private set; }

        public bool HasChanged { get; private set; }
    }
}
