/*
 * Stand-in for the product's item finder (assembly SPELFindNET: Find, ItemsFoundEventArgs,
 * SelectedItem), with the members its callers use. ShowFind retrieves the plant items that the
 * added navigation filters, or else the added view layouts (item types), select through the
 * application manager's business object, lists them in a dialog and, on OK, raises ItemsFound with
 * the chosen rows (one or many, as OneSelection says).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SpelUtilities;
using Valnovex.Spel.SpelItems;

namespace SPELFindNET
{
    public class SelectedItem
    {
        public string Id { get; set; }
        public string ItemTag { get; set; }
        public string ItemTypeName { get; set; }

        public override string ToString() => ItemTag;
    }

    public class ItemsFoundEventArgs : EventArgs
    {
        public ItemsFoundEventArgs(List<SelectedItem> foundItems)
        {
            FoundItems = foundItems;
        }

        public List<SelectedItem> FoundItems { get; private set; }
    }

    public class Find : IDisposable
    {
        public enum enmViewTemplate
        {
            Default,
            TEMPLATE_VIEW,
            enmLayoutSetup,
            enmPartnership
        }

        public delegate void ItemsFoundEventHandler(object sender, ItemsFoundEventArgs e);

        public event ItemsFoundEventHandler ItemsFound;

        private readonly List<string> m_filters = new List<string>();
        private readonly List<string> m_layouts = new List<string>();

        public bool OneSelection { get; set; }
        public bool MultiSelection { get; set; }
        public enmViewTemplate UsedTemplate { get; set; }

        /// <summary>Adds a navigation XML whose items the find lists.</summary>
        public void AddFilter(string navigationXml)
        {
            m_filters.Add(navigationXml);
        }

        /// <summary>Adds an item type whose items the find lists when no filter is added.</summary>
        public void AddViewLayout(string viewName)
        {
            m_layouts.Add(viewName);
        }

        /// <summary>Lists the items found and raises ItemsFound with those chosen on OK.</summary>
        public void ShowFind(string itemsXml = "")
        {
            List<string> queries = new List<string>(m_filters);
            if (queries.Count == 0)
            {
                foreach (string layout in m_layouts)
                {
                    NavigationXML navigation = new NavigationXML();
                    navigation.ItemType(layout);
                    queries.Add(navigation.Xml);
                }
            }
            ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = !OneSelection, HideSelection = false };
            list.Columns.Add("Item Tag", 150);
            list.Columns.Add("Item Type", 150);
            foreach (string query in queries)
            {
                foreach (ISPELItem item in Valnovex.Spel.ApplicationManager.Factory.GetBOCommon().RetrieveItems(query))
                {
                    SelectedItem found = new SelectedItem { Id = item.ID, ItemTag = Convert.ToString(item.Attributes["ItemTag"].Value), ItemTypeName = item.ItemTypeName };
                    list.Items.Add(new ListViewItem(new[] { found.ItemTag, found.ItemTypeName }) { Tag = found });
                }
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            using (Form dialog = new Form { Text = "Find", AcceptButton = ok })
            {
                dialog.Controls.Add(list);
                dialog.Controls.Add(ok);
                if (dialog.ShowDialog() == DialogResult.OK && ItemsFound != null)
                {
                    List<SelectedItem> chosen = new List<SelectedItem>();
                    foreach (ListViewItem row in list.SelectedItems)
                    {
                        chosen.Add((SelectedItem)row.Tag);
                    }
                    ItemsFound(this, new ItemsFoundEventArgs(chosen));
                }
            }
        }

        public void Dispose()
        {
            ItemsFound = null;
        }
    }
}
