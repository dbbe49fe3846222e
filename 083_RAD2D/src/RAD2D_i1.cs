namespace RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Dual interface for one toolbar button, with members bound by the DispIds below. These ids
    /// and the Guid must match the application's type library, or late-bound calls will reach the
    /// wrong member.
    /// </summary>
    [Guid("19553547-43A4-11D0-9DCF-08003642D202")]
    [ComImport()]
    [TypeLibType(4096)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ToolbarControl
    {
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
        /// PreserveSig is set, so a failing HRESULT from the application is not turned into an
        /// exception by the interop layer. Callers cannot rely on a catch to learn that the call
        /// failed.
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
        /// The symbol file path goes over as an [In] BSTR, and the picture it yields is reachable
        /// through Picture below.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SetBitmapFromSymbol([MarshalAs(UnmanagedType.BStr)] [In] string lpszSymbolFile);
        
        [DispId(11)]
        StdType.StdPicture Picture
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
    }
    
    [Guid("19553545-43A4-11D0-9DCF-08003642D202")]
    [ComImport()]
    [TypeLibType(4096)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ToolbarControls
    {
        
        /// <summary>
        /// Enumerator property under the standard enumeration DISPID (-4), so late-bound callers
        /// can iterate the collection with foreach or For Each.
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
        /// Before is the position at which the new control is placed, and AppendBuiltInCommand is
        /// the counterpart without a position. PreserveSig means a failure is not raised as an
        /// exception, so check the returned control before use.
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
        /// The command text is passed as a BSTR. PreserveSig is set here too, so an error HRESULT
        /// is not raised as an exception.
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
        /// Default member under DISPID 0, so late-bound code can index the collection directly. It
        /// takes the same int index as the indexer below but is bound by a different dispatch id.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.ToolbarControl get__Item(int index);

        /// <summary>
        /// Indexer bound to DISPID 8, not to the default member. Both routes return a
        /// ToolbarControl for an int index.
        /// </summary>
        [DispId(8)]
        RAD2D.ToolbarControl this[int index]
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Dual interface for a transform object. It is set up through the DefineBy methods or
    /// Set4x4Matrix and then combined with Multiply or GetInverse.
    /// </summary>
    [Guid("C5641051-B435-11D1-B21F-080036E07F02")]
    [ComImport()]
    [TypeLibType(4096)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Transform
    {
        [DispId(1)]
        bool IsValid
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(2)]
        bool HasRotation
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(3)]
        bool HasReflection
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(4)]
        bool IsInvertible
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        [DispId(5)]
        RAD2D.ObjectType Type
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// The 2D Define methods take x and y only. The Define methods without the 2d suffix take a
        /// z as well.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByMove2d(double dx, double dy);

        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByRotate2d(double Angle, double x, double y);

        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByScale2d(double scale, double x, double y);
        
        /// <summary>
        /// A 2D mirror is defined by a line geometry. The 3D DefineByMirror takes a normal vector
        /// and a point.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByMirror2d([MarshalAs(UnmanagedType.Interface)] [In] RAD2D.LineGeometry2d line);

        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByMove(double dx, double dy, double dz);

        /// <summary>
        /// x, y and z are optional VARIANTs. Leaving them out passes Type.Missing, so the
        /// application decides the point that goes with the rotation vector.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByRotate(double Angle, [MarshalAs(UnmanagedType.Interface)] [In] RAD2D.Vector Vector, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object x, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object y, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object z);

        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByScale(double scale, double x, double y, double z);

        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByMirror([MarshalAs(UnmanagedType.Interface)] [In] RAD2D.Vector normal, double x, double y, double z);

        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void DefineByIsometricView(RAD2D.IsometricViewConstants view);

        /// <summary>
        /// Returns a transform as an interface, which the caller owns as a separate COM reference.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.Transform Duplicate();

        /// <summary>
        /// Takes a second transform and returns a transform, leaving the caller to keep both
        /// operands.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.Transform Multiply([MarshalAs(UnmanagedType.Interface)] [In] RAD2D.Transform xform2);

        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        bool IsEqual([MarshalAs(UnmanagedType.Interface)] [In] RAD2D.Transform xform2);
        
        /// <summary>
        /// IsInvertible is declared next to this member, so callers can read it before asking for
        /// the inverse.
        /// </summary>
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RAD2D.Transform GetInverse();

        /// <summary>
        /// The matrix is passed by ref as a VARIANT. The application fills the caller's variable,
        /// so pass a writable object, not a constant.
        /// </summary>
        [DispId(19)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Get4x4Matrix([MarshalAs(UnmanagedType.Struct)] ref object matrix);

        /// <summary>
        /// The matrix is passed in as a VARIANT, and only [In], so nothing is written back.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Set4x4Matrix([MarshalAs(UnmanagedType.Struct)] [In] object matrix);
    }
    
    /// <summary>
    /// Dual interface that moves, rotates, scales or substitutes geometries. Its Type property uses
    /// DispId 11, out of order with the methods, so keep the ids as declared.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("7953C91C-9324-11D5-BA71-0050DAC52874")]
    [ComImport()]
    [TypeLibType(4096)]
    public interface TransformServices
    {
        [DispId(11)]
        RAD2D.ObjectType Type
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// The geometry is marshalled as IDispatch, so any automation geometry object can be passed
        /// without a typed interface.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TranslateGeometry([MarshalAs(UnmanagedType.IDispatch)] [In] object Geometry, [In] double x, [In] double y);
        
        /// <summary>
        /// ArraySize goes with GeometryArray, which is passed as a VARIANT, so the two must agree.
        /// The same pairing holds for RotateGeometries and ScaleGeometries.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TranslateGeometries(int ArraySize, [MarshalAs(UnmanagedType.Struct)] [In] object GeometryArray, double x, double y);
        
        /// <summary>
        /// index picks one keypoint of the geometry, and only that point is moved by x and y.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TranslateKeypoint([MarshalAs(UnmanagedType.IDispatch)] [In] object Geometry, [In] int index, [In] double x, [In] double y);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RotateGeometry([MarshalAs(UnmanagedType.IDispatch)] [In] object Geometry, [In] double Angle, [In] double x, [In] double y);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RotateGeometries([In] int ArraySize, [MarshalAs(UnmanagedType.Struct)] [In] object GeometryArray, [In] double Angle, [In] double x, [In] double y);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RotateKeypoint([MarshalAs(UnmanagedType.IDispatch)] [In] object Geometry, [In] int index, [In] double Angle, [In] double x, [In] double y);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ScaleGeometry([MarshalAs(UnmanagedType.IDispatch)] [In] object Geometry, [In] double scale, [In] double x, [In] double y);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ScaleGeometries([In] int ArraySize, [MarshalAs(UnmanagedType.Struct)] [In] object GeometryArray, [In] double scale, [In] double x, [In] double y);
        
        /// <summary>
        /// Evaluate and Clear take no arguments and act on state this service object holds between
        /// calls.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Evaluate();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Clear();
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SubstituteGeometry([MarshalAs(UnmanagedType.IDispatch)] [In] object Geometry, [MarshalAs(UnmanagedType.IDispatch)] [In] object subGeometry);
        
        /// <summary>
        /// Each geometry array is passed as a VARIANT with its own count: ArraySize goes with
        /// GeometryArray and subArraySize with subGeometryArray.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SubstituteGeometries([In] int ArraySize, [MarshalAs(UnmanagedType.Struct)] [In] object GeometryArray, [In] int subArraySize, [MarshalAs(UnmanagedType.Struct)] [In] object subGeometryArray);
    }
    
    /// <summary>
    /// Result codes for unit parsing, numbered from 1 and not from 0. A zero value is not a member
    /// of this enum.
    /// </summary>
    public enum UnitReturnCodeConstants
    {
        igParseFailure = 1,
        igParsePosition = 2,
        igParseUnknownUnit = 3,
        igParseSyntax = 4,
        igParseOutOfRange = 5,
        igInvalidTypeid = 6,
    }
    
    /// <summary>
    /// Identifies the quantity kind for FormatUnit and ParseUnit. Those methods take a plain int,
    /// so a value cast from this enum must stay within 1 to 58.
    /// </summary>
    public enum UnitTypeConstants
    {
        igUnitDistance = 1,
        igUnitAngle = 2,
        igUnitMass = 3,
        igUnitTime = 4,
        igUnitTemperature = 5,
        igUnitElectricCharge = 6,
        igUnitLuminousIntensity = 7,
        igUnitAmountOfSubstance = 8,
        igUnitSolidAngle = 9,
        igUnitAngularAcceleration = 10,
        igUnitAngularMomentum = 11,
        igUnitAngularVelocity = 12,
        igUnitArea = 13,
        igUnitBodyForce = 14,
        igUnitCoefficientOfThermalExpansion = 15,
        igUnitDensity = 16,
        igUnitElectricalCapacitance = 17,
        igUnitElectricalConductance = 18,
        igUnitElectricalFieldStrength = 19,
        igUnitElectricalInductance = 20,
        igUnitElectricalPotential = 21,
        igUnitElectricalResistance = 22,
        igUnitEnergy = 23,
        igUnitEntropy = 24,
        igUnitFilmCoefficient = 25,
        igUnitForce = 26,
        igUnitForcePerArea = 27,
        igUnitForcePerDistance = 28,
        igUnitFrequency = 29,
        igUnitHeatCapacity = 30,
        igUnitHeatFluxPerArea = 31,
        igUnitHeatFluxPerDistance = 32,
        igUnitHeatSource = 33,
        igUnitIlluminance = 34,
        igUnitLinearAcceleration = 35,
        igUnitLinearPerAngular = 36,
        igUnitLinearVelocity = 37,
        igUnitLuminousFlux = 38,
        igUnitMagneticFieldStrength = 39,
        igUnitMagneticFlux = 40,
        igUnitMagneticFluxDensity = 41,
        igUnitMassFlowRate = 42,
        igUnitMassMomentOfInertia = 43,
        igUnitMassPerArea = 44,
        igUnitMassPerLength = 45,
        igUnitMomentum = 46,
        igUnitPerDistance = 47,
        igUnitPower = 48,
        igUnitQuantityOfElectricity = 49,
        igUnitRadiantIntensity = 50,
        igUnitRotationalStiffness = 51,
        igUnitSecondMomentOfArea = 52,
        igUnitThermalConductivity = 53,
        igUnitDynamicViscosity = 54,
        igUnitKinematicViscosity = 55,
        igUnitVolume = 56,
        igUnitVolumeFlowRate = 57,
        igUnitScalar = 58,
    }
    
    /// <summary>
    /// TypeLibType(16) and TypeLibVar(64) carry type library flags only. The numeric values 1 to 3
    /// are what the application receives.
    /// </summary>
    [TypeLibType(16)]
    public enum UpdateOptionConstants
    {
        [TypeLibVar(64)]
        igUpdateAutomatic = 1,
        [TypeLibVar(64)]
        igUpdateLinkOnSave = 2,
        [TypeLibVar(64)]
        igUpdateManual = 3,
    }
    
    public enum UseSymbolPreferencesConstant
    {
        /// <summary>
        /// The single member is -1, set apart from ordinary values that count up from 1.
        /// </summary>
        igUseSymbolPreferences = -1,
    }
    
    /// <summary>
    /// TypeLibType(4112) sets one more flag bit than the 4096 on the other interfaces in this file.
    /// </summary>
    [Guid("908B3820-55F7-11D0-B2C2-08003622D702")]
    [ComImport()]
    [TypeLibType(4112)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface UnitsOfMeasure
    {
        
        [DispId(3)]
        RAD2D.ObjectType Type
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
        
        /// <summary>
        /// Turns a value in database units into display text for the given unit type. The result is
        /// a BSTR and may be null if the call fails, since PreserveSig stops errors from being
        /// raised.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)(64))]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FormatUnit([In] int UnitType, [In] double DataBaseUnits);
        
        /// <summary>
        /// The reverse of FormatUnit: it parses text into database units. With PreserveSig set, a
        /// parse failure comes back without an exception, and UnitReturnCodeConstants lists the
        /// failure kinds.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)(64))]
        double ParseUnit([In] int UnitType, [MarshalAs(UnmanagedType.BStr)] [In] string InputUnits);
    }
}
