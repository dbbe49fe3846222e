/*
 * Declares .NET bindings for a set of COM classes and enums used by a 3D pipeline viewer. Every
 * class is a ComImport coclass whose extern methods have no managed body: the runtime forwards
 * each call to the COM object registered under the class Guid, using the DispId and marshaling
 * attributes on the member. By their signatures, SolidModelBuilderClass.BuildModel takes a
 * CalraTix.POD and returns a ModelNode, which Pipeline3DViewCtrlClass.AddModel accepts.
 * ModelNodeClass links nodes into a tree and attaches keyed VARIANT items to them.
 * PickActionTableClass pairs MouseKeys combinations with PickAction values, and the enums' numbers
 * must match the server's constants exactly, since only the integer crosses the boundary.
 */
namespace ElviLio {

    /// <summary>
    /// ClassInterfaceType.None gives the class no class interface of its own, so calls go through
    /// the interfaces it lists. FCanCreate marks it creatable with new, which activates the COM
    /// object under the Guid below. ComSourceInterfaces names _IModelNodeEvents as the outgoing
    /// interface, so handlers attached through _IModelNodeEvents_Event are connected to that
    /// object's events.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(ElviLio._IModelNodeEvents))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("53208990-D5BA-46B7-A7E6-3FEE129F3474")]
    public class ModelNodeClass : ElviLio.ModelNode, ElviLio._IModelNodeEvents_Event, ElviLio.IModelNode {
        /// <summary>
        /// InternalCall makes the runtime dispatch this call to the COM object, and the DispId must
        /// equal the id the server assigns or the call reaches another member. The result arrives
        /// as a BSTR and is converted to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Dump();

        /// <summary>
        /// ChildNode is marshaled as a ModelNode interface pointer; In means the reference is only
        /// handed to the server and nothing is copied back into the argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void AddChild([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviLio.ModelNode ChildNode);

        /// <summary>
        /// The argument is marshaled as IDispatch, so any object that exposes IDispatch passes the
        /// marshaling layer, not only a ModelNode. The result is a ModelNode interface wrapped for
        /// managed use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ElviLio.ModelNode SearchSubtree([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Object);

        /// <summary>
        /// Takes the same IDispatch-marshaled argument as SearchSubtree, so a value that works as a
        /// search argument has the same shape here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void RemoveSubtree([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Object);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter sends it as a VARIANT whose type follows the
        /// managed value. For example, SetAssociatedItem("tag", 5) sends a BSTR key and a 4-byte
        /// integer item. The same kind of key value is then passed to GetAssociatedItem,
        /// ClearAssociatedItem and HasAssociatedItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern void SetAssociatedItem([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Key, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Item);

        /// <summary>
        /// The returned VARIANT is converted back to an object, so an item stored as a 4-byte
        /// integer comes back as a boxed int. Callers must check or cast the runtime type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetAssociatedItem([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Key);

        /// <summary>
        /// The key is marshaled as a VARIANT in the same way as in SetAssociatedItem, so pass a
        /// value of the same managed type that was used to store the item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void ClearAssociatedItem([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Key);

        /// <summary>
        /// In COM interop a bool return is marshaled as VARIANT_BOOL by default and converted to a
        /// managed bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern bool HasAssociatedItem([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Key);
    }

    /// <summary>
    /// Collection coclass whose only declared member is its enumerator. Implementing IEnumerable
    /// lets callers iterate it with foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("E66853D1-018E-402B-8508-546CE2521DBB")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class ModelNodesClass : System.Collections.IEnumerable, ElviLio.ModelNodes, ElviLio.IModelNodes {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard id for a COM collection's enumerator. The
        /// custom marshaler wraps the returned IEnumVARIANT as an IEnumerator, so each element
        /// arrives as an object that must be cast. The marshaler is loaded from the
        /// CustomMarshalers assembly by the full strong name given here, and that name must resolve
        /// at run time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Each value is a distinct power of two, so values combine with bitwise OR. For example,
    /// mkControl | mkLButton = 8 | 1 = 9. Because the enum has no [Flags] attribute, ToString on
    /// such a combination prints the number 9 rather than the member names.
    /// </summary>
    [System.Runtime.InteropServices.Guid("551E362A-4002-4105-9E2A-44173B873C68")]
    public enum MouseKeys {
        /// <summary>
        /// The members occupy bits 0 through 6, so every combination lies between 0 and
        /// 1+2+4+8+16+32+64 = 127.
        /// </summary>
        mkLButton = 1,
        mkRButton = 2,
        mkShift = 4,
        mkControl = 8,
        mkMButton = 16,
        mkXButton1 = 32,
        /// <summary>
        /// This is the highest bit, 64. A value above 127 includes a bit that no member names.
        /// </summary>
        mkXButton2 = 64,
    }

    /// <summary>
    /// Creatable coclass that raises events through _IOptionsEvents; handlers are attached through
    /// _IOptionsEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(ElviLio._IOptionsEvents))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("63B37CF0-B2D0-451C-8883-48DE63C55CCE")]
    public class OptionsClass : ElviLio.Options, ElviLio._IOptionsEvents_Event, ElviLio.IOptions {
        /// <summary>
        /// Returns a VARIANT converted to an object, so its managed type depends on what the server
        /// puts in it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object TestGetContents();

        /// <summary>
        /// newVal is sent as a VARIANT whose type is chosen from the managed type of the value
        /// passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void TestSetContents([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object newVal);
    }

    /// <summary>
    /// The values run consecutively from 0 to 4 and are not bit flags, so they are not meant to be
    /// combined. paNone = 0 is also what an unassigned PickAction field holds.
    /// </summary>
    [System.Runtime.InteropServices.Guid("E4826569-82AD-4C35-A710-DBE6307A09B5")]
    public enum PickAction {
        paNone = 0,
        paCentre = 1,
        paSelect = 2,
        paToggleSelect = 3,
        paPopupMenu = 4,
    }

    /// <summary>
    /// Creatable coclass whose Add, Remove and Keys signatures key PickAction values by MouseKeys
    /// combinations.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0FEB6171-A2F5-46B7-804B-7B8CB6B99657")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class PickActionTableClass : ElviLio.PickActionTable, ElviLio.IPickActionTable {
        /// <summary>
        /// Both enums cross as their integer values, so a combined key such as mkShift | mkLButton
        /// is sent as the single number 5 alongside the chosen PickAction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void Add([System.Runtime.InteropServices.In] ElviLio.MouseKeys MouseKeys, [System.Runtime.InteropServices.In] ElviLio.PickAction PickAction);

        /// <summary>
        /// Takes only the MouseKeys value, so the key must be the exact combined number that was
        /// used with Add.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void Remove([System.Runtime.InteropServices.In] ElviLio.MouseKeys MouseKeys);

        /// <summary>
        /// RemoveAll takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// In COM interop an array return is marshaled as a SAFEARRAY and converted to a managed
        /// MouseKeys[]. This is a method at DispId 5, not a property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern ElviLio.MouseKeys[] Keys();
    }

    /// <summary>
    /// Same collection pattern as ModelNodesClass; it is iterated with foreach, and each element
    /// must be cast.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("375DB1C4-2F2D-4A5E-AFD4-93B8E44A89D6")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class PipeItemsClass : System.Collections.IEnumerable, ElviLio.PipeItems, ElviLio.IPipeItems {
        /// <summary>
        /// DISPID_NEWENUM enumerator, wrapped by the same custom marshaler as
        /// ModelNodesClass.GetEnumerator.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Creatable coclass for the view control. Its events come through _IPipeline3DViewCtrlEvents
    /// and are attached via _IPipeline3DViewCtrlEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(ElviLio._IPipeline3DViewCtrlEvents))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("50F41F64-9919-44F3-B147-E9CB24C6EBD6")]
    public class Pipeline3DViewCtrlClass : ElviLio.Pipeline3DViewCtrl, ElviLio._IPipeline3DViewCtrlEvents_Event, ElviLio.IPipeline3DViewCtrl {
        /// <summary>
        /// Representation is optional and defaults to rtSolid (0). C# writes the default into each
        /// call site, so changing it here affects callers only after they are recompiled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern void AddPODFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraTix.POD PODFile, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("ElviLio.RepresentationType")] ElviLio.RepresentationType Representation = ElviLio.RepresentationType.rtSolid);

        /// <summary>
        /// Takes only the POD interface and no representation, unlike AddPODFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern void RemovePODFile([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraTix.POD PODFile);

        /// <summary>
        /// Model is marshaled as a ModelNode interface, the type that
        /// SolidModelBuilderClass.BuildModel returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern void AddModel([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviLio.ModelNode Model);

        /// <summary>
        /// The key is marshaled as IDispatch, not as a ModelNode, so the marshaling layer accepts
        /// any dispatchable object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern void RemoveModel([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Key);

        /// <summary>
        /// Object is marshaled as IUnknown, the broadest COM pointer type. Representation defaults
        /// to rtSolid when omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void Update([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Object, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("ElviLio.RepresentationType")] ElviLio.RepresentationType Representation = ElviLio.RepresentationType.rtSolid);

        /// <summary>
        /// Takes only the representation, which defaults to rtSolid when omitted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void UpdateAll([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("ElviLio.RepresentationType")] ElviLio.RepresentationType Representation = ElviLio.RepresentationType.rtSolid);

        /// <summary>
        /// Like Update, the argument is marshaled as IUnknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void Select([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Object);

        /// <summary>
        /// Counterpart of Select with the same IUnknown marshaling. UnselectAll, at DispId 32,
        /// takes no argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern void Unselect([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Object);

        /// <summary>
        /// OptionsDialog takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern void OptionsDialog();

        /// <summary>
        /// Key is passed as a BSTR and Parent as a 32-bit integer. LoadSettingsFromRegistry
        /// declares the same parameter pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void SaveSettingsToRegistry(int Parent, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);

        /// <summary>
        /// Takes the same Parent and Key pair as SaveSettingsToRegistry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void LoadSettingsFromRegistry(int Parent, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Key);

        /// <summary>
        /// The six doubles form two three-component vectors in this order: the view vector (ViewX,
        /// ViewY, ViewZ), then the up vector (UpX, UpY, UpZ).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern void SetViewDir(double ViewX, double ViewY, double ViewZ, double UpX, double UpY, double UpZ);

        /// <summary>
        /// FitViewToSelection takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern void FitViewToSelection();

        /// <summary>
        /// FitView takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern void FitView();

        /// <summary>
        /// CentreViewOnSelection takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern void CentreViewOnSelection();

        /// <summary>
        /// The enum crosses as its integer value, 0 to 9 for the members of StandardViewDir.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern void SetStandardViewDir([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.ComAliasName("ElviLio.StandardViewDir")] ElviLio.StandardViewDir Direction);

        /// <summary>
        /// All ten arguments are passed by value. The rectangle is given as Left, Top, Width,
        /// Height, so DrawToDC(hdc, 0, 0, 800, 600, ...) describes an 800 by 600 area at the
        /// origin. Cache, a bool, is marshaled as VARIANT_BOOL by default in COM interop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        public virtual extern void DrawToDC(int hDC, int Left, int Top, int Width, int Height, int BGCol, double AxesScale, int BitmapXRes, int BitmapYRes, bool Cache);

        /// <summary>
        /// Source is marshaled as a Pipeline3DViewCtrl interface, so it is another instance of this
        /// control type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        public virtual extern void CopyViewSettings([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviLio.Pipeline3DViewCtrl Source);

        /// <summary>
        /// UnselectAll takes no arguments, unlike Unselect, which takes a single object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(32)]
        public virtual extern void UnselectAll();
    }

    /// <summary>
    /// The values start at 1 and there is no zero member, so default(PrimitiveType) is 0 and
    /// matches no named value.
    /// </summary>
    [System.Runtime.InteropServices.Guid("589CCBBB-BB96-40C7-BF50-E55CF8C8953C")]
    public enum PrimitiveType {
        /// <summary>
        /// The members appear in the same order as the Add3DLine, Add3DCone, Add3DCurvedCone,
        /// Add3DSnout and Add3DCircle declarations in PrimitivesClass.
        /// </summary>
        ptLine = 1,
        ptCone = 2,
        ptCurvedCone = 3,
        ptSnout = 4,
        ptCircle = 5,
    }

    /// <summary>
    /// Creatable coclass that can be enumerated with foreach and also exposes the Add3D methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("D5B69544-8201-4943-AF16-8A215971A52C")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class PrimitivesClass : System.Collections.IEnumerable, ElviLio.Primitives, ElviLio.IPrimitives {
        /// <summary>
        /// DISPID_NEWENUM enumerator wrapped by the same custom marshaler as the other collection
        /// classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The Add3D methods use consecutive DispIds from 1610743811 to 1610743815. This one takes
        /// a start point, an end point and Colour as a 32-bit integer, all by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743811)]
        public virtual extern void Add3DLine([System.Runtime.InteropServices.In] double StartX, [System.Runtime.InteropServices.In] double StartY, [System.Runtime.InteropServices.In] double StartZ, [System.Runtime.InteropServices.In] double EndX, [System.Runtime.InteropServices.In] double EndY, [System.Runtime.InteropServices.In] double EndZ, [System.Runtime.InteropServices.In] int Colour);

        /// <summary>
        /// Each end has a point followed by a diameter: three start coordinates, StartDiameter,
        /// three end coordinates, EndDiameter, then Colour.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743812)]
        public virtual extern void Add3DCone([System.Runtime.InteropServices.In] double StartX, [System.Runtime.InteropServices.In] double StartY, [System.Runtime.InteropServices.In] double StartZ, [System.Runtime.InteropServices.In] double StartDiameter, [System.Runtime.InteropServices.In] double EndX, [System.Runtime.InteropServices.In] double EndY, [System.Runtime.InteropServices.In] double EndZ, [System.Runtime.InteropServices.In] double EndDiameter, [System.Runtime.InteropServices.In] int Colour);

        /// <summary>
        /// Same layout as Add3DCone, plus a Centre point placed after the two ends and before
        /// Colour, for 12 parameters in all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743813)]
        public virtual extern void Add3DCurvedCone([System.Runtime.InteropServices.In] double StartX, [System.Runtime.InteropServices.In] double StartY, [System.Runtime.InteropServices.In] double StartZ, [System.Runtime.InteropServices.In] double StartDiameter, [System.Runtime.InteropServices.In] double EndX, [System.Runtime.InteropServices.In] double EndY, [System.Runtime.InteropServices.In] double EndZ, [System.Runtime.InteropServices.In] double EndDiameter, [System.Runtime.InteropServices.In] double CentreX, [System.Runtime.InteropServices.In] double CentreY, [System.Runtime.InteropServices.In] double CentreZ, [System.Runtime.InteropServices.In] int Colour);

        /// <summary>
        /// Add3DSnout has the same 12 parameter types as Add3DCurvedCone, with a Direction vector
        /// where that method has a Centre point. Calling one method in place of the other therefore
        /// still compiles, so the method name is the only guard.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743814)]
        public virtual extern void Add3DSnout([System.Runtime.InteropServices.In] double StartX, [System.Runtime.InteropServices.In] double StartY, [System.Runtime.InteropServices.In] double StartZ, [System.Runtime.InteropServices.In] double StartDiameter, [System.Runtime.InteropServices.In] double EndX, [System.Runtime.InteropServices.In] double EndY, [System.Runtime.InteropServices.In] double EndZ, [System.Runtime.InteropServices.In] double EndDiameter, [System.Runtime.InteropServices.In] double DirectionX, [System.Runtime.InteropServices.In] double DirectionY, [System.Runtime.InteropServices.In] double DirectionZ, [System.Runtime.InteropServices.In] int Colour);

        /// <summary>
        /// Takes one centre point, one Diameter and a Direction vector, eight parameters in all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610743815)]
        public virtual extern void Add3DCircle([System.Runtime.InteropServices.In] double CentreX, [System.Runtime.InteropServices.In] double CentreY, [System.Runtime.InteropServices.In] double CentreZ, [System.Runtime.InteropServices.In] double Diameter, [System.Runtime.InteropServices.In] double DirectionX, [System.Runtime.InteropServices.In] double DirectionY, [System.Runtime.InteropServices.In] double DirectionZ, [System.Runtime.InteropServices.In] int Colour);
    }

    /// <summary>
    /// rtSolid = 0 is both the default enum value and the default used by the optional
    /// Representation parameters in Pipeline3DViewCtrlClass.
    /// </summary>
    [System.Runtime.InteropServices.Guid("23A02456-CBA2-4CC6-B549-A088EB645515")]
    public enum RepresentationType {
        rtSolid = 0,
        /// <summary>
        /// rtSymbolic must be passed explicitly to those methods, since omitting the argument sends
        /// rtSolid.
        /// </summary>
        rtSymbolic = 1,
    }

    /// <summary>
    /// Creatable coclass exposing ISnout and IPrimitive. IPrimitive members are implemented
    /// explicitly at the end of the class.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("5059DF8D-3A4E-4392-9805-D6DCA4A7A315")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    public class SnoutClass : ElviLio.Snout, ElviLio.ISnout, ElviLio.IPrimitive {
        /// <summary>
        /// get_Start and set_Start are marked SpecialName and share DispId 10 as a property get/put
        /// pair, which COM tells apart by invoke kind. The getter returns the point as an XYZValue
        /// struct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern ElviLio.XYZValue get_Start();

        /// <summary>
        /// pVal is passed by reference but marked In, so the struct goes to the server by pointer
        /// and is not copied back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern void set_Start([System.Runtime.InteropServices.In] ref ElviLio.XYZValue pVal);

        /// <summary>
        /// The DispIds follow a pattern: the property id plus 1000 for the Get method and plus 2000
        /// for the Set method. Start 10 gives 1010 and 2010, End 11 gives 1011 and 2011, and
        /// Direction 16 gives 1016 and 2016. Each out double is written by the server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1010)]
        public virtual extern void GetStart(out double pX, out double pY, out double pZ);

        /// <summary>
        /// Sets the point from three doubles without building an XYZValue, as an alternative to
        /// set_Start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2010)]
        public virtual extern void SetStart([System.Runtime.InteropServices.In] double X, [System.Runtime.InteropServices.In] double Y, [System.Runtime.InteropServices.In] double Z);

        /// <summary>
        /// Property get for End at DispId 11, paired with set_End.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern ElviLio.XYZValue get_End();

        /// <summary>
        /// Same by-reference In marshaling as set_Start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern void set_End([System.Runtime.InteropServices.In] ref ElviLio.XYZValue pVal);

        /// <summary>
        /// Returns the End coordinates through three out doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1011)]
        public virtual extern void GetEnd(out double pX, out double pY, out double pZ);

        /// <summary>
        /// Takes three doubles, matching the component order returned by GetEnd.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2011)]
        public virtual extern void SetEnd([System.Runtime.InteropServices.In] double X, [System.Runtime.InteropServices.In] double Y, [System.Runtime.InteropServices.In] double Z);

        /// <summary>
        /// Property get for Direction at DispId 16, returning an XYZValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern ElviLio.XYZValue get_Direction();

        /// <summary>
        /// Same by-reference In marshaling as set_Start.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern void set_Direction([System.Runtime.InteropServices.In] ref ElviLio.XYZValue pVal);

        /// <summary>
        /// Returns the Direction components through three out doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1016)]
        public virtual extern void GetDirection(out double pX, out double pY, out double pZ);

        /// <summary>
        /// Takes three doubles, like SetStart and SetEnd.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2016)]
        public virtual extern void SetDirection([System.Runtime.InteropServices.In] double X, [System.Runtime.InteropServices.In] double Y, [System.Runtime.InteropServices.In] double Z);

        /// <summary>
        /// This is an explicit interface implementation, so Type is reachable only through a
        /// reference typed as IPrimitive, and it is read-only.
        /// </summary>
        extern ElviLio.PrimitiveType ElviLio.IPrimitive.Type {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Also implemented explicitly, so Colour is read and written only through an IPrimitive
        /// reference, as a 32-bit integer.
        /// </summary>
        extern int ElviLio.IPrimitive.Colour {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter value is marked In, so it is only sent to the server.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }

    /// <summary>
    /// Creatable coclass whose events come through _ISolidModelBuilderEvents and are attached via
    /// _ISolidModelBuilderEvents_Event.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(ElviLio._ISolidModelBuilderEvents))]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("DF430037-4234-4DC5-9ADF-E6176DAA13B4")]
    public class SolidModelBuilderClass : ElviLio.SolidModelBuilder, ElviLio._ISolidModelBuilderEvents_Event, ElviLio.ISolidModelBuilder {
        /// <summary>
        /// Takes a CalraTix.POD interface and returns a ModelNode interface, the type that
        /// Pipeline3DViewCtrlClass.AddModel and ModelNodeClass.AddChild accept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern ElviLio.ModelNode BuildModel([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] CalraTix.POD PODFile);

        /// <summary>
        /// Takes a model plus an Item marshaled as IDispatch, so the second argument is not
        /// restricted to ModelNode by the marshaling layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern void SyncBelow([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviLio.ModelNode Model, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object Item);

        /// <summary>
        /// Takes only the model, unlike SyncBelow, which also takes an item.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern void SyncModel([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ElviLio.ModelNode Model);

        /// <summary>
        /// ConfigXML goes in as a BSTR and Errors comes back as a BSTR through an out parameter. C#
        /// therefore requires the caller to supply a variable to receive it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern void SetExternalDimensionConfig([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConfigXML, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Errors);

        /// <summary>
        /// ConfigXML has no explicit In attribute, but a by-value string is sent in only that
        /// direction anyway. Unlike SetExternalDimensionConfig, this method returns no Errors
        /// string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern void SetCGBConfig([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ConfigXML);
    }

    /// <summary>
    /// The values run consecutively from 0 to 9 and are not flags, so exactly one direction is
    /// passed per SetStandardViewDir call.
    /// </summary>
    [System.Runtime.InteropServices.Guid("BC251BC2-7A51-40C1-B227-B25FF3BF3AA6")]
    public enum StandardViewDir {
        /// <summary>
        /// The first four members pair North with a corner. The remaining six, starting at 4, name
        /// a single look direction.
        /// </summary>
        svdNorthTopLeft = 0,
        svdNorthTopRight = 1,
        svdNorthBottomLeft = 2,
        svdNorthBottomRight = 3,
        svdLookDown = 4,
        svdLookUp = 5,
        svdLookEast = 6,
        svdLookWest = 7,
        svdLookNorth = 8,
        svdLookSouth = 9,
    }
}
