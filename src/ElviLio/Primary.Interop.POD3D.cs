/*
 * Declares managed views of COM types for a 3D pipeline viewer: a view control that takes POD
 * files and models, shape primitives, model builders, tagging, colour schemes, mouse-wheel
 * bindings and a creatable line class. No method has a managed body. Each call is forwarded by the
 * runtime's COM interop to the underlying COM object, by vtable slot for early-bound calls and by
 * DispId for late-bound ones. Builders take CalraTix POD objects and return ModelNode values,
 * which the view control's AddModel accepts. Any state lives in the COM objects, not in these
 * declarations.
 */
namespace ElviLio {

    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    /// <summary>
    /// View control contract. No InterfaceType attribute is given, so the runtime treats it as
    /// dual, and early-bound calls go through vtable slots in declaration order, not DispId order.
    /// Inserting, removing or reordering members shifts every later slot and misroutes calls.
    /// DispIds matter only for late binding and must match the COM type's own ids.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("15264AA6-DDD2-419D-A621-03D297BDB1F1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IPipeline3DViewCtrl {

        /// <summary>
        /// Representation is a C# optional parameter, so callers that omit it compile in rtSolid at
        /// the call site. Changing the default here only affects code compiled afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddPODFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] CalraTix.POD PODFile, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("ElviLio.RepresentationType")] RepresentationType Representation = RepresentationType.rtSolid);

        /// <summary>
        /// Takes the POD object as an interface pointer, the same way AddPODFile does; what happens
        /// for a file never added is up to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemovePODFile([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] CalraTix.POD PODFile);

        /// <summary>
        /// DispIds 25 and 26 sit between ids 2 and 3 in declaration order. Slot position, not id,
        /// decides vtable binding, so these two must stay where they are.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddModel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] ModelNode Model);

        /// <summary>
        /// Removal takes an object marshalled as IDispatch rather than a typed ModelNode, so any
        /// COM-visible object can be passed as the key and the managed side does no type check
        /// before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveModel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Key);

        /// <summary>
        /// Any object is marshalled as IUnknown, so typed wrappers and plain objects alike cross as
        /// a bare interface pointer, and the COM object decides which kinds it accepts.
        /// Representation defaults to rtSolid at the call site, as in AddPODFile.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Update([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] [System.Runtime.InteropServices.In()] object Object, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("ElviLio.RepresentationType")] RepresentationType Representation = RepresentationType.rtSolid);

        /// <summary>
        /// Same call-site default of rtSolid as Update; there is no object argument, so the one
        /// RepresentationType given is the only input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UpdateAll([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("ElviLio.RepresentationType")] RepresentationType Representation = RepresentationType.rtSolid);

        /// <summary>
        /// Select and Unselect pass their argument as IUnknown, as Update does; UnselectAll at
        /// DispId 32 is the argument-free counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Select([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] [System.Runtime.InteropServices.In()] object Object);

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Unselect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] [System.Runtime.InteropServices.In()] object Object);

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OptionsDialog();

        /// <summary>
        /// The same int Parent and BSTR Key pair are the only arguments to both this call and
        /// LoadSettingsFromRegistry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SaveSettingsToRegistry(int Parent, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LoadSettingsFromRegistry(int Parent, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);

        /// <summary>
        /// The first three doubles are the view vector and the last three the up vector, each as
        /// separate X, Y, Z values. For example, SetViewDir(0, 0, -1, 0, 1, 0) passes view (0,0,-1)
        /// and up (0,1,0).
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetViewDir(double ViewX, double ViewY, double ViewZ, double UpX, double UpY, double UpZ);

        /// <summary>
        /// FitViewToSelection, FitView and CentreViewOnSelection take no arguments, so they work
        /// only from what the control already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FitViewToSelection();

        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FitView();

        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CentreViewOnSelection();

        /// <summary>
        /// Direction crosses as the StandardViewDir enum value. ComAliasName only records the
        /// type-library alias and does not change marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStandardViewDir([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.ComAliasNameAttribute("ElviLio.StandardViewDir")] StandardViewDir Direction);

        /// <summary>
        /// hDC, the rectangle, BGCol and both bitmap resolutions all pass as 32-bit ints. Cache is
        /// a C# bool, which COM interop marshals as VARIANT_BOOL by default. AxesScale is the only
        /// floating-point argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DrawToDC(int hDC, int Left, int Top, int Width, int Height, int BGCol, double AxesScale, int BitmapXRes, int BitmapYRes, bool Cache);

        /// <summary>
        /// Source is typed as Pipeline3DViewCtrl and passed as an interface pointer, so another
        /// control instance supplies the settings to copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyViewSettings([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] Pipeline3DViewCtrl Source);

        /// <summary>
        /// UnselectAll is last in declaration order though its DispId 32 is the highest. New
        /// members belong after it so earlier vtable slots keep their positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnselectAll();
    }

    /// <summary>
    /// Common base of the shape primitives: a read-only Type and a read-write int Colour. ISnout
    /// derives from it, and LineClass implements it explicitly.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("84FE3D6A-CD23-4FF1-91C6-E6BD6B5CC271")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IPrimitive {

        /// <summary>
        /// Type has only a getter, so a primitive's kind cannot be changed through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        PrimitiveType Type {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Getter and setter share DispId 2, as COM property get and put share one id; the [In] on
        /// the setter's value marks it input-only for marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int Colour {
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [System.Runtime.InteropServices.DispIdAttribute(2)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }

    /// <summary>
    /// Collection of primitives that can be enumerated with foreach and grown with the Add3D
    /// methods. Each of those methods takes coordinates as separate doubles and a trailing int
    /// Colour.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("B34DE776-68B6-4B43-A35B-2E1BEA847B5B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IPrimitives : System.Collections.IEnumerable {

        /// <summary>
        /// DispId -4 is the standard COM id for a collection's enumerator. The custom marshaler
        /// wraps the COM enumerator as a managed IEnumerator so foreach works. The new modifier
        /// hides IEnumerable.GetEnumerator, so this declaration, with its marshalling, is the one
        /// bound.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The Add3D ids run from 1610743811 to 1610743815 in declaration order, and a late-bound
        /// caller must use these exact values. A line needs only two end points and a colour.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add3DLine([System.Runtime.InteropServices.In()] double StartX, [System.Runtime.InteropServices.In()] double StartY, [System.Runtime.InteropServices.In()] double StartZ, [System.Runtime.InteropServices.In()] double EndX, [System.Runtime.InteropServices.In()] double EndY, [System.Runtime.InteropServices.In()] double EndZ, [System.Runtime.InteropServices.In()] int Colour);

        /// <summary>
        /// Argument order is start point, start diameter, end point, end diameter, colour. Since
        /// every argument but the last is a double, a misplaced diameter or coordinate still
        /// compiles.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add3DCone([System.Runtime.InteropServices.In()] double StartX, [System.Runtime.InteropServices.In()] double StartY, [System.Runtime.InteropServices.In()] double StartZ, [System.Runtime.InteropServices.In()] double StartDiameter, [System.Runtime.InteropServices.In()] double EndX, [System.Runtime.InteropServices.In()] double EndY, [System.Runtime.InteropServices.In()] double EndZ, [System.Runtime.InteropServices.In()] double EndDiameter, [System.Runtime.InteropServices.In()] int Colour);

        /// <summary>
        /// Same arguments as Add3DCone plus three Centre doubles, placed after EndDiameter and
        /// before Colour.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add3DCurvedCone([System.Runtime.InteropServices.In()] double StartX, [System.Runtime.InteropServices.In()] double StartY, [System.Runtime.InteropServices.In()] double StartZ, [System.Runtime.InteropServices.In()] double StartDiameter, [System.Runtime.InteropServices.In()] double EndX, [System.Runtime.InteropServices.In()] double EndY, [System.Runtime.InteropServices.In()] double EndZ, [System.Runtime.InteropServices.In()] double EndDiameter, [System.Runtime.InteropServices.In()] double CentreX, [System.Runtime.InteropServices.In()] double CentreY, [System.Runtime.InteropServices.In()] double CentreZ, [System.Runtime.InteropServices.In()] int Colour);

        /// <summary>
        /// Same layout as Add3DCurvedCone, but the three extra doubles are Direction rather than
        /// Centre. Both take twelve arguments of the same types, so the compiler cannot catch a
        /// call meant for the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add3DSnout([System.Runtime.InteropServices.In()] double StartX, [System.Runtime.InteropServices.In()] double StartY, [System.Runtime.InteropServices.In()] double StartZ, [System.Runtime.InteropServices.In()] double StartDiameter, [System.Runtime.InteropServices.In()] double EndX, [System.Runtime.InteropServices.In()] double EndY, [System.Runtime.InteropServices.In()] double EndZ, [System.Runtime.InteropServices.In()] double EndDiameter, [System.Runtime.InteropServices.In()] double DirectionX, [System.Runtime.InteropServices.In()] double DirectionY, [System.Runtime.InteropServices.In()] double DirectionZ, [System.Runtime.InteropServices.In()] int Colour);

        /// <summary>
        /// A circle takes one centre, one Diameter, a Direction and a Colour, eight arguments in
        /// all.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add3DCircle([System.Runtime.InteropServices.In()] double CentreX, [System.Runtime.InteropServices.In()] double CentreY, [System.Runtime.InteropServices.In()] double CentreZ, [System.Runtime.InteropServices.In()] double Diameter, [System.Runtime.InteropServices.In()] double DirectionX, [System.Runtime.InteropServices.In()] double DirectionY, [System.Runtime.InteropServices.In()] double DirectionZ, [System.Runtime.InteropServices.In()] int Colour);
    }

    /// <summary>
    /// Snout primitive. Start, End and Direction each have four accessors: a get_/set_ pair on an
    /// XYZValue and a Get/Set pair on three doubles. The ids follow one pattern: the property id
    /// (10, 11, 16), that id plus 1000 for the out-double getter, and plus 2000 for the double
    /// setter.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("EC1D573B-8AAD-4328-9733-FCDB6A689BA3")]
    public interface ISnout : IPrimitive {

        /// <summary>
        /// SpecialName and the get_ prefix mark these as property accessors, but no C# property is
        /// declared, so callers invoke get_Start() and set_Start(ref v) as methods.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        XYZValue get_Start();

        /// <summary>
        /// pVal is passed by ref but marked [In], so the marshaller treats it as input only. The
        /// caller must still hold the value in a variable to pass it by ref.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_Start([System.Runtime.InteropServices.In()] ref XYZValue pVal);

        /// <summary>
        /// Returns the three coordinates through out parameters, so no XYZValue is needed; the
        /// caller supplies all three variables.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetStart(out double pX, out double pY, out double pZ);

        [System.Runtime.InteropServices.DispIdAttribute(2010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStart([System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double Z);

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        XYZValue get_End();

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_End([System.Runtime.InteropServices.In()] ref XYZValue pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1011)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetEnd(out double pX, out double pY, out double pZ);

        [System.Runtime.InteropServices.DispIdAttribute(2011)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetEnd([System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double Z);

        /// <summary>
        /// Direction follows the same four-accessor pattern with ids 16, 1016 and 2016.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        XYZValue get_Direction();

        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_Direction([System.Runtime.InteropServices.In()] ref XYZValue pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1016)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetDirection(out double pX, out double pY, out double pZ);

        [System.Runtime.InteropServices.DispIdAttribute(2016)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetDirection([System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double Z);
    }

    /// <summary>
    /// Builder that takes a CalraTix POD and returns a ModelNode. Like ISymbolicModelBuilder, it
    /// derives from IModelBuilder and declares BuildModel, SyncBelow, SyncModel and
    /// SetExternalDimensionConfig with ids 2, 3, 4 and 7. The two differ only from id 5 onward.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5513750C-6389-4260-9AE6-9BEC9E22C366")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface ISolidModelBuilder : IModelBuilder {

        /// <summary>
        /// The returned ModelNode comes back as an interface pointer of the type
        /// IPipeline3DViewCtrl.AddModel accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ModelNode BuildModel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] CalraTix.POD PODFile);

        /// <summary>
        /// SyncBelow pairs a ModelNode with an item passed as IDispatch, so the item may be any
        /// COM-visible object; SyncModel takes the ModelNode alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SyncBelow([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] ModelNode Model, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Item);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SyncModel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] ModelNode Model);

        /// <summary>
        /// ConfigXML goes in and Errors comes back, both as BSTRs, so problems in the config are
        /// reported as text the caller must inspect. A failing HRESULT would still be raised by
        /// interop as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExternalDimensionConfig([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string ConfigXML, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Errors);

        /// <summary>
        /// Takes the XML alone, with no Errors out parameter; the missing [In] makes no difference
        /// for a BSTR passed by value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetCGBConfig([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConfigXML);
    }

    /// <summary>
    /// Symbolic builder with the same shared members as ISolidModelBuilder; its extra members at
    /// ids 5 and 6 add and remove symbol files by name.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("35A255B8-1464-4BF7-BE49-9703A8C548C3")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    public interface ISymbolicModelBuilder : IModelBuilder {

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ModelNode BuildModel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] CalraTix.POD PODFile);

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SyncBelow([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] ModelNode Model, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Item);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SyncModel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] ModelNode Model);

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExternalDimensionConfig([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string ConfigXML, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Errors);

        /// <summary>
        /// AddIsogenSymbols and RemoveIsogenSymbols each take only a file name as a BSTR and return
        /// nothing. A failure therefore shows up only as a failing HRESULT, which interop raises as
        /// an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AddIsogenSymbols([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string FileName);

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveIsogenSymbols([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string FileName);
    }

    /// <summary>
    /// SetSpec loads an XML spec and reports problems through Errors. GetTags returns a TagSet for
    /// any object passed as IDispatch, and ITagSet exposes that set to foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7F489E27-A01A-421B-9A66-403FA10ED889")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface ITagEngine {

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetSpec([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string ConfigXML, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Errors);

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TagSet GetTags([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] [System.Runtime.InteropServices.In()] object Object);
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("E192AD35-87C5-465F-9CEB-051E0682A9F6")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface ITagSet : System.Collections.IEnumerable {

        /// <summary>
        /// Same enumerator marshalling as IPrimitives.GetEnumerator. As the only member, it is the
        /// sole way to read the tags.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
            "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// User colour scheme built on IColourScheme. SetConfig takes an XML config and returns error
    /// text, and GetColour maps a CalraTix Component to an int colour.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("0AEB38B0-25A0-4A7F-A92A-F9BB6E8BE2EA")]
    public interface IUserColScheme : IColourScheme {

        /// <summary>
        /// The colour comes back as an int, the same type that IPrimitive.Colour and the Add3D
        /// methods use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetColour([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] [System.Runtime.InteropServices.In()] CalraTix.Component pComp);

        /// <summary>
        /// SetConfig's DispId 101 is not next to GetColour's 1, so late-bound callers must use the
        /// exact id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetConfig([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.In()] string ConfigXML, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Errors);
    }

    /// <summary>
    /// Table that pairs MouseKeys values with WheelAction values; its ids run 1, 2, 3 and 5.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("56B05199-1158-4968-9EBF-483D1FF66F79")]
    public interface IWheelActionTable {

        /// <summary>
        /// Add takes one MouseKeys value and one WheelAction. Remove and Keys deal only in
        /// MouseKeys, so that value is what names an entry from the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Add([System.Runtime.InteropServices.In()] MouseKeys MouseKeys, [System.Runtime.InteropServices.In()] WheelAction WheelAction);

        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Remove([System.Runtime.InteropServices.In()] MouseKeys MouseKeys);

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void RemoveAll();

        /// <summary>
        /// Returns a managed MouseKeys array. No MarshalAs is given, so interop applies its default
        /// COM array marshalling, a SAFEARRAY.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        MouseKeys[] Keys();
    }

    /// <summary>
    /// Creatable COM class for a line. Because it is ComImport with a Guid, new LineClass() asks
    /// COM to create the object with that class id. Every member is extern with InternalCall, so
    /// calls go to that COM object. It implements ILine and Line as well as IPrimitive.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("49892BDC-B1DD-4D7B-B761-53B511D6773C")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((short)(0)))]
    public class LineClass : ILine, Line, IPrimitive {

        /// <summary>
        /// Start and End repeat the snout accessor pattern: ids 10 and 11 for the XYZValue
        /// get_/set_ pair, plus 1000 and 2000 for the double forms.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern XYZValue get_Start();

        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_Start([System.Runtime.InteropServices.In()] ref XYZValue pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetStart(out double pX, out double pY, out double pZ);

        [System.Runtime.InteropServices.DispIdAttribute(2010)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStart([System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double Z);

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern XYZValue get_End();

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void set_End([System.Runtime.InteropServices.In()] ref XYZValue pVal);

        [System.Runtime.InteropServices.DispIdAttribute(1011)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetEnd(out double pX, out double pY, out double pZ);

        [System.Runtime.InteropServices.DispIdAttribute(2011)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetEnd([System.Runtime.InteropServices.In()] double X, [System.Runtime.InteropServices.In()] double Y, [System.Runtime.InteropServices.In()] double Z);

        /// <summary>
        /// IPrimitive members are implemented explicitly, so Type and Colour are reachable only
        /// through an IPrimitive reference, as in ((IPrimitive)line).Colour, not on LineClass
        /// itself.
        /// </summary>
        extern PrimitiveType IPrimitive.Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Both accessors are present, matching IPrimitive's read-write Colour.
        /// </summary>
        extern int IPrimitive.Colour {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;

            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
}
