/*
 * Shows live objects of one reflected type in a read-only grid for debugging, with one column per
 * readable property and one row per object. Callers first pick the type with WatchType (or add
 * columns with AddProperty) and then add objects with AddObject; both move themselves onto the UI
 * thread. Each row's first cell keeps an integer key into a hashtable that holds the watched
 * object. Refresh, details, tree, copy and column views all go from the selected cell to its row's
 * key and back to the live object. Each column's Tag holds a property name, which is looked up
 * again on the watched type every time a value is read. Menu items added by callers raise
 * MenuClicked with the selected object and the property named by the item's Tag.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace Pelrenor.Debugging.Controls
{
    public class ObjectsViewer : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Starting width in pixels for every column, whether it was built from a type or added
        /// through AddProperty.
        /// </summary>
        private const int COL_WIDTH = 100;
        private ContextMenuStrip mnuObjects;
        private DataGridView dgObjects;
        private ToolStripMenuItem mnuRefreshAll;
        private ToolStripMenuItem mnuRefresh;
        private ToolStripMenuItem mnuSelectedObject;
        private ToolStripMenuItem mnuSelectedObjectDetail;
        private ToolStripMenuItem mnuSelectedProperty;
        private ToolStripMenuItem mnuPropertyDetails;
        private ToolStripMenuItem mnuCopyProperty;
        private ToolStripMenuItem mnuObjectTypeDetails;
        private ToolStripMenuItem mnuPropertyTypeDetails;
        private ToolStripMenuItem mnuClear;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuSelectedColumn;
        private ToolStripMenuItem mnuSelectedColumnShowAll;
        /// <summary>
        /// Raised only when an item created by AddMenu is clicked on a row that holds a watched
        /// object. The arguments carry that object, the item, and the property looked up by the
        /// item's Tag.
        /// </summary>
        public event MenuClickedEventHandler MenuClicked;
        protected virtual void OnMenuClicked(object sender, MenuClickedEventArgs e)
        {
            if (MenuClicked != null)
            {
                MenuClicked(sender, e);
            }
        }

        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuExportToExcel;
        private System.ComponentModel.IContainer components;

        #region Construction/Destruction
        /// <summary>
        /// Maps the integer key stored in each row's first-cell Tag to the object shown in that
        /// row. Keys come from m_iCount and are never reused, because clearing empties this map
        /// without resetting the counter. A row whose key is missing here is treated as holding no
        /// object.
        /// </summary>
        private Hashtable m_col = new Hashtable();
        #endregion

        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuSelectedObjectShowTree;
        private ToolStripMenuItem mnuPropertyTree;
        private ToolStripMenuItem mnuObjectAddToCalculator;
        private ToolStripMenuItem mnuShowCalculator;
        public ObjectsViewer()
        {
            //
            // This call is required by the Windows Form Designer.
            //
            InitializeComponent();
        }

        /// <summary>
        /// Builds columns from every public property that GetProperties returns for the type,
        /// static ones included. When called from a worker thread, the call is only posted with
        /// BeginInvoke and returns before the columns exist.
        /// </summary>
        public void WatchType(Type ObjectsType)
        {
            if (InvokeRequired)
            {
                // we are not in UI thread, call this method in UI thread
                WatchTypeDelegate d = new WatchTypeDelegate(WatchType);
                this.BeginInvoke(d, new object[] { ObjectsType });
                return;
            }

            // Set before the columns are built, because AddObject refuses objects until a type is
            // set and RefreshObject resolves every column through this type.
            m_objObjectsType = ObjectsType;
            PropertyInfo[] props = ObjectsType.GetProperties();
            this.InitColumns(props);
        }
        /// <summary>
        /// Builds columns only for the listed names, in the order given. A name with no public
        /// property on the type is dropped without notice, so for example {"Name", "Nope"} yields a
        /// single Name column.
        /// </summary>
        public void WatchType(Type ObjectsType, string[] Properties)
        {
            if (InvokeRequired)
            {
                // we are not in UI thread, call this method in UI thread
                WatchTypeDelegate2 d = new WatchTypeDelegate2(WatchType);
                this.BeginInvoke(d, new object[] { ObjectsType, Properties });
                return;
            }

            m_objObjectsType = ObjectsType;

            System.Collections.ArrayList alProps = new ArrayList();
            foreach (string s in Properties)
            {
                PropertyInfo p = ObjectsType.GetProperty(s);
                if (!ReferenceEquals(p, null))
                {
                    alProps.Add(p);
                }
            }
            PropertyInfo[] props = (PropertyInfo[])alProps.ToArray(typeof(PropertyInfo));

            this.InitColumns(props);
        }
        /// <summary>
        /// Opens the details form for the selected row's object. The note passed along warns that
        /// invoking members there runs against the live object.
        /// </summary>
        private void mnuSelectedObjectDetails(object sender, EventArgs e)
        {
            try
            {
                object obj = this.GetSelectedObject();
                if (ReferenceEquals(obj, null))
                {
                    MessageBox.Show("No object found");
                    return;
                }

                Forms.ShowForm.PropertyDetails(obj, "", "**Invoke may affect origianl data");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Finds the watched object for the selected cell by moving to column 0 of its row, whose
        /// Tag holds the key into m_col. Returns null when nothing is selected or the key is
        /// unknown. With MultiSelect off, SelectedCells holds at most one cell.
        /// </summary>
        private object GetSelectedObject()
        {
            if (dgObjects.SelectedCells.Count == 0)
            {
                return (null);
            }

            DataGridViewCell col = dgObjects.SelectedCells[0];
            col = dgObjects.Rows[col.RowIndex].Cells[0];
            if (!m_col.ContainsKey(col.Tag))
            {
                return (null);
            }

            return (m_col[col.Tag]);
        }

        /// <summary>
        /// Adds a caller-owned item to the context menu and returns it. Unlike the other entry
        /// points this uses the blocking Invoke, because the new item must be handed back to a
        /// caller on another thread. The caller should put a property name of the watched type in
        /// the item's Tag, which UserMenuClicked reads.
        /// </summary>
        public ToolStripMenuItem AddMenu(string sName)
        {
            if (InvokeRequired)
            {
                // we are not in UI thread, call this method in UI thread
                AddMenuDelegate d = new AddMenuDelegate(AddMenu);
                return ((ToolStripMenuItem)this.Invoke(d, new object[] { sName }));
            }

            ToolStripMenuItem mnu = new ToolStripMenuItem(sName);
            mnuObjects.Items.Add(mnu);
            mnu.Click += new EventHandler(UserMenuClicked);
            return (mnu);
        }
        /// <summary>
        /// Handler shared by every AddMenu item; it does nothing without a selected cell or a known
        /// row key. A missing item Tag makes ToString throw, and that error, like any other here,
        /// is written to the console instead of being shown.
        /// </summary>
        private void UserMenuClicked(object sender, EventArgs e)
        {
            try
            {
                if (dgObjects.SelectedCells.Count == 0)
                {
                    return;
                }
                DataGridViewCell col = dgObjects.SelectedCells[0];
                col = dgObjects.Rows[col.RowIndex].Cells[0];
                ToolStripMenuItem mnu = (ToolStripMenuItem)sender;

                if (!m_col.ContainsKey(col.Tag))
                {
                    return;
                }

                object obj = m_col[col.Tag];

                // GetProperty returns null when the Tag names no property of the watched type, so
                // subscribers can receive a null property.
                this.OnMenuClicked(this, new MenuClickedEventArgs(obj, mnu, this.ObjectsType.GetProperty(mnu.Tag.ToString())));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        /// <summary>
        /// Replaces all columns with one per usable property, leaving any rows already present as
        /// they are. Indexed properties are skipped because RefreshObject reads values with no
        /// index arguments. Write-only properties are skipped because they have no value to show.
        /// </summary>
        private void InitColumns(PropertyInfo[] sProps)
        {
            dgObjects.Columns.Clear();

            // creates the columns of the data grid
            foreach (PropertyInfo pi in sProps)
            {
                if (ReferenceEquals(pi, null))
                {
                    continue;
                }

                if (pi.CanRead && pi.GetIndexParameters().Length == 0)
                {
                    // PropertyInfo has no IsStatic flag, so the getter decides it. Static columns
                    // get " (Static)" added to the header while the Tag keeps the bare name, so
                    // lookups still work: Now on DateTime shows as "Now (Static)" with Tag "Now".
                    if (pi.GetGetMethod(true).IsStatic)
                    {
                        this.AddProperty(pi.Name + " (Static)", pi.Name, pi.PropertyType.FullName);
                    }
                    else
                    {
                        this.AddProperty(pi.Name, pi.PropertyType.FullName);
                    }
                }
            }

        }
        /// <summary>
        /// iIndex is a 1-based display position. For example, iIndex 1 sets DisplayIndex 0, which
        /// puts the new column first on screen while it stays last in the Columns collection.
        /// </summary>
        public void AddProperty(string sPropName, int iIndex, string sToolTip)
        {
            this.AddProperty(sPropName, sToolTip);
            this.dgObjects.Columns[this.dgObjects.Columns.Count - 1].DisplayIndex = iIndex - 1;
        }
        /// <summary>
        /// Lets callers add a column by hand; its name, header and Tag are all sPropName. Values
        /// appear only when sPropName is a property of the watched type; otherwise RefreshObject
        /// fills the column with an error text in red.
        /// </summary>
        public void AddProperty(string sPropName, string sToolTip)
        {
            dgObjects.Columns.Add(sPropName, sPropName);
            dgObjects.Columns[dgObjects.Columns.Count - 1].Tag = sPropName;
            dgObjects.Columns[dgObjects.Columns.Count - 1].Width = COL_WIDTH;
            dgObjects.Columns[dgObjects.Columns.Count - 1].ToolTipText = sToolTip;
        }
        /// <summary>
        /// Used for static properties, where the header text and the Tag differ.
        /// </summary>
        private void AddProperty(string sPropName, string sTag, string sToolTip)
        {
            dgObjects.Columns.Add(sPropName, sPropName);
            dgObjects.Columns[dgObjects.Columns.Count - 1].Tag = sTag;
            dgObjects.Columns[dgObjects.Columns.Count - 1].Width = COL_WIDTH;
            dgObjects.Columns[dgObjects.Columns.Count - 1].ToolTipText = sToolTip;
        }

        #region add watch objects

        /// <summary>
        /// Adds one row for the object and fills it at once. From a worker thread it is posted with
        /// BeginInvoke, so it runs after a WatchType call posted earlier from the same thread.
        /// Throws when no type has been set, and ignores the object while there are no columns. A
        /// null object still gets a row and a key, but its cells stay empty.
        /// </summary>
        public void AddObject(object objWatch)
        {
            if (InvokeRequired)
            {
                // we are not in UI thread, call this method in UI thread
                AddObjectDelegate d = new AddObjectDelegate(AddObject);
                this.BeginInvoke(d, new object[] { objWatch });
                return;
            }

            if (ReferenceEquals(m_objObjectsType, null))
            {
                throw (new Exception("Watch type was not specified"));
            }

            if (dgObjects.ColumnCount == 0)
            {
                return;
            }

            dgObjects.Rows.Add(1);
            // The counter is advanced before use, so the first key is 1. The cell Tag is set only
            // after the refresh, which works from the row index and never reads it.
            m_iCount++;
            m_col.Add(m_iCount, objWatch);
            int iRowIndex = dgObjects.Rows.Count - 1;


            RefreshObject(objWatch, iRowIndex);

            dgObjects.Rows[iRowIndex].Cells[0].Tag = m_iCount;
        }
        #endregion

        /// <summary>
        /// Drops all rows and their objects but keeps the columns, the watched type and the key
        /// counter, so objects added afterwards keep getting new keys.
        /// </summary>
        public virtual void Clear()
        {
            dgObjects.Rows.Clear();
            m_col.Clear();
        }

        /// <summary>
        /// Rewrites every cell of one row from the object's current property values, resolving each
        /// column's Tag on the watched type.
        /// </summary>
        private void RefreshObject(object objWatch, int iRow)
        {
            if (ReferenceEquals(objWatch, null))
            {
                return;
            }

            for (int i = 0; i < dgObjects.Columns.Count; i++)
            {
                object value = null;
                string str, tooltip;
                PropertyInfo pi = ObjectsType.GetProperty(dgObjects.Columns[i].Tag.ToString());
                // Any failure, including a column Tag that names no property, puts the message of
                // the exception as caught into the cell and colors it red. The menu handlers below
                // unwrap to the base exception instead.
                try
                {
                    value = pi.GetValue(objWatch, null);
                    dgObjects.Rows[iRow].Cells[i].Style.BackColor = Color.Empty;
                }
                catch (Exception ex)
                {
                    value = ex.Message;
                    dgObjects.Rows[iRow].Cells[i].Style.BackColor = Color.Red;
                }
                // A null value shows as the text "null" with no tooltip. Otherwise the tooltip
                // adds the runtime type under the text, which can be more specific than the
                // declared type: an object-typed property holding 5 shows "5" with the tooltip
                // "5\nSystem.Int32".
                if (ReferenceEquals(value, null))
                {
                    str = "null";
                    tooltip = "";
                }
                else
                {
                    try
                    {
                        str = value.ToString();
                        tooltip = str + "\n" + value.GetType().FullName;
                    }
                    catch (Exception ex)
                    {
                        System.Exception exxx;
                        exxx = ex.GetBaseException();
                        str = exxx.Message;
                        tooltip = "";
                    }
                }
                dgObjects.Rows[iRow].Cells[i].Value = str;
                dgObjects.Rows[iRow].Cells[i].ToolTipText = tooltip;
            }
        }

        /// <summary>
        /// The double-click handler is attached when the control loads, so a double click on the
        /// grid opens the tree of the selected row's object.
        /// </summary>
        private void ObjectsWatcher_Load(object sender, EventArgs e)
        {
            dgObjects.DoubleClick += dgObjects_DoubleClick;
        }

        void dgObjects_DoubleClick(object sender, EventArgs e)
        {
            mnuSelectedObjectShowTree_Click(sender, e);
        }
        /// <summary>
        /// Re-reads property values for the selected row only, leaving the other rows as last
        /// shown.
        /// </summary>
        private void mnuRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgObjects.SelectedCells.Count == 0)
                {
                    return;
                }
                DataGridViewCell col = dgObjects.SelectedCells[0];
                col = dgObjects.Rows[col.RowIndex].Cells[0];

                if (!m_col.ContainsKey(col.Tag))
                {
                    return;
                }

                object obj = m_col[col.Tag];

                RefreshObject(obj, col.RowIndex);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Walks the rows in order and stops at the first row whose key is not in m_col, leaving
        /// the rows after it unrefreshed.
        /// </summary>
        private void mnuRefreshAll_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < dgObjects.Rows.Count; i++)
                {
                    DataGridViewCell col = dgObjects.Rows[i].Cells[0];

                    if (!m_col.ContainsKey(col.Tag))
                    {
                        return;
                    }

                    object obj = m_col[col.Tag];

                    RefreshObject(obj, col.RowIndex);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Selects the cell under the mouse for every button, so a right-click moves the selection
        /// before the context menu opens and the menu acts on the clicked cell. Header clicks carry
        /// index -1 and are ignored.
        /// </summary>
        private void dgObjects_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dg = (DataGridView)sender;
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dg.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            }
        }

        /// <summary>
        /// Reads the selected cell's property fresh from the live object rather than using the cell
        /// text. Getter exceptions arrive wrapped by reflection, so the message shown comes from
        /// the base exception when an inner one exists.
        /// </summary>
        private void mnuPropertyDetails_Click(object sender, EventArgs e)
        {
            try
            {
                object objSel = GetSelectedObject();
                if (ReferenceEquals(objSel, null))
                {
                    return;
                }
                DataGridViewCell col = dgObjects.SelectedCells[0];
                PropertyInfo pi = ObjectsType.GetProperty(dgObjects.Columns[col.ColumnIndex].Tag.ToString());
                object obj = pi.GetValue(objSel, null);
                if (ReferenceEquals(obj, null))
                {
                    MessageBox.Show("Value is null");
                    return;
                }

                Forms.ShowForm.PropertyDetails(obj, pi.Name, "");

            }
            catch (Exception ex)
            {
                if (!ReferenceEquals(ex.InnerException, null))
                {
                    ex = ex.GetBaseException();
                }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the value's ToString text as read now, which can differ from the grid text if the
        /// object changed since the last refresh.
        /// </summary>
        private void mnuCopyProperty_Click(object sender, EventArgs e)
        {
            try
            {
                object objSel = GetSelectedObject();
                if (ReferenceEquals(objSel, null))
                {
                    return;
                }
                DataGridViewCell col = dgObjects.SelectedCells[0];
                PropertyInfo pi = ObjectsType.GetProperty(dgObjects.Columns[col.ColumnIndex].Tag.ToString());
                object obj = pi.GetValue(objSel, null);
                if (ReferenceEquals(obj, null))
                {
                    MessageBox.Show("Value is null");
                    return;
                }

                Clipboard.SetText(obj.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// Shows the runtime type of the selected row's object, which may be a subclass of the
        /// watched type.
        /// </summary>
        private void mnuObjectTypeDetails_Click(object sender, EventArgs e)
        {
            try
            {
                object obj = GetSelectedObject();
                if (ReferenceEquals(obj, null))
                {
                    MessageBox.Show("No object found");
                    return;
                }

                Forms.ShowForm.PropertyDetails(obj.GetType(), "", "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.GetBaseException().Message);
            }
        }
        /// <summary>
        /// Uses the runtime type of the current value, so a null value has no type to show and is
        /// reported instead.
        /// </summary>
        private void mnuPropertyTypeDetails_Click(object sender, EventArgs e)
        {
            try
            {
                object objSel = GetSelectedObject();
                if (ReferenceEquals(objSel, null))
                {
                    return;
                }
                DataGridViewCell col = dgObjects.SelectedCells[0];
                PropertyInfo pi = ObjectsType.GetProperty(dgObjects.Columns[col.ColumnIndex].Tag.ToString());
                object obj = pi.GetValue(objSel, null);
                if (ReferenceEquals(obj, null))
                {
                    MessageBox.Show("Value is null");
                    return;
                }

                Forms.ShowForm.PropertyDetails(obj.GetType(), pi.Name, "");

            }
            catch (Exception ex)
            {
                if (!ReferenceEquals(ex.InnerException, null))
                {
                    ex = ex.GetBaseException();
                }
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Has the same effect as Clear but does not call the virtual method, so an override of
        /// Clear does not run from this menu item.
        /// </summary>
        private void mnuClear_Click(object sender, EventArgs e)
        {
            dgObjects.Rows.Clear();
            m_col.Clear();
        }


        private void mnuSelectedColumnShowAll_Click(object sender, EventArgs e)
        {
            if (dgObjects.SelectedCells.Count == 0)
            {
                return;
            }
            DataGridViewCell col = dgObjects.SelectedCells[0];

            this.ShowColumn(col.ColumnIndex);
        }
        /// <summary>
        /// Opens a new viewer window that lists this column's value for every row, with columns
        /// built from the property's declared type. Rows whose getter throws are skipped, and null
        /// values get empty rows. If the declared type has no usable properties, the new grid gets
        /// no columns and stays empty.
        /// </summary>
        private void ShowColumn(int iColumnIndex)
        {
            // ObjectType
            PropertyInfo pi = ObjectsType.GetProperty(dgObjects.Columns[iColumnIndex].Tag.ToString());
            if (ReferenceEquals(pi, null))
            {
                MessageBox.Show("No property found");
                return;
            }

            Pelrenor.Debugging.Forms.frmObjectViewer frm = new Pelrenor.Debugging.Forms.frmObjectViewer();
            frm.Text += " - " + pi.PropertyType.FullName;
            frm.MyObjectsViewer.WatchType(pi.PropertyType);

            for (int i = 0; i < dgObjects.Rows.Count; i++)
            {
                object obj = m_col[dgObjects.Rows[i].Cells[0].Tag];
                try
                {
                    frm.MyObjectsViewer.AddObject(pi.GetValue(obj, null));
                }
                catch
                {
                }
            }
            frm.Show();
        }

        /// <summary>
        /// Hands the whole grid, as currently displayed, to the shared export helper.
        /// </summary>
        private void mnuExportToExcel_Click(object sender, EventArgs e)
        {
            SpelUtilities.Controls.DataGridViews.Assistant.ExportToExcel(dgObjects);
        }

        /// <summary>
        /// Also reached by double-clicking the grid.
        /// </summary>
        private void mnuSelectedObjectShowTree_Click(object sender, EventArgs e)
        {
            try
            {
                object obj = this.GetSelectedObject();
                if (ReferenceEquals(obj, null))
                {
                    MessageBox.Show("No object found");
                    return;
                }

                Forms.ShowForm.ObjectTree(obj, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens a tree of the selected cell's current property value rather than of the row's
        /// object.
        /// </summary>
        private void mnuPropertyTree_Click(object sender, EventArgs e)
        {
            try
            {
                object objSel = GetSelectedObject();
                if (ReferenceEquals(objSel, null))
                {
                    return;
                }
                DataGridViewCell col = dgObjects.SelectedCells[0];
                PropertyInfo pi = ObjectsType.GetProperty(dgObjects.Columns[col.ColumnIndex].Tag.ToString());
                object obj = pi.GetValue(objSel, null);
                if (ReferenceEquals(obj, null))
                {
                    MessageBox.Show("Value is null");
                    return;
                }

                Forms.ShowForm.ObjectTree(obj, "");
            }
            catch (Exception ex)
            {
                if (!ReferenceEquals(ex.InnerException, null))
                {
                    ex = ex.GetBaseException();
                }
                MessageBox.Show(ex.Message);
            }
        }

        private void mnuObjectAddToCalculator_Click(object sender, EventArgs e)
        {
            
        }

        private void mnuShowCalculator_Click(object sender, EventArgs e)
        {
            
        }

        private void dgObjects_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        

        
        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components, including the context menu, are disposed only on explicit
            // disposal, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            this.mnuObjects = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRefreshAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectedObject = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSelectedObjectShowTree = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectedObjectDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObjectTypeDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuObjectAddToCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectedProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPropertyTree = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPropertyDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPropertyTypeDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectedColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectedColumnShowAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.dgObjects = new System.Windows.Forms.DataGridView();
            this.mnuObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgObjects)).BeginInit();
            this.SuspendLayout();
            // 
            // mnuObjects
            // 
            this.mnuObjects.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefreshAll,
            this.toolStripSeparator1,
            this.mnuSelectedObject,
            this.mnuSelectedProperty,
            this.mnuSelectedColumn,
            this.toolStripSeparator2,
            this.mnuClear,
            this.toolStripSeparator3,
            this.mnuExportToExcel,
            this.mnuShowCalculator});
            this.mnuObjects.Name = "mnuObjects";
            this.mnuObjects.ShowImageMargin = false;
            this.mnuObjects.Size = new System.Drawing.Size(136, 176);
            // 
            // mnuRefreshAll
            // 
            this.mnuRefreshAll.Name = "mnuRefreshAll";
            this.mnuRefreshAll.Size = new System.Drawing.Size(135, 22);
            this.mnuRefreshAll.Text = "Refresh All";
            this.mnuRefreshAll.Click += new System.EventHandler(this.mnuRefreshAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(132, 6);
            // 
            // mnuSelectedObject
            // 
            this.mnuSelectedObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRefresh,
            this.toolStripSeparator4,
            this.mnuSelectedObjectShowTree,
            this.mnuSelectedObjectDetail,
            this.mnuObjectTypeDetails,
            this.mnuObjectAddToCalculator});
            this.mnuSelectedObject.Name = "mnuSelectedObject";
            this.mnuSelectedObject.Size = new System.Drawing.Size(135, 22);
            this.mnuSelectedObject.Text = "Selected Object";
            // 
            // mnuRefresh
            // 
            this.mnuRefresh.Name = "mnuRefresh";
            this.mnuRefresh.Size = new System.Drawing.Size(159, 22);
            this.mnuRefresh.Text = "Refresh";
            this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(156, 6);
            // 
            // mnuSelectedObjectShowTree
            // 
            this.mnuSelectedObjectShowTree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.mnuSelectedObjectShowTree.Name = "mnuSelectedObjectShowTree";
            this.mnuSelectedObjectShowTree.Size = new System.Drawing.Size(159, 22);
            this.mnuSelectedObjectShowTree.Text = "Show Tree";
            this.mnuSelectedObjectShowTree.Click += new System.EventHandler(this.mnuSelectedObjectShowTree_Click);
            // 
            // mnuSelectedObjectDetail
            // 
            this.mnuSelectedObjectDetail.Name = "mnuSelectedObjectDetail";
            this.mnuSelectedObjectDetail.Size = new System.Drawing.Size(159, 22);
            this.mnuSelectedObjectDetail.Text = "Details";
            this.mnuSelectedObjectDetail.Click += new System.EventHandler(this.mnuSelectedObjectDetails);
            // 
            // mnuObjectTypeDetails
            // 
            this.mnuObjectTypeDetails.Name = "mnuObjectTypeDetails";
            this.mnuObjectTypeDetails.Size = new System.Drawing.Size(159, 22);
            this.mnuObjectTypeDetails.Text = "Type Details";
            this.mnuObjectTypeDetails.Click += new System.EventHandler(this.mnuObjectTypeDetails_Click);
            // 
            // mnuObjectAddToCalculator
            // 
            this.mnuObjectAddToCalculator.Name = "mnuObjectAddToCalculator";
            this.mnuObjectAddToCalculator.Size = new System.Drawing.Size(159, 22);
            this.mnuObjectAddToCalculator.Text = "Add To Calculator";
            this.mnuObjectAddToCalculator.Click += new System.EventHandler(this.mnuObjectAddToCalculator_Click);
            // 
            // mnuSelectedProperty
            // 
            this.mnuSelectedProperty.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPropertyTree,
            this.mnuPropertyDetails,
            this.mnuPropertyTypeDetails,
            this.mnuCopyProperty});
            this.mnuSelectedProperty.Name = "mnuSelectedProperty";
            this.mnuSelectedProperty.Size = new System.Drawing.Size(135, 22);
            this.mnuSelectedProperty.Text = "Selected Property";
            // 
            // mnuPropertyTree
            // 
            this.mnuPropertyTree.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mnuPropertyTree.Name = "mnuPropertyTree";
            this.mnuPropertyTree.Size = new System.Drawing.Size(162, 22);
            this.mnuPropertyTree.Text = "Show Tree";
            this.mnuPropertyTree.Click += new System.EventHandler(this.mnuPropertyTree_Click);
            // 
            // mnuPropertyDetails
            // 
            this.mnuPropertyDetails.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mnuPropertyDetails.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.mnuPropertyDetails.Name = "mnuPropertyDetails";
            this.mnuPropertyDetails.Size = new System.Drawing.Size(162, 22);
            this.mnuPropertyDetails.Text = "Details";
            this.mnuPropertyDetails.Click += new System.EventHandler(this.mnuPropertyDetails_Click);
            // 
            // mnuPropertyTypeDetails
            // 
            this.mnuPropertyTypeDetails.Name = "mnuPropertyTypeDetails";
            this.mnuPropertyTypeDetails.Size = new System.Drawing.Size(162, 22);
            this.mnuPropertyTypeDetails.Text = "Type Details";
            this.mnuPropertyTypeDetails.Click += new System.EventHandler(this.mnuPropertyTypeDetails_Click);
            // 
            // mnuCopyProperty
            // 
            this.mnuCopyProperty.Name = "mnuCopyProperty";
            this.mnuCopyProperty.Size = new System.Drawing.Size(162, 22);
            this.mnuCopyProperty.Text = "Copy To Clipboard";
            this.mnuCopyProperty.Click += new System.EventHandler(this.mnuCopyProperty_Click);
            // 
            // mnuSelectedColumn
            // 
            this.mnuSelectedColumn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelectedColumnShowAll});
            this.mnuSelectedColumn.Name = "mnuSelectedColumn";
            this.mnuSelectedColumn.Size = new System.Drawing.Size(135, 22);
            this.mnuSelectedColumn.Text = "Selected Column";
            // 
            // mnuSelectedColumnShowAll
            // 
            this.mnuSelectedColumnShowAll.Name = "mnuSelectedColumnShowAll";
            this.mnuSelectedColumnShowAll.Size = new System.Drawing.Size(114, 22);
            this.mnuSelectedColumnShowAll.Text = "Show All";
            this.mnuSelectedColumnShowAll.Click += new System.EventHandler(this.mnuSelectedColumnShowAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(132, 6);
            // 
            // mnuClear
            // 
            this.mnuClear.Name = "mnuClear";
            this.mnuClear.Size = new System.Drawing.Size(135, 22);
            this.mnuClear.Text = "Clear";
            this.mnuClear.Click += new System.EventHandler(this.mnuClear_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(132, 6);
            // 
            // mnuExportToExcel
            // 
            this.mnuExportToExcel.Name = "mnuExportToExcel";
            this.mnuExportToExcel.Size = new System.Drawing.Size(135, 22);
            this.mnuExportToExcel.Text = "Export To Excel";
            this.mnuExportToExcel.Click += new System.EventHandler(this.mnuExportToExcel_Click);
            // 
            // mnuShowCalculator
            // 
            this.mnuShowCalculator.Name = "mnuShowCalculator";
            this.mnuShowCalculator.Size = new System.Drawing.Size(135, 22);
            this.mnuShowCalculator.Text = "Show Calculator";
            this.mnuShowCalculator.Click += new System.EventHandler(this.mnuShowCalculator_Click);
            // 
            // dgObjects
            // 
            this.dgObjects.AllowUserToAddRows = false;
            this.dgObjects.AllowUserToDeleteRows = false;
            this.dgObjects.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgObjects.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgObjects.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgObjects.ContextMenuStrip = this.mnuObjects;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgObjects.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgObjects.Location = new System.Drawing.Point(0, 0);
            this.dgObjects.MultiSelect = false;
            this.dgObjects.Name = "dgObjects";
            this.dgObjects.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgObjects.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgObjects.RowHeadersVisible = false;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dgObjects.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgObjects.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgObjects.Size = new System.Drawing.Size(595, 421);
            this.dgObjects.TabIndex = 1;
            this.dgObjects.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgObjects_CellMouseDown);
            this.dgObjects.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgObjects_CellContentClick);
            // 
            // ObjectsViewer
            // 
            this.Controls.Add(this.dgObjects);
            this.Name = "ObjectsViewer";
            this.Size = new System.Drawing.Size(595, 421);
            this.Load += new System.EventHandler(this.ObjectsWatcher_Load);
            this.mnuObjects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgObjects)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Members

        /// <summary>
        /// Last key handed out for m_col; it only grows, even across clears.
        /// </summary>
        private int m_iCount;
        private Type m_objObjectsType;

        /// <summary>
        /// Null until the first WatchType call has actually run on the UI thread.
        /// </summary>
        public Type ObjectsType { get { return m_objObjectsType; } }

        #endregion

        #region Delegates
        /// <summary>
        /// Delegates that let the public entry points call themselves again on the UI thread
        /// through Invoke or BeginInvoke.
        /// </summary>
        private delegate ToolStripMenuItem AddMenuDelegate(string sName);
        private delegate void AddObjectDelegate(object objWatch);
        public delegate void MenuClickedEventHandler(object sender, MenuClickedEventArgs e);
        private delegate void WatchTypeDelegate(Type ObjectsType);
        private delegate void WatchTypeDelegate2(Type ObjectsType, string[] Properties);
        #endregion



    }
}
