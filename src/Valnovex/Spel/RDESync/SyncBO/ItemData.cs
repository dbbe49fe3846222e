/*
 * Holds the per-item state kept in the shared item maps: the item type name plus mandatory and
 * selected flags.
 */
namespace Valnovex.Spel.RDESync.SyncBO
{
    class ItemData
    {
        /// <summary>
        /// Both flags start true, so callers wanting false must set them after construction.
        /// </summary>
        private bool m_isMandatory = true;
        private bool m_isSelected = true;

        public ItemData(string itemType)
        {
            ItemType = itemType;
        }
        public string ItemType { get; set; }
        public bool IsMandatory
        {
            get
            {
                return m_isMandatory;
            }
            set
            {
                m_isMandatory = value;
            }
        }
        public bool IsSelected
        {
            get
            {
                return m_isSelected;
            }
            set
            {
                m_isSelected = value;
            }
        }
    }
}
