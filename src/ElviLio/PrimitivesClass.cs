/*
 * Wraps a native primitive list that can be enumerated and extended with lines, cones, curved
 * cones, snouts and circles. The five Add3D methods parallel the five PrimitiveType members by
 * name. Each shape is given by raw double coordinates plus an int Colour, and enumerated items
 * arrive as objects that callers cast.
 */
namespace ElviLio {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    
    [ComImport(), Guid("D5B69544-8201-4943-AF16-8A215971A52C"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PrimitivesClass : Primitives, IPrimitives, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 marks the COM new-enum member, and the custom marshaler adapts the returned
        /// IEnumVARIANT to an IEnumerator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=" +
            "2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// The five Add3D DispIds are consecutive, 1610743811 to 1610743815, one for each method in
        /// declaration order.
        /// </summary>
        [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add3DLine([In()] double StartX, [In()] double StartY, [In()] double StartZ, [In()] double EndX, [In()] double EndY, [In()] double EndZ, [In()] int Colour);
        /// <summary>
        /// A cone takes start and end points, each with its own diameter, so nine arguments
        /// including Colour.
        /// </summary>
        [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add3DCone([In()] double StartX, [In()] double StartY, [In()] double StartZ, [In()] double StartDiameter, [In()] double EndX, [In()] double EndY, [In()] double EndZ, [In()] double EndDiameter, [In()] int Colour);
        /// <summary>
        /// Adds a centre point to the cone's arguments, making twelve in total.
        /// </summary>
        [DispId(1610743813), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add3DCurvedCone([In()] double StartX, [In()] double StartY, [In()] double StartZ, [In()] double StartDiameter, [In()] double EndX, [In()] double EndY, [In()] double EndZ, [In()] double EndDiameter, [In()] double CentreX, [In()] double CentreY, [In()] double CentreZ, [In()] int Colour);
        /// <summary>
        /// Takes the same twelve-argument shape as the curved cone, but with a Direction vector in
        /// place of the centre point.
        /// </summary>
        [DispId(1610743814), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add3DSnout([In()] double StartX, [In()] double StartY, [In()] double StartZ, [In()] double StartDiameter, [In()] double EndX, [In()] double EndY, [In()] double EndZ, [In()] double EndDiameter, [In()] double DirectionX, [In()] double DirectionY, [In()] double DirectionZ, [In()] int Colour);
        /// <summary>
        /// A circle needs only a centre, one diameter and a Direction vector, so it takes eight
        /// arguments against twelve for a snout.
        /// </summary>
        [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Add3DCircle([In()] double CentreX, [In()] double CentreY, [In()] double CentreZ, [In()] double Diameter, [In()] double DirectionX, [In()] double DirectionY, [In()] double DirectionZ, [In()] int Colour);
    }
}
