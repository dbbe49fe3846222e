/*
 * Declares dispatch-only COM interfaces for driving a color picker button, a line-style button, a
 * style combo box and a unit/value readout button from managed code, plus the event interfaces
 * these controls and a color picker combo box raise. Every interface is InterfaceIsIDispatch, so
 * each call is routed through IDispatch by the DispId on the member, never by its name or
 * declaration position. A handler object implements an *Events interface to receive callbacks. A
 * property's get and set accessors share one DispId and are told apart by the kind of invoke.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Windows.Forms;
    using stdole;
    
    
    /// <summary>
    /// ComImport plus TypeIdentifier makes the runtime treat this interface as type-equivalent to
    /// any other declaration with the same Guid. Because binding is by Guid and DispId, both must
    /// stay exactly as the control's type library defines them, or calls fail at run time rather
    /// than at compile time.
    /// </summary>
    [ComImport()]
    [Guid("15E31D32-F18E-4460-96CE-E22216FC3996")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dColorPickerBtn
    {
        
        /// <summary>
        /// Every accessor pair keeps the same DispId on get and set. If one side got a different
        /// id, that side would dispatch to some other member or fail with member-not-found.
        /// </summary>
        bool MoreAllowed
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }
        
        bool NoneAllowed
        {
            [DispId(2)]
            get;
            [DispId(2)]
            set;
        }
        
        /// <summary>
        /// The color crosses as an unsigned 32-bit value. The same uint form is used by AddColor,
        /// RemoveCustomColor and the ColorChanged and ColorNotFound events, so a value read here
        /// can be passed to them without conversion.
        /// </summary>
        uint CurrentColor
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }
        
        /// <summary>
        /// The picture crosses as a COM interface pointer to an OLE picture object, typed
        /// stdole.StdPicture rather than System.Drawing.Image. A managed Image must therefore be
        /// converted to a StdPicture before it is assigned.
        /// </summary>
        StdPicture Bitmap
        {
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(4)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Marshaled the same way as Bitmap, but under its own DispId 5.
        /// </summary>
        StdPicture Mask
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(5)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        short Type
        {
            [DispId(6)]
            get;
            [DispId(6)]
            set;
        }
        
        short Size
        {
            [DispId(7)]
            get;
            [DispId(7)]
            set;
        }
        
        /// <summary>
        /// Crosses as a BSTR in both directions, unlike CurrentColor, which is numeric.
        /// </summary>
        string CurrentColorString
        {
            [DispId(8)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(8)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        bool IsEnabled
        {
            [DispId(9)]
            get;
            [DispId(9)]
            set;
        }
        
        /// <summary>
        /// hPal crosses as a plain 32-bit int under DispId 12. Ids 10 and 11 belong to
        /// SizeToContent and AddColor, so properties and methods interleave their ids instead of
        /// following declaration order.
        /// </summary>
        int hPal
        {
            [DispId(12)]
            get;
            [DispId(12)]
            set;
        }
        
        bool BlankAllowed
        {
            [DispId(13)]
            get;
            [DispId(13)]
            set;
        }
        
        bool AutomaticAdd
        {
            [DispId(17)]
            get;
            [DispId(17)]
            set;
        }
        
        string AppProgID
        {
            [DispId(18)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(18)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        bool IsMouseActive
        {
            [DispId(19)]
            get;
            [DispId(19)]
            set;
        }
        
        /// <summary>
        /// ColorWells, Columns, AutoAdjustRows, AdjustOnNthRow, AdjustColumnBy and AutoGrowPalette
        /// are independent values under consecutive ids 20 through 25.
        /// </summary>
        int ColorWells
        {
            [DispId(20)]
            get;
            [DispId(20)]
            set;
        }
        
        int Columns
        {
            [DispId(21)]
            get;
            [DispId(21)]
            set;
        }
        
        bool AutoAdjustRows
        {
            [DispId(22)]
            get;
            [DispId(22)]
            set;
        }
        
        int AdjustOnNthRow
        {
            [DispId(23)]
            get;
            [DispId(23)]
            set;
        }
        
        int AdjustColumnBy
        {
            [DispId(24)]
            get;
            [DispId(24)]
            set;
        }
        
        bool AutoGrowPalette
        {
            [DispId(25)]
            get;
            [DispId(25)]
            set;
        }
        
        /// <summary>
        /// -520 is the OLE stock dispatch id for Appearance. All four control interfaces here use
        /// that same id for their Appearance property.
        /// </summary>
        AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void SizeToContent();
        
        /// <summary>
        /// Takes a color in the same uint form as CurrentColor, plus a name marshaled as a BSTR,
        /// and hands back the control's short result unchanged.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        short AddColor(uint newColor, [MarshalAs(UnmanagedType.BStr)] string lpName);
        
        /// <summary>
        /// GetRedValue, GetGreenValue and GetBlueValue take no argument, so each reports on state
        /// held by the control rather than on a color passed in.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetRedValue();
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetGreenValue();
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetBlueValue();
        
        /// <summary>
        /// Takes the color in the same uint form as AddColor. ClearCustomColors, under the next id,
        /// takes nothing.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void RemoveCustomColor(uint Color);
        
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ClearCustomColors();
        
        /// <summary>
        /// -552 is the OLE stock dispatch id for AboutBox, and every control interface here uses
        /// it.
        /// </summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void AboutBox();
    }
    
    /// <summary>
    /// A sink object implementing this interface receives the button's events. The DispId decides
    /// which method each event reaches, so renaming a method is harmless but changing an id
    /// misroutes the event.
    /// </summary>
    [ComImport()]
    [Guid("C7E488B1-C5C4-41E7-93A4-F6B179A46C8E")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dColorPickerBtnEvents
    {
        
        /// <summary>
        /// -600 is the OLE stock dispatch id for Click, and it is shared by all three button event
        /// interfaces.
        /// </summary>
        [DispId(-600)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void Click();
        
        /// <summary>
        /// bCancel is passed by reference, so any value the handler assigns is carried back to the
        /// raising control when the call returns. A handler that leaves it alone returns the value
        /// the control passed in.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void CClick(ref bool bCancel);
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ColorChanged(uint newColor);
        
        /// <summary>
        /// Carries the color in the same uint form as ColorChanged but under DispId 3.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ColorNotFound(uint newColor);
    }
    
    /// <summary>
    /// Carries the same two color notifications as the button's event interface, but under ids 1
    /// and 2, with ColorNotFound at 2 rather than 3. It has no Click or CClick, so a sink written
    /// by id for one interface does not fit the other.
    /// </summary>
    [ComImport()]
    [Guid("03802430-85D6-455B-ACD2-F37210FF495B")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dColorPickerComboBoxEvents
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ColorChanged(uint newColor);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ColorNotFound(uint newColor);
    }
    
    [ComImport()]
    [Guid("DA3E693C-57D5-4D32-B7A7-72C037695690")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dStyleBtn
    {
        
        /// <summary>
        /// The button holds its current style as a short, while AddStyle takes the style id as an
        /// int and StyleChanged reports an int. The style combo box declares CurrentStyle as an
        /// int.
        /// </summary>
        short CurrentStyle
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }
        
        StdPicture Bitmap
        {
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(2)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        bool IsEnabled
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }
        
        short Size
        {
            [DispId(4)]
            get;
            [DispId(4)]
            set;
        }
        
        bool IsMouseActive
        {
            [DispId(14)]
            get;
            [DispId(14)]
            set;
        }
        
        AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }
        
        /// <summary>
        /// The bitmap parameter is any object that exposes IDispatch, not the StdPicture type used
        /// by the Bitmap property. The name crosses as a BSTR, and the result is the control's
        /// short value.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        short DeleteStyle(short nIndex);
        
        /// <summary>
        /// Takes an entry index as a short, together with the replacement id, bitmap and name, and
        /// reports success as a bool.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void SizeToContent();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        short GetCount();
        
        /// <summary>
        /// GetCount gives the number of entries, and this method turns an entry's index into its
        /// style id, so the two together let a caller enumerate the list.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetStyleIDFromLB(short nIndex);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        bool AddNoStyle();
        
        /// <summary>
        /// GetStyleNamebyID and GetStyleIDbyName are inverse lookups between a style id and its
        /// BSTR name.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetStyleNamebyID(int styleID);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetStyleIDbyName([MarshalAs(UnmanagedType.BStr)] string styleName);
        
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void AboutBox();
    }
    
    [ComImport()]
    [Guid("98F020BD-6CD9-4F7F-B6FF-DADE334355EB")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dStyleBtnEvents
    {
        
        [DispId(-600)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void Click();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void CClick(ref bool bCancel);
        
        /// <summary>
        /// Reports the new style as an int id, the same form that AddStyle and GetStyleIDFromLB
        /// use.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void StyleChanged(int styleID);
    }
    
    /// <summary>
    /// Compared with the style button, this interface has no Bitmap, Size, IsMouseActive or
    /// SizeToContent members, but adds ResetContent. It renumbers its shared members from DispId 1.
    /// </summary>
    [ComImport()]
    [Guid("613318F0-0471-4D57-8838-9A8A20D30AC6")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dStyleComboBox
    {
        
        int CurrentStyle
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }
        
        bool IsEnabled
        {
            [DispId(2)]
            get;
            [DispId(2)]
            set;
        }
        
        AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        short AddStyle(int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        short DeleteStyle(short nIndex);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        bool ReplaceStyle(short nIndex, int nStyleID, [MarshalAs(UnmanagedType.IDispatch)] object lpBitmap, [MarshalAs(UnmanagedType.BStr)] string styleName);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        short GetCount();
        
        /// <summary>
        /// Maps an entry index, passed as a short, to the entry's style as an int. It pairs with
        /// GetCount to enumerate the combo box.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetStyleFromCB(short nIndex);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ResetContent();
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        bool AddNoStyle();
        
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void AboutBox();
    }
    
    [ComImport()]
    [Guid("34581011-575A-4233-9611-B1EC8DAA130C")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dStyleComboBoxEvents
    {
        
        /// <summary>
        /// This is the combo box's only event. It has no Click or CClick, and the new style arrives
        /// as an int under DispId 1.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void StyleChanged(int newValue);
    }
    
    [ComImport()]
    [Guid("9763A2FB-3940-4A91-9592-C560BFE87500")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dUnitButton
    {
        
        /// <summary>
        /// Bitmap takes DispId 9 while IsEnabled takes 1, so this interface's ids also do not
        /// follow declaration order.
        /// </summary>
        StdPicture Bitmap
        {
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [DispId(9)]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
        
        bool IsEnabled
        {
            [DispId(1)]
            get;
            [DispId(1)]
            set;
        }
        
        string DisplayString
        {
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(10)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        bool CustomAllowed
        {
            [DispId(2)]
            get;
            [DispId(2)]
            set;
        }
        
        int UnitType
        {
            [DispId(11)]
            get;
            [DispId(11)]
            set;
        }
        
        /// <summary>
        /// The value is a double, the same type that AddValue, GetValueFromLB and the ValueChanged
        /// event use.
        /// </summary>
        double CurrentValue
        {
            [DispId(12)]
            get;
            [DispId(12)]
            set;
        }
        
        short ButtonType
        {
            [DispId(3)]
            get;
            [DispId(3)]
            set;
        }
        
        /// <summary>
        /// Denominator and Precision are shorts. LeadingZero, TrailingZeros, Reduce and
        /// DisplayUnits are bools, each under its own id.
        /// </summary>
        short Denominator
        {
            [DispId(13)]
            get;
            [DispId(13)]
            set;
        }
        
        bool DisplayUnits
        {
            [DispId(4)]
            get;
            [DispId(4)]
            set;
        }
        
        bool LeadingZero
        {
            [DispId(5)]
            get;
            [DispId(5)]
            set;
        }
        
        /// <summary>
        /// The enum crosses the dispatch boundary as its underlying integer value.
        /// </summary>
        ReadoutUnitModeConstants Mode
        {
            [DispId(14)]
            get;
            [DispId(14)]
            set;
        }
        
        short Precision
        {
            [DispId(15)]
            get;
            [DispId(15)]
            set;
        }
        
        bool Reduce
        {
            [DispId(6)]
            get;
            [DispId(6)]
            set;
        }
        
        /// <summary>
        /// PrimaryUnit, SecondaryUnit and TertiaryUnit are three separate properties of the same
        /// enum type, under ids 16 through 18.
        /// </summary>
        ReadoutUnitConstants PrimaryUnit
        {
            [DispId(16)]
            get;
            [DispId(16)]
            set;
        }
        
        ReadoutUnitConstants SecondaryUnit
        {
            [DispId(17)]
            get;
            [DispId(17)]
            set;
        }
        
        ReadoutUnitConstants TertiaryUnit
        {
            [DispId(18)]
            get;
            [DispId(18)]
            set;
        }
        
        bool TrailingZeros
        {
            [DispId(7)]
            get;
            [DispId(7)]
            set;
        }
        
        short NumberOfRows
        {
            [DispId(19)]
            get;
            [DispId(19)]
            set;
        }
        
        bool Automatic
        {
            [DispId(8)]
            get;
            [DispId(8)]
            set;
        }
        
        short Size
        {
            [DispId(20)]
            get;
            [DispId(20)]
            set;
        }
        
        short Type
        {
            [DispId(21)]
            get;
            [DispId(21)]
            set;
        }
        
        /// <summary>
        /// At 28, IsMouseActive has the highest id here and comes after the method ids 22 through
        /// 27.
        /// </summary>
        bool IsMouseActive
        {
            [DispId(28)]
            get;
            [DispId(28)]
            set;
        }
        
        AppearanceConstants Appearance
        {
            [DispId(-520)]
            get;
            [DispId(-520)]
            set;
        }
        
        [DispId(22)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void SizeToContent();
        
        [DispId(23)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ResetContent();
        
        /// <summary>
        /// Unlike the style controls, the value list uses int rather than short for its results and
        /// indexes.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int AddValue(double dValue);
        
        [DispId(25)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int DeleteValue(int nIndex);
        
        [DispId(26)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetCount();
        
        /// <summary>
        /// Maps an entry index to its stored double. Used with GetCount, it enumerates the values
        /// added through AddValue.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        double GetValueFromLB(int nIndex);
        
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void AboutBox();
    }
    
    [ComImport()]
    [Guid("716784D6-B916-4979-BD0E-C89079B5427F")]
    [TypeIdentifier()]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _Dsp3dUnitButtonEvents
    {
        
        [DispId(-600)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void Click();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void CClick(ref bool bCancel);
        
        /// <summary>
        /// Reports the new value as a double under DispId 1, in the same form as CurrentValue.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        void ValueChanged(double newValue);
    }
}
