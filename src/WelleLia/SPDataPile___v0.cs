/*
 * Declares a COM interface through which .NET code drives the client data store. It opens and
 * closes a project connection, brackets work in transactions, reads metadata collections, creates
 * items, and builds SQL that is then run to return item collections or raw variant data. Every
 * call goes to an existing COM object, and the runtime binds each member to a vtable slot by its
 * position in the declaration. Because of that, the order of members, including the gap
 * placeholders, is part of the contract.
 */
namespace WelleLia
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime never implements this interface; it only wraps a COM object
    /// whose identity is the Guid below. FHidden keeps the type out of type-library browsers
    /// without changing how calls bind.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("8BCED283-AECB-48F2-A4CC-60060D5B7D90")]
    public interface SPDataPile___v0
    {
        /// <summary>
        /// The get_, let_ and set_ methods share one DispId because they are the read, by-value
        /// assign and by-reference assign forms of a single property. UnmanagedType.Struct marshals
        /// the value as a VARIANT.
        /// </summary>
        [DispId(0x40030025)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_vCriteria();
        /// <summary>
        /// let_ assigns the variant's value, while set_ on the next line assigns an object
        /// reference, so a caller storing an object uses set_.
        /// </summary>
        [DispId(0x40030025)]
        void let_vCriteria([In][MarshalAs(UnmanagedType.Struct)] ref object vCriteria);
        [DispId(0x40030025)]
        void set_vCriteria([In][MarshalAs(UnmanagedType.Struct)] ref object vCriteria);
        [DispId(0x40030029)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_m_SPConnections();
        [DispId(0x40030029)]
        void let_m_SPConnections([In][MarshalAs(UnmanagedType.Struct)] ref object m_SPConnections);
        [DispId(0x40030029)]
        void set_m_SPConnections([In][MarshalAs(UnmanagedType.Struct)] ref object m_SPConnections);
        /// <summary>
        /// It is declared with C# property syntax, but the getter and setter still take consecutive
        /// vtable slots, in the same way as a get_/set_ method pair.
        /// </summary>
        [DispId(0x4003002a)]
        VBA.Collection m_projectSchemas { [DispId(0x4003002a)][return: MarshalAs(UnmanagedType.Interface)] get; [DispId(0x4003002a)][param: In, MarshalAs(UnmanagedType.Interface)] set; }
        /// <summary>
        /// These gap members reserve vtable slots so that every member after them lands on the
        /// right slot. Removing, renaming into a real member or reordering them would shift every
        /// later call onto the wrong function.
        /// </summary>
        void _VtblGap14();
        void _VtblGap16_12();

        [DispId(0x68030040)]
        [return: MarshalAs(UnmanagedType.Interface)]
        NameValuePairs get_SchemaNames();
        /// <summary>
        /// The put takes the collection by ref with In and Out, so the COM side may replace the
        /// caller's variable as well as read it.
        /// </summary>
        [DispId(0x68030040)]
        void set_SchemaNames([In][Out][MarshalAs(UnmanagedType.Interface)] ref NameValuePairs p0);
        [DispId(0x6803003d)]
        VBA.Collection ConnectStrings { [DispId(0x6803003d)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003c)]
        VBA.Collection Servers { [DispId(0x6803003c)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003b)]
        RDBAttributes gRDBAttributes { [DispId(0x6803003b)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x6803003a)]
        Applications LicensedApps { [DispId(0x6803003a)][return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Strings cross the boundary as BSTR in both directions.
        /// </summary>
        [DispId(0x68030021)]
        string ISPDataPile_LastErrorMessage { [DispId(0x68030021)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030021)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(0x68030020)]
        int UserID { [DispId(0x68030020)] get; }
        [DispId(0x6803001f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ItemTypeNames get_ItemTypeNames();
        [DispId(0x6803001f)]
        void set_ItemTypeNames([In][Out][MarshalAs(UnmanagedType.Interface)] ref ItemTypeNames p0);
        [DispId(0x6803001e)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RDBRelations get_RDBRelations();
        [DispId(0x6803001e)]
        void set_RDBRelations([In][Out][MarshalAs(UnmanagedType.Interface)] ref RDBRelations p0);
        [DispId(0x6803001b)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FilteredRels get_FilteredRels();
        [DispId(0x6803001b)]
        void set_FilteredRels([In][Out][MarshalAs(UnmanagedType.Interface)] ref FilteredRels p0);
        [DispId(0x6803001a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Entities get_Entities();
        [DispId(0x6803001a)]
        void set_Entities([In][Out][MarshalAs(UnmanagedType.Interface)] ref Entities p0);
        [DispId(0x68030019)]
        CorrelAtts CorrelAtts { [DispId(0x68030019)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030018)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItemTypes get_SPItemTypes();
        [DispId(0x68030018)]
        void set_SPItemTypes([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemTypes p0);
        [DispId(0x68030017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_ISPDataPile_ISPAttributions();
        [DispId(0x68030017)]
        void set_ISPDataPile_ISPAttributions([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributions p0);
        [DispId(0x68030011)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPEnumAttLists get_ISPDataPile_ISPEnumAttLists();
        [DispId(0x68030011)]
        void set_ISPDataPile_ISPEnumAttLists([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPEnumAttLists p0);
        [DispId(0x68030010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPTPViews get_ISPDataPile_ISPTPViews();
        [DispId(0x68030010)]
        void set_ISPDataPile_ISPTPViews([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPViews p0);
        [DispId(0x6803000c)]
        Valnovex.BELTEVIK.SPClientUsage ISPDataPile_Usage { [DispId(0x6803000c)] get; [DispId(0x6803000c)][param: In] set; }
        /// <summary>
        /// ProjectNo and lLocaleId go by value, and the three optional arguments are by-ref. When a
        /// C# caller omits them, the runtime passes "", false and "", but when variables are
        /// supplied, the callee may overwrite them. The int result is returned as-is, with no
        /// translation on this side.
        /// </summary>
        [DispId(0x60030060)]
        int ISPDataPile_OpenConnection([In][MarshalAs(UnmanagedType.BStr)] string ProjectNo, [In] int lLocaleId, [In][Out][Optional][MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] ref string sApplicationName, [In][Out][Optional][DefaultParameterValue(false)] ref bool bEditMetaData, [In][Out][Optional][MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] ref string sFormatFileName);
        [DispId(0x60030063)]
        void ISPDataPile_CloseConnection();
        /// <summary>
        /// bPersist and iItemType are required and by-ref. oISPItem is where the created item can
        /// come back, because every argument is In and Out. The last two arguments are optional.
        /// </summary>
        [DispId(0x60030064)]
        int ISPDataPile_ItemFactory([In][Out] ref bool bPersist, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string iItemType, [In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem oISPItem, [In][Out][Optional][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem IISPItem, [In][Out][Optional][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributes iISPAttributes);
        /// <summary>
        /// The items collection arrives through rCollectionObject rather than through the return
        /// value. sAdditionalWhere defaults to "" and bParentIDs defaults to true.
        /// </summary>
        [DispId(0x60030070)]
        int ISPDataPile_CreateCollection([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItems rCollectionObject, [In][Out][Optional][MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] ref string sAdditionalWhere, [In][Out][Optional][DefaultParameterValue(true)] ref bool bParentIDs);
        /// <summary>
        /// BeginTrans, CommitTrans and RollbackTrans take no arguments and return nothing, so the
        /// only way to observe transaction state through this interface is TransactionInProgress.
        /// </summary>
        [DispId(0x60030071)]
        void ISPDataPile_BeginTrans();
        [DispId(0x60030072)]
        void ISPDataPile_CommitTrans();
        [DispId(0x60030073)]
        void ISPDataPile_RollbackTrans();
        [DispId(0x6803000b)]
        bool TransactionInProgress { [DispId(0x6803000b)] get; }
        [DispId(0x6803000a)]
        string SchemaUser { [DispId(0x6803000a)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Unlike SchemaUser above, Schema is writable.
        /// </summary>
        [DispId(0x68030009)]
        string Schema { [DispId(0x68030009)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0x68030009)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// sqlout and TCAtts have the same types as the sql and TCAtts parameters of ExecuteQuery,
        /// so a caller can pass this method's outputs straight into that call. The defaults are "",
        /// false, false and true.
        /// </summary>
        [DispId(0x60030079)]
        int FormQuery([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sqlout, [In][Out][MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In][Out][Optional][MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] ref string sAdditionalWhere, [In][Out][Optional][DefaultParameterValue(false)] ref bool bAlwaysGetID, [In][Out][Optional][DefaultParameterValue(false)] ref bool bGroupByLayout, [In][Out][Optional][DefaultParameterValue(true)] ref bool bParentIDs);
        /// <summary>
        /// The items collection is the return value, and status is a by-ref int the callee may
        /// write alongside it, so a caller needs to read both.
        /// </summary>
        [DispId(0x60030083)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItems ExecuteQuery([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sql, [In][Out][MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In][Out] ref int status);
        /// <summary>
        /// As well as the returned VARIANT, vData and vNames are by-ref VARIANTs the callee may
        /// fill. bGroupByLayout and bInClause are required here, not optional.
        /// </summary>
        [DispId(0x60030086)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ExecuteVariantQuery([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sql, [In][Out] ref bool bGroupByLayout, [In][Out] ref bool bInClause, [In][Out][MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object vData, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object vNames);
        /// <summary>
        /// strAttributeName is a plain default parameter rather than Optional with
        /// DefaultParameterValue. Omitting it passes "system_unique_no". AttsList is by-ref and may
        /// be replaced by the callee.
        /// </summary>
        [DispId(0x6003008c)]
        int GetDBValue([In] int lEntityNo, [In] int lID, [In][Out][MarshalAs(UnmanagedType.Interface)] ref NameValuePairs AttsList, [In][MarshalAs(UnmanagedType.BStr)] string strAttributeName = "system_unique_no");
        /// <summary>
        /// Nothing is returned. Any result can come back only through the by-ref ISPFilter
        /// argument.
        /// </summary>
        [DispId(0x60030095)]
        void InstantiateFilterCriteria([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPFilter ISPFilter);
        [DispId(0x68030007)]
        UniqueAtts UniqueAtts { [DispId(0x68030007)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x68030000)]
        bool EditMetaData { [DispId(0x68030000)] get; }
        /// <summary>
        /// Reserves slots between EditMetaData and FormQuery3, and must stay in place for
        /// FormQuery3 to bind correctly.
        /// </summary>
        void _VtblGap74_12();
        /// <summary>
        /// The parameters are the same as FormQuery plus a by-ref int DrivingTable inserted before
        /// sqlout. Because the position of each argument matters, callers switching between the two
        /// must shift their arguments.
        /// </summary>
        [DispId(0x60030126)]
        int FormQuery3([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In][Out] ref int DrivingTable, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string sqlout, [In][Out][MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In][Out][Optional][MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] ref string sAdditionalWhere, [In][Out][Optional][DefaultParameterValue(false)] ref bool bAlwaysGetID, [In][Out][Optional][DefaultParameterValue(false)] ref bool bGroupByLayout, [In][Out][Optional][DefaultParameterValue(true)] ref bool bParentIDs);
        /// <summary>
        /// Another slot reservation that keeps ExecuteISPItemCursorAbstract on its slot.
        /// </summary>
        void _VtblGap87_12();
        /// <summary>
        /// IDColumn is the only by-value argument. vBindValues is a VARIANT, so it can carry an
        /// array or a single value, and the collection is returned directly.
        /// </summary>
        [DispId(0x600301c5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItems ExecuteISPItemCursorAbstract([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemType itemtype, [In][Out][MarshalAs(UnmanagedType.BStr)] ref string CursorKey, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object vBindValues, [In] int IDColumn, [In][Out][MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts);
        /// <summary>
        /// Reserves slots before the last two properties, so it cannot be dropped even though
        /// nothing follows it except properties.
        /// </summary>
        void _VtblGap100_12();
        /// <summary>
        /// This is a readable and writable bool. Its getter and setter take two slots in that
        /// order.
        /// </summary>
        [DispId(0x680301c7)]
        bool RenameStatus { [DispId(0x680301c7)] get; [DispId(0x680301c7)][param: In] set; }
        /// <summary>
        /// A 16-bit short, which matches a COM short rather than a 32-bit int, so assigning an int
        /// value requires a cast.
        /// </summary>
        [DispId(0x680301c6)]
        short LoadPlantStatus { [DispId(0x680301c6)] get; [DispId(0x680301c6)][param: In] set; }
    }
}
