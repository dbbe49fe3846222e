/*
 * Declares the COM types the wrapper uses. AxigCommand forwards its members by the DispIds of the
 * _DCommand dispatch interface, and the event sink implements _DCommandEvents.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.RAD2D.Interop.MacroControls.I2dcmctl
{
	#region Enums

    /// <summary>
    /// Value set for OnEditOwnerChange and OnEnvironmentChange.
    /// </summary>
    [Guid("2FE1FD40-76FD-11D1-9F64-080036944303")]
    public enum CommandConstants
	{
        igCommandContinue = 0,
        igCommandTerminate = 1,
	}

	#endregion

	#region Interfaces

	[ComImport()]
	[Guid("2FE1FD41-76FD-11D1-9F64-080036944303")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DCommand
	{
		[DispId(1)]
		object Application
		{
			// Application and Command are marshaled as IDispatch in both directions.
			[return:MarshalAs(UnmanagedType.IDispatch)]
			get;
			[param: MarshalAs(UnmanagedType.IDispatch)]
			set;
		}
		[DispId(2)]
		object Command
		{
			[return:MarshalAs(UnmanagedType.IDispatch)]
			get;
			[param: MarshalAs(UnmanagedType.IDispatch)]
			set;
		}
		[DispId(3)]
		bool Done
		{
			get;
			set;
		}
		[DispId(4)]
		int hWndForm
		{
			get;
			set;
		}
		[DispId(5)]
		CommandConstants OnEditOwnerChange
		{
			get;
			set;
		}
		[DispId(6)]
		CommandConstants OnEnvironmentChange
		{
			get;
			set;
		}
		[DispId(7)]
		string CmdLineArgs
		{
			[return:MarshalAs(UnmanagedType.BStr)]
			get;
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(10)]
		bool CommandControlsUndo
		{
			get;
			set;
		}

		[DispId(8)]
		void BeginUndoTransaction([MarshalAs(UnmanagedType.BStr)] string TransactionName);
		/// <summary>
		/// Optional with UnmanagedType.Struct makes SaveTransaction a VARIANT that may be omitted.
		/// Passing Missing.Value sends it as not supplied.
		/// </summary>
		[DispId(9)]
		void EndUndoTransaction([Optional, MarshalAs(UnmanagedType.Struct)] object SaveTransaction);

		[DispId(-552)]
		void AboutBox();
    }

	#endregion

	#region Event interfaces

	/// <summary>
	/// Events arrive as dispatch calls by DispId, so these numbers must match what the component
	/// fires. The negative ones are the standard key-event DispIds.
	/// </summary>
	[ComImport(), Guid("2FE1FD42-76FD-11D1-9F64-080036944303"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DCommandEvents
	{
		[DispId(1)]
		void Activate();

		[DispId(2)]
		void Deactivate();

		[DispId(3)]
		void Terminate();

		[DispId(-602)]
		void KeyDown(ref short KeyCode, short Shift);

		[DispId(-603)]
		void KeyPress(ref short KeyAscii);

		[DispId(-604)]
		void KeyUp(ref short KeyCode, short Shift);

        [DispId(4)]
        void Idle(int Count, ref bool More);

		[DispId(5)]
		void Initialize();
	}

	#endregion

}
