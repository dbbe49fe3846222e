/*
 * Declares the managed side of a COM printer object that is reached only through IDispatch, so
 * every property read or write and every method call becomes an Invoke on the COM object, keyed by
 * the DispId shown. The properties hold page, copy, output, scaling, offset and device settings on
 * that object. The print and dialog methods act on the same object, so values set beforehand are
 * the state those later calls see. No managed code runs here: ComImport with InternalCall members
 * means the runtime forwards each call.
 */
namespace Valnovex.RAD2D.Interop.RAD2D
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface identifier, TypeLibType 4096 marks it dispatchable and
    /// InterfaceType 2 is InterfaceIsIDispatch. Because calls bind by DispId rather than by vtable
    /// slot, member order here can change freely, but each DispId must match the COM type library
    /// exactly.
    /// </summary>
    [Guid("C305200E-6DB8-11D2-BC8C-080036F4E602"), TypeLibType((short)4096), ComImport, InterfaceType((short)2)]
    public interface Printer
    {
        /// <summary>
        /// Getter and setter carry the same DispId because IDispatch tells a property read from a
        /// write by invoke kind, not by ID; the same pattern holds for every property below.
        /// </summary>
        [DispId(1)]
        ObjectType Type { [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1)] set; }
        [DispId(2)]
        string DeviceName { [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(2)] set; }
        [DispId(3)]
        int PaperSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(3)] set; }
        [DispId(4)]
        int PaperOrientation { [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(4)] set; }
        [DispId(5)]
        int Copies { [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(5)] set; }
        [DispId(6)]
        bool Collate { [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(6)] set; }
        [DispId(7)]
        bool PrintToFile { [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(7)] set; }
        [DispId(8)]
        string PrintToFileName { [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(8)] set; }
        [DispId(9)]
        bool PureBlackAndWhite { [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] set; }
        [DispId(10)]
        bool BestFit { [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(10)] set; }
        [DispId(11)]
        double Zoom { [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(11)] set; }
        [DispId(12)]
        bool Centered { [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(12)] set; }
        [DispId(13)]
        double XOffset { [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(13)] set; }
        [DispId(14)]
        double YOffset { [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(14)] set; }
        [DispId(15)]
        string DriverName { [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(15)] set; }
        /// <summary>
        /// From here the DispIds are written in hex; 0x10 is 16, continuing the decimal run that
        /// ended at 15.
        /// </summary>
        [DispId(0x10)]
        string PortName { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)] set; }
        [DispId(0x11)]
        string Comment { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)] set; }
        [DispId(0x12)]
        string Status { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)] set; }

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
        void PrintAllSheets();
        /// <summary>
        /// DispId 20 is decimal for 0x14, so the IDs still run without a gap from 0x13 to 0x1b.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
        void PrintSelectedSheets();
        /// <summary>
        /// Marshaling index as UnmanagedType.Struct sends it as a VARIANT, so the boxed type the
        /// caller passes is the variant type the COM side receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x15)]
        void PrintSheet([MarshalAs(UnmanagedType.Struct)] object index);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x16)]
        void PrintArea(double X1, double Y1, double X2, double Y2);
        /// <summary>
        /// Result is passed by ref so the COM side can write the dialog outcome back into the
        /// caller's variable; the window handle crosses as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x17)]
        void DisplayPropertiesDialog(int HWnd, ref int Result);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x18)]
        void DisplaySettingsDialog(int HWnd, ref int Result);
        /// <summary>
        /// Takes the same two corner points as PrintArea, plus a window handle and a by-ref Result
        /// like the other dialog methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x19)]
        void DisplayPrintAreaDialog(int HWnd, double X1, double Y1, double X2, double Y2, ref int Result);
        /// <summary>
        /// SaveSettings and LoadSettings take no arguments, so they work only on the settings state
        /// already held by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1a)]
        void SaveSettings();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x1b)]
        void LoadSettings();
    }
}
