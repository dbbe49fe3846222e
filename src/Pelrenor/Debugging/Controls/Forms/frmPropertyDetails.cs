/*
 * Shows a live, reflection-based view of one object in a list: array elements or enumerated
 * entries first, then every readable non-indexed public property grouped as static or non-static,
 * plus a sorted list of its public parameterless methods. Fill records the object, its viewed type
 * and its caption name in three fields, and every later handler reads the selected row's Tag
 * against those fields to fetch the current value again instead of reusing the displayed text. Row
 * tags follow one scheme: a property name, "ShowCollection" for the group header row, or a fixed
 * prefix followed by an element index. Details, type details, interface views, tree views and
 * invoked method results each open a new window, so windows nest without limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using SpelUtilities.Controls;
using SpelUtilities.Controls.ListViews;

namespace Pelrenor.Debugging.Controls.Forms {
    internal partial class frmPropertyDetails : System.Windows.Forms.Form {
        /// <summary>
        /// The type whose properties, methods and declaring-type chain are listed; it can differ
        /// from m_obj's runtime type when an interface or a passed-in type was chosen.
        /// </summary>
        private System.Type m_objType;
        /// <summary>
        /// The object being inspected; all property reads, index lookups and invocations target it.
        /// </summary>
        private object m_obj;
        /// <summary>
        /// Name shown in the caption; it is kept so that changing the declaring-type filter can
        /// call Fill again with the same arguments.
        /// </summary>
        private string m_sPropName="";

        #region Construction

        public frmPropertyDetails() {
            InitializeComponent();
        }

        /// <summary>
        /// Lists obj through the given type, so only that type's properties and methods appear; the
        /// interface menu uses this to show an object as one of its interfaces.
        /// </summary>
        public frmPropertyDetails(object obj, System.Type t, string sPropName) {
            InitializeComponent();
            // Visual styles are enabled here, after InitializeComponent has already created the
            // controls.
            Application.EnableVisualStyles();
            FillDeclaringTypes( t );
            Fill(obj, sPropName, t);
        }

        /// <summary>
        /// Lists obj through its own runtime type; obj must not be null because GetType is called
        /// on it.
        /// </summary>
        public frmPropertyDetails(object obj, string sPropName) {
            InitializeComponent();
            Application.EnableVisualStyles();
            System.Type t = obj.GetType();
            FillDeclaringTypes( t );
            Fill(obj, sPropName, t);
        }

        #endregion

        #region Fill Declaring Types

        /// <summary>
        /// Builds the filter from objType up its BaseType chain until BaseType is null, e.g. a
        /// List&lt;int&gt; yields List&lt;int&gt; then Object; an interface has no base type and
        /// yields only itself.
        /// </summary>
        private void FillDeclaringTypes( System.Type objType ) {
            cmbDeclaringType.Items.Clear();
            for( System.Type t = objType; !object.ReferenceEquals( t, null ); t = t.BaseType ) {
                cmbDeclaringType.Items.Add( new ListControlItem<string>( t.FullName, t.FullName ) );
            }
            // The "All" choice is inserted at the top after the walk, so the chain below it stays
            // ordered from most derived to System.Object.
            cmbDeclaringType.Items.Insert( 0, new ListControlItem<string>( "All Declaring Types", "All" ) );
            // The selection is set before the handler is attached, so building the filter does not
            // run Fill; the constructors call Fill themselves right after.
            cmbDeclaringType.SelectedIndex = 0;
            cmbDeclaringType.SelectedIndexChanged += new EventHandler( cmbDeclaringType_SelectedIndexChanged );
        }

        #endregion

        #region Fill

        /// <summary>
        /// Rebuilds the list for the current filter; it runs once from a constructor and again on
        /// every filter change.
        /// </summary>
        private void Fill(object obj, string sPropName, System.Type objType) {

            m_objType = objType;
            m_obj = obj;
            m_sPropName = sPropName;

            // Only the items are cleared; the groups are added again on each call.
            lvProperties.Items.Clear();

            // GetProperties returns public instance and static properties, including inherited
            // ones; the filter is applied per property further down.
            System.Reflection.PropertyInfo[] props = objType.GetProperties();
            if (!string.IsNullOrEmpty(sPropName)) {
                this.Text = "Property Details: " + objType.Name + "." + sPropName;
            }
            else {
                this.Text = "Object Details: " + objType.Name;
            }

            object oValue;
            string sValue;

            ListViewItem oItem = null;

            // Add this entry if the object is an array.
            if (obj.GetType().IsArray) {
                System.Array objArray = (System.Array)obj;
                lvProperties.Groups.Add("Array", "Array Data");

                // Header row whose Tag makes double-click and Show Tree pass the whole object to
                // the collection viewer instead of opening a property.
                oItem = lvProperties.Items.Add("[Array Data]");
                oItem.Tag = "ShowCollection";
                oItem.Group = lvProperties.Groups["Array"];

                // Elements are numbered by a single flat index in row-major order, which
                // GetArrayElement maps to one index per dimension.
                for (int i = 0; i < objArray.Length; i++) {
                    oValue = GetArrayElement( objArray, i );
                    if (object.ReferenceEquals(oValue, null)) {
                        sValue = "null";
                    }
                    else {
                        sValue = oValue.ToString();
                    }
                    oItem = lvProperties.Items.Add( i.ToString() );
                    oItem.SubItems.Add( sValue );
                    if (!object.ReferenceEquals(oValue, null)) {
                        oItem.SubItems.Add( oValue.GetType().FullName );
                    }
                    oItem.Group = lvProperties.Groups["Array"];
                    // The Tag carries the element index after a fixed 13-character prefix, e.g.
                    // element 3 gets "ArrayRank12343" and is later read back with Substring(13) as
                    // 3.
                    oItem.Tag = "ArrayRank1234" + i.ToString();
                }

            }
            else {

                // Add this entry if the object is an IEnumerable.
                System.Type enumerableType = objType.GetInterface("IEnumerable");
                // Matches any type implementing the non-generic IEnumerable, found by simple name,
                // and also the IEnumerable interface itself when it is the viewed type, since an
                // interface does not list itself among its interfaces. A string also qualifies
                // here and lists one row per character.
                if (!object.ReferenceEquals( enumerableType, null ) || m_objType.Name == "IEnumerable") {
                    System.Collections.IEnumerable objEnumerable = (System.Collections.IEnumerable)obj;
                    lvProperties.Groups.Add("Collection", "IEnumerable Data");

                    oItem = lvProperties.Items.Add("[Collection Data]");
                    oItem.Tag = "ShowCollection";
                    oItem.Group = lvProperties.Groups["Collection"];

                    // Entries have no index of their own, so their position in enumeration order
                    // is used; lookups later enumerate again and count to the same position.
                    int iIndex = 0;
                    foreach (object oEntry in objEnumerable)
                    {
                        if (object.ReferenceEquals(oEntry, null))
                        {
                            sValue = "null";
                        }
                        else
                        {
                            sValue = oEntry.ToString();
                        }

                        oItem = lvProperties.Items.Add(iIndex.ToString());
                        oItem.SubItems.Add(sValue);
                        if (!object.ReferenceEquals(oEntry, null))
                        {
                            oItem.SubItems.Add(oEntry.GetType().FullName);
                        }
                        oItem.Group = lvProperties.Groups["Collection"];
                        // Position after an 18-character prefix, e.g. entry 12 gets
                        // "CollectionRank123412" and Substring(18) recovers 12.
                        oItem.Tag = "CollectionRank1234" + iIndex.ToString();

                        iIndex += 1;
                    }
                }
            }

            // The whole ToString result is shown in the read-only box above the list.
            txtValue.Text = obj.ToString();
            txtValue.SelectAll();

            lvProperties.Groups.Add("Non-Static", "Non-Static");
            lvProperties.Groups.Add("Static", "Static");

            foreach (System.Reflection.PropertyInfo pi in props) {

                // Write-only and indexer properties are skipped because they cannot be read with
                // no arguments; TypeDisplayable applies the declaring-type filter.
                if (!object.ReferenceEquals(pi, null)
                    && pi.CanRead && pi.GetIndexParameters().Length == 0
                    && TypeDisplayable(pi.DeclaringType.FullName)) {
                    // The row is added before the getter runs, so a getter that throws still
                    // leaves a row that shows the innermost exception message in red.
                    try {
                        oItem = lvProperties.Items.Add(pi.Name);
                        oValue = pi.GetValue(obj, null);
                        if (object.ReferenceEquals(oValue, null)) {
                            sValue = "null";
                        }
                        else {
                            sValue = oValue.ToString();
                        }
                    }
                    catch (System.Exception ex) {
                        ex = ex.GetBaseException();
                        sValue = ex.Message;
                        oItem.ForeColor = System.Drawing.Color.Red;
                    }

                    if (!object.ReferenceEquals(oItem, null)) {
                        oItem.SubItems.Add(sValue);
                        if (pi.PropertyType.IsEnum) {
                            oItem.SubItems.Add(pi.PropertyType.FullName + " (Enum)");
                        }
                        else {
                            oItem.SubItems.Add(pi.PropertyType.FullName);
                        }

                        // If we are showing the properties of a Type then bold items that are true.
                        if (m_obj is System.Type && sValue == "True")
                        {
                            oItem.Font = new Font(oItem.Font, FontStyle.Bold);
                        }

                        oItem.SubItems.Add( pi.DeclaringType.FullName );

                        // The Tag holds the property name so handlers can look the property up
                        // again on m_objType and read a fresh value.
                        oItem.Tag = pi.Name;
                        // A property counts as static when its getter is static; CanRead above
                        // means GetGetMethod(true) finds one even when the getter is not public.
                        if (pi.GetGetMethod(true).IsStatic)
                        {
                            oItem.Group = lvProperties.Groups["Static"];
                        }
                        else
                        {
                            oItem.Group = lvProperties.Groups["Non-Static"];
                        }
                    }



                }
            }


            // Load functions
            cmbFunctions.Items.Clear();
            // Public instance and static methods are included, inherited ones too. Property
            // getters are dropped by their "get_" prefix, and setters always take a parameter, so
            // neither appears in the list.
            System.Reflection.MethodInfo[] functions = objType.GetMethods();
            foreach( MethodInfo func in functions ) {
                if ( func.GetParameters().Length == 0
                    && func.MemberType == MemberTypes.Method
                    && !func.Name.StartsWith( "get_" ) ) {

                    // The display text adds the return type, while the method name alone is kept
                    // for the lookup in btnInvoke_Click.
                    cmbFunctions.Items.Add( new ListControlItem<string>(
                        func.Name + " (" + func.ReturnType.FullName + ")" , func.Name ) );
                }
            }
        }
        

        #endregion

        #region Type Filter

        /// <summary>
        /// Returns false while no filter entry is selected, which hides every property. Otherwise
        /// it keeps the "All" choice or a property whose declaring type's full name equals the
        /// chosen entry's value.
        /// </summary>
        private bool TypeDisplayable( string sType ) {
            if ( object.ReferenceEquals( cmbDeclaringType.SelectedItem, null ) ) {
                return false;
            }
            ListControlItem<string> lvItem = (ListControlItem<string>)cmbDeclaringType.SelectedItem;
            return lvItem.Text == "All" || lvItem.Value == sType;
        }
        #endregion

        #region lvProperties DoubleClick

        /// <summary>
        /// Tag decoding is repeated across several handlers: an array index reads the element, a
        /// collection index enumerates to the entry, the header row opens the collection viewer,
        /// and any other tag is read as a property. Element windows get an empty name, so their
        /// caption reads "Object Details".
        /// </summary>
        private void lvProperties_DoubleClick(object sender, EventArgs e) {
            try {
                if (lvProperties.SelectedItems.Count == 0) {
                    return;
                }

                ListViewItem oItem = lvProperties.SelectedItems[0];
                string sTag = oItem.Tag.ToString();

                object oValue = null;

                if( sTag.StartsWith( "ArrayRank1234" ) ) {
                    System.Array objArray = (System.Array)m_obj;
                    // The element is read again from the array at open time, so the window shows
                    // its current value rather than the listed text.
                    oValue = GetArrayElement( objArray, int.Parse( sTag.Substring( "ArrayRank1234".Length ) ) );
                    sTag = "";
                }
                else if( sTag.StartsWith( "CollectionRank1234" ) ) {
                    System.Collections.IEnumerable objEnum = (System.Collections.IEnumerable)m_obj;
                    int iIndex = int.Parse( sTag.Substring( "CollectionRank1234".Length ) );

                    oValue = GetValueFromEnumerable( objEnum, iIndex );
                    sTag = "";
                }
                else {
                    if( sTag == "ShowCollection" ) {
                        Pelrenor.Debugging.Controls.Forms.ShowForm.EnumData(m_obj, "Show Collection - " +  m_obj.GetType().FullName);
                        return;
                    }

                    PropertyInfo prop = m_objType.GetProperty( sTag );
                    oValue = prop.GetValue( m_obj, null );
                }

                if ( object.ReferenceEquals( oValue, null ) ) {
                    MessageBox.Show( "Value is null" );
                    return;
                }

                // A new independent window is opened; this window stays open.
                frmPropertyDetails frm = new frmPropertyDetails( oValue, sTag );
                frm.Show();
            }
            catch (System.Exception ex) {
                // The innermost exception is reported, so a failing getter shows its own message
                // instead of the reflection wrapper's.
                if (!object.ReferenceEquals(ex.InnerException, null)) {
                    ex = ex.GetBaseException();
                }

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }


        }

        /// <summary>
        /// Walks the sequence counting from zero and returns the entry at iIndex, e.g. index 2 of
        /// {a, b, c} returns c on the third step. An index past the end returns null, which callers
        /// report the same way as a null entry.
        /// </summary>
        private static object GetValueFromEnumerable( System.Collections.IEnumerable objEnum, int iIndex ) {
            object oRet;
            int iCurrIndex = 0;
            oRet = null;
            foreach( object o in objEnum ) {
                if( iCurrIndex == iIndex ) {
                    oRet = o;
                    break;
                }
                iCurrIndex += 1;
            }
            return oRet;
        }

        /// <summary>
        /// Returns the element at a flat row-major position, for arrays of any rank.
        /// </summary>
        private static object GetArrayElement( System.Array objArray, int iFlat ) {
            int[] aIndices = new int[objArray.Rank];
            for( int r = objArray.Rank - 1; r >= 0; r-- ) {
                int iLen = objArray.GetLength( r );
                aIndices[r] = objArray.GetLowerBound( r ) + iFlat % iLen;
                iFlat /= iLen;
            }
            return objArray.GetValue( aIndices );
        }

        #endregion

        #region frmPropertyDetails_KeyPress
        /// <summary>
        /// Character 27 is Escape; KeyPreview is set on the form, so Escape closes the window
        /// whichever control has focus.
        /// </summary>
        private void frmPropertyDetails_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == 27)
                this.Close();

        }
        #endregion

        #region mnuRefreshSelected_Click

        private void mnuRefreshSelected_Click(object sender, EventArgs e) {
            try {
                if (lvProperties.SelectedItems.Count == 0) {
                    return;
                }
                ListViewItem oItem = lvProperties.SelectedItems[0];
                RefreshItem( oItem );
            }
            catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.GetBaseException().Message);
            }
        }

        /// <summary>
        /// Rewrites only the Value column (SubItems[1]); the type columns and the red colour from
        /// Fill are left as they are.
        /// </summary>
        private void RefreshItem( ListViewItem oItem ) {
            string sTag = oItem.Tag.ToString();

            object oValue;

            // If the property is actuall part of an array then an index
            // was written in place of the property name.
            if( sTag.StartsWith( "ArrayRank1234" ) ) {
                System.Array objArray = (System.Array)m_obj;
                oValue = GetArrayElement( objArray, int.Parse( sTag.Substring( "ArrayRank1234".Length ) ) );
                sTag = "";
            }
            else if( sTag.StartsWith( "CollectionRank1234" ) ) {
                System.Collections.IEnumerable objEnum = (System.Collections.IEnumerable)m_obj;
                oValue = GetValueFromEnumerable( objEnum, int.Parse( sTag.Substring( "CollectionRank1234".Length ) ) );
            }
            else if( sTag == "ShowCollection" ) {
                return;
            }
            else {
                // Any other tag is looked up as a property name.
                PropertyInfo prop = m_objType.GetProperty( sTag );
                oValue = prop.GetValue( m_obj, null );
            }
            string sValue;
            if ( object.ReferenceEquals( oValue, null ) ) {
                sValue = "null";
            }
            else {
                sValue = oValue.ToString();
            }
            oItem.SubItems[1].Text = sValue;
        }

        #endregion

        #region mnuRefreshAll_Click

        /// <summary>
        /// The whole loop sits inside one try, so the first row that throws ends the refresh and
        /// reports its message; rows after it keep their old values.
        /// </summary>
        private void mnuRefreshAll_Click(object sender, EventArgs e) {
            try {
                foreach( ListViewItem oItem in this.lvProperties.Items ) {
                    RefreshItem( oItem );
                }
            }
            catch( System.Exception ex ) {
                System.Windows.Forms.MessageBox.Show( ex.GetBaseException().Message );
            }
        }

        #endregion

        #region mnuListContext_Opening

        /// <summary>
        /// The Interfaces submenu is emptied every time the menu opens, so it never keeps entries
        /// from an earlier selection, and it stays empty when nothing is selected or the value is
        /// null.
        /// </summary>
        private void mnuListContext_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            try {
                mnuInterfaces.DropDownItems.Clear();

                if (lvProperties.SelectedItems.Count == 0) {
                    return;
                }

                ListViewItem oItem = lvProperties.SelectedItems[0];

                string sTag = oItem.Tag.ToString();
                object oValue = null;

                if( sTag.StartsWith( "ArrayRank1234" ) ) {
                    System.Array objArray = (System.Array)m_obj;
                    oValue = GetArrayElement( objArray, int.Parse( sTag.Substring( "ArrayRank1234".Length ) ) );
                    sTag = "";
                }
                else if( sTag.StartsWith( "CollectionRank1234" ) ) {
                    System.Collections.IEnumerable objEnum = (System.Collections.IEnumerable)m_obj;
                    int iIndex = int.Parse( sTag.Substring( "CollectionRank1234".Length ) );
                    oValue = GetValueFromEnumerable( objEnum, iIndex );
                }
                else {
                    PropertyInfo prop = m_objType.GetProperty(sTag);
                    // Header rows carry a tag that names no property, so a null lookup is checked
                    // here rather than letting the menu fail to open.
                    if ( !object.ReferenceEquals( prop, null ) ) {
                        oValue = prop.GetValue(m_obj, null);
                    }
                }

                if ( object.ReferenceEquals( oValue, null ) ) {
                    return;
                }

                // One submenu entry per interface of the value's runtime type; each entry keeps
                // its Type in Tag for mnuInterfaceClick.
                System.Type[] aInterfaces = oValue.GetType().GetInterfaces();
                foreach (System.Type t in aInterfaces) {
                    ToolStripMenuItem mnuInterface = new ToolStripMenuItem(t.FullName);
                    mnuInterfaces.DropDownItems.Add(mnuInterface);
                    mnuInterface.Click += new EventHandler(mnuInterfaceClick);
                    mnuInterface.Tag = t;
                }
            }
            catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.GetBaseException().Message);
            }
        }

        #endregion

        #region mnuInterfaceClick

        /// <summary>
        /// Reads the selected value again and opens it viewed through the interface chosen in the
        /// submenu, so the new window lists only the members declared on that interface.
        /// </summary>
        private void mnuInterfaceClick(object sender, EventArgs e) {
            try {
                if (lvProperties.SelectedItems.Count == 0) {
                    return;
                }
                ListViewItem oItem = lvProperties.SelectedItems[0];
                string sTag = oItem.Tag.ToString();

                object oValue;
                if( sTag.StartsWith( "ArrayRank1234" ) ) {
                    System.Array objArray = (System.Array)m_obj;
                    oValue = GetArrayElement( objArray, int.Parse( sTag.Substring( "ArrayRank1234".Length ) ) );
                    sTag = "";
                }
                else if( sTag.StartsWith( "CollectionRank1234" ) ) {
                    System.Collections.IEnumerable objEnum = (System.Collections.IEnumerable)m_obj;
                    oValue = GetValueFromEnumerable( objEnum, int.Parse( sTag.Substring( "CollectionRank1234".Length ) ) );
                    sTag = "";
                }
                else {
                    PropertyInfo prop = m_objType.GetProperty( sTag );
                    oValue = prop.GetValue( m_obj, null );
                }

                if ( object.ReferenceEquals( oValue, null ) ) {
                    return;
                }

                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                System.Type objType = (System.Type)item.Tag;

                frmPropertyDetails frm = new frmPropertyDetails( oValue, objType, sTag );
                frm.Show();
            }
            catch (System.Exception ex) {
                System.Windows.Forms.MessageBox.Show(ex.GetBaseException().Message);
            }
        }

        #endregion

        #region mnuDetails_Click
        /// <summary>
        /// Shares the double-click path, so the bold Details entry and double-click always behave
        /// alike.
        /// </summary>
        private void mnuDetails_Click(object sender, EventArgs e) {
            lvProperties_DoubleClick(sender, e);
        }
        #endregion

        #region mnuTypeDetails_Click

        /// <summary>
        /// Opens a window on the value's runtime Type object itself, so it lists the reflection
        /// properties of that Type, such as IsClass, with true flags in bold.
        /// </summary>
        private void mnuTypeDetails_Click(object sender, EventArgs e) {
            try {
                if (lvProperties.SelectedItems.Count == 0) {
                    return;
                }
                ListViewItem oItem = lvProperties.SelectedItems[0];

                string sTag = oItem.Tag.ToString();

                object oValue = null;

                if( sTag.StartsWith( "ArrayRank1234" ) ) {
                    System.Array objArray = (System.Array)m_obj;
                    oValue = GetArrayElement( objArray, int.Parse( sTag.Substring( "ArrayRank1234".Length ) ) );
                    sTag = "";
                }
                else if( sTag.StartsWith( "CollectionRank1234" ) ) {
                    System.Collections.IEnumerable objEnum = (System.Collections.IEnumerable)m_obj;
                    int iIndex = int.Parse( sTag.Substring( "CollectionRank1234".Length ) );

                    oValue = GetValueFromEnumerable( objEnum, iIndex );
                    sTag = "";
                }
                else if( sTag == "ShowCollection" ) {
                    oValue = m_obj;
                    sTag = "";
                }
                else {
                    PropertyInfo prop = m_objType.GetProperty( sTag );
                    oValue = prop.GetValue( m_obj, null );
                }

                if ( object.ReferenceEquals( oValue, null ) ) {
                    MessageBox.Show( "Value is null" );
                    return;
                }

                Type t = oValue.GetType();

                frmPropertyDetails frm = new frmPropertyDetails( t, sTag );
                frm.Show();
            }
            catch (System.Exception ex) {
                if (!object.ReferenceEquals(ex.InnerException, null)) {
                    ex = ex.GetBaseException();
                }

                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

        }

        #endregion

        #region btnInvoke_Click

        /// <summary>
        /// Looks the method up again by name with an empty parameter list, which picks the
        /// parameterless overload among same-named methods, then invokes it on m_obj; m_obj is
        /// ignored when the method is static.
        /// </summary>
        private void btnInvoke_Click(object sender, EventArgs e) {
            try {
                if ( object.ReferenceEquals( cmbFunctions.SelectedItem, null ) ) {
                    return;
                }

                string sFunc = ( (ListControlItem<string>)cmbFunctions.SelectedItem ).Text;
                MethodInfo meth = m_objType.GetMethod( sFunc, new Type[0] );
                if ( !object.ReferenceEquals( meth, null ) ) {
                    object oRet = meth.Invoke( m_obj, null );
                    if ( !object.ReferenceEquals( oRet, null ) ) {
                        // The return value opens in a new window captioned with the method name; a
                        // void method returns null and so reports "Null".
                        frmPropertyDetails frm = new frmPropertyDetails( oRet, sFunc );
                        frm.Show();
                    }
                    else {
                        MessageBox.Show( "Null" );
                    }
                }
            }
            catch( System.Exception ex ) {
                // GetBaseException unwraps the reflection invocation exception, so the method's
                // own error message is shown.
                ex = ex.GetBaseException();
                MessageBox.Show( ex.Message );
            }
        }

        #endregion

        #region cmbDeclaringType_SelectedIndexChanged

        /// <summary>
        /// Runs Fill again with the stored object, so every listed value is read again, not just
        /// filtered.
        /// </summary>
        private void cmbDeclaringType_SelectedIndexChanged( object sender, EventArgs e ) {
            Fill( m_obj, m_sPropName, m_objType );
        }

        #endregion

        #region lvProperties_SelectedIndexChanged

        private void lvProperties_SelectedIndexChanged( object sender, EventArgs e ) {

        }

        #endregion

        #region mnuExportToExcel_Click

        private void mnuExportToExcel_Click( object sender, EventArgs e ) {
            // Passes the list view as it currently stands, so the export covers only the rows the
            // declaring-type filter is showing.
            Assistant.ExportListViewToExcel( lvProperties );
        }

        #endregion

        #region mnuShowTree_Click

        /// <summary>
        /// Uses the same tag decoding as double-click, but hands the value and its name to the
        /// object tree view instead of opening another details window.
        /// </summary>
        private void mnuShowTree_Click( object sender, EventArgs e ) {
            try {
                if ( lvProperties.SelectedItems.Count == 0 ) {
                    return;
                }

                ListViewItem oItem = lvProperties.SelectedItems[0];
                string sTag = oItem.Tag.ToString();

                object oValue = null;

                if ( sTag.StartsWith( "ArrayRank1234" ) ) {
                    System.Array objArray = (System.Array)m_obj;
                    oValue = GetArrayElement( objArray, int.Parse( sTag.Substring( "ArrayRank1234".Length ) ) );
                    sTag = "";
                }
                else if ( sTag.StartsWith( "CollectionRank1234" ) ) {
                    System.Collections.IEnumerable objEnum = (System.Collections.IEnumerable)m_obj;
                    int iIndex = int.Parse( sTag.Substring( "CollectionRank1234".Length ) );

                    oValue = GetValueFromEnumerable( objEnum, iIndex );
                    sTag = "";
                }
                else {
                    if ( sTag == "ShowCollection" ) {
                        Pelrenor.Debugging.Controls.Forms.ShowForm.EnumData( m_obj, "Show Collection - " + m_obj.GetType().FullName );
                        return;
                    }

                    PropertyInfo prop = m_objType.GetProperty( sTag );
                    oValue = prop.GetValue( m_obj, null );
                }

                if ( object.ReferenceEquals( oValue, null ) ) {
                    MessageBox.Show( "Value is null" );
                    return;
                }

                Pelrenor.Debugging.Controls.Forms.ShowForm.ObjectTree( oValue, sTag );
            }
            catch ( System.Exception ex ) {
                if ( !object.ReferenceEquals( ex.InnerException, null ) ) {
                    ex = ex.GetBaseException();
                }

                System.Windows.Forms.MessageBox.Show( ex.Message );
            }
        }

        #endregion
    }
}
