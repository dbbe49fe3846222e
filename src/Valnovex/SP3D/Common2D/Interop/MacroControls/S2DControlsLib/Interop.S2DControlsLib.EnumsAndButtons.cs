/*
 * Declares the COM types through which managed code drives the native toolbar controls and
 * receives their callbacks. These are enums for appearance, readout units and unit display mode,
 * plus the IDispatch interfaces of the button, button gallery, drop-down button gallery and color
 * combo box, and the source interfaces those controls call back on. Every call goes through
 * IDispatch by each member's DispId, so the ids, not the declaration order, must match the
 * control. The GUID on each interface is what a cast queries the COM object for. Pictures and
 * fonts cross as stdole objects, strings as BSTRs and colors as raw unsigned 32-bit values.
 */
namespace Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib
{
    /// <summary>
    /// Identity for type equivalence comes from the scope GUID and the identifier string, not from
    /// the C# name, so editing either string makes this a different type from other declarations of
    /// the same enum. The separate Guid attribute gives the enum its own COM identity.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("A0C50312-5103-4A72-9965-0882B5AB40BD", "Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.AppearanceConstants")]
    [System.Runtime.InteropServices.GuidAttribute("0CD2BF9C-E977-4842-B35F-EA8B124199F1")]
    public enum AppearanceConstants
    {
        /// <summary>
        /// igFlat is 0, so an unset AppearanceConstants field or default(AppearanceConstants) reads
        /// as flat.
        /// </summary>
        igFlat = 0,
        ig3D = 1,
    }

    /// <summary>
    /// This enum carries no Guid attribute, so the TypeIdentifier pair alone ties it to other
    /// declarations of the same enum.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("A0C50312-5103-4A72-9965-0882B5AB40BD", "Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.ReadoutUnitConstants")]
    public enum ReadoutUnitConstants
    {
        /// <summary>
        /// The values are neither contiguous nor ordered by kind, so range checks or comparisons
        /// between members say nothing about units. The not-set member is 345, not 0. A zeroed
        /// field or default(ReadoutUnitConstants) therefore equals 0, which Enum.IsDefined reports
        /// as undefined and ToString prints as "0".
        /// </summary>
        igunitNotSet = 345,
        igunitDistanceNanometer = 60,
        igunitDistanceMeter = 59,
        igunitDistanceKilometer = 63,
        igunitDistanceCentimeter = 62,
        igunitDistanceMillimeter = 61,
        igunitDistanceMile = 67,
        igunitDistanceYard = 66,
        igunitDistanceFoot = 65,
        igunitDistanceInch = 64,
        igunitDistanceTenth = 68,
        /// <summary>
        /// The symbol members sit far from their plain counterparts: foot is 65 while foot-symbol
        /// is 360. Converting between the two needs an explicit mapping, not arithmetic.
        /// </summary>
        igunitDistanceFootSymbol = 360,
        igunitDistanceInchSymbol = 361,
        /// <summary>
        /// The combined feet-inches and degree-minute-second members use values from 2049 to 2055,
        /// apart from every single-unit member.
        /// </summary>
        igunitDistanceFeetInches = 2049,
        igunitDistanceFeetInchesSymbols = 2050,
        igunitDistanceHundredth = 69,
        igunitDistanceThousandth = 70,
        igunitDistanceRod = 71,
        igunitDistancePole = 72,
        /// <summary>
        /// igunitChain and igunitDistanceChain both equal 74. They compare equal, a switch cannot
        /// list both as case labels, Enum.GetValues returns 74 twice, and ToString on 74 may print
        /// either name, so compare by value rather than by name.
        /// </summary>
        igunitChain = 74,
        igunitDistanceChain = 74,
        igunitDistanceFurlong = 76,
        igunitAngleRadian = 77,
        igunitAngleDegree = 78,
        igunitAngleMinute = 79,
        igunitAngleSecond = 80,
        igunitAngleGradian = 81,
        igunitAngleDegreeSymbol = 357,
        igunitAngleMinuteSymbol = 358,
        igunitAngleSecondSymbol = 359,
        igunitAngleDegreeMinuteSecond = 2054,
        igunitAngleDegreeMinuteSecondSymbol = 2055,
        igunitAreaSquareMeter = 124,
        igunitAreaSquareMillimeter = 125,
        igunitAreaSquareCentimeter = 126,
        igunitAreaSquareKilometer = 127,
        igunitAreaSquareInch = 128,
        igunitAreaSquareFoot = 129,
        igunitAreaSquareYard = 130,
        igunitAreaSquareMile = 131,
        /// <summary>
        /// Likewise igunitAreaSquareAcre and igunitAreaAcre both equal 132. A value round-tripped
        /// through ToString and Enum.Parse stays 132 but may come back under the other name.
        /// </summary>
        igunitAreaSquareAcre = 132,
        igunitAreaAcre = 132,
    }

    /// <summary>
    /// Only the TypeIdentifier pair gives this enum its identity. Its default value, 0, is decimal
    /// mode.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifier("A0C50312-5103-4A72-9965-0882B5AB40BD", "Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib.ReadoutUnitModeConstants")]
    public enum ReadoutUnitModeConstants
    {
        igunitDecimalMode = 0,
        igunitFractionalMode = 1,
    }

    /// <summary>
    /// Members are reached through IDispatch::Invoke by DispId, so reordering them changes nothing,
    /// but changing an id calls a different member or fails. Casting a control object to this
    /// interface queries it for the GUID above.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("32C0A2E5-C5C9-4CD3-9AE4-6869D4D1475B")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _Dsp3dButton
    {
        /// <summary>
        /// Each property uses one DispId for both accessors. The invoke flags choose get or put,
        /// not a separate id.
        /// </summary>
        bool IsToggle { [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.InteropServices.DispId(1)] set; }
        bool IsDropdown { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] set; }
        bool IsDown { [System.Runtime.InteropServices.DispId(3)] get; [System.Runtime.InteropServices.DispId(3)] set; }
        bool IsEnabled { [System.Runtime.InteropServices.DispId(4)] get; [System.Runtime.InteropServices.DispId(4)] set; }
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SizeToContent();

        /// <summary>
        /// ShowDropDownButton has id 6 although it is declared after SizeToContent, which has 5,
        /// because ids follow the control's own numbering, not the order here.
        /// </summary>
        bool ShowDropDownButton { [System.Runtime.InteropServices.DispId(6)] get; [System.Runtime.InteropServices.DispId(6)] set; }
        /// <summary>
        /// BackColor and TranColor cross as raw unsigned 32-bit values. Nothing here converts them
        /// to or from System.Drawing.Color, so the caller supplies that encoding.
        /// </summary>
        uint BackColor { [System.Runtime.InteropServices.DispId(7)] get; [System.Runtime.InteropServices.DispId(7)] set; }
        uint TranColor { [System.Runtime.InteropServices.DispId(8)] get; [System.Runtime.InteropServices.DispId(8)] set; }
        bool IsMouseActive { [System.Runtime.InteropServices.DispId(9)] get; [System.Runtime.InteropServices.DispId(9)] set; }
        /// <summary>
        /// Negative DispIds are the stock ids OLE reserves for standard members. AboutBox keeps
        /// -552 on every control in this file, so it can be invoked by that id whichever control is
        /// held.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-552)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void AboutBox();

        /// <summary>
        /// Bitmap is marshaled as an interface pointer typed stdole.StdPicture, so a
        /// System.Drawing.Image must become an OLE picture before assignment. Assigning null passes
        /// a null pointer.
        /// </summary>
        stdole.StdPicture Bitmap { [System.Runtime.InteropServices.DispId(-523)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(-523)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        /// <summary>
        /// Appearance uses the stock id -520 here and on both galleries, taking igFlat or ig3D.
        /// </summary>
        AppearanceConstants Appearance { [System.Runtime.InteropServices.DispId(-520)] get; [System.Runtime.InteropServices.DispId(-520)] set; }
    }

    /// <summary>
    /// The button calls back on this source interface: DropdownPressed on id 1 and Click on the
    /// stock id -600. A sink is matched by DispId, so a handler's id must match even if its name
    /// does not.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("D4855128-FFAA-480C-831A-437FCD8555AF")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _Dsp3dButtonEvents
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void DropdownPressed();

        [System.Runtime.InteropServices.DispId(-600)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void Click();
    }

    /// <summary>
    /// A gallery of bitmap buttons addressed by int index. Its ids differ from the drop-down
    /// gallery's for members of the same name: Add is 15 here and 7 there. An object must therefore
    /// be called through the interface whose GUID it answers to.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("1A095924-F0E4-46B5-AC9A-6B2593F0CB7C")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _Dsp3dButtonGallery
    {
        bool AllowMultipleSelections { [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.InteropServices.DispId(1)] set; }
        bool AllowNoneSelected { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] set; }
        string ToolTipText { [System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(3)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        bool ShowToolTip { [System.Runtime.InteropServices.DispId(4)] get; [System.Runtime.InteropServices.DispId(4)] set; }
        /// <summary>
        /// NumButtons is settable as well as readable, while Add, Insert, Remove and RemoveAll also
        /// change the set of buttons.
        /// </summary>
        int NumButtons { [System.Runtime.InteropServices.DispId(5)] get; [System.Runtime.InteropServices.DispId(5)] set; }
        int NumColumns { [System.Runtime.InteropServices.DispId(6)] get; [System.Runtime.InteropServices.DispId(6)] set; }
        /// <summary>
        /// BitmapWidth and BitmapHeight are ints set apart from the pictures passed to Add, Insert
        /// and SetAt.
        /// </summary>
        int BitmapWidth { [System.Runtime.InteropServices.DispId(7)] get; [System.Runtime.InteropServices.DispId(7)] set; }
        int BitmapHeight { [System.Runtime.InteropServices.DispId(8)] get; [System.Runtime.InteropServices.DispId(8)] set; }
        /// <summary>
        /// CurSel is a single int, so it cannot express several selected buttons when
        /// AllowMultipleSelections is on. IsSelected(nIndex) reports each button separately.
        /// </summary>
        int CurSel { [System.Runtime.InteropServices.DispId(9)] get; [System.Runtime.InteropServices.DispId(9)] set; }
        /// <summary>
        /// IsMouseActive has id 23 although it is declared among ids 1 to 9. BackColor and
        /// TranColor follow at 24 and 25.
        /// </summary>
        bool IsMouseActive { [System.Runtime.InteropServices.DispId(23)] get; [System.Runtime.InteropServices.DispId(23)] set; }
        AppearanceConstants Appearance { [System.Runtime.InteropServices.DispId(-520)] get; [System.Runtime.InteropServices.DispId(-520)] set; }
        uint BackColor { [System.Runtime.InteropServices.DispId(24)] get; [System.Runtime.InteropServices.DispId(24)] set; }
        uint TranColor { [System.Runtime.InteropServices.DispId(25)] get; [System.Runtime.InteropServices.DispId(25)] set; }
        /// <summary>
        /// The per-button queries and setters take the same int index as Add and Insert. IsEnabled
        /// here is an indexed method, distinct from the drop-down gallery's control-wide Enabled
        /// property.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool IsSelected(int nIndex);

        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool IsEnabled(int nIndex);

        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetEnable(int nIndex, bool bEnabled);

        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool IsVisible(int nIndex);

        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetVisible(int nIndex, bool bVisible);

        /// <summary>
        /// The bitmap is marshaled as an IDispatch pointer rather than typed as StdPicture, so any
        /// IDispatch-reachable object compiles here and the control alone decides what it accepts.
        /// The tooltip goes as a BSTR, and null is passed as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object lpBitmap, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpToolTip);

        /// <summary>
        /// Insert takes the position first, then the same bitmap and tooltip pair as Add.
        /// </summary>
        [System.Runtime.InteropServices.DispId(16)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Insert(int nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object lpBitmap, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpToolTip);

        /// <summary>
        /// SetAt takes an index with a new bitmap and tooltip and returns a bool, whereas Add,
        /// Insert and Remove return an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool SetAt(int nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object lpBitmap, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpToolTip);

        /// <summary>
        /// GetBitmap returns a stdole.StdPicture even though Add accepted the picture as a plain
        /// IDispatch object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(18)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        stdole.StdPicture GetBitmap(int nIndex);

        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        string GetToolTip(int nIndex);

        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Remove(int nIndex);

        /// <summary>
        /// RemoveAll and SizeToContent take no arguments and return nothing, so no result reaches
        /// managed code from them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemoveAll();

        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SizeToContent();

        [System.Runtime.InteropServices.DispId(-552)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void AboutBox();
    }

    /// <summary>
    /// The drop-down form of the gallery. Its members overlap those of _Dsp3dButtonGallery, but the
    /// ids differ: Add is 7, Remove 9 and IsSelected 15 here. It adds a control-wide Enabled flag
    /// and a NoSelectionBitmap picture, and names its counts NumberOfButtons and NumberOfColumns.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("8C0FDCEE-2C81-4E66-B69B-A4815A5AA5BF")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _Dsp3dButtonGalleryBtn
    {
        bool ShowToolTip { [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.InteropServices.DispId(1)] set; }
        int NumberOfButtons { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] set; }
        int NumberOfColumns { [System.Runtime.InteropServices.DispId(3)] get; [System.Runtime.InteropServices.DispId(3)] set; }
        int CurSel { [System.Runtime.InteropServices.DispId(4)] get; [System.Runtime.InteropServices.DispId(4)] set; }
        int BitmapWidth { [System.Runtime.InteropServices.DispId(5)] get; [System.Runtime.InteropServices.DispId(5)] set; }
        int BitmapHeight { [System.Runtime.InteropServices.DispId(6)] get; [System.Runtime.InteropServices.DispId(6)] set; }
        /// <summary>
        /// The methods run up to id 19, and IsMouseActive, ShowDropDownButton and the later
        /// properties take ids from 20 upward.
        /// </summary>
        bool IsMouseActive { [System.Runtime.InteropServices.DispId(20)] get; [System.Runtime.InteropServices.DispId(20)] set; }
        bool ShowDropDownButton { [System.Runtime.InteropServices.DispId(21)] get; [System.Runtime.InteropServices.DispId(21)] set; }
        AppearanceConstants Appearance { [System.Runtime.InteropServices.DispId(-520)] get; [System.Runtime.InteropServices.DispId(-520)] set; }
        uint BackColor { [System.Runtime.InteropServices.DispId(23)] get; [System.Runtime.InteropServices.DispId(23)] set; }
        uint TranColor { [System.Runtime.InteropServices.DispId(24)] get; [System.Runtime.InteropServices.DispId(24)] set; }
        bool Enabled { [System.Runtime.InteropServices.DispId(25)] get; [System.Runtime.InteropServices.DispId(25)] set; }
        /// <summary>
        /// NoSelectionBitmap is a StdPicture property with its own id, 26, separate from the
        /// per-index bitmaps held through Add and GetBitmap.
        /// </summary>
        stdole.StdPicture NoSelectionBitmap { [System.Runtime.InteropServices.DispId(26)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(26)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }

        /// <summary>
        /// This has the same signature as _Dsp3dButtonGallery.Add but is invoked by id 7, so
        /// calling through the wrong interface reaches a different member.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Add([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object lpBitmap, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpToolTip);

        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Insert(int nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object lpBitmap, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpToolTip);

        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int Remove(int nIndex);

        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool SetAt(int nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object lpBitmap, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpToolTip);

        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetEnable(int nIndex, bool bEnabled);

        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool IsEnabled(int nIndex);

        [System.Runtime.InteropServices.DispId(13)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool IsVisible(int nIndex);

        [System.Runtime.InteropServices.DispId(14)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SetVisible(int nIndex, bool bVisible);

        [System.Runtime.InteropServices.DispId(15)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        bool IsSelected(int nIndex);

        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        stdole.StdPicture GetBitmap(int nIndex);

        [System.Runtime.InteropServices.DispId(17)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void RemoveAll();

        [System.Runtime.InteropServices.DispId(18)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void SizeToContent();

        /// <summary>
        /// GetToolTip has id 19 here and on the plain gallery, one of the few members, with
        /// IsVisible and SetVisible, whose ids agree between the two.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        string GetToolTip(int nIndex);

        [System.Runtime.InteropServices.DispId(-552)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void AboutBox();
    }

    /// <summary>
    /// Callbacks from the drop-down gallery. ButtonChanged and FocusChanged pass a previous and a
    /// new index, MouseEnter and MouseLeave pass one index, and Click uses the stock id -600 like
    /// _Dsp3dButtonEvents.Click.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("3898E931-315A-490B-AB2A-F926E3BBBB5D")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _Dsp3dButtonGalleryBtnEvents
    {
        /// <summary>
        /// These ids start at 22, not 1, so a sink built for _Dsp3dButtonGalleryEvents, where
        /// FocusChanged is 2, would not match these calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ButtonChanged(int prevIndex, int newIndex);

        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void FocusChanged(int prevIndex, int newIndex);

        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void MouseEnter(int nIndex);

        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void MouseLeave(int nIndex);

        [System.Runtime.InteropServices.DispId(-600)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void Click();
    }

    /// <summary>
    /// Callbacks from the plain gallery on ids 1 to 4: ButtonClicked with one index, FocusChanged
    /// with a previous and a new index, and the two mouse events with one index each. It has no
    /// Click member.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("7644598E-9C90-4DE5-913F-6C06139F4627")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _Dsp3dButtonGalleryEvents
    {
        [System.Runtime.InteropServices.DispId(1)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ButtonClicked(int nIndex);

        [System.Runtime.InteropServices.DispId(2)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void FocusChanged(int prevIndex, int newIndex);

        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void MouseEnter(int nIndex);

        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void MouseLeave(int nIndex);
    }

    /// <summary>
    /// A color combo box whose colors go in and out as uint. Entries are added with a BSTR name and
    /// addressed by int index.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.GuidAttribute("1BAF6B37-16AD-48EC-8324-9CBC798B1F0C")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeIdentifier()]
    public interface _Dsp3dColorComboBox
    {
        bool IsEnabled { [System.Runtime.InteropServices.DispId(1)] get; [System.Runtime.InteropServices.DispId(1)] set; }
        bool NoneAllowed { [System.Runtime.InteropServices.DispId(2)] get; [System.Runtime.InteropServices.DispId(2)] set; }
        /// <summary>
        /// Font uses the stock id -512 and crosses as a stdole.StdFont interface, so a
        /// System.Drawing.Font must be converted first.
        /// </summary>
        stdole.StdFont Font { [System.Runtime.InteropServices.DispId(-512)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.InteropServices.DispId(-512)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        /// <summary>
        /// CurrentColor is a settable uint, like the values AddColor takes and GetColorFromCB
        /// returns.
        /// </summary>
        uint CurrentColor { [System.Runtime.InteropServices.DispId(3)] get; [System.Runtime.InteropServices.DispId(3)] set; }

        /// <summary>
        /// AddColor pairs a uint color with a BSTR name and returns an int. DeleteColor and
        /// GetColorFromCB take an int index, and GetCount returns an int count.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int AddColor(uint newColor, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string lpName);

        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int DeleteColor(int nIndex);

        [System.Runtime.InteropServices.DispId(6)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetCount();

        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        uint GetColorFromCB(int nIndex);

        [System.Runtime.InteropServices.DispId(8)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void ResetContent();

        /// <summary>
        /// GetRedValue, GetGreenValue and GetBlueValue take no index and each return an int, unlike
        /// GetColorFromCB, which reads one entry by index.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetRedValue();

        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetGreenValue();

        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        int GetBlueValue();

        /// <summary>
        /// AutomaticAdd, AppProgID and Type follow the methods with ids 12 to 14. Type is a 16-bit
        /// short, so values outside -32768 to 32767 cannot be passed.
        /// </summary>
        bool AutomaticAdd { [System.Runtime.InteropServices.DispId(12)] get; [System.Runtime.InteropServices.DispId(12)] set; }
        /// <summary>
        /// AppProgID is a BSTR string property, and null crosses as a null BSTR.
        /// </summary>
        string AppProgID { [System.Runtime.InteropServices.DispId(13)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.InteropServices.DispId(13)] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        short Type { [System.Runtime.InteropServices.DispId(14)] get; [System.Runtime.InteropServices.DispId(14)] set; }
        /// <summary>
        /// AboutBox again uses the stock id -552.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-552)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
        void AboutBox();
    }
}
