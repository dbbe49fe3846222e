/*
 * Represents a reference cable row that differs from the shared base only in naming its item type,
 * which selects the "RefCable" select-list reader for CableSpecification.
 */
using System.Collections;

using Valnovex.Spel.WPF.Utilities;

namespace Valnovex.Spel.Cables.Glands.Synchronize
{
    /// <summary>
    /// This is the item class for a RefCable.
    /// </summary>
    /// <seealso cref="BaseCableItem"/>
    internal class RefCableItem :
        BaseCableItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RefCableItem"/> class.
        /// </summary>
        /// <param name="dictionary">An <see cref="IDictionary"/> object.</param>
        /// <param name="selectListReaderFactory">A <see cref="ISelectListReadersFactory"/> object.</param>
        public RefCableItem(IDictionary dictionary, ISelectListReadersFactory selectListReaderFactory)
            : base(dictionary, selectListReaderFactory)
        {
        }

        /// <summary>
        /// Gets the name of the item type.
        /// </summary>
        /// <value>The name of the item type.</value>
        public override string ItemTypeName
        {
            // GetSelectListEntry passes this name to the factory; the selection view model also
            // asks for the "RefCable" reader for its filter lists.
            get { return ("RefCable"); }
        }
    }
}
