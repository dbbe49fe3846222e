/*
 * Provides typed, read-only accessors shared by cable and reference-cable items, each reading one
 * dictionary key through GetValue. Keys with a dot, such as "RefGlandSide1.ItemTag", are looked up
 * as whole keys in the flat dictionary, so the data loaded into it must use exactly these names.
 */
using System.Collections;

using Valnovex.Spel.WPF.Utilities;

namespace Valnovex.Spel.Cables.Glands.Synchronize
{
    /// <summary>
    /// Serves as a base class for <see cref="CableItem"/> and <see cref="RefCableItem"/>.
    /// </summary>
    internal abstract class BaseCableItem :
        DictionaryItemProperties
    {       
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseCableItem"/> class.
        /// </summary>
        /// <param name="dictionary">An <see cref="IDictionary"/> object.</param>
        /// <param name="selectListReaderFactory">A <see cref="ISelectListReadersFactory"/> object.</param>       
        public BaseCableItem(IDictionary dictionary, ISelectListReadersFactory selectListReaderFactory)
            : base(selectListReaderFactory, dictionary)
        {
        }

        /// <summary>
        /// Gets the cable tag number.
        /// </summary>
        public string ItemTag
        {
            // Because of the string cast, ItemTag is null when the key is missing, null or DBNull.
            get { return ((string)GetValue("ItemTag")); }
        }

        /// <summary>
        /// Gets the Item Tag of the Reference Gland 1.
        /// </summary>
        public string RefGlandSide1ItemTag
        {
            get { return ((string)GetValue("RefGlandSide1.ItemTag")); }
        }

        /// <summary>
        /// Gets the Item Tag of the Reference Gland 2.
        /// </summary>
        public string RefGlandSide2ItemTag
        {
            get { return ((string)GetValue("RefGlandSide2.ItemTag")); }
        }

        /// <summary>
        /// Gets the SPID of the Reference Gland 1.
        /// </summary>
        public string RefGlandSide1ID
        {
            get { return ((string)GetValue("RefGlandSide1.SP_ID")); }
        }

        /// <summary>
        /// Gets the SPID of the Reference Gland 2.
        /// </summary>
        public string RefGlandSide2ID
        {
            get { return ((string)GetValue("RefGlandSide2.SP_ID")); }
        }

        /// <summary>
        /// Gets the cable specification.
        /// </summary>
        public string CableSpecification
        {
            get
            {
                // Goes through GetSelectListEntry, so the stored CableSpecification must be a
                // numeric index, and the item's ItemTypeName decides which reader resolves it to
                // the returned description.
                SelectListEntry entry = this.GetSelectListEntry("CableSpecification");
                return (entry.Description);
            }
        }

        /// <summary>
        /// Returns the itemtag.
        /// </summary>
        /// <returns>The item tag of the object.</returns>
        public override string ToString()
        {
            // Lists that display these items show their tag; the result is null when ItemTag is
            // missing.
            return (this.ItemTag);
        }
    }
}
