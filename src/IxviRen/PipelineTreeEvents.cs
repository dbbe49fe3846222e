/*
 * Declares delegate signatures for two tree events, kept out of COM, whose object arguments
 * marshal as IDispatch.
 */
using System;
using System.Runtime.InteropServices;

namespace IxviRen
{
	[ComVisible(false)]
    public delegate void _DPipelineTreeEvents_PopupMenuEventHandler(int MouseX, int MouseY,[MarshalAs(UnmanagedType.IDispatch)]object Object);

	[ComVisible(false)]
    public delegate void _DPipelineTreeEvents_SelectionChangedEventHandler([MarshalAs(UnmanagedType.IDispatch)]object UnselectedObject,[MarshalAs(UnmanagedType.IDispatch)]object SelectedObject);

}
