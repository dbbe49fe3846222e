/*
 * Declares a COM interface that lets managed code call a native object through its vtable. Each
 * member maps to a fixed slot in the order written and carries the DispId used for late-bound
 * calls. A caller gets an instance from COM and opens a project connection. It then uses the
 * schema and metadata collections, query builders and executors, item and collection factories,
 * and transaction calls against that connection, and closes it when done. Values cross the
 * boundary as BSTRs, VARIANTs or interface pointers, and many parameters are passed by reference
 * both ways, so the native side may replace what the caller handed in.
 */
namespace WelleLia
{
    using Valnovex.BELTEVIK;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must match the native interface identity, because the runtime uses it when a COM
    /// object is cast to this type; the hidden flag keeps the type out of type-library browsing.
    /// ComImport means there is no managed implementation, and the member order below is the vtable
    /// layout, so inserting, removing or reordering members sends every later call to the wrong
    /// native function.
    /// </summary>
    [ComImport, Guid("B22EFEEB-4BDC-41DD-BBF6-B70182F24F92"), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface SPDataPile___v2
    {
        /// <summary>
        /// Three accessors share one DispId because they are the get, Let and Set forms of a single
        /// Variant property; the value comes back as a VARIANT marshaled to object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x40030025)] [return: MarshalAs(UnmanagedType.Struct)]
        object get_vCriteria();
        /// <summary>
        /// Let assigns by value and the set_ form below assigns an object reference; both take the
        /// Variant by reference as input only.
        /// </summary>
        [SpecialName, DispId(0x40030025), MethodImpl(MethodImplOptions.InternalCall)]
        void let_vCriteria([MarshalAs(UnmanagedType.Struct), In] ref object vCriteria);
        [SpecialName, DispId(0x40030025), MethodImpl(MethodImplOptions.InternalCall)]
        void set_vCriteria([MarshalAs(UnmanagedType.Struct), In] ref object vCriteria);
        /// <summary>
        /// Same get/Let/Set triple as vCriteria, for another Variant-typed property.
        /// </summary>
        [DispId(0x40030029), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Struct)]
        object get_m_SPConnections();
        [DispId(0x40030029), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void let_m_SPConnections([MarshalAs(UnmanagedType.Struct), In] ref object m_SPConnections);
        [DispId(0x40030029), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_m_SPConnections([MarshalAs(UnmanagedType.Struct), In] ref object m_SPConnections);
        /// <summary>
        /// This property wraps an interface pointer rather than a Variant, so it has only get and
        /// set, with no Let form.
        /// </summary>
        [DispId(0x4003002A)]
        VBA.Collection m_projectSchemas { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003002A)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4003002A)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// Methods named _VtblGap reserve vtable slots that managed code does not call, so the
        /// members after them stay at their native positions. Deleting one shifts all later calls,
        /// and they must never be invoked.
        /// </summary>
        [SpecialName]
        void _VtblGap14();
        [SpecialName]
        void _VtblGap16_12();
        /// <summary>
        /// The getter returns an interface pointer, and the matching setter takes it by reference
        /// with In and Out, so the native side may hand back a different object through the
        /// caller's variable.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030040)] [return: MarshalAs(UnmanagedType.Interface)]
        NameValuePairs get_SchemaNames();
        [DispId(0x68030040), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_SchemaNames([Out, MarshalAs(UnmanagedType.Interface), In] ref NameValuePairs p0);
        /// <summary>
        /// Read-only collection, exposed through a getter alone, as is Servers below.
        /// </summary>
        [DispId(0x6803003D)]
        VBA.Collection ConnectStrings { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003D)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003C)]
        VBA.Collection Servers { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003C)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003B)]
        RDBAttributes gRDBAttributes { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003B)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003A)]
        Applications LicensedApps { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803003A)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The message string crosses as a BSTR in both directions and can also be assigned from
        /// managed code.
        /// </summary>
        [DispId(0x68030021)]
        string ISPDataPile_LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030021)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030020)]
        int UserID { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030020)] get; }
        /// <summary>
        /// Same getter and by-reference setter pairing as SchemaNames; the next several metadata
        /// collections repeat it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001F), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        ItemTypeNames get_ItemTypeNames();
        [DispId(0x6803001F), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_ItemTypeNames([MarshalAs(UnmanagedType.Interface), Out, In] ref ItemTypeNames p0);
        [DispId(0x6803001E), SpecialName, MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        RDBRelations get_RDBRelations();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001E), SpecialName]
        void set_RDBRelations([Out, MarshalAs(UnmanagedType.Interface), In] ref RDBRelations p0);
        [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001B), SpecialName]
        FilteredRels get_FilteredRels();
        [DispId(0x6803001B), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_FilteredRels([Out, MarshalAs(UnmanagedType.Interface), In] ref FilteredRels p0);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803001A)] [return: MarshalAs(UnmanagedType.Interface)]
        Entities get_Entities();
        [DispId(0x6803001A), SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        void set_Entities([Out, MarshalAs(UnmanagedType.Interface), In] ref Entities p0);
        [DispId(0x68030019)]
        CorrelAtts CorrelAtts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030019)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// These accessors use the Valnovex.BELTEVIK interface types, so any value assigned must implement
        /// those interfaces.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030018)] [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItemTypes get_SPItemTypes();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030018)]
        void set_SPItemTypes([Out, MarshalAs(UnmanagedType.Interface), In] ref Valnovex.BELTEVIK.ISPItemTypes p0);
        [SpecialName, DispId(0x68030017), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_ISPDataPile_ISPAttributions();
        [SpecialName, DispId(0x68030017), MethodImpl(MethodImplOptions.InternalCall)]
        void set_ISPDataPile_ISPAttributions([Out, MarshalAs(UnmanagedType.Interface), In] ref Valnovex.BELTEVIK.ISPAttributions p0);
        [DispId(0x68030011), MethodImpl(MethodImplOptions.InternalCall), SpecialName] [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPEnumAttLists get_ISPDataPile_ISPEnumAttLists();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030011)]
        void set_ISPDataPile_ISPEnumAttLists([Out, MarshalAs(UnmanagedType.Interface), In] ref Valnovex.BELTEVIK.ISPEnumAttLists p0);
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        Valnovex.BELTEVIK.ISPTPViews get_ISPDataPile_ISPTPViews();
        [DispId(0x68030010), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        void set_ISPDataPile_ISPTPViews([Out, MarshalAs(UnmanagedType.Interface), In] ref Valnovex.BELTEVIK.ISPTPViews p0);
        /// <summary>
        /// The enum value is passed directly with no marshaling attribute, in both directions.
        /// </summary>
        [DispId(0x6803000C)]
        Valnovex.BELTEVIK.SPClientUsage ISPDataPile_Usage { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)] [param: In] set; }
        /// <summary>
        /// Only ProjectNo and lLocaleId are required. The three trailing parameters are optional
        /// by-reference values whose defaults, empty strings and false, apply when a COM-aware
        /// caller omits them, and the native side may change any of them on return. The outcome
        /// comes back as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030060)]
        int ISPDataPile_OpenConnection([MarshalAs(UnmanagedType.BStr), In] string ProjectNo, [In] int lLocaleId, [MarshalAs(UnmanagedType.BStr), Out, Optional, In, DefaultParameterValue("")] ref string sApplicationName, [Optional, Out, In, DefaultParameterValue(false)] ref bool bEditMetaData, [MarshalAs(UnmanagedType.BStr), Out, Optional, In, DefaultParameterValue("")] ref string sFormatFileName);
        [DispId(0x60030063), MethodImpl(MethodImplOptions.InternalCall)]
        void ISPDataPile_CloseConnection();
        /// <summary>
        /// All five arguments are passed by reference in and out, so the native side may overwrite
        /// any of them, including the item type string; the last two interface arguments are
        /// optional.
        /// </summary>
        [DispId(0x60030064), MethodImpl(MethodImplOptions.InternalCall)]
        int ISPDataPile_ItemFactory([Out, In] ref bool bPersist, [MarshalAs(UnmanagedType.BStr), In, Out] ref string iItemType, [Out, MarshalAs(UnmanagedType.Interface), In] ref Valnovex.BELTEVIK.ISPItem oISPItem, [MarshalAs(UnmanagedType.Interface), Out, Optional, In] ref Valnovex.BELTEVIK.ISPItem IISPItem, [Optional, Out, MarshalAs(UnmanagedType.Interface), In] ref Valnovex.BELTEVIK.ISPAttributes iISPAttributes);
        /// <summary>
        /// Both interface arguments are in and out; the extra where clause defaults to an empty
        /// string and bParentIDs to true.
        /// </summary>
        [DispId(0x60030070), MethodImpl(MethodImplOptions.InternalCall)]
        int ISPDataPile_CreateCollection([MarshalAs(UnmanagedType.Interface), Out, In] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.Interface), Out, In] ref Valnovex.BELTEVIK.ISPItems rCollectionObject, [MarshalAs(UnmanagedType.BStr), Out, Optional, In, DefaultParameterValue("")] ref string sAdditionalWhere, [Out, Optional, In, DefaultParameterValue(true)] ref bool bParentIDs);
        /// <summary>
        /// Begin, commit and rollback take no handle, so the open transaction is held inside the
        /// native object. A caller that begins one must end it with one of the other two calls on
        /// the same instance. TransactionInProgress is getter-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030071)]
        void ISPDataPile_BeginTrans();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030072)]
        void ISPDataPile_CommitTrans();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030073)]
        void ISPDataPile_RollbackTrans();
        [DispId(0x6803000B)]
        bool TransactionInProgress { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)] get; }
        /// <summary>
        /// SchemaUser is read-only, while Schema below can also be set.
        /// </summary>
        [DispId(0x6803000A)]
        string SchemaUser { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x68030009)]
        string Schema { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// sqlout and TCAtts are in and out, so the native side can fill the query text and
        /// attribute maps. The optional trailing values default to an empty where clause, false,
        /// false and true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030079)]
        int FormQuery([Out, In, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.BStr), Out, In] ref string sqlout, [Out, MarshalAs(UnmanagedType.Interface), In] ref AttMaps TCAtts, [DefaultParameterValue(""), Optional, Out, MarshalAs(UnmanagedType.BStr), In] ref string sAdditionalWhere, [DefaultParameterValue(false), Optional, Out, In] ref bool bAlwaysGetID, [DefaultParameterValue(false), Optional, In, Out] ref bool bGroupByLayout, [DefaultParameterValue(true), Out, Optional, In] ref bool bParentIDs);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030083), MethodImpl(MethodImplOptions.InternalCall)]
        ISPItems ExecuteQuery([Out, MarshalAs(UnmanagedType.Interface), In] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.BStr), In, Out] ref string sql, [MarshalAs(UnmanagedType.Interface), In, Out] ref AttMaps TCAtts, [In, Out] ref int status);
        /// <summary>
        /// Unlike FormQuery, every parameter is required and by reference with no defaults, and the
        /// result plus vData and vNames travel as VARIANTs.
        /// </summary>
        [DispId(0x60030086), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)]
        object ExecuteVariantQuery([MarshalAs(UnmanagedType.Interface), In, Out] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.BStr), In, Out] ref string sql, [In, Out] ref bool bGroupByLayout, [In, Out] ref bool bInClause, [In, Out, MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vData, [MarshalAs(UnmanagedType.Struct), In, Out] ref object vNames);
        /// <summary>
        /// strAttributeName is an ordinary optional parameter passed by value as a BSTR and
        /// defaults to "system_unique_no". AttsList alone is in and out.
        /// </summary>
        [DispId(0x6003008C), MethodImpl(MethodImplOptions.InternalCall)]
        int GetDBValue([In] int lEntityNo, [In] int lID, [Out, In, MarshalAs(UnmanagedType.Interface)] ref NameValuePairs AttsList, [MarshalAs(UnmanagedType.BStr), In] string strAttributeName = "system_unique_no");
        /// <summary>
        /// The filter is passed by reference in and out, and nothing is returned.
        /// </summary>
        [DispId(0x60030095), MethodImpl(MethodImplOptions.InternalCall)]
        void InstantiateFilterCriteria([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPFilter ISPFilter);
        [DispId(0x68030007)]
        UniqueAtts UniqueAtts { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030000)]
        bool EditMetaData { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)] get; }
        /// <summary>
        /// Another reserved range; FormQuery3 depends on it to land in its native slot.
        /// </summary>
        [SpecialName]
        void _VtblGap74_12();
        /// <summary>
        /// Matches FormQuery except that a by-reference int, DrivingTable, sits second, so
        /// positional calls copied from FormQuery must shift their arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030126)]
        int FormQuery3([Out, In, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In, Out] ref int DrivingTable, [MarshalAs(UnmanagedType.BStr), In, Out] ref string sqlout, [In, Out, MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string sAdditionalWhere, [Optional, Out, In, DefaultParameterValue(false)] ref bool bAlwaysGetID, [Optional, DefaultParameterValue(false), In, Out] ref bool bGroupByLayout, [Optional, DefaultParameterValue(true), In, Out] ref bool bParentIDs);
        [SpecialName]
        void _VtblGap87_12();
        /// <summary>
        /// IDColumn is the only by-value parameter. The bind values go as a VARIANT, and CursorKey
        /// and TCAtts may be replaced on return.
        /// </summary>
        [DispId(0x600301C5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)]
        ISPItems ExecuteISPItemCursorAbstract([Out, MarshalAs(UnmanagedType.Interface), In] ref Valnovex.BELTEVIK.ISPItemType itemtype, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string CursorKey, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vBindValues, [In] int IDColumn, [Out, MarshalAs(UnmanagedType.Interface), In] ref AttMaps TCAtts);
        /// <summary>
        /// Reserved slots before the final two properties.
        /// </summary>
        [SpecialName]
        void _VtblGap100_12();
        /// <summary>
        /// Read-write bool status flag.
        /// </summary>
        [DispId(0x680301C7)]
        bool RenameStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680301C7)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680301C7)] [param: In] set; }
        /// <summary>
        /// The value is a 16-bit short, so anything outside -32768 to 32767 needs an explicit
        /// conversion before it is assigned.
        /// </summary>
        [DispId(0x680301C6)]
        short LoadPlantStatus { [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680301C6)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(0x680301C6)] [param: In] set; }
    }
}
