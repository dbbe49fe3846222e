/*
 * Declares the constants and dispatch interfaces through which managed code calls the drawing
 * engine's COM objects. Every member body is supplied by the runtime's COM interop, and each call
 * is forwarded by dispatch ID. Variable exposes a named formula with its unit type, numeric value
 * and formatted text. UnitsOfMeasure converts between strings and database-unit doubles for a unit
 * type given as an int. Transform defines and combines matrices, while TransformServices moves,
 * rotates, scales, reflects and substitutes geometry objects passed as IDispatch or as VARIANT
 * arrays.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace Valnovex.RAD2D.Interop.RAD2D
{
	#region Enumerations

	/// <summary>
	/// Codes start at 1, so no member equals 0; a value of 0 cast to this enum matches none of the
	/// names.
	/// </summary>
	public enum UnitReturnCodeConstants
	{
		igParseFailure = 1,
		igParsePosition = 2,
		igParseUnknownUnit = 3,
		igParseSyntax = 4,
		igParseOutOfRange = 5,
		igInvalidTypeid = 6
	}

	/// <summary>
	/// Values run without gaps from 1 to 58. UnitsOfMeasure takes its unit type as an int, so a
	/// caller casts: for example, (int)UnitTypeConstants.igUnitAngle passes 2. Variable.UnitsType
	/// uses the enum directly. Renumbering a member changes what the engine receives.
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
		igUnitScalar = 58
	}

	/// <summary>
	/// The type and all three members carry hidden flags, so type library browsers omit them, but
	/// the values stay usable from managed code.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum UpdateOptionConstants
	{
		[TypeLibVar(TypeLibVarFlags.FHidden)] igUpdateAutomatic = 1,
		[TypeLibVar(TypeLibVarFlags.FHidden)] igUpdateLinkOnSave = 2,
		[TypeLibVar(TypeLibVarFlags.FHidden)] igUpdateManual = 3
	}

	/// <summary>
	/// The three values are numbered explicitly from 1 to 3, so none of them is 0.
	/// </summary>
	public enum ValidateLocatedObjectConstants
	{
		igMoveLocate = 1,
		igPauseLocate = 2,
		igFenceLocate = 3
	}

	/// <summary>
	/// No explicit values, so numbering starts at 0: igUINONE is 0, igUISELECTSET is 1, and so on
	/// up to igUIRECENTFILE at 7. Inserting a member in the middle would shift every later value
	/// the engine sees.
	/// </summary>
	public enum UIActiveTypeConstants
	{
		igUINONE,
		igUISELECTSET,
		igUIDOCUMENT,
		igUIEDITOBJECT,
		igUINOSELECTSET,
		igUICUSTOM,
		igUITOOLBAR,
		igUIRECENTFILE
	}

	/// <summary>
	/// Holds a single member with value -1; as with any enum, other int values can still be cast to
	/// this type.
	/// </summary>
	public enum UseSymbolPreferencesConstant
	{
		igUseSymbolPreferences = -1
	}
	#endregion

	#region Interface Declarations

	/// <summary>
	/// DefaultMember names _Name, whose DispId 0 is the COM default-value slot, so a late-bound
	/// caller that reads the object's default value gets that string. Members are reached only by
	/// DispId through IDispatch, so each DispId must match the engine's numbering.
	/// </summary>
	[DefaultMember("_Name")]
	[Guid("2D66FA02-205B-11D0-A1F4-08003652D602")]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Variable
	{
		[DispId(1)]
		string Name
		{
			// BStr marshaling converts between a .NET string and a COM BSTR for both the getter's
			// return value and the setter's parameter.
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(2)]
		UnitTypeConstants UnitsType
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		/// <summary>
		/// Formula is text, Value (DispId 4) is a double, and FormattedValue (DispId 6) is a
		/// string. All three are separate properties at the COM level.
		/// </summary>
		[DispId(3)]
		string Formula
		{
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		[DispId(0)]
		string _Name
		{
			[DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// A plain double crosses without any MarshalAs, so it travels as an 8-byte floating value
		/// in both directions.
		/// </summary>
		[DispId(4)]
		double Value
		{
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		[DispId(5)]
		VariablePropertiesConstants Properties
		{
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		[DispId(6)]
		string FormattedValue
		{
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// Like Type on the other interfaces, this is declared with a setter as well as a getter;
		/// each call goes through its own DispId.
		/// </summary>
		[DispId(7)]
		ObjectType Type
		{
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		/// <summary>
		/// Delete takes no arguments and returns nothing, so any effect is visible only through
		/// later calls to the engine.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		void Delete();
		/// <summary>
		/// GetRange passes all three arguments by reference so the engine can write back the low
		/// bound, the condition and the high bound into the caller's variables. Condition is a
		/// plain int, not tied to any enum here.
		/// </summary>
		[DispId(9)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void GetRange([MarshalAs(UnmanagedType.BStr)] ref string LowValue, ref int Condition, [MarshalAs(UnmanagedType.BStr)] ref string HighValue);
		/// <summary>
		/// SetRange takes the same three values by value and in the same order as GetRange, so
		/// values read by one call can be passed to the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(10)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		void SetRange([MarshalAs(UnmanagedType.BStr)] string LowValue, int Condition, [MarshalAs(UnmanagedType.BStr)] string HighValue);
	}

	/// <summary>
	/// The DefineBy methods take their input as doubles or engine interfaces. Duplicate, Multiply
	/// and GetInverse hand back Transform interface pointers. Get4x4Matrix and Set4x4Matrix
	/// exchange the raw matrix as a VARIANT.
	/// </summary>
	[Guid("C5641051-B435-11D1-B21F-080036E07F02")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Transform
	{
		/// <summary>
		/// IsValid, HasRotation, HasReflection and IsInvertible are all declared with setters as
		/// well as getters, and they are dispatched by DispIds 1 to 4.
		/// </summary>
		[DispId(1)]
		bool IsValid
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		[DispId(2)]
		bool HasRotation
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		[DispId(3)]
		bool HasReflection
		{
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		[DispId(4)]
		bool IsInvertible
		{
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		[DispId(5)]
		ObjectType Type
		{
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		/// <summary>
		/// The 2D variants take only x and y, whereas DefineByMove, DefineByScale and
		/// DefineByMirror at DispIds 10, 12 and 13 add a z component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		void DefineByMove2d(double dx, double dy);
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void DefineByRotate2d(double Angle, double x, double y);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(8)]
		void DefineByScale2d(double scale, double x, double y);
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void DefineByMirror2d([MarshalAs(UnmanagedType.Interface)] LineGeometry2d line);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(10)]
		void DefineByMove(double dx, double dy, double dz);
		/// <summary>
		/// The pivot coordinates x, y and z are optional object parameters marshaled as VARIANT, so
		/// a caller may omit them or pass any boxed numeric type. DefineByRotate2d, by contrast,
		/// requires double pivot coordinates.
		/// </summary>
		[DispId(11)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void DefineByRotate(double Angle, [MarshalAs(UnmanagedType.Interface)] Vector Vector, [Optional, MarshalAs(UnmanagedType.Struct)] object x, [Optional, MarshalAs(UnmanagedType.Struct)] object y, [Optional, MarshalAs(UnmanagedType.Struct)] object z);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(12)]
		void DefineByScale(double scale, double x, double y, double z);
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void DefineByMirror([MarshalAs(UnmanagedType.Interface)] Vector normal, double x, double y, double z);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(14)]
		void DefineByIsometricView(IsometricViewConstants view);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(15)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Transform Duplicate();
		/// <summary>
		/// Multiply takes the second transform as an interface pointer and returns a Transform.
		/// This interface does not state whether xform2 is applied before or after the receiver.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(16)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Transform Multiply([MarshalAs(UnmanagedType.Interface)] Transform xform2);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(17)]
		bool IsEqual([MarshalAs(UnmanagedType.Interface)] Transform xform2);
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(18)]
		Transform GetInverse();
		/// <summary>
		/// The matrix crosses as a VARIANT passed by reference, so the caller passes an object
		/// variable and reads back what the engine stores in it. Set4x4Matrix takes the same kind
		/// of VARIANT by value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(19)]
		void Get4x4Matrix([MarshalAs(UnmanagedType.Struct)] ref object matrix);
		[DispId(20)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void Set4x4Matrix([MarshalAs(UnmanagedType.Struct)] object matrix);
	}

	/// <summary>
	/// The interface is hidden in the type library but still dispatchable from managed code. Both
	/// of its methods take the unit type as a raw int rather than as UnitTypeConstants.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("908B3820-55F7-11D0-B2C2-08003622D702")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
	[ComImport()]
	public interface UnitsOfMeasure
	{
		/// <summary>
		/// FormatUnit takes a double in database units and returns a BSTR. ParseUnit takes a BSTR
		/// and returns a double. Both carry the hidden flag but remain callable.
		/// </summary>
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		string FormatUnit(int UnitType, double DataBaseUnits);
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		double ParseUnit(int UnitType, [MarshalAs(UnmanagedType.BStr)] string InputUnits);
		[DispId(3)]
		ObjectType Type
		{
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
	}

	/// <summary>
	/// DispIds are not in declaration order: Type is 11, while the methods use 1 to 10 and 12 to
	/// 14. Calls route by these numbers, not by position, so reordering members is harmless but
	/// changing a DispId is not.
	/// </summary>
	[ComImport()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("7953C91C-9324-11D5-BA71-0050DAC52874")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	public interface TransformServices
	{
		[DispId(11)]
		ObjectType Type
		{
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}
		/// <summary>
		/// Single-geometry methods pass the object as IDispatch marked [In], so nothing is
		/// marshaled back to the caller. The keypoint variants add an int index alongside the same
		/// coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(1)]
		void TranslateGeometry([In, MarshalAs(UnmanagedType.IDispatch)] object Geometry, [In] double x, [In] double y);
		/// <summary>
		/// The array is marshaled as a VARIANT and its element count travels separately in
		/// ArraySize, so the caller keeps the two consistent. The parameters carry no [In] marks,
		/// but by-value parameters are in-only by default.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void TranslateGeometries(int ArraySize, [MarshalAs(UnmanagedType.Struct)] object GeometryArray, double x, double y);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void TranslateKeypoint([In, MarshalAs(UnmanagedType.IDispatch)] object Geometry, [In] int index, [In] double x, [In] double y);
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void RotateGeometry([In, MarshalAs(UnmanagedType.IDispatch)] object Geometry, [In] double Angle, [In] double x, [In] double y);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(5)]
		void RotateGeometries([In] int ArraySize, [In, MarshalAs(UnmanagedType.Struct)] object GeometryArray, [In] double Angle, [In] double x, [In] double y);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(6)]
		void RotateKeypoint([In, MarshalAs(UnmanagedType.IDispatch)] object Geometry, [In] int index, [In] double Angle, [In] double x, [In] double y);
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(7)]
		void ScaleGeometry([In, MarshalAs(UnmanagedType.IDispatch)] object Geometry, [In] double scale, [In] double x, [In] double y);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void ScaleGeometries([In] int ArraySize, [In, MarshalAs(UnmanagedType.Struct)] object GeometryArray, [In] double scale, [In] double x, [In] double y);
		/// <summary>
		/// Evaluate and Clear take no arguments and return nothing, so their effect exists only in
		/// the engine-side object.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void Evaluate();
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void Clear();
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(12)]
		void SubstituteGeometry([In, MarshalAs(UnmanagedType.IDispatch)] object realGeom, [In, MarshalAs(UnmanagedType.IDispatch)] object tempGeom);
		/// <summary>
		/// The real and temporary arrays each carry their own count, so at the interface level
		/// realArraySize and tempArraySize are independent values.
		/// </summary>
		[DispId(13)]
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		void SubstituteGeometries([In] int realArraySize, [In, MarshalAs(UnmanagedType.Struct)] object realGeomArray, [In] int tempArraySize, [In, MarshalAs(UnmanagedType.Struct)] object tempGeomArray);
		/// <summary>
		/// The reflection axis is passed as an IDispatch object rather than as coordinates, unlike
		/// Transform.DefineByMirror2d, which takes a line geometry interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(14)]
		void ReflectGeometries([In] int ArraySize, [In, MarshalAs(UnmanagedType.Struct)] object GeometryArray, [In, MarshalAs(UnmanagedType.IDispatch)] object Axis);
	}

	#endregion
}
