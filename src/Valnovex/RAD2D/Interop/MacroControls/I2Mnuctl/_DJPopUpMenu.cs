/*
 * Declares the dispatch interface that managed code uses to drive the popup-menu ActiveX control.
 * Each property and method is reached through IDispatch::Invoke by its DispId, so those IDs must
 * match the control's type library; member order and names do not decide which call runs.
 * TypeIdentifier and Guid let the CLR treat this interface as the same type as any other
 * declaration carrying that GUID. Strings travel as BSTRs and object parameters as VARIANTs.
 */
namespace Valnovex.RAD2D.Interop.MacroControls.I2Mnuctl
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	[ComImport()]
	[TypeIdentifier()]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	[GuidAttribute("483153BA-14BC-11D1-A3F7-08003643A402")]
	public interface _DJPopUpMenu
	{
		/// <summary>
		/// The getter and setter share DispId 1, as every dispatch property here does; the
		/// property-get or property-put invoke flag tells the two calls apart, and the value is a
		/// BSTR in both directions.
		/// </summary>
		string resourceFile
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		bool IsResourceAttached
		{
			[DispId(2)]
			get;
			[DispId(2)]
			set;
		}
		int SelectedMenuItemID
		{
			[DispId(3)]
			get;
			[DispId(3)]
			set;
		}
		int ActiveMenu
		{
			[DispId(4)]
			get;
			[DispId(4)]
			set;
		}
		
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenuItemCount();
		
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void FreeResourceFile();
		
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenuCount();
		
		/// <summary>
		/// A bool result crossing IDispatch comes back as a VARIANT_BOOL and is converted to a
		/// managed bool, as with InsertMenu, AppendMenu and RemoveMenu.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		bool DeleteMenu(
						int nPosition, 
						int nFlags);
		
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int DeletePopUpMenu(int menu);
		
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int EnableMenuItem(
						int nIDEnableItem, 
						int nEnable);
		
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		bool InsertMenu(
						int nPosition, 
						int nFlags, 
						int nIDNewItem, 
						int stringID, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object newItem);
		
		/// <summary>
		/// newItem is marshaled as a VARIANT; when a C# caller leaves it out, the compiler passes
		/// Type.Missing, which reaches the control as a missing-parameter VARIANT, so the control
		/// decides what an absent item means.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		bool AppendMenu(
						int nFlags, 
						int nIDNewItem, 
						int stringID, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object newItem);
		
		/// <summary>
		/// x and y are separate optional VARIANTs, so a caller may pass one, both or neither; an
		/// omitted coordinate is sent as a missing parameter, not as zero.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int ShowPopUpMenuFromRsc(
						int nMenuPos, 
						int nFlags, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object x, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object y);
		
		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int ShowPopUpMenu(
						int nFlags, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object x, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object y);
		
		/// <summary>
		/// Three optional VARIANTs follow two required ints; with named arguments a caller can skip
		/// menuName and still pass x and y, because each optional slot is filled with Type.Missing
		/// on its own.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int ShowPopUpMenuByNameFromRsc(
						int stringID, 
						int nFlags, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object menuName, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object x, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object y);
		
		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int CreatePopUpMenu(
						int nMenuID, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object menuCaption);
		
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenuByMenuId(int menuID);
		
		[DispId(18)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenuFromRsc(
						int nMenuPos, 
						int nFlags, 
						int stringID, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object menuCaption);
		
		/// <summary>
		/// GetMenuFromRsc and GetMenu have the same four-parameter shape and differ only by DispId
		/// 18 versus 19, so swapping those IDs would silently invoke the other operation.
		/// </summary>
		[DispId(19)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenu(
						int nMenuPos, 
						int nFlags, 
						int stringID, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object menuCaption);
		
		[DispId(20)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int DeleteAllPopUpMenus();
		
		[DispId(21)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		bool RemoveMenu(
						int nPosition, 
						int nFlags);
		
		[DispId(22)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenuItemID(int nPos);
		
		[DispId(23)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetMenuString(
						int nIDItem, 
						int nFlags);
		
		[DispId(24)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenuItemPosition(
						int nIDItem, 
						int nFlags, 
						int stringID, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object menuCaption);
		
		[DispId(25)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string LoadStringResource(int stringID);
		
		[DispId(26)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int LoadMenu(
						int nMenuResourceID, 
						int nFlags, 
						int nPosOrStringId, 
						[Optional, MarshalAs(UnmanagedType.Struct)] object menuCaption);
		
		/// <summary>
		/// Unlike the other VARIANT parameters, pFilePath is not optional, so every call must
		/// supply it; a C# string arrives as a VT_BSTR variant.
		/// </summary>
		[DispId(27)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int OpenResourceFile([MarshalAs(UnmanagedType.Struct)] object pFilePath);
		
		[DispId(28)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetFirstMenu();
		
		[DispId(29)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetNextMenu(int menu);
		
		[DispId(30)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetPopUpMenuCaption(int menu);
		
		[DispId(31)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetPrevMenu(int menu);
		
		[DispId(32)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenuAtIndex(int index);
		
		[DispId(33)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetLastMenu();
		
		[DispId(34)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int CheckMenuItem(
						int nIDCheckItem, 
						int nCheck);
		
		[DispId(35)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		int GetMenuState(
						int nID, 
						int nFlags);
		
		/// <summary>
		/// -552 is the standard dispatch ID for the stock about-box method, so this entry sits
		/// outside the 1–35 range used by the control's own members.
		/// </summary>
		[DispId(-552)]
		[MethodImpl(MethodImplOptions.PreserveSig)]
		void AboutBox();
	}
}
