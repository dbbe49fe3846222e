#pragma warning disable 1591

namespace Valnovex.RAD2D.MacroControls.MenuCtrl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public enum IgMenuConstants
    {
        igNOSTRINGID = -1,
        igBYSTRING = igSTRING,
        igSTRING = 0,
        igUNCHECKED = 0,
        igBYCOMMAND = 0,
        igENABLED = 0,
        igUNHILITE = 0,
        igGRAYED = 1,
        igDISABLED = 2,
        igCHECKED = 8,
        igPOPUP = 16,
        igMENUBARBREAK = 32,
        igMENUBREAK = 64,
        igHILITE = 128,
        igOWNERDRAW = 256,
        igBYPOSITION = 1024,
        igSEPARATOR = 2048,
        // The same flags under the names the pop-up menu commands use; gscDRXFile stands where
        // the other LoadMenu callers pass igMF_BYPOSITION (a position in a menu of the .drx file).
        igMF_BYPOSITION = igBYPOSITION,
        igMF_GRAYED = igGRAYED,
        igMF_POPUP = igPOPUP,
        igMF_UNCHECKED = igUNCHECKED,
        igMFS_CHECKED = igCHECKED,
        igMFS_DISABLED = igDISABLED,
        igMFS_ENABLED = igENABLED,
        igMFS_GRAYED = igGRAYED,
        gscByPosition = igBYPOSITION,
        gscChecked = igCHECKED,
        gscUnChecked = igUNCHECKED,
        gscGrayed = igGRAYED,
        gscDRXFile = igBYPOSITION
    }

    public enum IgTrackMenuConstants
    {
        igUSEDEFAULT = unchecked((int)0xF0000000),
        igTOPALIGN = 0x0,
        igHORIZONTAL = 0x0,
        igLEFTALIGN = 0x0,
        igLEFTBUTTON = 0x0,
        igRIGHTBUTTON = 0x2,
        igCENTERALIGN = 0x4,
        igRIGHTALIGN = 0x8,
        igVCENTERALIGN = 0x10,
        igBOTTOMALIGN = 0x20,
        igVERTICAL = 0x40,
        igNONOTIFY = 0x80,
        igRETURNCMD = 0x100,
        // The same flags under the names the pop-up menu commands use.
        igTPM_RETURNCMD = igRETURNCMD,
        gscRightButton = igRIGHTBUTTON
    }

    #region PopUpMenu control class

    /// <summary>
    /// <para><see cref="IgPopUpMenu"/> is a class that derives from the corresponding RAD Net ActiveX PopUpMenu control
    /// and exposes functionality that is beneficial for Everything 3D macro developers who build macros in .NET languages.</para>
    /// </summary>
    /// 
    /// <para><i>Requirements:</i></para>
    /// <list type="bullet">
    ///    <item>
    ///        <description><b>Namespace:</b> <see cref="Valnovex.RAD2D.MacroControls.MenuCtrl">Valnovex.RAD2D.MacroControls.MenuCtrl</see></description>
    ///    </item>
    /// </list> 
    /// 
    /// <para><i>Creation in Visual Studio Windows Forms Designer</i></para>
    /// <list type="bullet">
    ///    <item>
    ///        <description>Open the target .NET macro project in Visual Studio.</description>
    ///    </item>
    ///    <item>
    ///        <description>Right Mouse Click the macro project.</description>
    ///    </item>
    ///    <item>
    ///        <description>In the context-menu under "Manage NuGet Packages", search for "Valnovex.Ras2D.MacroControls".</description>
    ///    </item> 
    ///    <item>
    ///        <description>Restore the package from the search result displayed.</description>
    ///    </item> 
    ///    <item>
    ///        <description>Open the main form file under the "Form.cs[design]" tab in Visual Studio.</description>
    ///    </item> 
    ///    <item>
    ///        <description>Make sure Toolbox window is shown. If not, use the menu path to show the Toolbox window: "View > Toolbox".</description>
    ///    </item>   
    ///    <item>
    ///        <description>In Toolbox window, right-click anywhere in the control list panel to get a context-menu, and click "Choose Items...".</description>
    ///    </item>
    ///    <item>
    ///        <description>In the "Choose Tollbox Items" dialog, click the "Browse..." button to launch a file navigation dialog.</description>
    ///    </item>
    ///    <item>
    ///        <description>Navigate to the folder: macro_project_folder/packages/Valnovex.RAD2D.MacroControls.VERSION.N.M.T/lib/net481.</description>
    ///    </item>
    ///    <item>
    ///        <description>Select any of all one files "Valnovex.RAD2D.MacroControls.dll" or "Valnovex.RAD2D.MacroControls.dll" to return to "Choose Toolbox Items" dialog.</description>
    ///    </item>
    ///    <item>
    ///        <description>Ensure both of the checkboxes of the discovered components are checked, and then click "OK" to return to the Visual Studio form designer.</description>
    ///    </item>
    ///    <item>
    ///        <description>Now right-click anywhere in the Toolbox window to get a context-menu, then select "Show All Tabs".</description>
    ///    </item>
    ///    <item>
    ///        <description>Scroll down in the Toolbox window until you find "Valnovex.RAD2D.MacroControls" tab. Expand it and verify the IgPopUpMenu control is available.</description>
    ///    </item>
    ///    <item>
    ///        <description>Drag-drop IgPopUpMenu control onto the form designer surface.</description>
    ///    </item>
    ///    <item>
    ///        <description>Use the Visual Studio Properties panel to configure the control instance in any way desired (typically, you will need to set "resourcefile" so that all menu resource is defined)..</description>
    ///    </item>
    ///    <item>
    ///        <description>Double-click on the form designer control instance to generate the control instance event handler stubs.</description>
    ///    </item>
    /// </list> 
    /// 
    /// <para><i>Creation in Visual Studio XAML Designer</i></para>
    /// <list type="bullet">
    ///    <item>
    ///        <description>Open the target .NET WPF macro project in Visual Studio.</description>
    ///    </item>
    ///    <item>
    ///        <description>Right Mouse Click the WPF macro project.</description>
    ///    </item>
    ///    <item>
    ///        <description>In the context-menu under "Manage NuGet Packages", search for "Valnovex.Ras2D.MacroControls".</description>
    ///    </item> 
    ///    <item>
    ///        <description>Restore the package from the search result displayed.</description>
    ///    </item> 
    ///    <item>
    ///        <description>Open the main form file under the "Form.cs[design]" tab in Visual Studio.</description>
    ///    </item> 
    ///    <item>
    ///        <description>Make sure Toolbox window is shown. If not, use the menu path to show the Toolbox window: "View > Toolbox".</description>
    ///    </item>   
    ///    <item>
    ///        <description>In Toolbox window, right-click anywhere in the control list panel to get a context-menu, and click "Choose Items...".</description>
    ///    </item>
    ///    <item>
    ///        <description>In the "Choose Tollbox Items" dialog, click the "Browse..." button to launch a file navigation dialog.</description>
    ///    </item>
    ///    <item>
    ///        <description>Navigate to the folder: macro_project_folder/packages/Valnovex.RAD2D.MacroControls.VERSION.N.M.T/lib/net481.</description>
    ///    </item>
    ///    <item>
    ///        <description>Select any of all one files "Valnovex.RAD2D.MacroControls.dll" or "Valnovex.RAD2D.MacroControls.dll" to return to "Choose Toolbox Items" dialog.</description>
    ///    </item>
    ///    <item>
    ///        <description>Ensure both of the checkboxes of the discovered components are checked, and then click "OK" to return to the Visual Studio form designer.</description>
    ///    </item>
    ///    <item>
    ///        <description>Now right-click anywhere in the Toolbox window to get a context-menu, then select "Show All Tabs".</description>
    ///    </item>
    ///    <item>
    ///        <description>Scroll down in the Toolbox window until you find "Valnovex.RAD2D.MacroControls" tab. Expand it and verify the IgPopUpMenu control is available.</description>
    ///    </item>
    ///    <item>
    ///        <description>Drag-drop IgPopUpMenu control onto the form designer surface.</description>
    ///    </item>
    ///    <item>
    ///        <description>Use the Visual Studio Properties panel to configure the control instance in any way desired (typically, you will need to set "resourcefile" so that all menu resource is defined)..</description>
    ///    </item>
    ///    <item>
    ///        <description>Double-click on the form designer control instance to generate the control instance event handler stubs.</description>
    ///    </item>
    /// </list> 
    /// 
    /// <para><i>Example</i></para>
    /// <code>
    /// public class Cmd__XYZ
    /// {
    ///     private IgPopUpMenu popUpMenu = new IgPopUpMenu();
    /// 
    ///     public void Run()
    ///     {
    ///         // load menu resource file
    ///         try
    ///         {
    ///             var dir = System.IO.Path.GetDirectoryName(_assemblyLocation);
    ///             var path = System.IO.Path.Combine(dir, "manifest\\menu\\en-US\\IGDMenu.mnu");
    ///             popUpMenu.resourcefile = path;
    ///         }
    ///         catch (System.Exception ex)
    ///         {
    ///         }
    ///         
    ///         // get application object
    ///         this._rootCmd._SetViewGetApplication(out Application _ActApplication);
    /// 
    ///         // connect the instance of popup menu control to the application object
    ///         popUpMenu.ApplicationObject = (netUIApplication)_ActApplication;
    /// 
    ///         // set the activemenu to be the popup menu identifier in the resource
    ///         popUpMenu.ActiveMenu = IGDConstants.igIDM_WINDOW_DIRECTION;
    /// 
    ///         // .... //
    /// 
    ///         // show the popup menu
    ///         popUpMenu.ShowPopUpMenu(IgTrackMenuConstants.igNONOTIFY | IgTrackMenuConstants.igLEFTALIGN);
    ///     }
    /// }
    /// </code>
    /// 
    /// <para><i>Known Issues</i></para>
    /// <para>
    /// If a menu item is very long with many spaces and characters the popupmenu 
    /// may display two menu items or its scroll bar when first shown.  Reducing 
    /// text widths of the menu item resolves the issues.
    /// </para>
    /// 
    /// <para><i>Remarks</i></para>
    /// <para>The <see cref="IgPopUpMenu"/> extends and enhances the underlying XYZ ActiveX control capabilities.</para>
    /// <para>
    /// Please refer to the VSTA documentation that is available by default and included in your Everything 3D's installation, 
    /// for detailed information about the "IGPopUpMenu Control", which is what a macro developer should use if program
    /// the functionality with a non .NET language.
    /// </para>
    /// 
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(IgPopUpMenu))]
    public class IgPopUpMenu : AxigPopUpMenu, ISupportInitialize
    {

        public IgPopUpMenu()
        {
        }

        #region Properties

        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string resourceFile
        {
            get { return base.resourceFile; }
            set { base.resourceFile = value; }
        }

        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool IsResourceAttached
        {
            get { return base.IsResourceAttached;  }
        }

        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int ActiveMenu
        {
            get { return base.ActiveMenu; }
            set { base.ActiveMenu = value; }
        }

        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int SelectedMenuItemID
        {
            get { return base.SelectedMenuItemID; }
        }

        #endregion

        #region UICommon Interface Include APIs

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int OpenResourceFile(string filePath)
        {
            int result = 0;
            result = base.OpenResourceFile(filePath);
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override void FreeResourceFile()
        {
            base.FreeResourceFile();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string LoadStringResource(int stringID)
        {
            string result = null;
            result = base.LoadStringResource(stringID);
            return result;
        }

        #endregion

        #region Miscellaneous PopUp Menu APIs

        /**
         * <summary>
         * Append a menu to the currently designated active pop-up menu
         * </summary>
         * 
         * <param name="nFlags">
         * Identifies the status and content of the pop-up menu item to be
         * appended. This parameter can be any combination of the following
         * values: igSTRING, igCHECKED, igDISABLED, igGRAYED, igMENUBREAK,
         * igHILITE, igOWNERDRAW, and igSEPARATOR. See Summary Description
         * above for description of iGear menu flags.
         * </param>
         * 
         * <param name="nIDNewItem">
         * If nFlags specifies igPOPUP, the nIDNewItem parameter specifies
         * the pop-up menu handle of the pop-up menu to be added to the
         * application. Otherwise, it specifies the user-defined identifier
         * of the new pop-up menu item.
         * </param>
         * 
         * <param name="stringID">
         * The string identifier (resource defined) if nFlags includes
         * igBYSTRING.  However this parameter will not be used if -1 is
         * passed in.
         * </param>
         * 
         * <param name="menuCaption">
         * The string value of the menu caption.  If nFlags specifies
         * igBYSTRING, the menuCaption parameter must be a pointer to
         * a null-terminated string value.  If nFlags specifies igSTRING,
         * the value of the menuCaption parameter must be a handle to a
         * bitmap for the new item.
         * </param>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AppendMenu(IgMenuConstants nFlags, int nIDNewItem,
            int stringID, string menuCaption = null)
        {
            bool result = false;
            result = base.AppendMenu((int)nFlags, nIDNewItem, stringID, menuCaption);
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool AppendMenu(IgMenuConstants nFlags, int nIDNewItem,
            string menuCaption)
        {
            bool result = false;
            result = base.AppendMenu((int)nFlags, nIDNewItem, (int)IgMenuConstants.igNOSTRINGID, menuCaption);
            return result;
        }

        /**
         * <summary>
         * The CheckMenuItem method checks or unchecks a menu item.
         * </summary>
         * 
         * <param name="nIDCheckItem">
         * Specifies the unique identifier of the pop-up menu item to be checked
         * or unchecked. This parameter can be either the pop-up menu item
         * identifier or, if nFlags specifies igBYPOSITION, the pop-up menu item
         * position.
         * </param>
         * 
         * <param name="nCheck">
         * Identifies how the pop-up menu item is checked. This parameter must be
         * igCHECKED or igUNCHECKED, igBYCOMMAND or igBYPOSITION may also be
         * specified.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The previous state of the pop-up menu item. May be one of the following:
         * igCHECKED, igUNCHECKED.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int CheckMenuItem(int nIDCheckItem, IgMenuConstants nCheck)
        {
            int result = 0;
            result = base.CheckMenuItem(nIDCheckItem, (int)nCheck);
            return result;
        }

        /**
         * <summary>
         * Create a pop-up menu, optionally providing the caption for the new
         * menu. The new menu is not attached to the menu-bar. Only one
         * IgMenu can be created at a time.
         * </summary>
         * 
         * <param name="nMenuID">
         * Specifies a user-supplied value that is used to uniquely identify
         * the pop-up menu to be created.
         * </param>
         * 
         * <param name="menuCaption">
         * The string value of the new pop-up menu to be created. This value
         * will be added to the resource-defined string list.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The caption of the pop-up menu. If the menu does not exist, this
         * method returns 0.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int CreatePopUpMenu(int nMenuID, string menuCaption = null)
        {
            int result = 0;
            result = base.CreatePopUpMenu(nMenuID, menuCaption);
            return result;
        }

        /**
         * <summary>
         * The DeleteMenu method deletes an item from this pop-up menu. If the
         * menu item opens a pop-up menu or submenu, DeleteMenu destroys the
         * handle to the pop-up menu and frees the memory used by the pop-up
         * menu.
         * </summary>
         * 
         * <param name="nPosition">
         * TYPE: LONG
         * 
         * Specifies the identifier of the menu item that is to be deleted. This
         * identifier is either the command identifier or the position of the
         * menu item, depending on the value of the nFlags parameter.
         * </param>
         * 
         * <param name="nFlags">
         * Indicates how the nPosition parameter is interpreted. igBYPOSITION or
         * igBYCOMMAND (default). See Summary Description above for the explanation
         * of iGear menu flags.
         * </param>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool DeleteMenu(int nPosition, IgMenuConstants nFlags)
        {
            bool result = false;
            result = base.DeleteMenu(nPosition, (int)nFlags);
            return result;
        }

        /**
         * <summary>
         * The DeleteAllPopUpMenus method destroys all popup menus associated with
         * this instance of IgPopUpMenu.
         * </summary>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override int DeleteAllPopUpMenus()
        {
            int retval = 0;
            retval = base.DeleteAllPopUpMenus();
            return retval;
        }        
        
        /**
         * <summary>
         * The DeletePopUpMenu method destroys the given popup menu identified by
         * the menu's position and caption.
         * </summary>
         * 
         * <param name="menuPosition">
         * TYPE: LONG
         * 
         * The position of the popup menu. Use -1 to delete the currently active
         * menu. The menu position is 0 or greater. To list the IgCtl menus use:
         * GetFirstMenu, GetNextMenu, GetPrevMenu, GetPopUpMenuCaption.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * 0 if the menu was removed, or -1 if there is an error.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override int DeletePopUpMenu(int menuPosition)
        {
            int result = -1;
            result = base.DeletePopUpMenu(menuPosition);
            return result;
        }

        /**
         * <summary>
         * The EnableMenuItem method enables, disables, or grays the specified menu
         * item.
         * </summary>
         * <param name="nIDEnableItem">
         * Specifies the unique identifier of the menu item to be enabled, disabled,
         * or grayed.
         * </param>
         * 
         * <param name="nEnable">
         * Specifies how the menu is to be enabled. This parameter can be igENABLED,
         * igDISABLED, or igGRAYED. igBYCOMMAND may also be specified.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The previous state of the menu item (that is, igENABLED, igDISABLED, or
         * igGRAYED) or -1 if the menu item does not exist.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int EnableMenuItem(int nIDEnableItem, IgMenuConstants nEnable)
        {
            int result = 0;
            result = base.EnableMenuItem(nIDEnableItem, (int)nEnable);
            return result;
        }

        /**
         * <summary>
         * The GetFirstMenu method gets the menu handle of the first accessible
         * pop-up menu.
         * </summary>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The menu identifier of the first accessible pop-up menu. If there are
         * no accessible menus, this method returns 0.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetFirstMenu()
        {
            int result = 0;
            result = base.GetFirstMenu();
            return result;
        }

        /**
         * <summary>
         * The GetLastMenu method gets the menu handle of the last accessible
         * pop-up menu.
         * </summary>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The menu identifier of the last accessible pop-up menu. If there are no
         * accessible menus, this method returns 0.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetLastMenu()
        {
            int result = 0;
            result = base.GetLastMenu();
            return result;
        }

        /**
         * <summary>
         * The GetMenu method gets the menu handle of the pop-up menu that is
         * located at the given position in the global menu bar. If a handle exists
         * in the global menu bar, the back-end copies the pop-up menu handle of this
         * instance of IgPopUpMenu to that position in the global menu bar.
         * </summary>
         * 
         * <param name="nMenuPos">
         * Position of the menu item in the global menu bar to find. This is a
         * 0-based index.
         * </param>
         * 
         * <param name="nFlags">
         * Indicates how the nMenuPos parameter is interpreted. igBYCOMMAND or
         * igBYPOSITION. If igREMOVE is specified, the menu is removed from the
         * global menu bar. In this case, the return value is 0. See Summary
         * Description above for a description of iGear menu flags.
         * </param>
         * 
         * <param name="stringID">
         * The string identifier (resource defined) of the submenu if nFlags
         * includes igBYSTRING. If -1 is passed in, the menu caption is used instead.
         * </param>
         * 
         * <param name="menuCaption">
         * The text of the submenu if nFlags includes igBYSTRING. The menuCaption
         * parameter is ignored, and may be 0, if nFlags specifies igBYPOSITION or
         * igREMOVE.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The menu handle of the pop-up menu associated with the menu item.  If the
         * menu item does not exist in the global menu bar, the return value is 0.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GetMenu(int nMenuPos, IgMenuConstants nFlags, string menuCaption)
        {
            int result = 0;
            result = base.GetMenu(nMenuPos, (int)nFlags, (int)IgMenuConstants.igNOSTRINGID, menuCaption);
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GetMenu(int nMenuPos, IgMenuConstants nFlags,
            int stringID, string menuCaption = null)
        {
            int result = 0;
            result = base.GetMenu(nMenuPos, (int)nFlags, stringID, menuCaption);
            return result;
        }

        /**
         * <summary>
         * The GetMenuAtIndex method gets the menu handle of the pop-up menu at the
         * given index. This method is synonymous to the GetFirstMenu, GetNextMenu,
         * and GetLastMenu methods.
         * </summary>
         * 
         * <param name="index">
         * TYPE: LONG
         * 
         * The index where the pop-up menu is located. The first item is at index 0.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The menu handle of the pop.up menu.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetMenuAtIndex(int index)
        {
            int result = 0;
            result = base.GetMenuAtIndex(index);
            return result;
        }

        /**
         * <summary>
         * The GetMenuByMenuId method gets the menu handle of the pop-up menu that is
         * located at the given position in the global menubar. If the menu does not
         * exist in the global menubar, the back-end copies the pop-up menu handle of
         * this instance of IgPopUpMenu to that position in the global menubar.
         * </summary>
         * 
         * <param name="nPos">
         * TYPE: LONG
         *
         * The menu ID that is specified when the CreatePopupMenu method is called.
         * </param>
         *
         * <returns>
         * TYPE: LONG
         *
         * The menu handle of the pop-up menu associated with the menu item. If the
         * specified menu does not exist in the global menu bar, this method returns 0.
         * </returns> 
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetMenuByMenuId(int nPos)
        {
            int result = 0;
            result = base.GetMenuByMenuId(nPos);
            return result;
        }

        /**
         * <summary>
         * The GetMenuCount method counts the number of accessible pop-up menus in this
         * instance of IgPopUpMenu.
         * </summary>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The number of accessible pop-up menus.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetMenuCount()
        {
            int result = 0;
            result = base.GetMenuCount();
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GetMenuFromRsc(int nMenuPos, IgMenuConstants nFlags,
            int stringID, string menuCaption = null)
        {
            int result = 0;
            result = base.GetMenuFromRsc(nMenuPos, (int)nFlags, stringID, menuCaption);
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GetMenuFromRsc(int nMenuPos, IgMenuConstants nFlags,
            string menuCaption)
        {
            int result = 0;
            result = base.GetMenuFromRsc(nMenuPos, (int)nFlags, (int)IgMenuConstants.igNOSTRINGID, menuCaption);
            return result;
        }

        /**
         * <summary>
         * The GetMenuItemCount method determines the number of items in the menu.
         * </summary>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The number of items in the menu.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetMenuItemCount()
        {
            int result = 0;
            result = base.GetMenuItemCount();
            return result;
        }

        /**
         * <summary>
         * The GetMenuItemID method gets the menu item identifier for the menu item
         * located at the specified position in the menu.
         * </summary>
         * 
         * <param name="nPos">
         * Specifies the position of the menu item.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The menu item identifier. If the position does not correspond to a valid
         * position, or if nPos corresponds to a pop-up (or sub) menu item, the
         * return value is -1.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetMenuItemID(int nPos)
        {
            int result = -2;
            result = base.GetMenuItemID(nPos);
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GetMenuItemPosition(int nIDItem, IgMenuConstants nFlags,
            string menuCaption)
        {
            int result = -1;
            result = base.GetMenuItemPosition(nIDItem, (int)nFlags, (int)IgMenuConstants.igNOSTRINGID, menuCaption);
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int GetMenuItemPosition(int nIDItem, IgMenuConstants nFlags,
            int stringID, string menuCaption = null)
        {
            int result = -1;
            result = base.GetMenuItemPosition(nIDItem, (int)nFlags, stringID, menuCaption);
            return result;
        }

        /**
         * <summary>
         * The GetMenuState method retrieves the menu flags associated with the
         * specified menu item.
         * </summary>
         * 
         * <param name="nID">
         * Specifies the menu item for which to determine the menu flag.
         * </param>
         * 
         * <param name="nFlags">
         * Specifies how nID is interpreted. If nFlags is igBYPOSITION, nID is
         * assumed to be a handle to a pop-up menu. See Summary Description above
         * for descriptions of iGear menu flags.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The menu flags associated with the menu item.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IgMenuConstants GetMenuState(int nID, IgMenuConstants nFlags)
        {
            IgMenuConstants result = IgMenuConstants.igBYSTRING;
            result = (IgMenuConstants)base.GetMenuState(nID, (int)nFlags);
            return result;
        }

        /**
         * <summary>
         * The GetMenuString method copies the label of the specified menu item into
         * the specified buffer, given its identifier.
         * </summary>
         * 
         * <param name="nIDItem">
         * The identifier of the menu item to be copied.
         * </param>
         * 
         * <param name="nFlags">
         * Specifies how the nIDItem parameter is interpreted. igBYCOMMAND or
         * igBYPOSITION. See Summary Description above for descriptions of iGear
         * menu flags.
         * </param>
         * 
         * <returns>
         * TYPE: STRING
         * 
         * The label of the menu item. If the menu item is invalid, or does not have a
         * label, no string is returned.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string GetMenuString(int nIDItem, IgMenuConstants nFlags)
        {
            string result = null;
            result = base.GetMenuString(nIDItem, (int)nFlags);
            return result;
        }

        /**
         * <summary>
         * The GetNextMenu method gets the menu identifier of the next accessible
         * pop-up menu in this instance of IgPopUpMenu after the pop-up menu specified in
         * the method's parameter. If the pop-up menu referenced in the method
         * parameter does not exist prior to this call, it is created and saved in
         * this instance of IgPopUpMenu.
         * </summary>
         *
         * <param name="menu">
         * TYPE: LONG
         * 
         * Specifies a menu identifier of a pop-up menu.
         * </param>
         *
         * <returns>
         * TYPE: LONG
         * 
         * The menu identifier of the next accessible pop-up menu. If there is
         * no next menu, the return value is 0. Zero is returned on an error.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetNextMenu(int menu)
        {
            int result = 0;
            result = base.GetNextMenu(menu);
            return result;
        }

        /**
         * <summary>
         * The GetPopUpMenuCaption method gets the caption for the pop-up menu
         * specified by the menu parameter. If the menu does not exist, a 0-length
         * string is returned.
         * </summary>
         * 
         * <param name="menu">
         * TYPE: LONG
         * 
         * Specifies a menu identifier of a pop-up menu.
         * </param>
         * 
         * <returns>
         * TYPE: STRING
         * 
         * The caption of the pop-up menu.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string GetPopUpMenuCaption(int menu)
        {
            string result = null;
            result = base.GetPopUpMenuCaption(menu);
            return result;
        }

        /**
         * <summary>
         * The GetPrevMenu method gets the menu identifier of the previous
         * accessible pop-up menu in this instance of IgPopUpMenu before to the
         * pop-up menu specified in the method's parameter. To get the last
         * accessible pop-up menu (see GetLastMenu), use igNOSTRINGID. Use
         * GetFirstMenu to get the first accessible pop-up menu.
         * </summary>
         * 
         * <param name="menu">
         * TYPE: LONG
         * 
         * Specifies a menu identifier of a pop-up menu.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * The menu identifier of the previous accessible pop-up menu. If there is
         * no previous menu, the return value is 0. Zero is returned on an error.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override int GetPrevMenu(int menu)
        {
            int result = 0;
            result = base.GetPrevMenu(menu);
            return result;
        }

        /**
         * <summary>
         * The InsertMenu method inserts a new menu item into the menu, moving other
         * items down the menu.
         * </summary>
         * 
         * <param name="nPosition">
         * TYPE: LONG
         * 
         * The item before which the new menu item is to be inserted, as specified by
         * the nFlags parameter.
         * </param>
         * 
         * <param name="nFlags">
         * Controls the interpretation of the nPosition parameter and the contents of the
         * caption parameter. This parameter must be a combination of iGear flags (see
         * Description Summary module help above for details).
         * </param>
         * 
         * <param name="nIDNewItem">
         * TYPE: LONG
         * 
         * The user-defined menu item identifier, a handle to the pop-up menu, or 0
         * separator, depending on the value of the nFlags parameter.
         * </param>
         * 
         * <param name="stringID">
         * TYPE: LONG
         * 
         * The resource defined menu caption.
         * </param>
         * 
         * <param name="newItem">
         * A NULL-terminated character string that is the new menu item or, specify igOWNERDRAW.
         * The interpretation of newItem depends on the value of the nFlags parameter. This
         * parameter may be ignored.
         * </param> 
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool InsertMenu(int nPosition, IgMenuConstants nFlags, int nIDNewItem,
            int stringID, string newItem = null)
        {
            bool result = false;
            result = base.InsertMenu(nPosition, (int)nFlags, nIDNewItem, 
                stringID, newItem);
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool InsertMenu(int nPosition, IgMenuConstants nFlags, int nIDNewItem,
            string newItem)
        {
            bool result = false;
            result = base.InsertMenu(nPosition, (int)nFlags, nIDNewItem, (int)IgMenuConstants.igNOSTRINGID, 
                newItem);
            return result;
        }

        /**
         * <summary>
         * The LoadMenu method loads the specified menu resource.
         * </summary>
         *
         * <param name="nMenuResourceID">
         * TYPE: LONG
         *
         * Specifies a user-supplied value that is used to uniquely identify the menu.
         * </param>
         * 
         * <param name="nFlags">
         * Type of menu index function. An index to a menu inside the resource file,
         * or an index to a menu inside the back-end.
         * </param>
         * 
         * <param name="nPosOrStringId">
         * TYPE: LONG
         * 
         * Specifies the index (0-based) of the menu to be loaded, or the menu string
         * identifier (igM_IGEAR_ROOT).
         * </param>
         * 
         * <param name="menuCaption">
         * TYPE: STRING
         * 
         * The optional resource file caption in the event that the resource string
         * does not exist.
         * </param>
         *
         * <returns>
         * TYPE: LONG
         *
         * nMenuID - New resource defined menu ID after the menu is loaded.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LoadMenu(int nMenuResourceID, IgMenuConstants nFlags,
            int nPosOrStringId, string menuCaption = null)
        {
            int result = 0;
            result = base.LoadMenu(nMenuResourceID, (int)nFlags, nPosOrStringId, 
                menuCaption);              
            return result;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LoadMenu(int nMenuResourceID, IgMenuConstants nFlags,
            string menuCaption)
        {
            int result = 0;
            result = base.LoadMenu(nMenuResourceID, (int)nFlags, -1, menuCaption);
            return result;
        }

        /**
         * <summary>
         * The RemoveMenu method deletes an item from the menu and postpones the
         * destruction of a pop-up menu to a safe point in the back-end (specifically,
         * the RemoveMenu method removes a menu item from the menu, but the destruction
         * of the menu actually occurs in the back-end.)
         * </summary>
         * 
         * <param name="nPosition">
         * TYPE: LONG
         * 
         * Specifies the identifier of the menu item where the pop-up menu shows up.
         * This identifier is either the command identifier or the position of the
         * menu item, depending on the value of the nFlags parameter.
         * </param>
         * 
         * <param name="nFlags">
         * Indicates how the nPosition parameter is interpreted. igBYPOSITION or
         * igBYCOMMAND (default). See Summary Description above for the explanation
         * of iGear menu flags.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * Returns TRUE if the pop-up menu is removed, otherwise it returns FALSE
         * (such as when the menu item does not exist).
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool RemoveMenu(int nPosition, IgMenuConstants nFlags)
        {
            bool result = false;
            result = base.RemoveMenu(nPosition, (int)nFlags);
            return result;
        }

        /**
         * <summary>
         * The ShowPopUpMenu method displays a resource-defined shortcut menu
         * at a given screen location. The pop-up menu can appear anywhere on
         * the screen.
         * </summary>
         * 
         * <param name="nFlags">
         * Identifies the status and content of the pop-up menu item to be
         * appended. This parameter can be any combination of the following
         * values: igLEFTBUTTON, igRIGHTBUTTON, igTOPALIGN, igCENTERALIGN,
         * igBOTTOMALIGN, igVCENTERALIGN, igRIGHTALIGN, igLEFTALIGN,
         * igVERTICAL, igHORIZONTAL, igUSEDEFAULT. See Summary Description
         * above for description of iGear menu flags.
         * </param>
         * 
         * <param name="x">
         * TYPE: LONG
         * 
         * The screen coordinates in pixels to display the popup menu. If both x
         * and y are set to -1, the cursor position will be used to display the
         * menu.
         * </param>
         * 
         * <param name="y">
         * TYPE: LONG
         * 
         * The screen coordinates in pixels to display the popup menu. If both x
         * and y are set to -1, the cursor position will be used to display the
         * menu.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * 0 if no commands were selected in the pop-up menu, a non-zero
         * value if igRETURNCMD flag was specified and a menu item was selected.
         * -1 if an error occurred.
         * </returns>
         */ 
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ShowPopUpMenu(IgTrackMenuConstants nFlags, int x = -1, int y = -1)
        {
            int result = -1;
            result = base.ShowPopUpMenu((int)nFlags, x, y);
            return result;
        }

        /**
         * <summary>
         * The ShowPopUpMenuByNameFromRsc method displays a pop-up menu at a
         * location of choice (0,0) is upper right corner.
         * </summary>
         * 
         * <param name="stringID">
         * TYPE: LONG
         * 
         * The string identifier of the menu that is going to be shown.
         * </param>
         * 
         * <param name="nFlags">
         * TPYE: LONG
         * 
         * Identifies the status and content of the pop-up menu item to be
         * appended. This parameter can be any combination of the following
         * values: igLEFTBUTTON, igRIGHTBUTTON, igTOPALIGN, igCENTERALIGN,
         * igBOTTOMALIGN, igVCENTERALIGN, igRIGHTALIGN, igLEFTALIGN,
         * igVERTICAL, igHORIZONTAL, igUSEDEFAULT. See Summary Description
         * above for description of iGear menu flags above for description
         * of iGear menu flags.
         * </param>
         * 
         * <param name="menuName">
         * The optional resource file caption in the event that the resource string
         * does not exist.
         * </param>
         * 
         * <param name="x">
         * TYPE: LONG
         * 
         * The screen coordinates in pixels to display the popup menu. If both x
         * and y are set to -1, the cursor position will be used to display the
         * menu.
         * </param>
         * 
         * <param name="y">
         * TYPE: LONG
         * 
         * The screen coordinates in pixels to display the popup menu. If both x
         * and y are set to -1, the cursor position will be used to display the
         * menu.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * 0 if no commands were selected in the pop-up menu, or a non-zero
         * value if the selected command is the file-defined igIDOK command ID
         * and the igPOPUP_FLAG_RETURNCMD flag was specified. -1 is returned
         * if there is an error.
         * </returns>
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ShowPopUpMenuByNameFromRsc(int stringID, IgTrackMenuConstants nFlags,
            string menuName = null, int x = -1, int y = -1)
        {
            int result = -1;
            result = base.ShowPopUpMenuByNameFromRsc(stringID, (int)nFlags, menuName, 
                x, y);
            return result;
        }

        /**
         * <summary>
         * The ShowPopUpMenuFromRsc method displays a pop-up menu at a location of
         * choice (0,0) is upper right corner.
         * </summary>
         * 
         * <param name="nMenuPos">
         * TYPE: LONG
         * 
         * The menu position to start with.  On success, iGear will fetch the menu 
         * identifier and calls methods that uses this identifier.
         * </param>
         * 
         * <param name="nFlags">
         * TYPE: LONG
         * 
         * The type of identifier used to retrieve a pop-up menu.  Use igBYPOSITION
         * or igBYSTRING if the menu was loaded in the resource file and has a caption.
         * </param>
         * 
         * <param name="x">
         * TYPE: LONG
         * 
         * The screen coordinates in pixels to display the popup menu. If both x
         * and y are set to -1, the cursor position will be used to display the
         * menu.
         * </param>
         * 
         * <param name="y">
         * TYPE: LONG
         * 
         * The screen coordinates in pixels to display the popup menu. If both x
         * and y are set to -1, the cursor position will be used to display the
         * menu.
         * </param>
         * 
         * <returns>
         * TYPE: LONG
         * 
         * 0 if no commands were selected in the pop-up menu, or a non-zero value
         * if the selected command is the file-defined igIDOK command ID and the
         * igPOPUP_FLAG_RETURNCMD flag was specified. Returns -1 if there is an
         * error.
         * </returns> 
         */
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ShowPopUpMenuFromRsc(int nMenuPos, IgTrackMenuConstants nFlags, 
            int x = -1, int y = -1)
        {
            int result = -1;
            result = base.ShowPopUpMenuFromRsc(nMenuPos, (int)nFlags, x, y);
            return result;
        }

        #endregion

        #region ISupportInitialize

        void ISupportInitialize.BeginInit()
        {
            BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            EndInit();
            DoVerb(-5);
        }

        #endregion
    };
    #endregion
}
#pragma warning restore 1591
