/*
 * Wraps a native snout primitive defined by Start, End and Direction points. Each point can be
 * read and written two ways: as an XYZValue through get_/set_ pairs that share one DispId, or as
 * three doubles through the Get/Set methods. It also implements IPrimitive, whose Type and Colour
 * members are reachable only through an IPrimitive reference.
 */
namespace ElviLio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    
    [ComImport(), Guid("5059DF8D-3A4E-4392-9805-D6DCA4A7A315"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SnoutClass : Snout, ISnout, IPrimitive {
        
        /// <summary>
        /// get_Start and set_Start share DispId 10 because they are the get and put halves of one
        /// COM property.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern XYZValue get_Start();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Start([In()] ref XYZValue pVal);
        /// <summary>
        /// The component methods derive their DispIds from the property's: 10 gives 1010 for the
        /// getter and 2010 for the setter. End and Direction follow the same pattern with 11 and
        /// 16.
        /// </summary>
        [DispId(1010), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStart(out double pX, out double pY, out double pZ);
        [DispId(2010), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStart([In()] double X, [In()] double Y, [In()] double Z);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern XYZValue get_End();
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_End([In()] ref XYZValue pVal);
        [DispId(1011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetEnd(out double pX, out double pY, out double pZ);
        [DispId(2011), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetEnd([In()] double X, [In()] double Y, [In()] double Z);
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern XYZValue get_Direction();
        [DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Direction([In()] ref XYZValue pVal);
        [DispId(1016), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetDirection(out double pX, out double pY, out double pZ);
        [DispId(2016), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDirection([In()] double X, [In()] double Y, [In()] double Z);
        /// <summary>
        /// This is an explicit implementation, so a cast to IPrimitive is needed to read it, and it
        /// has only a getter.
        /// </summary>
        extern PrimitiveType IPrimitive.Type {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// Colour is an int, matching the Colour argument of the PrimitivesClass Add3D methods.
        /// </summary>
        extern int IPrimitive.Colour {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
}
