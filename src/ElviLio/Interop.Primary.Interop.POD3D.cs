/*
 * Declares .NET bindings for COM classes, interfaces, enums and a struct, so managed code can
 * create and call native components through the runtime's COM interop. Each class carries
 * ComImport and a Guid, so `new` activates the registered native class and its extern methods
 * forward there rather than running managed code. The four delegates at the end copy the four
 * method signatures of _IPipeline3DViewCtrlEvents so managed handlers can subscribe to that
 * interface's callbacks.
 */
namespace ElviLio {
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// CoClass SymbolicModelBuilder
  /// </summary>
  [Guid("CD06A39D-6A54-4AA3-A87A-159D8C818488")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("ElviLio._ISymbolicModelBuilderEvents\0\0")]
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class SymbolicModelBuilderClass : ISymbolicModelBuilder, SymbolicModelBuilder, _ISymbolicModelBuilderEvents_Event {
    /// <summary>
    /// Builds a model from a CalraTix.POD object and returns the native ModelNode, which is
    /// marshalled back as a COM interface pointer rather than copied into managed memory.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ModelNode BuildModel([In()]
        [MarshalAs(UnmanagedType.Interface)]
        CalraTix.POD PODFile);
    /// <summary>
    /// Item is passed as IDispatch, so any object handed over must be COM-visible through IDispatch
    /// or the marshaler fails the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void SyncBelow([In()]
        [MarshalAs(UnmanagedType.Interface)]
        ModelNode Model,
        [In()]
        [MarshalAs(UnmanagedType.IDispatch)]
        object Item);
    /// <summary>
    /// Takes a ModelNode, so a model is normally obtained from BuildModel before this is called.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    public virtual extern void SyncModel([In()]
        [MarshalAs(UnmanagedType.Interface)]
        ModelNode Model);
    /// <summary>
    /// DispId 7 is declared ahead of 5 and 6; IDispatch callers match members by DispId, not by
    /// declaration order. Errors is an out BSTR that the marshaler converts to a managed string and
    /// frees.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(7)]
    public virtual extern void SetExternalDimensionConfig([In()]
        [MarshalAs(UnmanagedType.BStr)]
        string ConfigXML,
        [MarshalAs(UnmanagedType.BStr)]
        out string Errors);
    /// <summary>
    /// FileName crosses as a BSTR and is only read by the callee, as the In attribute indicates.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern void AddIsogenSymbols([In()]
        [MarshalAs(UnmanagedType.BStr)]
        string FileName);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(6)]
    public virtual extern void RemoveIsogenSymbols([In()]
        [MarshalAs(UnmanagedType.BStr)]
        string FileName);
  }
  
  /// <summary>
  /// CoClass TagEngine
  /// </summary>
  [Guid("7DDC46BF-A56B-470A-8740-5E3D75FD77C4")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class TagEngineClass : ITagEngine, TagEngine {
    /// <summary>
    /// Like SetExternalDimensionConfig, this reports problems through the Errors out string instead
    /// of a return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void SetSpec([In()]
        [MarshalAs(UnmanagedType.BStr)]
        string ConfigXML,
        [MarshalAs(UnmanagedType.BStr)]
        out string Errors);
    /// <summary>
    /// Accepts any IDispatch object and returns a TagSet, whose contents are enumerated through
    /// TagSetClass.GetEnumerator.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern TagSet GetTags([In()]
        [MarshalAs(UnmanagedType.IDispatch)]
        object Object);
  }
  
  /// <summary>
  /// CoClass TagSet
  /// Class supports default interface ITagSet
  /// </summary>
  [Guid("C18E2BC0-C4D2-458D-A297-8E56A3978EA4")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class TagSetClass : ITagSet, TagSet, System.Collections.IEnumerable {
    /// <summary>
    /// DispId -4 is the standard COM id for the new-enum member. The custom marshaler wraps the
    /// native IEnumVARIANT as an IEnumerator, which is what lets foreach walk a TagSet.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef=typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
    public virtual extern System.Collections.IEnumerator GetEnumerator();
  }
  
  /// <summary>
  /// CoClass UserColScheme
  /// Class supports default interface IUserColScheme
  /// </summary>
  [Guid("7CE2469F-2CCA-4B53-9203-6D65A993F6CF")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class UserColSchemeClass : IUserColScheme, UserColScheme, IColourScheme {
    /// <summary>
    /// Returns the colour for a component as an int; the layout of that int is set by the native
    /// side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern int GetColour([In()]
        [MarshalAs(UnmanagedType.Interface)]
        CalraTix.Component pComp);
    /// <summary>
    /// XML configuration goes in and any error text comes back through Errors, the same pattern as
    /// the other ConfigXML methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(101)]
    public virtual extern void SetConfig([In()]
        [MarshalAs(UnmanagedType.BStr)]
        string ConfigXML,
        [MarshalAs(UnmanagedType.BStr)]
        out string Errors);
    /// <summary>
    /// Explicit implementation so a call made through an IColourScheme reference reaches that
    /// interface's slot, while the public GetColour above serves IUserColScheme.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern int IColourScheme.GetColour([In()]
        [MarshalAs(UnmanagedType.Interface)]
        CalraTix.Component pComp);
  }
  
  /// <summary>
  /// CoClass WheelActionTable
  /// </summary>
  [Guid("0892B37F-E2A4-461A-91FE-80244BF35EA7")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComImport()]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class WheelActionTableClass : IWheelActionTable, WheelActionTable {
    /// <summary>
    /// Entries are keyed by a MouseKeys value, and Remove takes only that key.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    public virtual extern void Add([In()]
        MouseKeys MouseKeys,
        [In()]
        WheelAction WheelAction);
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    public virtual extern void Remove([In()]
        MouseKeys MouseKeys);
    /// <summary>
    /// Clears every entry in the native table.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    public virtual extern void RemoveAll();
    /// <summary>
    /// Returns the current keys as a MouseKeys array built from the native result, so changes to
    /// the array do not alter the table.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(5)]
    public virtual extern MouseKeys[] Keys();
  }
  
  /// <summary>
  /// Structure XYZValue
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Pack = 8)]
  public struct XYZValue {
    /// <summary>
    /// Sequential layout keeps X, Y, Z in declaration order; three 8-byte doubles with Pack 8 give
    /// a 24-byte struct with no padding.
    /// </summary>
    public double X;
    public double Y;
    public double Z;
  }
  
  /// <summary>
  /// Enum __MIDL___MIDL_itf_POD3D_0001_0028_0001
  /// </summary>
  public enum __MIDL___MIDL_itf__POD3D_0001_0028_0001 {
    /// <summary>
    /// Numeric values are fixed because they cross the COM boundary; changing one breaks agreement
    /// with the native side.
    /// </summary>
    svdNorthTopLeft = 0,
    svdNorthTopRight = 1,
    svdNorthBottomLeft = 2,
    svdNorthBottomRight = 3,
    svdLookDown = 4,
    svdLookUp = 5,
    svdLookEast = 6,
    svdLookWest = 7,
    svdLookNorth = 8,
    svdLookSouth = 9,
  }
  
  /// <summary>
  /// Interface _IPipeline3DViewCtrlEvents
  /// </summary>
  [System.Runtime.InteropServices.ComImport()]
  [Guid("038E1DAF-30B2-49D8-A595-8F1E1C29C537")]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface _IPipeline3DViewCtrlEvents {
    /// <summary>
    /// SelectedObject and UnselectedObject arrive as IDispatch references.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1)]
    void SelectionChanged([In()]
        [MarshalAs(UnmanagedType.IDispatch)]
        object UnselectedObject,
        [In()]
        [MarshalAs(UnmanagedType.IDispatch)]
        object SelectedObject);
    /// <summary>
    /// FileName arrives as a BSTR.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(2)]
    void DropFile([In()]
        [MarshalAs(UnmanagedType.BStr)]
        string FileName);
    /// <summary>
    /// MouseX and MouseY arrive with the Items object, which handlers receive as an IDispatch
    /// reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(3)]
    void PopupMenu([In()]
        int MouseX,
        [In()]
        int MouseY,
        [In()]
        [MarshalAs(UnmanagedType.IDispatch)]
        object Items);
    /// <summary>
    /// Carries no arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(4)]
    void ViewChanged();
  }
  
  /// <summary>
  /// Enum __MIDL___MIDL_itf_POD3D_0001_0028_0002
  /// </summary>
  public enum __MIDL___MIDL_itf__POD3D_0001_0028_0002 {
    /// <summary>
    /// Values 0 and 1 must stay in step with the native definition.
    /// </summary>
    rtSolid = 0,
    rtSymbolic = 1,
  }
  
  /// <summary>
  /// Event interface _ISymbolicModelBuilderEvents
  /// </summary>
  [Guid("4D62539C-89F0-4174-9F0E-DAA7C3C1E06C")]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public interface _ISymbolicModelBuilderEvents {
  }
  
  /// <summary>
  /// Enum WheelAction
  /// </summary>
  [Guid("399658C6-B1EF-48EF-A2FF-1C228D913D78")]
  public enum WheelAction {
    /// <summary>
    /// The integer values of WheelAction travel to WheelActionTableClass.Add, so they must match
    /// the native enum.
    /// </summary>
    waNone = 0,
    waZoomInv = 1,
  }
  
  /// <summary>
  /// Delegate _IPipeline3DViewCtrlEvents_DropFileEventHandler
  /// </summary>
  [ComVisible(false)]
  public delegate void _IPipeline3DViewCtrlEvents_DropFileEventHandler([In()]
      [MarshalAs(UnmanagedType.BStr)]
      string FileName);
  
  /// <summary>
  /// Delegate _IPipeline3DViewCtrlEvents_PopupMenuEventHandler
  /// </summary>
  [ComVisible(false)]
  public delegate void _IPipeline3DViewCtrlEvents_PopupMenuEventHandler([In()]
      int MouseX,
      [In()]
      int MouseY,
      [In()]
      [MarshalAs(UnmanagedType.IDispatch)]
      object Items);
  
  /// <summary>
  /// Delegate _IPipeline3DViewCtrlEvents_SelectionChangedEventHandler
  /// </summary>
  [ComVisible(false)]
  public delegate void _IPipeline3DViewCtrlEvents_SelectionChangedEventHandler([In()]
      [MarshalAs(UnmanagedType.IDispatch)]
      object UnselectedObject,
      [In()]
      [MarshalAs(UnmanagedType.IDispatch)]
      object SelectedObject);
  
  /// <summary>
  /// Delegate _IPipeline3DViewCtrlEvents_ViewChangedEventHandler
  /// </summary>
  [ComVisible(false)]
  public delegate void _IPipeline3DViewCtrlEvents_ViewChangedEventHandler();
}
