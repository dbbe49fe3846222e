/*
 * The rest of LMADataSourceBase: collecting items of a type (narrowed by a filter) and the
 * children of an item through the data pile's navigation, and the plant's code lists. The items
 * come back wrapped by the subclass's CreateConcreteItems, the code lists by its
 * CreateConcreteEnumAttLists.
 */
using System;
using Valnovex.BELTEVIK;

namespace Valnovex.API
{
    public abstract partial class LMADataSourceBase
    {
        /// <summary>
        /// Items of typeName that pass filter; with no filter, all of them. A filter without an
        /// item type is given typeName.
        /// </summary>
        public virtual ILMAItems Collect(string typeName, ILMAFilter filter)
        {
            ISPFilter spFilter = filter != null ? (ISPFilter)filter : DataFactory.CreateSPFilter;
            if (spFilter.ItemType == null)
                spFilter.ItemType = typeName;

            ISPNavigation navigation = DataFactory.CreateSPNavigation;
            navigation.Filter = spFilter;
            return CreateConcreteItems(CreateCollection(navigation), typeName);
        }

        /// <summary>
        /// The code lists of the plant, wrapped by the subclass.
        /// </summary>
        public LMAEnumAttListsBase CodeLists
        {
            get
            {
                LMAEnumAttListsBase lists = CreateConcreteEnumAttLists(this);
                foreach (ISPEnumAttList list in DataPile.ISPEnumAttLists)
                    lists.Add(this, list);
                return lists;
            }
        }

        internal LMAItemsBase CollectChildren(ISPItem parent, string relationName, ILMAFilter filter)
        {
            ISPNavigation navigation = DataFactory.CreateSPNavigation;
            navigation.ParentItemID = parent.ID;
            navigation.ParentItemType = parent.ItemType.Name;
            navigation.Relationship = DataPile.Relationships[relationName];
            navigation.Filter = (ISPFilter)filter;
            return CreateConcreteItems(CreateCollection(navigation), filter == null ? null : Convert.ToString(((ISPFilter)filter).ItemType));
        }

        /// <summary>
        /// A failure of the data pile is raised with its message.
        /// </summary>
        private ISPItems CreateCollection(ISPNavigation navigation)
        {
            ISPItems items = null;
            string additionalWhere = "";
            bool parentIDs = true;

            if (DataPile.CreateCollection(ref navigation, ref items, ref additionalWhere, ref parentIDs) != 0)
                throw new Exception("LMADataSource::Collect(), " + DataPile.LastErrorMessage);

            return items;
        }
    }
}
