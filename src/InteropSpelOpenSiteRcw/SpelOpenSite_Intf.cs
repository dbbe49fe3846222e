/*
 * Declares the COM types through which the host calls the two controls. The dual interfaces
 * _ucOpenPlant and _ucOpenSite carry the calls. The control classes ucOpenPlantClass and
 * ucOpenSiteClass expose those calls and name their event source interfaces. The hidden
 * ucOpenSite___v0 adds read access to the last error, the connection details, the INI path, the
 * site server and the cancel flag, plus a settable help file. Every call is dispatched by DispId,
 * so a class member and its interface member must carry the same number, for example 1610809351
 * for ShowOpenPlant on both _ucOpenSite and ucOpenSiteClass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace InteropSpelOpenSiteRcw
{
	/// <summary>
	/// Values are 0, 1 and 2 in declaration order, and COM passes them as that integer, so
	/// reordering the members changes their meaning.
	/// </summary>
	[Guid("B17F791E-56C2-41FD-85B9-D6D1C80434A4")]
	public enum SpmDbTypes : int
	{
		DbTypeNone,
		DbTypeSqlServer,
		DbTypeOracle
	}

	[ComImport]
	[Guid("3FF17EC1-ABBD-4ABB-B491-EC4132BC1BDD")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface _ucOpenPlant
	{
		/// <summary>
		/// All three arguments are optional and passed in and out, so the control may write back
		/// into them; the result comes back as a COM interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Valnovex.BELTEVIK.ConnectionInfos ShowOpenPlant(
			[In, Out, 
			Optional]
			ref short appType,
			[MarshalAs(UnmanagedType.BStr), 
			In, Out, 
			Optional]
			ref string helpFile,
			[In, Out, 
			Optional]
			ref bool showProjects);

		/// <summary>
		/// Read-only text of the last error.
		/// </summary>
		[DispId(1745027072)]
		string LastErrorMessage
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027072)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}

	[ComImport]
	[ComConversionLoss]
	[Guid("159836F2-CE52-4C62-A7FC-785A97B4B181")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface _ucOpenSite
	{
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();

		/// <summary>
		/// Returns a bool; the optional IniPath goes in and may come back changed.
		/// </summary>
		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ShowOpenPlant(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out, 
			Optional]
			ref string IniPath);

		/// <summary>
		/// Unlike ShowOpenPlant, IniPath here is required.
		/// </summary>
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ShowOpenSiteINI(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string IniPath);

		/// <summary>
		/// StrError is in and out so the control can hand back an error text next to the bool
		/// result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		bool WriteActiveIniPath(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string IniPathName,
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string StrError);
	}

	/// <summary>
	/// ComSourceInterfaces takes a null-separated list of event interface names ending in a double
	/// null; here it names only __ucOpenPlant.
	/// </summary>
	[Guid("E6D03D33-6308-4A65-B6B6-F526E7BFA934")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FControl)]
	[ComSourceInterfaces("InteropSpelOpenSiteRcw.__ucOpenPlant\0\0")]
	public class ucOpenPlantClass : _ucOpenPlant, ucOpenPlant, __ucOpenPlant_Event
	{
		/// <summary>
		/// Declared extern with InternalCall, so the runtime routes the call to the COM object by
		/// DispId 1610809345.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Valnovex.BELTEVIK.ConnectionInfos ShowOpenPlant(
			[In, Out, Optional]
			ref short appType, 
			[MarshalAs(UnmanagedType.BStr), 
			In, Out, 
			Optional]
			ref string helpFile, 
			[In, Out, Optional]
			ref bool showProjects);

		[DispId(1745027072)]
		public virtual extern string LastErrorMessage
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027072)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}

	[Guid("99655440-CD9B-43AD-A67C-4886A34E6493")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FControl)]
	[ComConversionLoss]
	[ComImport]
	[ComSourceInterfaces("InteropSpelOpenSiteRcw.__ucOpenSite\0\0")]
	public class ucOpenSiteClass : _ucOpenSite, ucOpenSite, __ucOpenSite_Event
	{
		/// <summary>
		/// DispIds 1610809350 to 1610809355 match the ones on _ucOpenSite.
		/// </summary>
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		public virtual extern bool ShowOpenPlant(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out, 
			Optional]
			ref string IniPath);

		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool ShowOpenSiteINI(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string IniPath);

		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool WriteActiveIniPath(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string IniPathName,
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string StrError);
	}

	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[Guid("515788F9-0F08-41D4-8E28-FA9530FB67B6")]
	[ComConversionLoss]
	[ComImport]
	public interface ucOpenSite___v0
	{
		/// <summary>
		/// Placeholder that keeps the following members on the vtable slots the COM interface
		/// expects; it is not meant to be called.
		/// </summary>
		[SpecialName]
		void _VtblGap7_482();

		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Reset();

		/// <summary>
		/// Read-only text of the last error.
		/// </summary>
		[DispId(1745027077)]
		string LastErrorMessage
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027077)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(1745027076)]
		Valnovex.BELTEVIK.ConnectionInfos ConnInfos
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(1745027076)]
			get;
		}

		[DispId(1745027075)]
		string IniFilePath
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(1745027075)]
			get;
		}

		[DispId(1745027074)]
		string SiteServer
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027074)]
			get;
		}

		/// <summary>
		/// The only property here with a setter; the value is passed in as a BStr.
		/// </summary>
		[DispId(1745027073)]
		string helpFile
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1745027073)]
			get;
			[DispId(1745027073)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(1610809351)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool ShowOpenPlant(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out, 
			Optional]
			ref string IniPath);

		/// <summary>
		/// Setter exposed as a plain method that takes the bool by reference.
		/// </summary>
		[DispId(1745027072)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void set_OldINIFile(
			[In, Out]
			ref bool value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		bool ShowOpenSiteINI(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string IniPath);

		[DispId(1610809355)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool WriteActiveIniPath(
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string IniPathName,
			[MarshalAs(UnmanagedType.BStr), 
			In, Out]
			ref string StrError);

		/// <summary>
		/// Marshalled as a VARIANT, so the caller gets a boxed value and must test or cast its
		/// type.
		/// </summary>
		[DispId(1745027084)]
		object UserCanceledOpenSite
		{
			[DispId(1745027084)]
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}

	/// <summary>
	/// The plant control's event source; it declares no events.
	/// </summary>
	[ComImport]
	[Guid("3F663D11-B487-4470-89F4-21218FDC8ECA")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface __ucOpenPlant
	{
}

	[ComVisible(false)]
	[ComEventInterface(typeof(__ucOpenPlant), typeof(__ucOpenPlant_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __ucOpenPlant_Event
	{
	}

	[ComImport]
	[Guid("3FF17EC1-ABBD-4ABB-B491-EC4132BC1BDD")]
	[CoClass(typeof(ucOpenPlantClass))]
	public interface ucOpenPlant : _ucOpenPlant, __ucOpenPlant_Event
	{
	}

	/// <summary>
	/// The site control's event source; it declares no events.
	/// </summary>
	[ComImport]
	[Guid("E1479153-BF17-40C3-B9D5-E822C78BA3A4")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface __ucOpenSite
	{
	}

	[ComVisible(false)]
	[ComEventInterface(typeof(__ucOpenSite), typeof(__ucOpenSite_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __ucOpenSite_Event
	{
	}

	[ComImport]
	[ComConversionLoss]
	[Guid("159836F2-CE52-4C62-A7FC-785A97B4B181")]
	[CoClass(typeof(ucOpenSiteClass))]
	public interface ucOpenSite : _ucOpenSite, __ucOpenSite_Event
	{
	}
}
