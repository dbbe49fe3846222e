/*
 * Declares managed wrappers for a native COM component: coclasses that build and sync a ModelNode
 * from a CalraTix.POD, compute tags, colour components and map mouse keys to wheel actions, plus
 * an event interface, handler delegates, a point struct and two enums. Each class is ComImport
 * with extern InternalCall methods, so the runtime forwards every call to the native object.
 * Strings cross as BSTRs and objects as interface or IDispatch pointers. The configuration methods
 * take an XML string and report problems only through an out Errors string.
 */
namespace ElviLio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// TypeLibType 2 marks the coclass as creatable. ComSourceInterfaces takes a null-separated,
    /// double-null-terminated list, hence the two trailing \0 characters. It lets managed code
    /// subscribe to the native events through _ISymbolicModelBuilderEvents_Event.
    /// </summary>
    [TypeLibType(((short)(2)))]
    [Guid("CD06A39D-6A54-4AA3-A87A-159D8C818488")]
    [ComSourceInterfaces("ElviLio._ISymbolicModelBuilderEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class SymbolicModelBuilderClass : ISymbolicModelBuilder, SymbolicModelBuilder, _ISymbolicModelBuilderEvents_Event
    {
        
        /// <summary>
        /// PODFile crosses as an interface pointer, and the result comes back wrapped as the
        /// ModelNode that SyncBelow and SyncModel take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ModelNode BuildModel([In] [MarshalAs(UnmanagedType.Interface)] CalraTix.POD PODFile);
        
        /// <summary>
        /// Item is passed through IDispatch, so any COM-visible object can be given; late-bound
        /// callers reach this method by DispId 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern void SyncBelow([In] [MarshalAs(UnmanagedType.Interface)] ModelNode Model, [In] [MarshalAs(UnmanagedType.IDispatch)] object Item);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        public virtual extern void SyncModel([In] [MarshalAs(UnmanagedType.Interface)] ModelNode Model);
        
        /// <summary>
        /// The method itself returns nothing, so the Errors BSTR, converted to a managed string on
        /// return, is its only report of configuration problems.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        public virtual extern void SetExternalDimensionConfig([In] [MarshalAs(UnmanagedType.BStr)] string ConfigXML, [MarshalAs(UnmanagedType.BStr)] out string Errors);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern void AddIsogenSymbols([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        public virtual extern void RemoveIsogenSymbols([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
    }
    
    [TypeLibType(((short)(2)))]
    [Guid("7DDC46BF-A56B-470A-8740-5E3D75FD77C4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class TagEngineClass : ITagEngine, TagEngine
    {
        
        /// <summary>
        /// Uses the same XML-in, Errors-out pattern as SetExternalDimensionConfig.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern void SetSpec([In] [MarshalAs(UnmanagedType.BStr)] string ConfigXML, [MarshalAs(UnmanagedType.BStr)] out string Errors);
        
        /// <summary>
        /// Accepts any object through IDispatch and returns a TagSet, which TagSetClass below lets
        /// managed code enumerate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TagSet GetTags([In] [MarshalAs(UnmanagedType.IDispatch)] object Object);
    }
    
    [TypeLibType(((short)(2)))]
    [Guid("C18E2BC0-C4D2-458D-A297-8E56A3978EA4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class TagSetClass : ITagSet, TagSet, IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is the standard id for a collection's new-enum member. The custom marshaler
        /// turns the native IEnumVARIANT into an IEnumerator, so a TagSet can be walked with
        /// foreach.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3" +
            "a")]
        public virtual extern IEnumerator GetEnumerator();
    }
    
    [TypeLibType(((short)(2)))]
    [Guid("7CE2469F-2CCA-4B53-9203-6D65A993F6CF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class UserColSchemeClass : IUserColScheme, UserColScheme, IColourScheme
    {
        
        /// <summary>
        /// The public GetColour serves calls made on the class and its implicitly implemented
        /// interfaces. The explicit IColourScheme.GetColour below serves calls made through
        /// IColourScheme. Both return the colour as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern int GetColour([In] [MarshalAs(UnmanagedType.Interface)] CalraTix.Component pComp);
        
        /// <summary>
        /// Follows the same XML-in, Errors-out configuration pattern as SetSpec.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(101)]
        public virtual extern void SetConfig([In] [MarshalAs(UnmanagedType.BStr)] string ConfigXML, [MarshalAs(UnmanagedType.BStr)] out string Errors);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern int IColourScheme.GetColour([In] [MarshalAs(UnmanagedType.Interface)] CalraTix.Component pComp);
    }
    
    /// <summary>
    /// Members are numbered implicitly, so waNone is 0 and waZoomInv is 1. These integers are what
    /// reach the native table, so reordering or inserting members changes their meaning.
    /// </summary>
    [Guid("399658C6-B1EF-48EF-A2FF-1C228D913D78")]
    public enum WheelAction
    {
        waNone,
        waZoomInv,
    }
    
    [TypeLibType(((short)(2)))]
    [Guid("0892B37F-E2A4-461A-91FE-80244BF35EA7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class WheelActionTableClass : IWheelActionTable, WheelActionTable
    {
        
        /// <summary>
        /// Add pairs a MouseKeys value with a WheelAction, while Remove takes only the MouseKeys.
        /// That value therefore selects the entry, and Keys returns those values as an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        public virtual extern void Add([In] MouseKeys MouseKeys, [In] WheelAction WheelAction);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        public virtual extern void Remove([In] MouseKeys MouseKeys);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        public virtual extern void RemoveAll();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern MouseKeys[] Keys();
    }
    
    /// <summary>
    /// Sequential layout with Pack=8 places the three 8-byte doubles at offsets 0, 8 and 16, for 24
    /// bytes with no padding. X, Y and Z must stay in this order to keep that layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct XYZValue
    {
        
        public double X;
        
        public double Y;
        
        public double Z;
    }
    
    /// <summary>
    /// TypeLibType 4096 marks the interface as dispatchable, and InterfaceType 2 makes it pure
    /// IDispatch. The native control therefore raises these events by DispId rather than by vtable
    /// slot, so the DispIds must stay as declared.
    /// </summary>
    [TypeLibType(((short)(4096)))]
    [InterfaceType(((short)(2)))]
    [Guid("038E1DAF-30B2-49D8-A595-8F1E1C29C537")]
    [ComImport()]
    public interface _IPipeline3DViewCtrlEvents
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(1)]
        void SelectionChanged([In] [MarshalAs(UnmanagedType.IDispatch)] object UnselectedObject, [In] [MarshalAs(UnmanagedType.IDispatch)] object SelectedObject);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void DropFile([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        void PopupMenu([In] int MouseX, [In] int MouseY, [In] [MarshalAs(UnmanagedType.IDispatch)] object Items);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(4)]
        void ViewChanged();
    }
    
    /// <summary>
    /// Each ComVisible(false) delegate mirrors one event method's parameters so that managed
    /// handlers can be attached. They are hidden from COM because only managed code uses them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPipeline3DViewCtrlEvents_DropFileEventHandler([In] [MarshalAs(UnmanagedType.BStr)] string FileName);
    
    [ComVisible(false)]
    public delegate void _IPipeline3DViewCtrlEvents_PopupMenuEventHandler([In] int MouseX, [In] int MouseY, [In] [MarshalAs(UnmanagedType.IDispatch)] object Items);
    
    [ComVisible(false)]
    public delegate void _IPipeline3DViewCtrlEvents_SelectionChangedEventHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object UnselectedObject, [In] [MarshalAs(UnmanagedType.IDispatch)] object SelectedObject);
    
    [ComVisible(false)]
    public delegate void _IPipeline3DViewCtrlEvents_ViewChangedEventHandler();
    
    /// <summary>
    /// Members are numbered implicitly from svdNorthTopLeft as 0 through svdLookSouth as 9.
    /// Inserting or reordering members shifts these values.
    /// </summary>
    public enum __MIDL___MIDL_itf__POD3D_0001_0028_0001
    {
        
        svdNorthTopLeft,
        
        svdNorthTopRight,
        
        svdNorthBottomLeft,
        
        svdNorthBottomRight,
        
        svdLookDown,
        
        svdLookUp,
        
        svdLookEast,
        
        svdLookWest,
        
        svdLookNorth,
        
        svdLookSouth,
    }
    
    /// <summary>
    /// rtSolid is 0 and rtSymbolic is 1, numbered implicitly.
    /// </summary>
    public enum __MIDL___MIDL_itf__POD3D_0001_0028_0002
    {
        
        rtSolid,
        
        rtSymbolic,
    }
}
