using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl;

namespace Valnovex.RAD2D.I2dMnulib
{
	/// <summary>
	/// An <c>igPopUpMenu</c> is a hierarchical menu of commands that can include command items, submenus, separators, and owner-drawn menu items. Unlike a menu bar, which is always visible, a pop-up menu can be displayed at any location on the display. This is useful for displaying a context-sensitive menu, such as a shortcut menu, in response to an event such as the right-mouse-button click.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("483153BC-14BC-11D1-A3F7-08003643A402")]
	[ComSourceInterfacesAttribute("Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl._DJPopUpMenuEvents\0\0")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
	public class igPopUpMenuClass : _DJPopUpMenu, igPopUpMenu, _DJPopUpMenuEvents_Event
	{
		[DispId(1)]
		public virtual extern string resourceFile { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(2)]
		public virtual extern bool IsResourceAttached { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(3)]
		public virtual extern int SelectedMenuItemID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		[DispId(4)]
		public virtual extern int ActiveMenu { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
		public virtual extern event _DJPopUpMenuEvents_MenuSelectedEventHandler MenuSelected;
		/// <summary>
		/// Gets the number of items in the pop-up menu.
		/// </summary>
		[DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuItemCount();
		/// <summary>
		/// Frees memory allocated by the <c>igPopUpMenu</c> for resource file data.
		/// </summary>
		[DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void FreeResourceFile();
		/// <summary>
		/// Counts the number of pop-up menus in the pop-up menu.
		/// </summary>
		[DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuCount();
		/// <summary>
		/// Removes a menu item from the pop-up menu.
		/// </summary>
		[DispId(8), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool DeleteMenu(int nPosition, int nFlags);
		/// <summary>
		/// Deletes the pop-up menu associated with the indicated menu resource ID.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int DeletePopUpMenu(int menu);
		/// <summary>
		/// Enables, disables, or grays a pop-up menu item.
		/// </summary>
		[DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int EnableMenuItem(int nIDEnableItem, int nEnable);
		/// <summary>
		/// Adds a new menu item to a menu, moving other menu items down the menu.
		/// </summary>
		[DispId(11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool InsertMenu(int nPosition, int nFlags, int nIDNewItem, int stringID, [MarshalAs(UnmanagedType.Struct), Optional] object newItem);
		/// <summary>
		/// Adds a new item to the end of a menu.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool AppendMenu(int nFlags, int nIDNewItem, int stringID, [MarshalAs(UnmanagedType.Struct), Optional] object newItem);
		/// <summary>
		/// Places an existing pop-up menu from the resource file anywhere on the screen, at any location.
		/// </summary>
		[DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int ShowPopUpMenuFromRsc(int nMenuPos, int nFlags, [MarshalAs(UnmanagedType.Struct), Optional] object x, [MarshalAs(UnmanagedType.Struct), Optional] object y);
		/// <summary>
		/// Places an existing ole pop-up menu anywhere on the screen, at any location.
		/// </summary>
		[DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int ShowPopUpMenu(int nFlags, [MarshalAs(UnmanagedType.Struct), Optional] object x, [MarshalAs(UnmanagedType.Struct), Optional] object y);
		/// <summary>
		/// Displays a pop-up menu object read from a resource file by name.
		/// </summary>
		[DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int ShowPopUpMenuByNameFromRsc(int stringID, int nFlags, [MarshalAs(UnmanagedType.Struct), Optional] object menuName, [MarshalAs(UnmanagedType.Struct), Optional] object x, [MarshalAs(UnmanagedType.Struct), Optional] object y);
		/// <summary>
		/// Associates the pop-up menu with the menu resource ID.
		/// Adds a pop-up menu to the pop-up menu object.
		/// </summary>
		[DispId(16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int CreatePopUpMenu(int nMenuID, [MarshalAs(UnmanagedType.Struct), Optional] object menuCaption);
		/// <summary>
		/// Retrieves a popup menu from the pop-up menu object.
		/// </summary>
		[DispId(17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuByMenuId(int menuID);
		/// <summary>
		/// Retrieves information about the specified menu from the pop-up menu resource file.
		/// </summary>
		[DispId(18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuFromRsc(int nMenuPos, int nFlags, int stringID, [MarshalAs(UnmanagedType.Struct), Optional] object menuCaption);
		/// <summary>
		/// Retrieves information about the pop-up menu and its menu items and sub-menus.
		/// </summary>
		[DispId(19), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenu(int nMenuPos, int nFlags, int stringID, [MarshalAs(UnmanagedType.Struct), Optional] object menuCaption);
		/// <summary>
		/// Deletes all pop-up menus associated with the pop-up menu object.
		/// </summary>
		[DispId(20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int DeleteAllPopUpMenus();
		/// <summary>
		/// Removes an existing menu item from the pop-up menu.
		/// </summary>
		[DispId(21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern bool RemoveMenu(int nPosition, int nFlags);
		/// <summary>
		/// Gets the menu item id of the pop-up menu item with the specified position in the pop-up menu.
		/// </summary>
		[DispId(22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuItemID(int nPos);
		/// <summary>
		/// Gets the label of a pop-up menu item.
		/// </summary>
		[DispId(23), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetMenuString(int nIDItem, int nFlags);
		/// <summary>
		/// Gets the position of an item in a pop-up menu.
		/// </summary>
		[DispId(24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuItemPosition(int nIDItem, int nFlags, int stringID, [MarshalAs(UnmanagedType.Struct), Optional] object menuCaption);
		/// <summary>
		/// Loads a string from the string resource file.
		/// </summary>
		[DispId(25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string LoadStringResource(int stringID);
		/// <summary>
		/// Loads a pop-up menu from the pop-up menu resource file.
		/// </summary>
		[DispId(26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int LoadMenu(int nMenuResourceID, int nFlags, int nPosOrStringId, [MarshalAs(UnmanagedType.Struct), Optional] object menuCaption);
		/// <summary>
		/// Open a menu resource file for use by the pop-up menu.
		/// </summary>
		[DispId(27), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int OpenResourceFile([MarshalAs(UnmanagedType.Struct)] object pFilePath);
		/// <summary>
		/// Gets the first pop-up menu in the pop-up menu object.
		/// </summary>
		[DispId(28), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetFirstMenu();
		/// <summary>
		/// Gets the next pop-up menu in the collection.
		/// </summary>
		[DispId(29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetNextMenu(int menu);
		/// <summary>
		/// Takes a menu value as returned by GetFirstMenu, GetNextMenu, GetMenuAtIndex or similar
		/// calls, and returns its caption as a BSTR marshalled to a string.
		/// </summary>
		[DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetPopUpMenuCaption(int menu);
		/// <summary>
		/// Walks the menu collection backwards from the given menu. It pairs with GetNextMenu, and
		/// with GetLastMenu as the starting point.
		/// </summary>
		[DispId(31), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetPrevMenu(int menu);
		/// <summary>
		/// Indexed access to the same collection that GetFirstMenu and GetNextMenu walk. Valid
		/// indexes are bounded by GetMenuCount.
		/// </summary>
		[DispId(32), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuAtIndex(int index);
		/// <summary>
		/// Starting point for a backward walk with GetPrevMenu.
		/// </summary>
		[DispId(33), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetLastMenu();
		/// <summary>
		/// Places a check mark by the specified menu item in the pop-up menu.
		/// </summary>
		[DispId(34), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int CheckMenuItem(int nIDCheckItem, int nCheck);
		/// <summary>
		/// Reads back the state of an item, which CheckMenuItem and EnableMenuItem set. The flags
		/// select how nID is interpreted, in the same way as for DeleteMenu and RemoveMenu.
		/// </summary>
		[DispId(35), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int GetMenuState(int nID, int nFlags);
		/// <summary>
		/// DispId -552 is the standard OLE dispatch ID for a control's About box, which is why it
		/// falls outside the 5 to 35 range used above.
		/// </summary>
		[DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern void AboutBox();
	}
}

namespace Valnovex.RAD2D.I2dMnulib
{
	/// <summary>
	/// Flags for the nFlags argument of the Show methods, combined with bitwise OR. Each group
	/// (mouse button, horizontal alignment, vertical alignment, orientation) has a zero member, so
	/// leaving a group out selects that zero value. For example, igRIGHTBUTTON | igCENTERALIGN |
	/// igVERTICAL = 2 + 4 + 64 = 70.
	/// </summary>
	public enum igTrackMenuConstants
	{
		/// <summary>
		/// Only the high bits are set here, so this value shares no bit with any other member and
		/// can be OR-ed with them without colliding.
		/// </summary>
		igUSEDEFAULT = -268435456,
		/// <summary>
		/// Zero, so OR-ing this in changes nothing. It only documents intent and cannot be tested
		/// for with a bit mask.
		/// </summary>
		igLEFTBUTTON = 0,
		igRIGHTBUTTON = 2,
		/// <summary>
		/// Shares the value zero with igLEFTBUTTON, igTOPALIGN and igHORIZONTAL, so a flags value
		/// cannot tell these apart.
		/// </summary>
		igLEFTALIGN = 0,
		igCENTERALIGN = 4,
		igRIGHTALIGN = 8,
		igTOPALIGN = 0,
		/// <summary>
		/// Both this flag and igBOTTOMALIGN are separate bits. Setting both gives a combination
		/// that no single member names.
		/// </summary>
		igVCENTERALIGN = 16,
		igBOTTOMALIGN = 32,
		igHORIZONTAL = 0,
		igVERTICAL = 64,
		/// <summary>
		/// Bit 128 can be combined with igRETURNCMD (256) as well as with the alignment and button
		/// flags.
		/// </summary>
		igNONOTIFY = 128,
		igRETURNCMD = 256
	}
}
