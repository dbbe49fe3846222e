/*
 * Exposes a balloon object through COM. It carries a read-only dimension style, shape settings
 * (type, number of sides, direction, size), text, an item number and a layer. It also holds two
 * positions: a terminator tied to another object and a free-space point. Positions cross as three
 * separate doubles in both directions. As with any imported interface, calls go to the COM object
 * and member order defines vtable slots, so members must stay in this order.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///_IHBalloon 的 COM 类型的托管包装
    ///</summary>
    [TypeLibType(((short)(16)))]
    [Guid("4A603C10-E750-11CE-BB40-080036776C02")]
    [ComImport()]
    [InterfaceType(((short)(1)))]
    public interface _IHBalloon {

        /// <summary>
        /// There is no setter here; the style comes back only as a DimStyle interface pointer.
        /// </summary>
        [DispId(2)]
        DimStyle Style {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(3)]
        DimBalloonTypeConstants BalloonType {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// A plain int with no range check on the managed side, so only the COM object decides
        /// whether a side count is accepted.
        /// </summary>
        [DispId(4)]
        int BalloonSides {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(5)]
        DimBalloonDirTypeConstants BalloonDirection {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [param: In()]
            set;
        }

        /// <summary>
        /// No unit or bounds are enforced in the interface; the value is passed through as a
        /// double.
        /// </summary>
        [DispId(6)]
        double BalloonSize {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Marshaled as a BSTR in both directions; a null managed string goes across as a null
        /// BSTR.
        /// </summary>
        [DispId(7)]
        string BalloonText {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(8)]
        bool DisplayByItemNumber {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [param: In()]
            set;
        }

        /// <summary>
        /// The object is marshaled as IDispatch, so any automation object can be passed. The x, y
        /// and z coordinates and the Keypoint flag are passed by value alongside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTerminator([MarshalAs(UnmanagedType.IDispatch), In()] object TerminatorObj, [In()] double x, [In()] double y, [In()] double z, [In()] bool Keypoint);

        /// <summary>
        /// Mirrors SetTerminator. All five values come back through out parameters, so the caller
        /// must supply a variable for each, even if only the coordinates are wanted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetTerminator([MarshalAs(UnmanagedType.IDispatch)] out object TerminatorObj, out double x, out double y, out double z, out bool Keypoint);

        /// <summary>
        /// Unlike the terminator, this point is not tied to any object; only the three coordinates
        /// are sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFreeSpacePoint([In()] double x, [In()] double y, [In()] double z);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFreeSpacePoint(out double x, out double y, out double z);

        /// <summary>
        /// Typed only as an IDispatch-backed object, so callers must cast it or use late binding to
        /// work with the plane.
        /// </summary>
        [DispId(29)]
        object Plane {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(((short)(64)))]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The requested number goes in and the number actually assigned comes back through the out
        /// parameter. Callers should read that value rather than assume it equals the one passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void SetItemNumber([In()] uint ulItemNumber, out uint pulNewItemNumber);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        void GetItemNumber(out uint pulItemNumber);
        
        /// <summary>
        /// Read and written as a BSTR, like BalloonText.
        /// </summary>
        [DispId(32)]
        string Layer {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
