/*
 * Declares the dual COM interface through which a .NET client drives the data layer. It reads and
 * replaces the layer's cached metadata collections, opens and closes a project connection, and
 * creates items and item collections. It also turns a navigation object into query text, runs
 * queries, and brackets work in transactions. Each parameter's MarshalAs attribute sets its COM
 * form: Struct is a VARIANT, BStr a COM string, and Interface an interface pointer. Most arguments
 * are ref with In and Out, so the callee may write back into the caller's variables.
 */
namespace WelleLia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM interface ID. With no
    /// InterfaceType attribute it is treated as dual, so the order of the methods below is the
    /// vtable order; inserting, removing or reordering a member misroutes every later call.
    /// FNonExtensible limits the dispatch side to these members.
    /// </summary>
    [ComImport, Guid("55656B2B-3F24-4EE2-B19E-79D0CC39C29D"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SPDataPile
    {
        /// <summary>
        /// Methods that share a DispId are the accessors of one dispatch member, so late-bound
        /// callers reach them under one ID; they must keep that ID and their place in the vtable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1073938469)]
        object get_vCriteria();
        [DispId(1073938469)]
        void let_vCriteria([In, MarshalAs(UnmanagedType.Struct)] ref object vCriteria);
        [DispId(1073938469)]
        void set_vCriteria([In, MarshalAs(UnmanagedType.Struct)] ref object vCriteria);
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(1073938473)]
        object get_m_SPConnections();
        [DispId(1073938473)]
        void let_m_SPConnections([In, MarshalAs(UnmanagedType.Struct)] ref object m_SPConnections);
        [DispId(1073938473)]
        void set_m_SPConnections([In, MarshalAs(UnmanagedType.Struct)] ref object m_SPConnections);
        /// <summary>
        /// From here on each collection has only get and set accessors. The set form passes the
        /// interface by ref with In and Out, so the callee may leave a different object in the
        /// caller's variable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1745027136)]
        NameValuePairs get_SchemaNames();
        [DispId(1745027136)]
        void set_SchemaNames([In, MarshalAs(UnmanagedType.Interface), Out] ref NameValuePairs p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1745027103)]
        ItemTypeNames get_ItemTypeNames();
        [DispId(1745027103)]
        void set_ItemTypeNames([In, MarshalAs(UnmanagedType.Interface), Out] ref ItemTypeNames p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1745027102)]
        RDBRelations get_RDBRelations();
        [DispId(1745027102)]
        void set_RDBRelations([In, MarshalAs(UnmanagedType.Interface), Out] ref RDBRelations p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1745027099)]
        FilteredRels get_FilteredRels();
        [DispId(1745027099)]
        void set_FilteredRels([In, MarshalAs(UnmanagedType.Interface), Out] ref FilteredRels p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1745027098)]
        Entities get_Entities();
        [DispId(1745027098)]
        void set_Entities([In, MarshalAs(UnmanagedType.Interface), Out] ref Entities p0);
        /// <summary>
        /// These members use interface types from the Valnovex.BELTEVIK namespace, so that namespace must
        /// be referenced wherever this interface is used.
        /// </summary>
        [DispId(1745027096)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItemTypes get_SPItemTypes();
        [DispId(1745027096)]
        void set_SPItemTypes([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPItemTypes p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1745027095)]
        Valnovex.BELTEVIK.ISPAttributions get_ISPDataPile_ISPAttributions();
        [DispId(1745027095)]
        void set_ISPDataPile_ISPAttributions([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPAttributions p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1745027089)]
        Valnovex.BELTEVIK.ISPEnumAttLists get_ISPDataPile_ISPEnumAttLists();
        [DispId(1745027089)]
        void set_ISPDataPile_ISPEnumAttLists([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPEnumAttLists p0);
        [DispId(1745027088)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPTPViews get_ISPDataPile_ISPTPViews();
        [DispId(1745027088)]
        void set_ISPDataPile_ISPTPViews([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPTPViews p0);
        /// <summary>
        /// ProjectNo and lLocaleId are plain inputs. When a C# caller omits the three trailing
        /// parameters, the defaults shown (empty string, false, empty string) are passed through a
        /// temporary, so anything the callee writes back is lost unless the caller supplies its own
        /// variable.
        /// </summary>
        [DispId(1610809440)]
        int ISPDataPile_OpenConnection([In, MarshalAs(UnmanagedType.BStr)] string ProjectNo, [In] int lLocaleId, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Out] ref string sApplicationName, [In, Optional, DefaultParameterValue(false), Out] ref bool bEditMetaData, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Out] ref string sFormatFileName);
        /// <summary>
        /// Takes no connection argument, so the connection it acts on is state held inside the COM
        /// object.
        /// </summary>
        [DispId(1610809443)]
        void ISPDataPile_CloseConnection();
        /// <summary>
        /// bPersist and iItemType are in/out, so the callee may change them. The two trailing
        /// interface parameters are optional and declare no default.
        /// </summary>
        [DispId(1610809444)]
        int ISPDataPile_ItemFactory([In, Out] ref bool bPersist, [In, MarshalAs(UnmanagedType.BStr), Out] ref string iItemType, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem oISPItem, [In, Optional, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem IISPItem, [In, Optional, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributes iISPAttributes);
        /// <summary>
        /// rCollectionObject is passed by ref, so the collection may come back through the caller's
        /// variable. When omitted, sAdditionalWhere is empty and bParentIDs is true, the same
        /// defaults FormQuery uses.
        /// </summary>
        [DispId(1610809456)]
        int ISPDataPile_CreateCollection([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItems rCollectionObject, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Out] ref string sAdditionalWhere, [In, Optional, DefaultParameterValue(true), Out] ref bool bParentIDs);
        /// <summary>
        /// The three transaction calls take no arguments and return nothing, so no handle is passed
        /// and the COM object holds the transaction state. A failure reaches .NET only as a COM
        /// exception.
        /// </summary>
        [DispId(1610809457)]
        void ISPDataPile_BeginTrans();
        [DispId(1610809458)]
        void ISPDataPile_CommitTrans();
        [DispId(1610809459)]
        void ISPDataPile_RollbackTrans();
        /// <summary>
        /// sqlout and TCAtts are in/out and share their types with the sql and TCAtts parameters of
        /// ExecuteQuery and ExecuteVariantQuery, so one call's values can be passed to the next.
        /// Omitted flags default to false, false and true.
        /// </summary>
        [DispId(1610809465)]
        int FormQuery([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sqlout, [In, Out, MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Out] ref string sAdditionalWhere, [In, Optional, DefaultParameterValue(false), Out] ref bool bAlwaysGetID, [In, Optional, DefaultParameterValue(false), Out] ref bool bGroupByLayout, [In, Optional, DefaultParameterValue(true), Out] ref bool bParentIDs);
        /// <summary>
        /// Returns the items as an interface, and its int comes back through the ref status
        /// parameter rather than as a return value.
        /// </summary>
        [DispId(1610809475)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItems ExecuteQuery([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sql, [In, Out, MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In, Out] ref int status);
        /// <summary>
        /// Returns a VARIANT and also takes vData and vNames as in/out VARIANTs. None of its
        /// parameters is optional, so every argument must be supplied.
        /// </summary>
        [DispId(1610809478)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ExecuteVariantQuery([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sql, [In, Out] ref bool bGroupByLayout, [In, Out] ref bool bInClause, [In, Out, MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vData, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vNames);
        /// <summary>
        /// The only by-value optional parameter in the interface: omitting strAttributeName passes
        /// "system_unique_no". AttsList is by ref, so the callee may fill or replace it.
        /// </summary>
        [DispId(1610809484)]
        int GetDBValue([In] int lEntityNo, [In] int lID, [In, Out, MarshalAs(UnmanagedType.Interface)] ref NameValuePairs AttsList, [In, MarshalAs(UnmanagedType.BStr)] string strAttributeName = "system_unique_no");
        /// <summary>
        /// The filter is passed by ref, so the callee may replace the caller's filter object as
        /// well as change it.
        /// </summary>
        [DispId(1610809493)]
        void InstantiateFilterCriteria([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPFilter ISPFilter);
        /// <summary>
        /// Takes the same parameters and defaults as FormQuery, plus DrivingTable as an in/out int.
        /// It has its own DispId and vtable slot, so the two methods are separate calls.
        /// </summary>
        [DispId(1610809638)]
        int FormQuery3([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [In, Out] ref int DrivingTable, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sqlout, [In, Out, MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr), Out] ref string sAdditionalWhere, [In, Optional, DefaultParameterValue(false), Out] ref bool bAlwaysGetID, [In, Optional, DefaultParameterValue(false), Out] ref bool bGroupByLayout, [In, Optional, DefaultParameterValue(true), Out] ref bool bParentIDs);
        /// <summary>
        /// Works from an item type and a CursorKey string rather than a navigation object. Bind
        /// values go in as one VARIANT, IDColumn is passed by value, and the item collection is
        /// returned directly.
        /// </summary>
        [DispId(1610809797)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItems ExecuteISPItemCursorAbstract([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemType itemtype, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string CursorKey, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vBindValues, [In] int IDColumn, [In, Out, MarshalAs(UnmanagedType.Interface)] ref AttMaps TCAtts);
    }
}
