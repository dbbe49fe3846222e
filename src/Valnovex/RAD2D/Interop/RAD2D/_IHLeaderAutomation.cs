/*
 * Declares the managed binding for a COM interface to an annotation object. Through it, .NET code
 * reads and sets the object's terminator, free-space and connect points, start and connect
 * attachments, vertices, break-line options, and notation and graphic connections. It also exposes
 * the object's shared operations: copy, move, scale, rotate, transform, mirror, z-order and key
 * points. Because the interface is IUnknown-based, each call goes through the native vtable in
 * declaration order. That makes member order a binary contract, and reordering, inserting or
 * removing members would call the wrong native slots. Callers get an instance by casting a
 * runtime-callable wrapper to this type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.RAD2D
{

	/// <summary>
	/// This is the interface IID that the cast queries for, so it must match the native type
	/// library exactly.
	/// </summary>
	[Guid("65DF2F80-328F-11D0-A1F9-08003652D602")]
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface _IHLeaderAutomation
	{
		[DispId(1)]
		DimStyle Style
		{
			// InternalCall on a ComImport interface means the runtime supplies the body by
			// forwarding to the COM method. No managed implementation exists to change.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		/// <summary>
		/// The value 0x40 is TypeLibFuncFlags.FHidden. It only marks the member hidden in
		/// type-library metadata and does not change how the call is made.
		/// </summary>
		[TypeLibFunc((short)0x40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetTerminator([MarshalAs(UnmanagedType.IDispatch)][In] object TerminatorObj, [In] double x, [In] double y, [In] double z, [In] bool Keypoint);

		[TypeLibFunc((short)64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetTerminator([MarshalAs(UnmanagedType.IDispatch)] out object TerminatorObj, out double x, out double y, out double z, out bool Keypoint);

		[TypeLibFunc((short)0x40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetFreeSpacePoint([In] double x, [In] double y, [In] double z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x40)]
		void GetFreeSpacePoint(out double x, out double y, out double z);

		[TypeLibFunc((short)0x40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetConnect([MarshalAs(UnmanagedType.IDispatch)][In] object ConnectObject, [In] double x, [In] double y, [In] double z, [In] bool Keypoint);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x40)]
		void GetConnect([MarshalAs(UnmanagedType.IDispatch)] out object ConnectObj, out double x, out double y, out double z, out bool Keypoint);

		/// <summary>
		/// Unlike SetConnect, this sets only the connect coordinates and takes no object or
		/// keypoint flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetConnectPoint([In] double x, [In] double y, [In] double z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetConnectPoint(out double x, out double y, out double z);

		[DispId(28)]
		object Plane
		{
			[TypeLibFunc((short)0x40)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(29)]
		string Layer
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		/// <summary>
		/// The start object takes only x and y and also takes an attachment behavior.
		/// GetStartObject does not return that behavior, so read it back through the
		/// StartAttachmentBehavior property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetStartObject([MarshalAs(UnmanagedType.IDispatch)][In] object StartObject, [In] StartAttachmentBehaviorConstants StartAttachmentBehavior, [In] double x, [In] double y, [In] bool Keypoint);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetStartObject([MarshalAs(UnmanagedType.IDispatch)] out object StartObject, out double x, out double y, out bool Keypoint);

		/// <summary>
		/// This is read-only here, so the behavior can only be changed by calling SetStartObject
		/// again.
		/// </summary>
		[DispId(32)]
		StartAttachmentBehaviorConstants StartAttachmentBehavior
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The connect object follows the same pattern as the start object: two-dimensional
		/// coordinates here, with the behavior read back through ConnectAttachmentBehavior.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetConnectObject([MarshalAs(UnmanagedType.IDispatch)][In] object ConnectObject, [In] ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior, [In] double x, [In] double y, [In] bool Keypoint);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetConnectObject([MarshalAs(UnmanagedType.IDispatch)] out object ConnectObject, out double x, out double y, out bool Keypoint);

		[DispId(35)]
		ConnectAttachmentBehaviorConstants ConnectAttachmentBehavior
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetStartPoint([In] double x, [In] double y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetStartPoint(out double x, out double y);

		/// <summary>
		/// Tolerance carries [Optional] with no default value, so a C# caller that omits it passes
		/// 0.0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ModifyStartPoint([In] double x, [In] double y, [In] bool Keypoint, [In] bool disconnect, [Optional][In] double Tolerance);

		/// <summary>
		/// This matches ModifyStartPoint parameter for parameter but applies to the connect end,
		/// with the same 0.0 passed when Tolerance is omitted.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ModifyConnectPoint([In] double x, [In] double y, [In] bool Keypoint, [In] bool disconnect, [Optional][In] double Tolerance);

		[DispId(201)]
		object Application
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(202)]
		int index
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// C# cannot declare a named parameterized property, so the COM Name property appears as an
		/// indexer. RecurseFlag is marshalled as a VARIANT, and an omitted argument is passed as
		/// Type.Missing.
		/// </summary>
		[IndexerName("Name")]
		[DispId(200)]
		string this[[In] [Optional] [MarshalAs(UnmanagedType.Struct)] object RecurseFlag]
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		[DispId(204)]
		object Parent
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
		}

		[DispId(205)]
		ObjectType Type
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(206)]
		bool Visible
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(207)]
		int ZOrder
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Key is also a parameterized property, and a type can carry only one indexer. It is
		/// therefore declared as a plain get_Key method with SpecialName, and C# callers invoke it
		/// as a method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Key([In] [Optional] [MarshalAs(UnmanagedType.Struct)] object RecurseFlag);

		[DispId(209)]
		Document Document
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(210)]
		DependencyObjects Dependencies
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[DispId(211)]
		AssociativeSegmentedStyles DependentSegmentedStyles
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Copy();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Cut();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Delete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x40)]
		void Move([In] double XFrom, [In] double YFrom, [In] double XTo, [In] double YTo);

		/// <summary>
		/// Both scale and ScaleObject occupy their own vtable slots, and both must stay in this
		/// order even though their signatures are identical.
		/// </summary>
		[TypeLibFunc((short)0x40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void scale([In] double Factor);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x40)]
		void ScaleObject([In] double Factor);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x40)]
		void Rotate([In] double Angle, [In] double x, [In] double y);

		/// <summary>
		/// This overload passes an unmanaged pointer through unchanged, while the Transform method
		/// that follows passes a marshalled Transform interface.
		/// </summary>
		[TypeLibFunc((short)0x40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void _Transform([In] IntPtr transf);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x40)]
		void Transform([In] [MarshalAs(UnmanagedType.Interface)] Transform Transform);

		/// <summary>
		/// All four bounds are out values filled by one native call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Range(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum);

		/// <summary>
		/// Both distances are optional VARIANTs, so callers may omit either one. The result is
		/// returned as an IDispatch wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x40)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Duplicate([Optional][MarshalAs(UnmanagedType.Struct)][In] object XDistance, [Optional][In] [MarshalAs(UnmanagedType.Struct)] object YDistance);

		/// <summary>
		/// The copy flag is an optional VARIANT, and omitting it passes Type.Missing. The mirrored
		/// result is returned as IDispatch.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x40)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object Mirror([In] double X1, [In] double Y1, [In] double X2, [In] double Y2, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object BooleanCopyFlag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void BringToFront();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void BringForward();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendToBack();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SendBackward();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Select();

		[DispId(301)]
		int KeyPointCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// KeyPointCount is the companion count for iterating key points with this method. It
		/// returns the point and its classifications together.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetKeyPoint([In] int index, out double x, out double y, out double z, out KeyPointType KeyPointType, out HandleType HandleType);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetKeyPoint([In] int index, [In] double x, [In] double y, [In] double z);

		/// <summary>
		/// The value 0x1 is TypeLibFuncFlags.FRestricted. This variant takes an IDispatch handler,
		/// while _SetCOMKeyPointHandler takes the handler as raw IUnknown.
		/// </summary>
		[TypeLibFunc((short)0x1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetKeyPointHandler([In] [MarshalAs(UnmanagedType.IDispatch)] object KeyPointHandler);

		[TypeLibFunc((short)0x1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void _SetCOMKeyPointHandler([In] [MarshalAs(UnmanagedType.IUnknown)] object pKeyPointHandler);

		[DispId(405)]
		double BreakLineDistance
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(406)]
		bool BreakLine
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Both accessors are marked hidden individually, while the property itself carries no
		/// flag.
		/// </summary>
		[DispId(407)]
		bool BreakLineDirection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc((short)0x40)]
			get;
			[TypeLibFunc((short)0x40)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(408)]
		bool Leader
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(403)]
		int VertexCount
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// In COM interop, array parameters marshal as SAFEARRAY by default. The vertex count is
		/// returned alongside the flat coordinate array rather than derived from it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetVertices(out int VertexCount, out double[] Vertices);

		/// <summary>
		/// The array is passed by ref, so the callee receives a reference to the caller's array
		/// variable rather than just its contents.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetVertices([In] int VertexCount, [In] ref double[] Vertices);

		/// <summary>
		/// Unlike x and y, z is declared ref rather than out, so C# requires the caller to assign
		/// it before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void GetVertex([In] int index, out double x, out double y, [In] ref double z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetVertex([In] int index, [In] double x, [In] double y, [In] double z);

		/// <summary>
		/// InsertVertex places a point at an index, while AddVertex takes no index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void InsertVertex([In] int index, [In] double x, [In] double y, [In] double z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void AddVertex([In] double x, [In] double y, [In] double z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void RemoveVertex([In] int index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x1)]
		void _InsertVertexByPoint([In] double x, [In] double y, [In] double z);

		[TypeLibFunc((short)0x1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void _RemoveVertexByPoint([In] double x, [In] double y, [In] double z);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x1)]
		void _PositionAnnotation([In] double x, [In] double y, [In] double z, [In] int Keystate);

		[TypeLibFunc((short)0x1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void _ModifyAnnotation([In] double x, [In] double y, [In] double z, [In] uint index, [In] int Keystate);

		/// <summary>
		/// The index comes back as uint, the same type that _ModifyAnnotation accepts for its index
		/// parameter.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc((short)0x1)]
		void _GetComponentIndex([In] double x, [In] double y, [In] double z, out uint index);

		[DispId(420)]
		BreakLineAxisLockConstants BreakLineAxisLock
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(421)]
		HorizontalBreakLineDirectionConstants HorizontalBreakLineDirection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(422)]
		bool StartObjectAttachmentLock
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(423)]
		bool ConnectObjectAttachmentLock
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// The behavior is exposed as a raw int, while the connection type next to it uses an enum.
		/// </summary>
		[DispId(424)]
		int NotationConnectionBehavior
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(425)]
		ConnectionTypeConstants NotationConnectionType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(426)]
		object NotationConnectionObject
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// This pair reads and writes the notation connection point in two dimensions, separately
		/// from NotationConnectionObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void NotationConnectionGetPoint(out double x, out double y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void NotationConnectionSetPoint([In] double x, [In] double y);

		/// <summary>
		/// The graphic connection group mirrors the notation group member for member: behavior,
		/// type, object, point and keypoint ID.
		/// </summary>
		[DispId(429)]
		int GraphicConnectionBehavior
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(430)]
		ConnectionTypeConstants GraphicConnectionType
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(431)]
		object GraphicConnectionObject
		{
			[return: MarshalAs(UnmanagedType.IDispatch)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			[param: MarshalAs(UnmanagedType.IDispatch)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GraphicConnectionGetPoint(out double x, out double y);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void GraphicConnectionSetPoint([In] double x, [In] double y);

		/// <summary>
		/// The keypoint ID is a plain int, and neither its range nor its relation to GetKeyPoint
		/// indices is expressed in these declarations.
		/// </summary>
		[DispId(434)]
		int GraphicConnectionKeypointID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(435)]
		int NotationConnectionKeypointID
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}
}
