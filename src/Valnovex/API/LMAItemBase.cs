/*
 * Wraps one server ISPItem as a typed API item. Its attribute wrapper is chosen by the derived
 * class through GetConcreteAttributes, which the constructor calls once. Id, type name, Commit and
 * Delete all forward to the wrapped server item.
 */
namespace Valnovex.API
{
    using Valnovex.BELTEVIK;

    /// <summary>
    /// The  LMAItemBase class defines the class structure in a Valnovex LMA data manager item. An item is a single Valnovex SmartPlantMaterial Model data base field: row, attribute list item, etc.
    /// </summary>
    public abstract partial class LMAItemBase : ILMAItem
    {
        /// <summary>
        /// Internal variable for the ISPItem.
        /// </summary>
        private ISPItem m_ISPItem;

        private LMAAttributesBase m_MAttributes;

        private bool m_ReadOnly;

        protected abstract LMAAttributesBase GetConcreteAttributes(ISPItem item);

        public LMAItemBase(ISPItem pItem) : this(pItem, false) { }

        public LMAItemBase(ISPItem pItem, bool readOnly)
        {
            this.m_ReadOnly = readOnly;
            this.m_ISPItem = pItem;
            // Runs before the derived constructor body, so an override must not depend on fields
            // that the body sets.
            this.m_MAttributes = this.GetConcreteAttributes(pItem);
        }

        #region properties

        protected LMAAttributesBase Attributes
        {
            get { return this.m_MAttributes; }
        }

        public string Id
        {
            get { return this.m_ISPItem.ID; }
        }

        public string ItemType
        {
            get { return this.ISPItemProp.ItemType.Name; }
        }

        public bool IsReadOnly
        {
            // Only reports the flag given to the constructor; Commit and Delete shown here do not
            // consult it.
            get { return this.m_ReadOnly; }
        }

        /// <summary>
        /// Exposes the concrete LMAAttributesBase by the ILMAItem interface.
        /// </summary>
        ILMAAttributes ILMAItem.Attributes
        {
            get { return this.m_MAttributes; }
        }
        #endregion

        public LMAItemsBase ChildCollection(string relationName)
        {
            // Calls the two-argument overload with null as its second argument.
            return this.ChildCollection(relationName, null);
        }

        public void Commit()
        {
            this.m_ISPItem.Commit();
        }

        public void Delete()
        {
            // Passed by ref with the value true, as the server's Delete takes its flag by
            // reference.
            bool deleteFlag = true;
            this.ISPItemProp.Delete(ref deleteFlag);
        }

        internal ISPItem ISPItemProp
        {
            get
            {
                return this.m_ISPItem;
            }
        }
    }
}
