/*
 * Declares four hidden COM interfaces, BOItem___v0 through BOItem___v3, that give managed code
 * typed access to a business-item object living in COM. All four have the same members in the same
 * order and differ only in their interface GUID, so the same property calls work through whichever
 * one the COM object answers to. A caller gets one of them by casting a COM object reference to
 * it. The runtime turns that cast into a QueryInterface for the GUID and then invokes each member
 * through its native slot, or through its DispId when called late-bound.
 */
namespace InteropSPELWrappers
{
  /// <summary>
  /// ComImport tells the runtime that no managed implementation exists. The GUID is the interface
  /// identifier sent to QueryInterface, so a cast fails with InvalidCastException if the COM object
  /// does not support it. FHidden only hides the interface from type-library browsers. With no
  /// InterfaceType attribute the interface is treated as dual, so its slots follow the IUnknown and
  /// IDispatch slots.
  /// </summary>
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("CDCE1F22-68E6-4548-A6F0-9A189669DCA8")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public interface BOItem___v1
  {

    /// <summary>
    /// SpecialName together with the _VtblGap name makes the runtime reserve vtable slots here
    /// instead of exposing a callable method. The members after it then line up with the native
    /// layout. Renaming, reordering or deleting any gap or member shifts every later call onto the
    /// wrong native function.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap7_9();
    /// <summary>
    /// The bool is marshaled as a VARIANT_BOOL by default for COM interfaces. The DispId is used
    /// when the property is reached through IDispatch rather than the vtable, so it must match the
    /// one on both accessors.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
    bool IsNewItem
    {
      // InternalCall means the runtime supplies the body, which forwards the call to the COM
      // object. A failed HRESULT surfaces as a COMException because PreserveSig is not set.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      get;
      // The In attribute marks the value as flowing only into the COM object; nothing is copied
      // back to the caller after the setter returns.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Read-only: there is no setter, so the value can only change on the COM side. The returned
    /// BSTR is converted to a managed string, and a null BSTR comes back as null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
    string LastErrorMessage
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027085)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      get;
    }
    /// <summary>
    /// Getter and setter share one DispId; IDispatch tells them apart by invoke kind, not by
    /// number.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
    Valnovex.BELTEVIK.ISPItem WrappedSPItem
    {
      // The Interface marshaling means the getter returns an ISPItem pointer wrapped in a runtime
      // callable wrapper, not a copy of the item.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027084)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      // The setter passes the managed reference back out as an ISPItem interface pointer.
      // Assigning an object that does not implement ISPItem fails during marshaling, before the
      // COM object sees it.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027084)]
      [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// Reserves the slots between WrappedSPItem and IsBOInternal; keep it exactly where it is.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap21_9();
    /// <summary>
    /// A read-write bool like IsNewItem, with the same VARIANT_BOOL marshaling and shared accessor
    /// DispId.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
    bool IsBOInternal
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027099)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027099)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Reserves the slots that precede ConnectionObject so its accessors bind to the correct native
    /// entries.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap32_9();
    /// <summary>
    /// Holds an IConnection interface pointer from InteropSPELCOInf. Reading it yields a wrapper
    /// around the COM object held by this item, and writing it hands over an interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
    InteropSPELCOInf.IConnection ConnectionObject
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027112)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027112)]
      [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// Reserves the slots that precede CheckLock.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap43_9();
    /// <summary>
    /// A read-write bool flag; its meaning is defined entirely by the COM object, since no managed
    /// code here acts on it.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
    bool CheckLock
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027113)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027113)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Reserves the slots that precede OriginalISPItem.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap54_9();
    /// <summary>
    /// A second, read-only ISPItem reference with a DispId distinct from WrappedSPItem, so the two
    /// can return different objects. Setting WrappedSPItem does not go through this property.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
    Valnovex.BELTEVIK.ISPItem OriginalISPItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027127)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// Reserves the slots that precede IsAttributeChanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap64_9();
    /// <summary>
    /// The only method in the interface, carrying its own DispId. strAttrName is sent in as a BSTR.
    /// vOriginalValue is passed by reference as a VARIANT (UnmanagedType.Struct on object), so any
    /// COM value type can come back through it. iOriginalIndex is an in/out int marked Optional.
    /// Both ref arguments are sent in and may be overwritten on return. The bool result is the
    /// method's return value after a successful HRESULT; a failing HRESULT throws instead of
    /// returning false.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1610809413)]
    bool IsAttributeChanged([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAttrName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vOriginalValue, 
                           [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.Optional()] ref int iOriginalIndex);
    /// <summary>
    /// Reserves the slots that precede SaveInProgress, the last member.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap74_9();
    /// <summary>
    /// A read-write bool flag, the last declared member. Anything added after it extends the
    /// interface past what the COM object may actually provide.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
    bool SaveInProgress
    {
      // The getter uses the same InternalCall forwarding as every other accessor.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027155)]
      get;
      // Writing this flag changes state held by the COM object. It is not a local field, so other
      // holders of the same object see the new value.
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027155)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

  }

  /// <summary>
  /// Same member layout, DispIds and marshaling as BOItem___v1, under a different GUID. A COM
  /// object may answer QueryInterface for one of these GUIDs and not another, so callers try the
  /// interface that matches the object they hold.
  /// </summary>
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("960EDD29-844B-4F8F-8635-E015B01B2DF5")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public interface BOItem___v2
  {

    /// <summary>
    /// Must stay identical to the matching gap in BOItem___v1. The vtable positions of every later
    /// member depend on it.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap7_9();
    /// <summary>
    /// Same VARIANT_BOOL flag and DispId as in BOItem___v1.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
    bool IsNewItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Read-only BSTR property, returned as a managed string or null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
    string LastErrorMessage
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027085)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      get;
    }
    /// <summary>
    /// Interface-pointer property. The getter yields a wrapper around the item the COM object
    /// holds; the setter passes an ISPItem in.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
    Valnovex.BELTEVIK.ISPItem WrappedSPItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027084)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027084)]
      [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap21_9();
    /// <summary>
    /// Read-write bool with a shared accessor DispId.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
    bool IsBOInternal
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027099)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027099)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap32_9();
    /// <summary>
    /// Read-write IConnection pointer, marshaled both ways as an interface.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
    InteropSPELCOInf.IConnection ConnectionObject
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027112)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027112)]
      [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap43_9();
    /// <summary>
    /// Read-write bool flag whose handling lives in the COM object.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
    bool CheckLock
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027113)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027113)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap54_9();
    /// <summary>
    /// Read-only ISPItem reference, separate from WrappedSPItem.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
    Valnovex.BELTEVIK.ISPItem OriginalISPItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027127)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap64_9();
    /// <summary>
    /// Same signature as in BOItem___v1. The VARIANT and the int are both in/out and may be
    /// overwritten, and a failing HRESULT throws.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1610809413)]
    bool IsAttributeChanged([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAttrName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vOriginalValue, 
                           [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.Optional()] ref int iOriginalIndex);
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap74_9();
    /// <summary>
    /// Last member of this interface; same shared-state bool as in BOItem___v1.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
    bool SaveInProgress
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027155)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027155)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

  }

  /// <summary>
  /// A third interface with the same layout under its own GUID. Casting to it succeeds only if the
  /// COM object reports support for this GUID. The gaps must stay in place, or the properties call
  /// into the wrong native slots.
  /// </summary>
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("FC1DE509-B1C6-4C53-A36E-F4250BA6690C")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public interface BOItem___v3
  {
    
    /// <summary>
    /// Slot reservation; keep it aligned with the other three interfaces.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap7_9();
    /// <summary>
    /// VARIANT_BOOL flag reached by vtable call or by this DispId.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
    bool IsNewItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Read-only; the BSTR is converted to a managed string on return.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
    string LastErrorMessage
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027085)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      get;
    }
    /// <summary>
    /// ISPItem pointer; set passes an interface in, get returns a runtime callable wrapper.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
    Valnovex.BELTEVIK.ISPItem WrappedSPItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027084)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027084)]
      [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap21_9();
    /// <summary>
    /// Read-write bool like the others, sharing one DispId across get and set.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
    bool IsBOInternal
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027099)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027099)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap32_9();
    /// <summary>
    /// IConnection interface pointer held by the COM object.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
    InteropSPELCOInf.IConnection ConnectionObject
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027112)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027112)]
      [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap43_9();
    /// <summary>
    /// Read-write bool flag, marshaled as VARIANT_BOOL.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
    bool CheckLock
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027113)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027113)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap54_9();
    /// <summary>
    /// Read-only ISPItem reference that can differ from the wrapped one.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
    Valnovex.BELTEVIK.ISPItem OriginalISPItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027127)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap64_9();
    /// <summary>
    /// Checks one named attribute. The VARIANT and int arguments are in/out, so their values after
    /// the call come from the COM object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1610809413)]
    bool IsAttributeChanged([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAttrName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vOriginalValue, 
                           [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.Optional()] ref int iOriginalIndex);
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap74_9();
    /// <summary>
    /// Final member; the declared order up to here must match the native layout.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
    bool SaveInProgress
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027155)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027155)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }
  }
  
  /// <summary>
  /// The fourth interface, with the same layout again and its own GUID. Its declaration order in
  /// the namespace has no effect; only the GUID and the member order inside it matter to the
  /// runtime.
  /// </summary>
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("FE560907-096B-4D3B-88F4-2CEDBC9EEA9E")]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public interface BOItem___v0
  {
    /// <summary>
    /// Reserves the first block of slots after the dispatch methods; identical in all four
    /// interfaces.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap7_9();
    /// <summary>
    /// Read-write bool flag; the getter and setter share the DispId.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
    bool IsNewItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027086)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    /// <summary>
    /// Read-only BSTR property; a null BSTR yields null.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
    string LastErrorMessage
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027085)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      get;
    }
    /// <summary>
    /// Read-write ISPItem interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
    Valnovex.BELTEVIK.ISPItem WrappedSPItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027084)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027084)]
      [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap21_9();
    /// <summary>
    /// Read-write bool flag with a shared DispId.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
    bool IsBOInternal
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027099)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027099)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap32_9();
    /// <summary>
    /// Read-write IConnection interface pointer.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027112)]
    InteropSPELCOInf.IConnection ConnectionObject
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027112)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027112)]
      [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap43_9();
    /// <summary>
    /// Read-write bool flag.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027113)]
    bool CheckLock
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027113)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027113)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap54_9();
    /// <summary>
    /// Read-only ISPItem reference with its own DispId.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
    Valnovex.BELTEVIK.ISPItem OriginalISPItem
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027127)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
      get;
    }

    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap64_9();
    /// <summary>
    /// Returns the bool on success and throws on a failing HRESULT. strAttrName goes in as a BSTR,
    /// and the VARIANT and int by reference may be overwritten on return.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1610809413)]
    bool IsAttributeChanged([System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAttrName, [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vOriginalValue, 
                           [System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.OutAttribute(), System.Runtime.InteropServices.Optional()] ref int iOriginalIndex);
    [System.Runtime.CompilerServices.SpecialName]
    void _VtblGap74_9();
    /// <summary>
    /// Last member of BOItem___v0. Its vtable position relies on every preceding gap staying
    /// unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
    bool SaveInProgress
    {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027155)]
      get;
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall), System.Runtime.InteropServices.DispIdAttribute(1745027155)]
      [param: System.Runtime.InteropServices.InAttribute()]
      set;
    }



  }


}
