/*
 * Declares COM automation types for a drawing application: integer enums for document access, open
 * actions, status, type, drag-drop events, grid spacing and line styles, plus IDispatch interfaces
 * for document collections, document windows, drawing objects and a 2D dynamics display. Every
 * interface is late-bound, so each call is sent through IDispatch by its DispId, and those numbers
 * must match the server's. Warning 1591 (missing XML documentation) is turned off here and
 * restored after the namespace.
 */
#pragma warning disable 1591

namespace Valnovex.RAD2D.Interop.RAD2D
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// DocumentAccess
	/// </summary>
	public enum DocumentAccess
	{
		/// <summary>
		/// No values are given, so these members are 0, 1 and 2, the integers the server receives.
		/// </summary>
		igReadWrite,
		igReadOnly,
		igReadExclusive,
	}

	/// <summary>
	/// DocumentOpenActionConstants
	/// </summary>
	public enum DocumentOpenActionConstants
	{
		/// <summary>
		/// Numbering starts at 1 and the later members count up to 5; zero has no name, so
		/// default(DocumentOpenActionConstants) matches no member.
		/// </summary>
		igCreatedDocument = 1,
		igOpenedDocument,
		igOpenedLinkedDocument,
		igOpenedEmbeddedDocument,
		igEditInPlaceEmbeddedDocument,
	}

	/// <summary>
	/// DocumentStatus
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public enum DocumentStatus
	{
		/// <summary>
		/// Each member and the enum itself carry the FHidden type-library flag; the values are
		/// still 0 to 4.
		/// </summary>
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		igStatusAvailable,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		igStatusInWork,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		igStatusInReview,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		igStatusReleased,
		[TypeLibVar(TypeLibVarFlags.FHidden)]
		igStatusBaselined,
	}

	/// <summary>
	/// DocumentTypeConstants
	/// </summary>
	public enum DocumentTypeConstants
	{
		/// <summary>
		/// Only 1 and 4 are named; 2 and 3 have no member, though a cast can still produce them.
		/// </summary>
		igNativeDocument = 1,
		igRADDocument = 4,
	}

	/// <summary>
	/// DocumentWindows
	/// </summary>
	[ComImportAttribute]
	[GuidAttribute("93B0AE65-26C1-11D0-9DB5-08003642D202")]
	[TypeLibTypeAttribute((short)TypeLibTypeFlags.FDispatchable)]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DocumentWindows
	{
		/// <summary>
		/// DispId -4 is the standard DISPID_NEWENUM slot through which an automation server hands
		/// out its enumerator; this interface does not extend IEnumerable, so foreach cannot be
		/// used on it directly.
		/// </summary>
		[DispIdAttribute(-4)] object _NewEnum { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(-4)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(-4)] set; }
		[DispIdAttribute(1)] object Application { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)] set; }
		[DispIdAttribute(2)] int Count { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)] set; }
		/// <summary>
		/// Parent is declared as a Document here, while the same DispId 3 on Documents is a plain
		/// object.
		/// </summary>
		[DispIdAttribute(3)] Document Parent { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(3)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(3)] set; }
		/// <summary>
		/// The indexer and get__Item reach the server through different DispIds, 4 and 0; DispId 0
		/// is the default-member slot that automation clients use for bare indexing.
		/// </summary>
		[DispIdAttribute(4)] object this[int index] { [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(4)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get; }
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispIdAttribute(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get__Item(int index);
	}


	/// <summary>
	/// Documents
	/// </summary>
	[ComImportAttribute]
	[GuidAttribute("93B0AE63-26C1-11D0-9DB5-08003642D202")]
	[TypeLibTypeAttribute((short)TypeLibTypeFlags.FDispatchable)]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Documents
	{
		[DispIdAttribute(-4)] object _NewEnum { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(-4)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(-4)] set; }
		[DispIdAttribute(1)] object Application { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)] set; }
		[DispIdAttribute(2)] int Count { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)] set; }
		[DispIdAttribute(3)] object Parent { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(3)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(3)] set; }
		/// <summary>
		/// All three parameters are optional VARIANTs (UnmanagedType.Struct on object), so callers
		/// may leave out any of them.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(4)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document Add(
			[Optional] [MarshalAs(UnmanagedType.Struct)] object unused,
			[Optional] [MarshalAs(UnmanagedType.Struct)] object templateFile,
			[Optional] [MarshalAs(UnmanagedType.Struct)] object Visible);
		/// <summary>
		/// fileName is passed as a BSTR, and Visible is an optional VARIANT.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(5)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document Open([MarshalAs(UnmanagedType.BStr)] string fileName,
			[Optional] [MarshalAs(UnmanagedType.Struct)] object Visible);
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(6)]
		void Close();
		/// <summary>
		/// The index is marshalled as a VARIANT, so the caller chooses its type and the server
		/// interprets it.
		/// </summary>
		[DispIdAttribute(7)] Document this[[MarshalAs(UnmanagedType.Struct)] object index] { [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(7)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get; }
		/// <summary>
		/// Same lookup as the indexer above, but through the default DispId 0 rather than DispId 7.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispIdAttribute(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Document get__Item([MarshalAs(UnmanagedType.Struct)] object index);
	}

	/// <summary>
	/// DragDropEventConstants
	/// </summary>
	public enum DragDropEventConstants
	{
		/// <summary>
		/// Explicit start at 1 gives igDragOver 2, igDragLeave 3 and igDrop 4.
		/// </summary>
		igDragEnter = 1,
		igDragOver,
		igDragLeave,
		igDrop,
	}

	/// <summary>
	/// DrawingObjects
	/// </summary>
	[ComImportAttribute]
	[GuidAttribute("A02B9751-17BD-11D0-97CE-080036CAF901")]
	[TypeLibTypeAttribute((short)TypeLibTypeFlags.FDispatchable)]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DrawingObjects : System.Collections.IEnumerable
	{
		/// <summary>
		/// Because this interface extends IEnumerable, the interop layer can serve GetEnumerator
		/// from DISPID_NEWENUM, so foreach works on DrawingObjects.
		/// </summary>
		[DispIdAttribute(-4)] object _NewEnum { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(-4)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(-4)] set; }
		[DispIdAttribute(1)] object Application { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(1)] set; }
		[DispIdAttribute(2)] int Count { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(2)] set; }
		[DispIdAttribute(3)] object Parent { [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(3)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispIdAttribute(3)] set; }
		/// <summary>
		/// Items come back as IDispatch objects with no declared interface, so callers must cast or
		/// use late binding on them.
		/// </summary>
		[DispIdAttribute(4)] object this[[MarshalAs(UnmanagedType.Struct)] object index] { [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(4)]
			[return: MarshalAs(UnmanagedType.IDispatch)]
			get; }
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), SpecialName, DispIdAttribute(0)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		object get__Item([MarshalAs(UnmanagedType.Struct)] object index);
	}

	/// <summary>
	/// DynamicGridSpacingConstants
	/// </summary>
	public enum DynamicGridSpacingConstants
	{
		/// <summary>
		/// Implicit values 0, 1 and 2, in the order listed.
		/// </summary>
		igDynamicGridFine,
		igDynamicGridNormal,
		igDynamicGridCoarse,
	}

	/// <summary>
	/// DynamicsDisplay2d
	/// </summary>
	[ComImportAttribute]
	[GuidAttribute("8E0B97C3-01CF-11D1-BB48-080036FCDC02")]
	[TypeLibTypeAttribute((short)TypeLibTypeFlags.FDispatchable)]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DynamicsDisplay2d
	{
		/// <summary>
		/// Type uses DispId 8, one above the last method, so the ids 1 to 8 on this interface do
		/// not clash.
		/// </summary>
		[DispId(8)] ObjectType Type { [MethodImplAttribute(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImplAttribute(MethodImplOptions.InternalCall), DispId(8)] set; }
		int Priority { get; }
		/// <summary>
		/// SetWindow takes the target sheet window as a COM interface pointer rather than as
		/// IDispatch.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(1)]
		void SetWindow([MarshalAs(UnmanagedType.Interface)] SheetWindow Window);
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(2)]
		void Clear();
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(3)]
		void EndAdd();
		/// <summary>
		/// The geometry is passed as a raw IDispatch object, and the three enums travel as plain
		/// integers; since arguments are sent by position, reordering these parameters changes
		/// which value the server receives.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(4)]
		void AddGeometry([MarshalAs(UnmanagedType.IDispatch)] object GeometryObj, ColorConstants Color, DynamicsLineWeightConstants Weight, DynamicsLineStyleConstants LineStyle);
		/// <summary>
		/// x and y are doubles, the picture is a stdole StdPicture interface, and the four trailing
		/// arguments are optional VARIANTs that may be left out.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(5)]
		void AddImage(double x, double y, [MarshalAs(UnmanagedType.Interface)] stdole.StdPicture Image, BitmapJustificationConstants Justification, 
			[Optional] [MarshalAs(UnmanagedType.Struct)] object ImageMask,
			[Optional] [MarshalAs(UnmanagedType.Struct)] object TransparentColor,
			[Optional] [MarshalAs(UnmanagedType.Struct)] object ForeColor,
			[Optional] [MarshalAs(UnmanagedType.Struct)] object BackColor);
		/// <summary>
		/// Thirteen positional arguments, the last of them an optional VARIANT; the position of
		/// each one decides what the server reads, so the declared order must not change.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(6)]
		void AddText(double x, double y, double Angle,
			[MarshalAs(UnmanagedType.BStr)] string Text, [MarshalAs(UnmanagedType.BStr)] string fontname, double Size,
			bool IsBold, bool IsItalic, bool IsUnderlined,
			ColorConstants Color, TextHorizontalJustificationConstants HorizontalJustification,
			TextVerticalJustificationConstants VerticalJustification, 
			[Optional] [MarshalAs(UnmanagedType.Struct)] object UsePaperUnitStyle);
		/// <summary>
		/// Places a handle at (x, y); its look comes from HandleStyleConstants.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispIdAttribute(7)]
		void AddHandle(double x, double y, HandleStyleConstants Style);
	}

	/// <summary>
	/// DynamicsLineStyleConstants
	/// </summary>
	public enum DynamicsLineStyleConstants
	{
		/// <summary>
		/// Implicit values: solid is 0 and dashed is 1.
		/// </summary>
		igDynamicsLineStyleSolid,
		igDynamicsLineStyleDashed,
	}

	/// <summary>
	/// DynamicsLineWeightConstants
	/// </summary>
	public enum DynamicsLineWeightConstants
	{
		/// <summary>
		/// Implicit values 0, 1 and 2, from thin to heavy.
		/// </summary>
		igDynamicsLineWeightThin,
		igDynamicsLineWeightThick,
		igDynamicsLineWeightHeavy,
	}

}
#pragma warning restore 1591
