/*
 * Wraps one retrieved ISPELItem as a reference cable so the selection view model can list it and
 * read its tag and formation.
 */
using SpelUtilities;

using Valnovex.Spel.SpelItems;
using Valnovex.Spel.WPF.Utilities;

namespace Valnovex.Spel.Cables.SelectReferenceCable
{
    /// <summary>
    /// This class is an <see cref="ISPELItem"/> based object to read reference cable properties.
    /// </summary>
    /// <seealso cref="SPELItemProperties"/>
    public class RefCableReader :
        SPELItemProperties
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RefCableReader"/> class.
        /// </summary>
        /// <param name="cable">The <see cref="ISPELItem"/> object.</param>
        public RefCableReader(ISPELItem cable)
            :base(null, cable)
        {
        }


        /// <summary>
        /// Gets the tag of the ref cable.
        /// </summary>
        public override string ToString()
        {
            // Requires ItemTag to be present: a null or DBNull value makes GetValue return null,
            // and the ToString call on it then throws.
            return GetValue("ItemTag").ToString();
        }

        /// <summary>
        /// Gets the name of the item type.
        /// </summary>
        /// <value>The name of the item type.</value>
        public override string ItemTypeName
        {
            // Only a name here; no factory is passed to the base, so a select-list lookup on this
            // object fails on the null factory before the name is used.
            get { return ("RefCable"); }
        }
    }
}
