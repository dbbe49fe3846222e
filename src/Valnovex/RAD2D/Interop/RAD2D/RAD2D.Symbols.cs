/*
 * Declares three COM-imported interfaces through which managed code reaches objects of an external
 * drawing server: a collection of surface finish symbols whose Parent is a Sheet, a general symbol
 * exposing parameters, variables, representations and related objects, and a 2D symbol exposing
 * layer, style and member-key lookups. Managed code never implements or constructs these types.
 * The runtime wraps a COM object obtained elsewhere, forwards each member call to it, and converts
 * arguments and results as the MarshalAs attributes direct. Each property read or write is its own
 * cross-boundary call. A failing HRESULT surfaces as a managed exception, not as a return value.
 */
namespace Valnovex.RAD2D.Interop.RAD2D {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Collection interface. Count, the default indexer and GetEnumerator let callers walk the
    /// symbols, and AddByTerminator creates one. Plane, Style and DataSet are settings on the
    /// collection, each paired with a Clear method. The GUID must match an interface the COM object
    /// answers to, otherwise casting the object to this type throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(1)))]
    [System.Runtime.InteropServices.GuidAttribute("92E76924-D3A0-11CE-BB2A-080036776C02")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _IHSurfaceFinishSymbols {
        
        /// <summary>
        /// Comes back as a bare IDispatch object, so callers need late binding or a cast to a known
        /// interface to use it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        object Application {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Each read is a separate COM call, so a loop that indexes up to Count should read it
        /// once, unless symbols are added inside the loop.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Count {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Marshaled as a typed interface rather than IDispatch, so the result can be used as a
        /// Sheet without a cast.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        Sheet Parent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// DispId 0 makes this the default member, which late-bound callers can invoke without
        /// naming it. The index travels as a VARIANT, so an int or a string both pass the boundary.
        /// What the index means, and its valid range, are decided by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        SurfaceFinishSymbol this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object index] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The custom marshaler wraps the enumerator the server returns in a managed IEnumerator,
        /// which is what lets foreach run over this interface. Current is typed object, so a
        /// foreach with a SurfaceFinishSymbol loop variable casts each item.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, " +
            "CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50" +
            "a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Both accessors pass IDispatch, so any COM object can be assigned at this boundary and
        /// the getter returns an untyped object. ClearPlane is the separate, argument-free
        /// counterpart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        object Plane {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// Unlike Plane, both directions use a typed DimensionStyle interface, so a wrong type is
        /// rejected at compile time rather than by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        DimensionStyle Style {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// Only a setter is declared, so managed code can assign a data set here but cannot read it
        /// back through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        SurfaceFinishSymbolDataSet DataSet {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// The terminator object is passed as IDispatch, and the point as three doubles plus a
        /// flag. By COM interop default, the bool crosses as a VARIANT_BOOL. The new symbol comes
        /// back as a typed interface.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        SurfaceFinishSymbol AddByTerminator([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object TerminatorObject, [System.Runtime.InteropServices.InAttribute()] double X1, [System.Runtime.InteropServices.InAttribute()] double Y1, [System.Runtime.InteropServices.InAttribute()] double z1, [System.Runtime.InteropServices.InAttribute()] bool Keypoint1);
        
        /// <summary>
        /// ClearPlane, ClearStyle and ClearDataSet take no arguments and return nothing, so the
        /// only sign of failure is an exception mapped from the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearPlane();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearStyle();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ClearDataSet();
    }
    
    /// <summary>
    /// Symbol interface grouping placement settings (Angle, ScaleFactorLock,
    /// AllowRotationByConstraints), parameter and variable access, named representations, and typed
    /// links to drawing objects, actions, parameters and relationships.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(1)))]
    [System.Runtime.InteropServices.GuidAttribute("1273FD90-EC42-11CE-BAEA-080036300302")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _IHSymbol {
        
        /// <summary>
        /// Plain double in both directions. No unit or range is checked on the managed side, so the
        /// server alone decides which values it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        double Angle {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        bool ScaleFactorLock {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        bool AllowRotationByConstraints {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only and returned as IDispatch, so it needs late binding or a cast before use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        object User {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// Takes no input and returns a Group as a typed interface. The result is a different
        /// object from this symbol.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Group Convert();
        
        /// <summary>
        /// This count is an int, but AttachParameterToVariable takes a short index. A parameter
        /// counted here at position 40000 therefore cannot be passed to that method without
        /// narrowing.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        int CountOfParameters {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            get;
        }
        
        /// <summary>
        /// Pairs with the RepresentationName indexer below: read the count, then fetch names by int
        /// index. Whether indices start at 0 or 1 is set by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        int RepresentationCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            get;
        }
        
        /// <summary>
        /// IndexerName makes the compiled indexer appear as RepresentationName instead of the
        /// default Item, for reflection and other .NET languages. C# callers still write this[i].
        /// The name comes back as a BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("RepresentationName")]
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        string this[[System.Runtime.InteropServices.InAttribute()] int index] {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Result arrives through an out parameter rather than a return value. The index is a
        /// VARIANT, as in the collection indexer. GetParameter has exactly the same signature, so
        /// swapping the two compiles silently.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        void GetDefaultParameterValue([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object index, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Symbol2dParameter ppValue);
        
        /// <summary>
        /// The string crosses as a BSTR in both directions. A null managed string is sent as a null
        /// BSTR, and the server decides how to treat it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        string ActiveRepresentation {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same shape as GetDefaultParameterValue: a VARIANT index in, a Symbol2dParameter out.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        void GetParameter([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object index, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out Symbol2dParameter ppValue);
        
        /// <summary>
        /// parameterIndex is a short, while other indices in this interface are int or VARIANT, so
        /// callers must narrow. A checked cast of 40000 throws OverflowException, while an
        /// unchecked cast silently becomes -25536.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        void AttachParameterToVariable([System.Runtime.InteropServices.InAttribute()] short parameterIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object pVariable);
        
        /// <summary>
        /// Declared as short, unlike the int counts above, so values beyond 32767 cannot be
        /// represented here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        short VariablesCount {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            get;
        }
        
        /// <summary>
        /// Mirrors AttachParameterToVariable by signature: for one variable index it returns both
        /// the parameter index, as int rather than short, and the variable as IDispatch. Both
        /// results come through out parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        void GetVariable([System.Runtime.InteropServices.InAttribute()] int variableIndex, out int pParameterIndex, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] out object ppVariable);
        
        /// <summary>
        /// Unfiltered collection. DrawingObjectsByType returns the same collection type narrowed by
        /// an int type code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        DrawingObjects DrawingObjects {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only BSTR. HelpContextID below is its companion int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(119)]
        string HelpFile {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        int HelpContextID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Actions, Symbol2dParameters and Relationships each return a typed interface, so their
        /// members are usable without late binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        Actions Actions {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        Symbol2dParameters Symbol2dParameters {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        Relationships2d Relationships {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes no input and returns a typed Transform object.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        Transform GetTransform();
        
        /// <summary>
        /// Read-only bool from the server. Nothing in this interface requires checking it before
        /// other calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(125)]
        bool HasAvailableServer {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Takes no arguments and returns nothing, so its only observable effect is through later
        /// reads, such as Symbol2dParameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InitSymbol2dParameters();
        
        /// <summary>
        /// The int Type filter is passed straight through. Which codes are valid is decided by the
        /// server.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        DrawingObjects DrawingObjectsByType([System.Runtime.InteropServices.InAttribute()] int Type);
        
        /// <summary>
        /// Both results are out parameters: a count, and an array wrapped in a VARIANT. When that
        /// VARIANT holds a SAFEARRAY, the runtime delivers it as a managed array typed object, so
        /// cast it to Array before indexing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetGeometryServiceObjects(out int NumObjects, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] out object GeometryServiceObjectsArray);
    }
    
    /// <summary>
    /// 2D symbol interface covering line style, layer choice, OLE insertion setup, initial extents,
    /// and a pair of methods that convert between member objects and int keys.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(((System.Int16)(1)))]
    [System.Runtime.InteropServices.GuidAttribute("77BAB3C2-C118-11CE-A0C6-080036C91102")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _IHSymbol2d {
        
        /// <summary>
        /// Read-only, and of the same type as LinearStyle below, which also has a setter. Changing
        /// the style through this interface is only possible via LinearStyle.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        LinearStyle Style {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// VARIANT_BOOL flag. Layer below is the companion string property, and HandlesSymbolLayers
        /// is a separate read-only flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool UseSymbolLayer {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// BSTR in both directions. A null managed string is sent as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        string Layer {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Only insertion is required. The other three are Optional VARIANT parameters, so C#
        /// callers may omit them and the compiler passes Type.Missing, which reaches the server as
        /// a missing-argument VARIANT. UseDateTime is object, not bool, so whatever is passed
        /// arrives with its own VARIANT type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        void SetOLEType([System.Runtime.InteropServices.InAttribute()] OLEInsertionTypeConstant insertion, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object fileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object DefinitionName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object UseDateTime);
        
        /// <summary>
        /// Four out doubles in the order X minimum, Y minimum, X maximum, Y maximum. For example,
        /// results of 0, 0, 0.2 and 0.1 give a width of 0.2 - 0 = 0.2 and a height of 0.1 - 0 =
        /// 0.1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetInitialRange(out double XMinimum, out double YMinimum, out double XMaximum, out double YMaximum);
        
        /// <summary>
        /// Read/write counterpart of Style. Both accessors marshal a typed LinearStyle interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        LinearStyle LinearStyle {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        /// VARIANT_BOOL in both directions. No other member here reads it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        bool UsePhotographicStyleScale {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Read-only. Unlike UseSymbolLayer, it cannot be set from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        bool HandlesSymbolLayers {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only BSTR. In this interface a definition name is supplied only through
        /// SetOLEType's DefinitionName argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        string DefinitionName {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Takes a member as IDispatch and returns an int key. GetMemberFromKey has the reverse
        /// signature, an int in and an IDispatch object out, so its result needs a cast or late
        /// binding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetMemberKey([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object member);
        
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        object GetMemberFromKey([System.Runtime.InteropServices.InAttribute()] int MemberKey);
    }
}
