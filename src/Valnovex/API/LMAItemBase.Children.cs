/*
 * The rest of LMAItemBase: the data source that collected the item, through which its child
 * collection is read.
 */
namespace Valnovex.API
{
    public abstract partial class LMAItemBase
    {
        /// <summary>
        /// Set by LMAItemsBase for the items it collects; null for an item made otherwise.
        /// </summary>
        internal LMADataSourceBase DataSource { get; set; }

        /// <summary>
        /// The items related to this one by relationName, narrowed by filter when one is given.
        /// </summary>
        public LMAItemsBase ChildCollection(string relationName, ILMAFilter filter)
        {
            return this.DataSource.CollectChildren(this.m_ISPItem, relationName, filter);
        }
    }
}
