/*
 * Shows any object as a tree that is built on demand. SetObject creates a root node and
 * FillObjectProperties adds one level of child nodes; double-clicking a node with no children
 * fills the next level. Each node carries a TagInfo recording what it stands for (the owning
 * object, a base-type view, an enumerable view or a property value), and both the double-click
 * dispatch and the context menu read it. Menu handlers act on the selected node, which a mouse
 * press moves to the node under the pointer. Refresh and the base-properties toggle rebuild the
 * whole tree from the stored object and name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Pelrenor.Debugging.Controls.Forms;
using System.Reflection;

namespace Pelrenor.Debugging.Controls
{
    public class ObjectTree : UserControl
    {
        /// <summary>
        /// Object and name from the last SetObject; RefreshObject rebuilds from them, and the name
        /// is handed on to child object-tree windows.
        /// </summary>
        private object m_obj;
        private string m_sName;
        private Font m_objBoldFont;

        private IContainer components;
        private TreeView tvObjects;
        private ContextMenuStrip mnuCopyValue;
        private ToolStripMenuItem mnuEnumGrid;
        private ToolStripMenuItem copyValueToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuShowBaseProperties;
        private ToolStripMenuItem mnuRefresh;
        private ToolStripMenuItem mnuObjectTree;
        private ToolStripMenuItem mnuDetails;
        private ToolStripMenuItem mnuTypeDetails;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuChangeValue;
        
        public ObjectTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the tree with one root labelled with the runtime type name and ToString, e.g.
        /// an Int32 holding 5 gives "Int32 (5)", then fills its first level. Everything is inside a
        /// catch-all, so a null obj leaves the tree empty: Clear has already run when GetType
        /// throws.
        /// </summary>
        public void SetObject(object obj, string sName)
        {
            try
            {
                m_obj = obj;
                m_sName = sName;

                tvObjects.Nodes.Clear();
                
                Type objType = obj.GetType();
                
                TreeNode objRoot = new TreeNode(objType.Name + " (" + obj.ToString() + ")");
                TagInfo objTag = new TagInfo(obj);
                objTag.IsRoot = true;
                
                objRoot.ToolTipText = objType.FullName;
                objRoot.Tag = objTag;
                tvObjects.Nodes.Add(objRoot);

                FillObjectProperties(obj, objRoot, null);
                objRoot.Expand();
            }
            catch { }
        }

        /// <summary>
        /// Adds children to objRoot in this order: a bold base-type node, a bold [IEnumerable] node
        /// when the type implements it, then one node per readable, non-indexed property. A null
        /// objType means the runtime type of obj; a base-type node passes its BaseType instead, so
        /// the same object is listed as that base type. The new children stay leaves until
        /// double-clicked.
        /// </summary>
        private void FillObjectProperties(object obj, TreeNode objRoot, Type objType)
        {
            if (ReferenceEquals(objType, null))
                objType = obj.GetType();

            Type objBaseType = objType.BaseType;
            if (!ReferenceEquals(objBaseType, null))
            {
                TreeNode objBaseTypeNode = new TreeNode("Base Type (" + objBaseType.Name + ")");
                objBaseTypeNode.NodeFont = GetBoldFont();
                TagInfo objTag = new TagInfo(obj);
                objTag.IsBase = true;
                objTag.BaseType = objBaseType;
                objBaseTypeNode.Tag = objTag;
                objRoot.Nodes.Add(objBaseTypeNode);
                objBaseTypeNode.ToolTipText = objBaseType.FullName;
            }

            PropertyInfo[] objProps = objType.GetProperties();
            // GetInterface matches by name and does not return an interface for itself, so the
            // name test also marks a view whose type is IEnumerable.
            Type objEnumerator = objType.GetInterface("IEnumerable");
            if (!ReferenceEquals(objEnumerator, null) || objType.Name == "IEnumerable")
            {
                TreeNode objCollection = new TreeNode("[IEnumerable]");
                objCollection.NodeFont = GetBoldFont();
                
                TagInfo objTag = new TagInfo(obj);
                objTag.IsCollection = true;
                objCollection.Tag =objTag;

                objRoot.Nodes.Add(objCollection);
            }

            foreach (PropertyInfo propInfo in objProps)
            {
                // Indexers are skipped because GetValue is called without index arguments.
                if (propInfo.CanRead && propInfo.GetIndexParameters().Length == 0)
                {
                    // With Show Base Properties unchecked, only properties declared on this exact
                    // type appear; inherited ones are then reached through the base-type node.
                    if (ReferenceEquals(propInfo.DeclaringType, objType) || mnuShowBaseProperties.Checked)
                    {
                        object objValue = null;
                        // A getter that throws is shown as Null instead of stopping the remaining
                        // properties.
                        try { objValue = propInfo.GetValue(obj, null); }
                        catch { }

                        AddNode(objRoot, objValue, propInfo, "");
                    }
                }
            }
        }

        private TreeNode AddNode(TreeNode objRoot, object objVal, PropertyInfo objProp, string sPropName)
        {
            TreeNode objNode = new TreeNode();
            objRoot.Nodes.Add(objNode);
            RefreshNode(objVal , objProp, objNode, sPropName);
            return objNode;
        }

        /// <summary>
        /// Sets the text to "name = value", e.g. "Count = 3", or "Name = Null" for a null value.
        /// The name comes from objProp when one is given, otherwise from sPropName, such as "[2]"
        /// for a collection item. A node without a tag gets a new one; later calls on the same node
        /// replace it with one for the new value, keeping its PropInfo, and update text, font, flag
        /// and tooltip.
        /// </summary>
        private void RefreshNode(object objVal, PropertyInfo objProp, TreeNode objNode, string sPropName)
        {
            if (!ReferenceEquals(objProp, null))
                sPropName = objProp.Name;

            if (!ReferenceEquals(objProp, null))
                sPropName = objProp.Name;
            
            string sVal;
            if (ReferenceEquals(objVal, null))
                sVal = "Null";
            else
                sVal = objVal.ToString();

            objNode.Text = sPropName + " = " + sVal;

            TagInfo objTag;
            if (ReferenceEquals(objNode.Tag, null))
            {
                objTag = new TagInfo(objVal);
                objNode.Tag = objTag;
                objTag.PropInfo = objProp;
            }
            else
            {
                objTag = new TagInfo(objVal);
                objTag.PropInfo = ((TagInfo)objNode.Tag).PropInfo;
                objNode.Tag = objTag;
            }

            // Non-null reference values other than strings are bold and expandable. Null, string
            // and value-type values are flagged IsValueType, so double-click opens details and
            // Change Value can be offered.
            if (!ReferenceEquals(objVal, null) && !IsValueTypeOrString(objVal.GetType()))
                objNode.NodeFont = GetBoldFont();
            else
                objTag.IsValueType = true;

            if (!ReferenceEquals(objVal, null))
                objNode.ToolTipText = objVal.GetType().FullName;
        }

        /// <summary>
        /// Fills a node only while it has no children, so a second double-click never adds
        /// duplicates. A base node lists the object's properties as that base type. An
        /// [IEnumerable] node gets one child per item, labelled [0], [1] and so on. Other reference
        /// values get their properties, and value leaves open the details window. A node holding
        /// null does nothing.
        /// </summary>
        private void tvObjects_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (ReferenceEquals(tvObjects.SelectedNode, null))
                    return;

                TreeNode objNode = tvObjects.SelectedNode;
                TagInfo objTag = (TagInfo)objNode.Tag;
                if (objNode.GetNodeCount(false) == 0)
                {
                    object obj = objTag.Value;
                    if (ReferenceEquals(obj, null))
                        return;

                    if (objTag.IsBase)
                        FillObjectProperties(obj, objNode, objTag.BaseType);
                    else
                        if (objTag.IsCollection)
                        {
                            IEnumerable objColl = (IEnumerable)obj;
                            int i = 0;
                            foreach(object o in objColl)
                            {
                                AddNode(objNode, o, null, "[" + i.ToString() + "]");
                                i++;
                            }
                        }
                        else
                            if (!objTag.IsValueType)
                                FillObjectProperties(obj, objNode, null);
                            else
                                mnuDetails_Click(sender, e);

                    objNode.Expand();
                }
            }
            catch { }
        }

        /// <summary>
        /// Strings count as values, so they stay leaves instead of expanding into Length and
        /// characters.
        /// </summary>
        private static bool IsValueTypeOrString(Type objType)
        {
            if (objType.FullName == "System.String")
                return true;

            return objType.IsValueType;
        }

        /// <summary>
        /// Enumeration Grid is enabled only on [IEnumerable] nodes. Change Value is enabled only on
        /// value leaves that came from a property, not on collection items. Details is bold on
        /// value leaves, matching what double-click does there.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (ReferenceEquals(tvObjects.SelectedNode, null))
                    return;

                TreeNode objNode = tvObjects.SelectedNode;
                TagInfo objTag = (TagInfo)objNode.Tag;

                mnuEnumGrid.Enabled = objTag.IsCollection;
                mnuChangeValue.Enabled = objTag.IsValueType && !ReferenceEquals(objTag.PropInfo, null);

                if (objTag.IsValueType)
                    mnuDetails.Font = new Font(mnuDetails.Font, FontStyle.Bold);
                else
                    mnuDetails.Font = new Font(mnuDetails.Font, FontStyle.Regular);

            }
            catch { }
        }

        private void mnuEnumGrid_Click(object sender, EventArgs e)
        {
            ShowEnumGrid();
        }

        private void ShowEnumGrid()
        {
            try
            {
                if (ReferenceEquals(tvObjects.SelectedNode, null))
                    return;

                TreeNode objNode = tvObjects.SelectedNode;
                TagInfo objTag = (TagInfo)objNode.Tag;

                if (ReferenceEquals(objTag.Value, null))
                    return;

                ShowForm.EnumData(objTag.Value);
            }
            catch { }
        }

        /// <summary>
        /// Any mouse press selects the node under the pointer, so the context menu acts on that
        /// node and not on the previous selection.
        /// </summary>
        private void tvObjects_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                TreeViewHitTestInfo objHitTest = tvObjects.HitTest(e.X, e.Y);
                if (ReferenceEquals(objHitTest, null))
                    return;

                if (ReferenceEquals(objHitTest.Node, null))
                    return;

                tvObjects.SelectedNode = objHitTest.Node;
            }
            catch { }
        }

        private void copyValueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReferenceEquals(tvObjects.SelectedNode, null))
                    return;

                TreeNode objNode = tvObjects.SelectedNode;
                TagInfo objTag = (TagInfo)objNode.Tag;

                object obj = objTag.Value;
                string sVal;
                if (ReferenceEquals(obj, null))
                    sVal = "Null";
                else
                    sVal = obj.ToString();

                Clipboard.SetText(sVal);
            }
            catch { }
        }

        /// <summary>
        /// Flips the check and rebuilds the tree, which collapses everything back to the first
        /// level.
        /// </summary>
        private void mnuShowBaseProperties_Click(object sender, EventArgs e)
        {
            mnuShowBaseProperties.Checked = !mnuShowBaseProperties.Checked;
            RefreshObject();
        }

        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            RefreshObject();
        }

        /// <summary>
        /// Re-runs SetObject with the stored object, so values are read again and all expansion is
        /// lost.
        /// </summary>
        public void RefreshObject()
        {
            SetObject(m_obj, m_sName);
        }

        private void mnuObjectTree_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReferenceEquals(tvObjects.SelectedNode, null))
                    return;

                TreeNode objNode = tvObjects.SelectedNode;
                TagInfo objTag = (TagInfo)objNode.Tag;

                if (ReferenceEquals(objTag.Value, null))
                    return;

                ShowForm.ObjectTree(objTag.Value, m_sName);
            }
            catch { }
        }

        private void mnuDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReferenceEquals(tvObjects.SelectedNode, null))
                    return;

                TreeNode objNode = tvObjects.SelectedNode;
                TagInfo objTag = (TagInfo)objNode.Tag;

                if (ReferenceEquals(objTag.Value, null))
                    return;

                ShowForm.PropertyDetails(objTag.Value, ReferenceEquals(objTag.PropInfo, null) ? "" : objTag.PropInfo.Name, "Invokation will not affect original data");
            }
            catch { }
        }

        private void mnuTypeDetails_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReferenceEquals(tvObjects.SelectedNode, null))
                    return;

                TreeNode objNode = tvObjects.SelectedNode;
                TagInfo objTag = (TagInfo)objNode.Tag;

                if (ReferenceEquals(objTag.Value, null))
                    return;

                ShowForm.PropertyDetails(objTag.Value.GetType(), "", "Invokation will not affect original data");
            }
            catch { }
        }

        /// <summary>
        /// Writes a typed value into the selected property of the parent node's object. The input
        /// is converted with Convert.ChangeType (enums are parsed by name, nullable types use their
        /// underlying type), e.g. "42" for an Int32 property becomes 42, while
        /// "abc" raises a FormatException whose message is shown. The value is then read back
        /// through the getter, so the node shows what the object actually holds.
        /// </summary>
        private void mnuChangeValue_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReferenceEquals(tvObjects.SelectedNode, null))
                    return;

                TreeNode objNode = tvObjects.SelectedNode;
                TagInfo objTag = (TagInfo)objNode.Tag;

                if (!objTag.PropInfo.CanWrite)
                {
                    MessageBox.Show("Read only property (" + objTag.PropInfo.Name + ")", "Read Only");
                    return;
                }

                SpelUtilities.InputBoxResult objRet =
                    SpelUtilities.InputBox.Show("Enter a new value for " + objTag.PropInfo.Name +
                                                " (" + objTag.PropInfo.PropertyType.Name + ")",
                                                 "New Value");
                if (objRet.ReturnCode == DialogResult.OK)
                {
                    // The parent tag's Value is the owning object both under the root and under a
                    // base-type node, since both nodes carry the same object.
                    objTag.PropInfo.SetValue(((TagInfo)objNode.Parent.Tag).Value, ConvertValue(objRet.Text, objTag.PropInfo.PropertyType), null);
                    RefreshNode(objTag.PropInfo.GetValue(((TagInfo)objNode.Parent.Tag).Value, null), objTag.PropInfo, objNode, "");
                }
            }
            catch(TargetInvocationException ex)
            {
                MessageBox.Show(ex.InnerException.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static object ConvertValue(string sText, Type objType)
        {
            Type objUnderlying = Nullable.GetUnderlyingType(objType);
            if (!ReferenceEquals(objUnderlying, null))
                objType = objUnderlying;

            if (objType.IsEnum)
                return Enum.Parse(objType, sText);

            return Convert.ChangeType(sText, objType);
        }

        private Font GetBoldFont()
        {
            if (ReferenceEquals(m_objBoldFont, null))
                m_objBoldFont = new Font(tvObjects.Font, FontStyle.Bold);
            return m_objBoldFont;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);

            if (disposing && !ReferenceEquals(m_objBoldFont, null))
            {
                m_objBoldFont.Dispose();
                m_objBoldFont = null;
            }
        }

        /// <summary>
        /// Show Base Properties starts checked, so inherited properties are listed by default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.tvObjects = new TreeView();
            this.mnuCopyValue = new ContextMenuStrip(this.components);
            this.mnuObjectTree = new ToolStripMenuItem();
            this.mnuDetails = new ToolStripMenuItem();
            this.mnuTypeDetails = new ToolStripMenuItem();
            this.mnuEnumGrid = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.copyValueToolStripMenuItem = new ToolStripMenuItem();
            this.mnuChangeValue = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.mnuRefresh = new ToolStripMenuItem();
            this.mnuShowBaseProperties = new ToolStripMenuItem();
            this.mnuCopyValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvObjects
            // 
            this.tvObjects.ContextMenuStrip = this.mnuCopyValue;
            this.tvObjects.Dock = DockStyle.Fill;
            this.tvObjects.Indent = 15;
            this.tvObjects.Location = new Point(0, 0);
            this.tvObjects.Name = "tvObjects";
            this.tvObjects.ShowNodeToolTips = true;
            this.tvObjects.Size = new Size(182, 294);
            this.tvObjects.TabIndex = 0;
            this.tvObjects.DoubleClick += new EventHandler(this.tvObjects_DoubleClick);
            this.tvObjects.MouseDown += new MouseEventHandler(this.tvObjects_MouseDown);
            // 
            // mnuCopyValue
            // 
            this.mnuCopyValue.Items.AddRange(new ToolStripItem[] {
                this.mnuObjectTree,
                this.mnuDetails,
                this.mnuTypeDetails,
                this.mnuEnumGrid,
                this.toolStripSeparator2,
                this.copyValueToolStripMenuItem,
                this.mnuChangeValue,
                this.toolStripSeparator1,
                this.mnuRefresh,
                this.mnuShowBaseProperties});
            this.mnuCopyValue.Name = "contextMenuStrip1";
            this.mnuCopyValue.ShowCheckMargin = true;
            this.mnuCopyValue.ShowImageMargin = false;
            this.mnuCopyValue.Size = new Size(179, 192);
            this.mnuCopyValue.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // mnuObjectTree
            // 
            this.mnuObjectTree.Name = "mnuObjectTree";
            this.mnuObjectTree.Size = new Size(178, 22);
            this.mnuObjectTree.Text = "Object Tree";
            this.mnuObjectTree.Click += new EventHandler(this.mnuObjectTree_Click);
            // 
            // mnuDetails
            // 
            this.mnuDetails.Name = "mnuDetails";
            this.mnuDetails.Size = new Size(178, 22);
            this.mnuDetails.Text = "Details";
            this.mnuDetails.Click += new EventHandler(this.mnuDetails_Click);
            // 
            // mnuTypeDetails
            // 
            this.mnuTypeDetails.Name = "mnuTypeDetails";
            this.mnuTypeDetails.Size = new Size(178, 22);
            this.mnuTypeDetails.Text = "Type Details";
            this.mnuTypeDetails.Click += new EventHandler(this.mnuTypeDetails_Click);
            // 
            // mnuEnumGrid
            // 
            this.mnuEnumGrid.Name = "mnuEnumGrid";
            this.mnuEnumGrid.Size = new Size(178, 22);
            this.mnuEnumGrid.Text = "Enumeration Grid";
            this.mnuEnumGrid.Click += new EventHandler(this.mnuEnumGrid_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(175, 6);
            // 
            // copyValueToolStripMenuItem
            // 
            this.copyValueToolStripMenuItem.Name = "copyValueToolStripMenuItem";
            this.copyValueToolStripMenuItem.Size = new Size(178, 22);
            this.copyValueToolStripMenuItem.Text = "Copy Value";
            this.copyValueToolStripMenuItem.Click += new EventHandler(this.copyValueToolStripMenuItem_Click);
            // 
            // mnuChangeValue
            // 
            this.mnuChangeValue.Name = "mnuChangeValue";
            this.mnuChangeValue.Size = new Size(178, 22);
            this.mnuChangeValue.Text = "Change Value";
            this.mnuChangeValue.Click += new EventHandler(this.mnuChangeValue_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(175, 6);
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Size = new Size(178, 22);
            this.mnuRefresh.Text = "Refresh";
            this.mnuRefresh.Click += new EventHandler(this.mnuRefresh_Click);
            // 
            // mnuShowBaseProperties
            // 
            this.mnuShowBaseProperties.Checked = true;
            this.mnuShowBaseProperties.CheckState = CheckState.Checked;
            this.mnuShowBaseProperties.Name = "mnuShowBaseProperties";
            this.mnuShowBaseProperties.Size = new Size(178, 22);
            this.mnuShowBaseProperties.Text = "Show Base Properties";
            this.mnuShowBaseProperties.Click += new EventHandler(this.mnuShowBaseProperties_Click);
            // 
            // ObjectTree
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tvObjects);
            this.Name = "ObjectTree";
            this.Size = new Size(182, 294);
            this.mnuCopyValue.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Value is what the node represents. For root, base-type and [IEnumerable] nodes that is
        /// the inspected object itself; for property and item nodes it is the value read. IsBase
        /// with BaseType, IsCollection and IsValueType choose the double-click action. PropInfo is
        /// set only on property nodes.
        /// </summary>
        private class TagInfo
        {
            private object m_objValue;
            public object Value
            {
                get { return m_objValue; }
                private set { m_objValue = value; }
            }

            private bool m_bIsRoot;
            public bool IsRoot
            {
                get { return m_bIsRoot; }
                set { m_bIsRoot = value; }
            }

            private bool m_bIsValueType;
            public bool IsValueType
            {
                get { return m_bIsValueType; }
                set { m_bIsValueType = value; }
            }

            private bool m_bIsCollection;
            public bool IsCollection
            {
                get { return m_bIsCollection; }
                set { m_bIsCollection = value; }
            }

            private Type m_objBaseType;
            public Type BaseType
            {
                get { return m_objBaseType; }
                set { m_objBaseType = value; }
            }

            private bool m_bIsBase;
            public bool IsBase
            {
                get { return m_bIsBase; }
                set { m_bIsBase = value; }
            }

            private PropertyInfo m_objPropInfo;
            public PropertyInfo PropInfo
            {
                get { return m_objPropInfo; }
                set { m_objPropInfo = value; }
            }
            
            public TagInfo(object objValue)
            {
                Value = objValue;
            }
        }
    }
}
