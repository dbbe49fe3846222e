/*
 * Declares the dispatch-only COM interfaces and constants that managed code uses to work with the
 * application. Through them a caller sets print and PDF export options on a printer object, starts
 * printing or its dialogs, and reads file names out of a dropped data object. Every call on
 * Printer and RADDataObjectFiles goes through IDispatch, so the runtime finds members by their
 * DispId rather than by name or position. Strings cross the boundary as BSTRs. The enumerations
 * and the string constant carry plain values into those calls, and their numbers must equal what
 * the server expects because nothing here converts or checks them.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Interface Printer
  /// </summary>
  [ComImport]
  [Guid("C305200E-6DB8-11D2-BC8C-080036F4E602")]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface Printer
  {
    /// <summary>
    /// The getter and setter share DispId 1. IDispatch tells them apart by the property-get or
    /// property-put flag, so both accessors need the same id.
    /// </summary>
    [DispId(1)]
    ObjectType Type
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
      set;
    }
    
    [DispId(2)]
    string DeviceName
    {
      // The string is marshalled as a BSTR in both directions, and a null string travels as a null
      // BSTR.
      [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(3)]
    int PaperSize
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
      set;
    }
    
    [DispId(4)]
    int PaperOrientation
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
      set;
    }
    
    [DispId(5)]
    int Copies
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
      set;
    }
    
    [DispId(6)]
    bool Collate
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
      set;
    }
    
    /// <summary>
    /// PrintToFile and PrintToFileName are separate dispatch members, so the flag and the path are
    /// set by two independent calls.
    /// </summary>
    [DispId(7)]
    bool PrintToFile
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
      set;
    }
    
    [DispId(8)]
    string PrintToFileName
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(9)]
    bool PureBlackAndWhite
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
      set;
    }
    
    [DispId(10)]
    bool BestFit
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
      set;
    }
    
    [DispId(11)]
    double Zoom
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
      set;
    }
    
    [DispId(12)]
    bool Centered
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
      set;
    }
    
    [DispId(13)]
    double XOffset
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
      set;
    }
    
    [DispId(14)]
    double YOffset
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
      set;
    }
    
    [DispId(15)]
    string DriverName
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(16)]
    string PortName
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(17)]
    string Comment
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(18)]
    string Status
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    /// <summary>
    /// Takes no arguments, so any options it uses must already be on the server side, set through
    /// the properties above.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(19)]
    void PrintAllSheets();
    
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
    void PrintSelectedSheets();
    
    /// <summary>
    /// index travels as a VARIANT (UnmanagedType.Struct on object), so a boxed int, string or other
    /// value goes through unchanged and the server decides what it accepts.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(21)]
    void PrintSheet([MarshalAs(UnmanagedType.Struct)] object index);
    
    /// <summary>
    /// The four doubles go by value in the same order DisplayPrintAreaDialog takes them, so one set
    /// of corner values can feed both calls.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(22)]
    void PrintArea(double X1, double Y1, double X2, double Y2);
    
    /// <summary>
    /// HWnd is a window handle passed as a 32-bit int. Result is passed by reference so the server
    /// can write the dialog outcome back into the caller's variable, and C# requires that variable
    /// to hold a value before the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(23)]
    void DisplayPropertiesDialog(int HWnd, ref int Result);
    
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(24)]
    void DisplaySettingsDialog(int HWnd, ref int Result);
    
    /// <summary>
    /// Unlike Result, the corners go by value, so any area the user picks in the dialog does not
    /// come back through these four parameters.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(25)]
    void DisplayPrintAreaDialog(int HWnd, double X1, double Y1, double X2, double Y2, ref int Result);
    
    /// <summary>
    /// Takes no arguments, so where the settings are kept is decided by the server.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(26)]
    void SaveSettings();
    
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(27)]
    void LoadSettings();
    
    /// <summary>
    /// Both arguments are VARIANTs passed by reference, so the server writes its results back into
    /// them. The caller gets boxed objects and must check their runtime types before casting.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(28)]
    void GetSupportedPaperSizes([MarshalAs(UnmanagedType.Struct)] ref object PaperSizes, [MarshalAs(UnmanagedType.Struct)] ref object PaperNames);
    
    [DispId(29)]
    string DocumentName
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(29)]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }
    
    [DispId(30)]
    bool PDFBookmarks
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
      set;
    }
    
    /// <summary>
    /// Enum-typed properties cross as their integer values, and a number with no named constant is
    /// still sent because nothing here validates it.
    /// </summary>
    [DispId(31)]
    PDFResolutionConstants PDFResolution
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(31)]
      set;
    }
    
    [DispId(32)]
    PDFColorModeConstants PDFColorMode
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(32)]
      set;
    }
    
    [DispId(33)]
    PDFJpegCompressionConstants PDFJpegCompression
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(33)]
      set;
    }

    /// <summary>
    /// Device context and printer handles are exposed as plain 32-bit ints, and this interface does
    /// nothing to open, close or own them.
    /// </summary>
    [DispId(34)]
    int hDC
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(34)]
      set;
    }

    [DispId(35)]
    int PDFPrinterHandle
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(35)]
      set;
    }

  }

  /// <summary>
  /// Interface RADDataObjectFiles
  /// </summary>
  [ComImport]
  [Guid("62412321-6382-11D2-B569-080036C1D103")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  public interface RADDataObjectFiles
  {
    [DispId(1)]
    int Count
    {
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
      set;
    }
    
    /// <summary>
    /// FHidden keeps this out of type-library browsers. The data object is passed as a bare
    /// IUnknown, so any COM object reference is accepted at this boundary.
    /// </summary>
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(2)]
    void Initialize([MarshalAs(UnmanagedType.IUnknown)] object DataObject);
    
    /// <summary>
    /// The C# indexer maps to DispId 3, while get__Item below carries DispId 0. Both take an int
    /// index whose starting value is set by the server, not here.
    /// </summary>
    [DispId(3)]
    string this[int index]
    {
      [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    /// <summary>
    /// DispId 0 is the standard DISPID_VALUE default member, which late-bound clients reach by
    /// indexing the object itself.
    /// </summary>
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.BStr)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    [SpecialName]
    string get__Item(int index);
  }

  /// <summary>
  /// Enum ReadoutUnitConstants
  /// </summary>
  public enum ReadoutUnitConstants
  {
    /// <summary>
    /// The values are neither sorted nor contiguous and are sent unchanged to the server, so code
    /// must use the names and never do arithmetic or range checks on them.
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
    igunitDistanceFootSymbol = 360,
    igunitDistanceInchSymbol = 361,
    igunitDistanceFeetInches = 2049,
    igunitDistanceFeetInchesSymbols = 2050,
    igunitDistanceHundredth = 69,
    igunitDistanceThousandth = 70,
    igunitDistanceRod = 71,
    igunitDistancePole = 72,
    /// <summary>
    /// igunitChain and igunitDistanceChain both equal 74, so they compare equal and Enum.ToString
    /// on 74 may return either name. FHidden keeps the first one out of type-library browsers.
    /// </summary>
    [TypeLibVar(TypeLibVarFlags.FHidden)] igunitChain = 74,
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
    /// As with the chain pair, igunitAreaSquareAcre and igunitAreaAcre are one value, 132, with the
    /// first one hidden.
    /// </summary>
    [TypeLibVar(TypeLibVarFlags.FHidden)] igunitAreaSquareAcre = 132,
    igunitAreaAcre = 132,
  }

  /// <summary>
  /// Enum ReadoutUnitModeConstants
  /// </summary>
  public enum ReadoutUnitModeConstants
  {
    /// <summary>
    /// Decimal is 0 and fractional is 1, so an uninitialized ReadoutUnitModeConstants field is
    /// igunitDecimalMode.
    /// </summary>
    igunitDecimalMode = 0,
    igunitFractionalMode = 1,
  }

  /// <summary>
  /// Enum RadPlatformConstants
  /// </summary>
  public enum RadPlatformConstants
  {
    /// <summary>
    /// The only named value is 1, so default(RadPlatformConstants) is 0, which has no name here.
    /// </summary>
    igSaveToPreviousFormat = 1,
    igRadPlatformStandard = 2,
    igRadPlatformSmartViewR1 = 3,
  }

  public static class RADStringConstants
  {
    /// <summary>
    /// A const string is copied into every assembly that uses it at compile time, so changing this
    /// text requires rebuilding those assemblies.
    /// </summary>
    [MarshalAs(UnmanagedType.LPStr)]
    public const string PDFDriverName = "SmartPlant PDF Converter 302";
  }
}
