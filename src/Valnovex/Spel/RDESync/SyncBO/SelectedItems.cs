/*
 * Keeps one process-wide map from SP_ID to ItemData for the items picked for exchange, and writes
 * it to XML together with the layout chosen for each item type in it. Bulk select and unselect
 * change the flags on the stored ItemData objects in place.
 */
using Valnovex.Spel.RDESync.Utils;
using System;
using System.Xml;

namespace Valnovex.Spel.RDESync.SyncBO
{
    sealed class SelectedItems : CommonDictionary<string, ItemData>
    {
        private static object syncRoot = new System.Object();
        static volatile SelectedItems _instance;
        private SelectedItems()
        {
        }

        /// <summary>
        /// Created under syncRoot with a second null check inside the lock; the volatile field lets
        /// later reads skip the lock.
        /// </summary>
        public static SelectedItems Instance
        {
            get
            {
                if (_instance == null)
                { 
                    lock (syncRoot)
                    {
                        if (_instance == null)
                            _instance = new SelectedItems();

                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Writes one Item element per key with its type and both flags as True or False text, then
        /// one SelectedLayout per distinct item type. Example: keys of types A, A and B give three
        /// Item elements and two SelectedLayout elements, named by LayoutManager for A and B.
        /// </summary>
        public static string GetXml()
        {
            XmlDocument xDocSelectedItems = new XmlDocument();
            xDocSelectedItems.LoadXml("<SelectedItems><Items/><SelectedLayouts/></SelectedItems>");
            
            XmlElement xeSelectedItems = (XmlElement)xDocSelectedItems.SelectSingleNode("//Items");
            var keyslist = SelectedItems.Instance.Keys;
            foreach (string key in keyslist)
            {
                XmlElement xeItem = (XmlElement)xeSelectedItems.AppendChild(xDocSelectedItems.CreateElement("Item"));
                xeItem.SetAttribute("SP_ID", key);
                xeItem.SetAttribute("ItemType", SelectedItems.Instance[key].ItemType);
                xeItem.SetAttribute("IsMandatory", SelectedItems.Instance[key].IsMandatory.ToString());
                xeItem.SetAttribute("IsSelected", SelectedItems.Instance[key].IsSelected.ToString());
            }

            XmlElement xeSelectedLayouts = (XmlElement)xDocSelectedItems.SelectSingleNode("//SelectedLayouts");
            xeSelectedLayouts.SetAttribute("ProjectID", RDESync.PBS.ProjectID);
            foreach (string key in keyslist)
            {
                string strItemType = SelectedItems.Instance[key].ItemType;
                string strXPath = string.Format("{0}[@{1}='{2}']", "SelectedLayout", "ItemType", strItemType);
                // Looking up the layouts already written keeps each item type to one entry.
                if (xeSelectedLayouts.SelectSingleNode(strXPath) == null)
                {
                    XmlElement xeSelectedLayout = xDocSelectedItems.CreateElement("SelectedLayout");
                    xeSelectedLayout.SetAttribute("ItemType", strItemType);
                    xeSelectedLayout.SetAttribute("Name", LayoutManager.GetSelectedLayout(strItemType));
                    xeSelectedLayouts.AppendChild(xeSelectedLayout);
                }
            }

            return xDocSelectedItems.OuterXml;
        }

        /// <summary>
        /// Both this and AllUnselected return true when the map was never created or is empty, so
        /// neither alone tells whether any items exist.
        /// </summary>
        public static bool AllSelected
        {
            get
            {
                if (_instance == null)
                    return true;
                else
                {
                    foreach (var key in Instance.Values)
                    {
                        if (key.IsSelected == false)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }

        }
        public static bool AllUnselected
        {
            get
            {
                if (_instance == null)
                    return true;
                else
                {
                    foreach (var key in Instance.Values)
                    {
                        if (key.IsSelected == true)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }

        /// <summary>
        /// Reading Instance creates the map if needed, so on an empty map both calls do nothing.
        /// </summary>
        public static void UnselectAll()
        {
            foreach (var key in Instance.Values)
                key.IsSelected = false;
        }

        public static void SelectAll()
        {
            foreach (var key in Instance.Values)
                key.IsSelected = true;
        }
    }
}
