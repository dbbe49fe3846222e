/*
 * Declares two COM interfaces that managed code uses to reach a native toolbar: one for a single
 * button or control, and one for the collection of controls on a toolbar. Neither holds managed
 * state. Each call goes through the runtime's COM interop, either by vtable slot or by the DispId
 * when called late-bound through IDispatch. The collection's Add and Append methods, item
 * accessors and enumerator each hand back single-control interfaces. Those interfaces link back to
 * their toolbar and application through Parent and Application.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual COM interface for one control on a toolbar, identified to the runtime by its Guid.
    /// Because it is ComImport, its members must stay in the same order as the native vtable:
    /// reordering, inserting or removing a member shifts the slots, and early-bound calls would
    /// reach the wrong native method.
    /// </summary>
    [Guid("19553547-43A4-11D0-9DCF-08003642D202")]
    [ComImport()]
    [TypeLibType(4096)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ToolbarControl
    {
        /// <summary>
        /// Typed as object, so the value crosses as a VARIANT and the caller must cast it to
        /// whatever application interface it expects.
        /// </summary>
        [DispId(1)]
        object Application
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(2)]
        RAD2D.ToolBar Parent
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        /// <summary>
        /// String properties are marshaled as BSTR in both directions, so the runtime allocates and
        /// frees the native string on each get and set.
        /// </summary>
        [DispId(3)]
        string ToolTipText
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(4)]
        bool BuiltInCommand
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }

        [DispId(5)]
        string DLLName
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The command is exposed as the CommandConstants enum rather than a raw int, so it crosses
        /// as that enum's underlying integer value.
        /// </summary>
        [DispId(6)]
        RAD2D.CommandConstants ID
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(7)]
        string PromptText
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// PreserveSig passes the native return through as declared instead of turning a failure
        /// HRESULT into an exception.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Delete();
        
        [DispId(9)]
        RAD2D.ObjectType Type
        {
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(9)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// The symbol file path is passed in only, as a BSTR, and the native side does not write it
        /// back.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBitmapFromSymbol([MarshalAs(UnmanagedType.BStr)] [In] string lpszSymbolFile);
        
        /// <summary>
        /// Uses the OLE StdPicture type from stdole, so callers need that interop assembly
        /// referenced to read or assign the image.
        /// </summary>
        [DispId(11)]
        stdole.StdPicture Picture
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
    }
    
    /// <summary>
    /// Dual COM interface for the ordered collection of controls on one toolbar. The same
    /// vtable-order rule applies: members must match the native interface's slot order.
    /// </summary>
    [Guid("19553545-43A4-11D0-9DCF-08003642D202")]
    [ComImport()]
    [TypeLibType(4096)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ToolbarControls
    {
        
        /// <summary>
        /// DispId -4 is the standard enumerator slot, which lets late-bound callers iterate with
        /// For Each.
        /// </summary>
        [DispId(-4)]
        object _NewEnum
        {
            [DispId(-4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(-4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(1)]
        int Count
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(2)]
        RAD2D.ToolBar Parent
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(3)]
        object Application
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// The Add variants take a Before position and the Append variants take none. Each returns
        /// the ToolbarControl it created.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.ToolbarControl AddBuiltInCommand(RAD2D.CommandConstants ID, int Before);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.ToolbarControl AppendBuiltInCommand(RAD2D.CommandConstants ID);

        /// <summary>
        /// The macro is identified only by the Command string, passed as an in-only BSTR.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.ToolbarControl AppendMacroCommand([MarshalAs(UnmanagedType.BStr)] [In] string Command);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.ToolbarControl AddMacroCommand([MarshalAs(UnmanagedType.BStr)] [In] string Command, int Before);
        
        /// <summary>
        /// DispId 0 makes this the collection's default member, so late-bound code reaches it by
        /// indexing the collection directly, while managed callers can use the indexer below.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.ToolbarControl get__Item(int index);

        /// <summary>
        /// Read-only indexer under its own DispId. Unlike the members above, it has no setter.
        /// </summary>
        [DispId(8)]
        RAD2D.ToolbarControl this[int index]
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Declared without DispId or MethodImpl attributes, so the runtime uses its default
        /// dispatch and marshaling for these strings.
        /// </summary>
        RAD2D.ToolbarControl AddManagedMacroCommand(string fileName, string className, string argList, int Before);
        
        RAD2D.ToolbarControl AppendManagedMacroCommand(string fileName, string className, string argList);
    }
}
