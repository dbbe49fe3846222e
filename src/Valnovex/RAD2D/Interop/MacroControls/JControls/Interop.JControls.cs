/*
 * Declares the COM contracts through which .NET code drives six native list controls: two colour
 * lists, two style lists and two unit-value lists. It also declares the event interfaces those
 * controls call back into, whose delegates are in Interop.JControls.Delegates.cs. Every interface is an
 * IDispatch interface, so each .NET call becomes an Invoke on the native object, chosen by the
 * member's DispId rather than by vtable slot or name. Control interfaces carry calls from .NET to
 * the control, and events interfaces run the other way. No state is held here; the lists
 * themselves live inside the native control.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.JControls
{
    /// <summary>
    /// The Guid must equal the interface id the native object answers to, because the runtime asks
    /// for it in QueryInterface when a COM object is cast to this type; a mismatch makes the cast
    /// fail. FHidden only hides the type from type-library browsers and does not restrict calls.
    /// </summary>
    [Guid("0F3D1D51-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraColorComboBox
    {
        /// <summary>
        /// newColor is a 32-bit OLE_COLOR carried as uint, and lpName is marshaled as a BSTR.
        /// Because binding is by DispId, renaming this method is harmless, but changing the 4 would
        /// make Invoke reach a different member or none.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);

        /// <summary>
        /// Positions in the colour and unit controls are 32-bit ints, unlike the style controls,
        /// which use short.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DeleteColor(int nIndex);

        /// <summary>
        /// Nothing here caches the count, so call again after AddColor, DeleteColor or
        /// ResetContent, which change the native list.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCount();

        /// <summary>
        /// ComAliasName on the return only records the stdole type name for tools; the value still
        /// marshals as a plain uint.
        /// </summary>
        [DispId(7)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        uint GetColorFromCB(int nIndex);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ResetContent();

        /// <summary>
        /// The three channel getters return separate ints rather than one packed value. In the
        /// standard OLE_COLOR layout, red sits in the low byte, then green, then blue, so 255, 128,
        /// 0 packs as red | green &lt;&lt; 8 | blue &lt;&lt; 16 = 0x000080FF.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetRedValue();

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetGreenValue();

        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetBlueValue();

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    /// <summary>
    /// Members sharing a name with the combo box use different DispIds here (AddColor is 11 here, 4
    /// there). Each declaration must keep its own interface's DispId and cannot be copied across.
    /// </summary>
    [Guid("0F3D1D4E-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraColorPickerBtn
    {
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SizeToContent();

        /// <summary>
        /// Unlike the combo box version, this AddColor returns nothing, so the caller gets no index
        /// or status back.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddColor([ComAliasName("stdole.OLE_COLOR")] uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetRedValue();

        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetGreenValue();

        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetBlueValue();

        /// <summary>
        /// Removal is keyed by the colour value itself, not by a list position.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoveCustomColor([ComAliasName("stdole.OLE_COLOR")] uint Color);

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClearCustomColors();

        /// <summary>
        /// Looks up by colour value, the same key RemoveCustomColor uses, and returns the control's
        /// int as it stands.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int IsColorInPicker([ComAliasName("stdole.OLE_COLOR")] uint Color);

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    /// <summary>
    /// An events interface runs the other way: the native control invokes these members on the
    /// listening object. The listener must therefore answer Invoke for exactly these DispIds, which
    /// are matched per interface.
    /// </summary>
    [Guid("0F3D1D4F-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraColorPickerBtnEvents
    {
        [DispId(-600)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click();

        /// <summary>
        /// bCancel is passed by reference, so a value the handler assigns is marshaled back to the
        /// control when the call returns.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CClick(ref bool bCancel);

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ColorChanged([ComAliasName("stdole.OLE_COLOR")] uint newColor);

        /// <summary>
        /// Carries the colour value in the same OLE_COLOR packing as the other colour members.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ColorNotFound([ComAliasName("stdole.OLE_COLOR")] uint newColor);
    }
    /// <summary>
    /// Here ColorNotFound is DispId 2, while the button's events interface puts it at 3, so each
    /// listener must follow its own interface's numbering.
    /// </summary>
    [Guid("0F3D1D52-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraColorPickerComboBoxEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ColorChanged([ComAliasName("stdole.OLE_COLOR")] uint newColor);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ColorNotFound([ComAliasName("stdole.OLE_COLOR")] uint newColor);
    }
    /// <summary>
    /// Style positions and counts are short, so no position above 32767 can be addressed, while
    /// style ids stay 32-bit int.
    /// </summary>
    [Guid("0F3D1D57-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraStyleBtn
    {
        /// <summary>
        /// lpBitmap is marshaled as an IDispatch pointer, so the object passed must expose
        /// IDispatch. styleName travels as a BSTR, and the short result is whatever the control
        /// returns.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short DeleteStyle(short nIndex);

        /// <summary>
        /// Takes the same id, bitmap and name as AddStyle, plus the position to overwrite, and
        /// reports the outcome as a bool.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SizeToContent();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCount();

        /// <summary>
        /// Maps a list position to the style id stored there; positions shift after DeleteStyle,
        /// but ids do not.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetStyleIDFromLB(short nIndex);

        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AddNoStyle();

        /// <summary>
        /// The marshaler converts the returned BSTR to a .NET string. Together with
        /// GetStyleIDbyName, this lets callers move between id and name without knowing positions.
        /// </summary>
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        string GetStyleNamebyID(int styleID);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetStyleIDbyName([MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    /// <summary>
    /// Keeps the same Click and CClick DispIds as the colour button's events. StyleChanged at 1
    /// passes a style id rather than a position.
    /// </summary>
    [Guid("0F3D1D58-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraStyleBtnEvents
    {
        [DispId(-600)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CClick(ref bool bCancel);

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StyleChanged(int styleID);
    }
    /// <summary>
    /// Offers no SizeToContent and no name lookups, so entries are read only by position through
    /// GetStyleFromCB, with short positions as in the button.
    /// </summary>
    [Guid("0F3D1D66-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraStyleComboBox
    {
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short DeleteStyle(short nIndex);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);

        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        short GetCount();

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetStyleFromCB(short nIndex);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ResetContent();

        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool AddNoStyle();

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    [Guid("0F3D1D67-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraStyleComboBoxEvents
    {
        /// <summary>
        /// newValue is an int, the same kind of value that AddStyle receives as nStyleID.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StyleChanged(int newValue);
    }
    /// <summary>
    /// Values are doubles and positions are ints; the interface offers no lookup from value to
    /// position.
    /// </summary>
    [Guid("0F3D1D54-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraUnitButton
    {
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SizeToContent();

        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ResetContent();

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddValue(double dValue);

        /// <summary>
        /// The index is a position, so deleting one entry moves every later entry down by one
        /// before the next call.
        /// </summary>
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DeleteValue(int nIndex);

        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCount();

        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetValueFromLB(int nIndex);

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    /// <summary>
    /// Follows the same Click and CClick pattern as the other button events, with ValueChanged
    /// carrying the new double.
    /// </summary>
    [Guid("0F3D1D55-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraUnitButtonEvents
    {
        [DispId(-600)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Click();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void CClick(ref bool bCancel);

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ValueChanged(double newValue);
    }
    /// <summary>
    /// Shares AddValue, GetCount, DeleteValue and ResetContent with the unit button, but under
    /// other DispIds (16 to 20 instead of 24 to 27 and 23). It adds text commands, edit-field
    /// clearing and preset loaders.
    /// </summary>
    [Guid("0F3D1D5D-B8E9-11D6-814A-0050DAC52F62")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _AlraraUnitComboBox
    {
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddValue(double dValue);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        double GetValueFromCB(int nIndex);

        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetCount();

        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int DeleteValue(int nIndex);

        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ResetContent();

        /// <summary>
        /// Adds a text entry rather than a numeric value; lpText is marshaled as a BSTR.
        /// </summary>
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AddCommand([MarshalAs(UnmanagedType.BStr)] string lpText);

        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ClearEditField();

        /// <summary>
        /// Has its own DispId, separate from AddValue, so the two reach distinct native members;
        /// any unit conversion between them is decided by the control.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int AddValueInDBUnits(double dValue);

        /// <summary>
        /// Each Load…Defaults call asks the control to fill the list with one of its preset sets
        /// and returns the control's bool result.
        /// </summary>
        [DispId(28)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LoadAngleDefaults();

        [DispId(29)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LoadDistanceDefaults();

        [DispId(30)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool LoadScalarDefaults();

        /// <summary>
        /// Uses DispId 33, which appears nowhere else in this interface; like every member here, it
        /// is bound only by that number.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Refresh();

        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
}
