/*
 * Lists watched objects in a ListView grouped by runtime type name, and stores each object in a
 * table under a running counter that is also kept in the item's Tag. The first object of a new
 * type creates its group and an entry under All Of Type. Clicking that entry opens one
 * frmAllOfType for the type, filled with the matching objects already listed; later objects of
 * that type are forwarded to the open form until it closes. Double click and the context menu act
 * on the first selected item: property details, the object tree, a details form per interface
 * built when the menu opens, and an Excel export of the list.
 */
namespace Pelrenor.Debugging.Controls
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Pelrenor.Debugging.Controls.Forms;

    public class MultiTypesObjectsViewer : UserControl
    {
        private IContainer components;
        private ListView lvObjects;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ContextMenuStrip mnuObject;
        private ToolStripMenuItem mnuObjectDetails;
        private ToolStripMenuItem mnuObjectInterfaces;
        private ToolStripMenuItem mnuAllOfType;
        private ToolStripSeparator sep1;
        private ToolStripMenuItem mnuExportToExcel;
        private ToolStripMenuItem mnuShowTree;

        /// <summary>
        /// Listed objects keyed by the boxed counter value that is also stored in each item's Tag.
        /// A Hashtable compares boxed ints by value, so m_colObjects[item.Tag] finds the stored
        /// object.
        /// </summary>
        System.Collections.Hashtable m_colObjects = new System.Collections.Hashtable();
        /// <summary>
        /// Only incremented, so keys are unique and start at 1.
        /// </summary>
        private int m_iCount = 0;
        /// <summary>
        /// Open All Of Type forms keyed by type full name; an entry exists only while its form is
        /// open.
        /// </summary>
        System.Collections.Generic.Dictionary<string, frmAllOfType> m_colForms = new System.Collections.Generic.Dictionary<string, frmAllOfType>();

        /// <summary>
        /// Creates a new instance of the <see cref="MultiTypesObjectsViewer"/> class
        /// </summary>
        public MultiTypesObjectsViewer()
        {
            InitializeComponent();
            Application.EnableVisualStyles();
        }

        /// <summary>
        /// Adds an object to the list
        /// </summary>
        /// <param name="obj">The object to add</param>
        public void AddObject(object obj)
        {
            AddObject(obj, string.Empty);
        }

        /// <summary>
        /// Adds an object to the list
        /// </summary>
        /// <param name="obj">The object to add</param>
        /// <param name="sTag">A tag for the object to add</param>
        public void AddObject(object obj, string sTag)
        {
            // The null check comes before the counter is incremented, so a rejected call leaves no
            // gap in the keys.
            if (ReferenceEquals(obj, null))
                throw new ArgumentNullException("obj");


            m_iCount++;
            m_colObjects.Add(m_iCount, obj);
            // The type's full name is the item text, and that same text serves as the group key,
            // the All Of Type menu label and the m_colForms key.
            ListViewItem item = lvObjects.Items.Add(obj.GetType().FullName);
            item.SubItems.Add(obj.ToString());
            item.SubItems.Add(obj.GetHashCode().ToString());
            item.SubItems.Add(sTag);
            // The group indexer returns null for an unknown key, which marks the first object of
            // this type.
            ListViewGroup group = lvObjects.Groups[item.Text];
            if (ReferenceEquals(group, null))
            {
                lvObjects.Groups.Add(item.Text, item.Text);
                group = lvObjects.Groups[item.Text];
                var menu = new ToolStripMenuItem(item.Text);
                // The Type is kept on the menu item so the click handler can set up the watcher
                // for that type.
                menu.Tag = obj.GetType();
                mnuAllOfType.DropDownItems.Add(menu);
                menu.Click += AllOfItemClick;


            }
            item.Tag = m_iCount;
            item.Group = group;
            // If a form for this type is already open, the new object is added to it as well.
            if (m_colForms.ContainsKey(item.Text))
                m_colForms[item.Text].objectsWatcher1.AddObject(obj);
        }

        private void AllOfItemClick(object sender, EventArgs e)
        {
            var menu = (ToolStripMenuItem)sender;
            var type = (Type)menu.Tag;
            // If a form for this type is already open, it is focused instead of opening a second
            // one.
            if (m_colForms.ContainsKey(type.FullName))
            {
                m_colForms[type.FullName].Focus();
                return;
            }

            var frm = new frmAllOfType();
            frm.objectsWatcher1.WatchType(type);
            // Items whose text equals the type name lead back, through their Tag, to the stored
            // objects that fill the new form.
            foreach (ListViewItem item in lvObjects.Items)
            {
                if (item.Text == type.FullName)
                    frm.objectsWatcher1.AddObject(m_colObjects[item.Tag]);
            }
            frm.Text = "All Of Type: " + type.FullName;
            frm.Show();
            // Tag keeps the type name so the closing handler can remove the matching m_colForms
            // entry.
            frm.Tag = type.FullName;
            frm.FormClosing += AllOfTypeFormClosing;
            m_colForms.Add(type.FullName, frm);




        }

        private void AllOfTypeFormClosing(object sender, FormClosingEventArgs e)
        {
            // Removing the entry lets the next click open a fresh form and stops AddObject from
            // forwarding objects to a closed one.
            m_colForms.Remove(((frmAllOfType)sender).Tag.ToString());
        }

        /// <summary>
        /// Gets the selected object in the list
        /// </summary>
        /// <returns>The object, or null if no item is selected</returns>
        public object GetSelectedObject()
        {
            // When several items are selected, only the first one is used.
            if (lvObjects.SelectedItems.Count == 0)
                return null;
            return m_colObjects[lvObjects.SelectedItems[0].Tag];
        }

        private void lvObjects_DoubleClick(object sender, EventArgs e)
        {
            object obj = GetSelectedObject();
            if (ReferenceEquals(obj, null))
                return;
            ShowForm.ObjectTree(obj, "");
        }

        private void mnuObjectDetails_Click(object sender, EventArgs e)
        {
            object obj = GetSelectedObject();
            if (ReferenceEquals(obj, null))
                return;
            ShowForm.PropertyDetails(obj, "", "");
        }

        private void mnuInterfaceClicked(object sender, EventArgs e)
        {
            object obj = GetSelectedObject();
            if (ReferenceEquals(obj, null))
                return;
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            // The interface Type placed in Tag when the menu opened is passed to the details form
            // together with the object.
            Type type = (Type)menu.Tag;
            var frm = new frmPropertyDetails(obj, type, "");
            frm.Show();
        }

        private void mnuObject_Opening(object sender, CancelEventArgs e)
        {
            object obj = GetSelectedObject();
            if (ReferenceEquals(obj, null))
                return;
            // The interfaces submenu is rebuilt for the selected object's runtime type every time
            // the menu opens. Each entry carries its Type in Tag, and the submenu is disabled when
            // the type implements no interfaces.
            mnuObjectInterfaces.DropDownItems.Clear();
            Type[] types = obj.GetType().GetInterfaces();
            foreach (Type type in types)
            {
                ToolStripMenuItem it = new ToolStripMenuItem(type.FullName);
                mnuObjectInterfaces.DropDownItems.Add(it);
                it.Click += mnuInterfaceClicked;
                it.Tag = type;
            }
            mnuObjectInterfaces.Enabled = mnuObjectInterfaces.DropDownItems.Count > 0;
        }

        private void mnuExportToExcel_Click(object sender, EventArgs e)
        {
            SpelUtilities.Controls.ListViews.Assistant.ExportListViewToExcel(this.lvObjects);
        }

        private void mnuObjectInterfaces_Click(object sender, EventArgs e)
        {
            object obj = GetSelectedObject();
            if (ReferenceEquals(obj, null))
                return;
            frmObjectTree.ShowObject(obj, "");
        }

        private void mnuShowTree_Click(object sender, EventArgs e)
        {
            // Reuses the double-click handler, which ignores its arguments, so null is passed for
            // both.
            this.lvObjects_DoubleClick(null, null);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            lvObjects = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            mnuObject = new ContextMenuStrip(components);
            mnuObjectDetails = new ToolStripMenuItem();
            mnuShowTree = new ToolStripMenuItem();
            mnuObjectInterfaces = new ToolStripMenuItem();
            mnuAllOfType = new ToolStripMenuItem();
            sep1 = new ToolStripSeparator();
            mnuExportToExcel = new ToolStripMenuItem();
            mnuObject.SuspendLayout();
            SuspendLayout();

            lvObjects.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader3, columnHeader4, columnHeader2 });
            lvObjects.ContextMenuStrip = mnuObject;
            lvObjects.Dock = DockStyle.Fill;
            lvObjects.FullRowSelect = true;
            lvObjects.Location = new Point(0, 0);
            lvObjects.Name = "lvObjects";
            lvObjects.ShowItemToolTips = true;
            lvObjects.Size = new Size(473, 532);
            lvObjects.TabIndex = 0;
            lvObjects.UseCompatibleStateImageBehavior = false;
            lvObjects.View = View.Details;
            lvObjects.DoubleClick += lvObjects_DoubleClick;

            columnHeader1.Text = "Type";
            columnHeader1.Width = 200;
            columnHeader3.Text = "ToString";
            columnHeader3.Width = 150;
            columnHeader4.Text = "GetHashCode";
            columnHeader4.Width = 150;
            columnHeader2.Text = "Tag";
            columnHeader2.Width = 150;

            mnuObject.Items.AddRange(new ToolStripItem[] { mnuObjectDetails, mnuShowTree, mnuObjectInterfaces, mnuAllOfType, sep1, mnuExportToExcel });
            mnuObject.Name = "mnuObject";
            mnuObject.ShowImageMargin = false;
            mnuObject.Size = new Size(128, 142);
            mnuObject.Opening += mnuObject_Opening;

            mnuObjectDetails.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
            mnuObjectDetails.Name = "mnuObjectDetails";
            mnuObjectDetails.Size = new Size(127, 22);
            mnuObjectDetails.Text = "Details";
            mnuObjectDetails.Click += mnuObjectDetails_Click;

            mnuShowTree.Name = "mnuShowTree";
            mnuShowTree.Size = new Size(127, 22);
            mnuShowTree.Text = "Show Tree";
            mnuShowTree.Click += mnuShowTree_Click;

            mnuObjectInterfaces.Name = "mnuObjectInterfaces";
            mnuObjectInterfaces.Size = new Size(127, 22);
            mnuObjectInterfaces.Text = "Interfaces";
            mnuObjectInterfaces.Click += mnuObjectInterfaces_Click;

            mnuAllOfType.Name = "mnuAllOfType";
            mnuAllOfType.Size = new Size(127, 22);
            mnuAllOfType.Text = "All Of Type";

            sep1.Name = "sep1";
            sep1.Size = new Size(124, 6);

            mnuExportToExcel.Name = "mnuExportToExcel";
            mnuExportToExcel.Size = new Size(127, 22);
            mnuExportToExcel.Text = "Export To Excel";
            mnuExportToExcel.Click += mnuExportToExcel_Click;

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lvObjects);
            Name = "MultiTypesObjectsViewer";
            Size = new Size(473, 532);
            mnuObject.ResumeLayout(false);
            ResumeLayout(false);
        }

    }
}
