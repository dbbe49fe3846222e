/*
 * Declares the late-bound COM dispatch interface of a pop-up menu control, which managed callers
 * use to create, load, query, edit and show pop-up menus. Each member is reached through IDispatch
 * by its DispId, so the DispId, not the method's name or order, picks the operation on the COM
 * side. Menus, counts, IDs and flag words all travel as plain ints, so the type system does not
 * keep one kind apart from another.
 */
namespace Valnovex.RAD2D.I2dMnulib {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    /// <summary>
    ///Dispatch interface for __DJPopUpMenu
    ///</summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [Guid("483153BA-14BC-11D1-A3F7-08003643A402")]
    public interface _DJPopUpMenu {
        
        /// <summary>
        /// Takes no menu argument, so the menu it counts comes from state held inside the COM
        /// object. GetMenuCount, DeleteMenu, RemoveMenu, EnableMenuItem and GetMenuItemID likewise
        /// name no menu.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenuItemCount();
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FreeResourceFile();
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenuCount();
        
        /// <summary>
        /// nFlags is a plain int, so callers cast igMenuConstants members to int. The bool is all
        /// this call reports back.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool DeleteMenu(int nPosition, int nFlags);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DeletePopUpMenu(int menu);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int EnableMenuItem(int nIDEnableItem, int nEnable);
        
        /// <summary>
        /// newItem is optional and marshalled as a VARIANT, so any object the marshaller can wrap
        /// may be passed. Every other optional object parameter here uses the same
        /// OptionalAttribute and UnmanagedType.Struct pair.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool InsertMenu(int nPosition, int nFlags, int nIDNewItem, int stringID, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newItem);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AppendMenu(int nFlags, int nIDNewItem, int stringID, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newItem);
        
        /// <summary>
        /// x and y are VARIANTs, not ints, so a caller whose language honours OptionalAttribute may
        /// leave out either one or both.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowPopUpMenuFromRsc(int nMenuPos, int nFlags, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object x, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object y);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowPopUpMenu(int nFlags, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object x, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object y);
        
        /// <summary>
        /// Only menuName, x and y are optional, so stringID and nFlags must always be supplied.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ShowPopUpMenuByNameFromRsc(int stringID, int nFlags, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object menuName, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object x, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object y);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CreatePopUpMenu(int nMenuID, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object menuCaption);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenuByMenuId(int menuID);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenuFromRsc(int nMenuPos, int nFlags, int stringID, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object menuCaption);
        
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenu(int nMenuPos, int nFlags, int stringID, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object menuCaption);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DeleteAllPopUpMenus();
        
        [DispId(21)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool RemoveMenu(int nPosition, int nFlags);
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenuItemID(int nPos);
        
        /// <summary>
        /// The returned BSTR is turned into a managed string by the interop layer, so callers have
        /// no BSTR to free. LoadStringResource and GetPopUpMenuCaption return the same way.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetMenuString(int nIDItem, int nFlags);
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenuItemPosition(int nIDItem, int nFlags, int stringID, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object menuCaption);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string LoadStringResource(int stringID);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int LoadMenu(int nMenuResourceID, int nFlags, int nPosOrStringId, [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object menuCaption);
        
        /// <summary>
        /// pFilePath is a VARIANT with no OptionalAttribute, so a value must be passed. A managed
        /// string goes over as a BSTR VARIANT.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int OpenResourceFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object pFilePath);
        
        /// <summary>
        /// GetNextMenu and GetPrevMenu each take an int menu and return an int, so a loop can feed
        /// each result into the next call. Nothing in this interface says which value ends such a
        /// loop.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetFirstMenu();
        
        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetNextMenu(int menu);
        
        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetPopUpMenuCaption(int menu);
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetPrevMenu(int menu);
        
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenuAtIndex(int index);
        
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetLastMenu();
        
        /// <summary>
        /// nCheck takes int values such as igCHECKED, which is 8, or igUNCHECKED, which is 0.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int CheckMenuItem(int nIDCheckItem, int nCheck);
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetMenuState(int nID, int nFlags);
        
        /// <summary>
        /// -552 is the reserved dispatch ID for an ActiveX About box, set apart from the run of 5
        /// to 35 used by the other members.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
}
