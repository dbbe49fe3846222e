/*
 * Declares, for .NET code, a COM interface whose members are all carried out by the COM object
 * behind a runtime callable wrapper. Each call is routed by the member's position in the
 * interface's vtable, so the declaration order and the gap placeholders must match the COM
 * object's layout exactly. Properties hand out collections and helper objects such as schema
 * names, relations, item types and attribute maps. The methods take navigation objects, SQL
 * strings and attribute maps, mostly by reference, and return an int result, an item collection or
 * a VARIANT. The declaration fixes slots, dispatch ids and marshaling only; it enforces no order
 * of calls.
 */
namespace WelleLia
{

    /// <summary>
    /// ComImport means the runtime never looks for a managed body and sends calls to the wrapped
    /// COM object. The Guid is the interface identifier used when the wrapper queries the object,
    /// so casting a wrapper to this interface throws InvalidCastException unless the object answers
    /// to exactly this identifier. FHidden only hides the type from type-library browsers and has
    /// no effect on calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2769E6BF-D33E-470B-BCEE-23B8BFBC2E57")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface SPDataPile___v1
    {
        /// <summary>
        /// Getter of a Variant-typed property. It shares one dispatch id with the let_ and set_
        /// methods below, which is how COM treats the three as one property. UnmanagedType.Struct
        /// marshals the result as a VARIANT, so the returned object may be null, a boxed number, a
        /// string, a managed array converted from a SAFEARRAY, or a COM object, and callers must
        /// test its runtime type before using it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1073938469)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_vCriteria();

        /// <summary>
        /// The let_ form of the Variant property assigns a plain value. The argument is passed by
        /// reference only because of how the property put is declared, and it is marked In only, so
        /// the callee's changes are never copied back into the caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1073938469)]
        void let_vCriteria([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vCriteria);

        /// <summary>
        /// The set_ form assigns an object reference. In VB property semantics, Let and Set differ
        /// only when the value is an object, so pass COM objects here and plain values through
        /// let_vCriteria.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1073938469)]
        void set_vCriteria([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vCriteria);

        /// <summary>
        /// Same get, let and set pattern as vCriteria, under its own shared dispatch id. The
        /// VARIANT result can hold an object or a plain value, so its type must be checked after
        /// the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1073938473)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object get_m_SPConnections();

        /// <summary>
        /// The let_ form takes a plain value. Because it is marked In only, the caller's variable
        /// is unchanged after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1073938473)]
        void let_m_SPConnections([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object m_SPConnections);

        /// <summary>
        /// The set_ form takes an object reference, matching the Let/Set split used for vCriteria.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1073938473)]
        void set_m_SPConnections([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object m_SPConnections);

        /// <summary>
        /// A read/write property typed as VBA.Collection. Items in a VBA.Collection are indexed
        /// from 1, so the first schema is Item(1), and an index of 0 fails.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1073938474)]
        VBA.Collection m_projectSchemas
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1073938474)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter receives an interface pointer, so it stores a reference to the caller's
            // collection rather than its contents, as far as the marshaling shows. The caller and
            // the COM object therefore see each other's later changes to it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1073938474)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// A placeholder that keeps the following members at their vtable positions. The runtime
        /// recognises the _VtblGap name pattern and reserves the slot instead of binding a method,
        /// so calling it does nothing useful. Deleting or moving it shifts every later member onto
        /// the wrong slot.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        void _VtblGap14();

        /// <summary>
        /// Reserves a run of vtable slots; the number after the underscore gives the count, 12
        /// here. Without it, get_SchemaNames and everything after it would dispatch to the wrong
        /// COM methods.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        void _VtblGap16_12();

        /// <summary>
        /// Getter of the SchemaNames property, written as a method because its setter takes a
        /// by-reference argument that a C# property accessor cannot express.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027136)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        NameValuePairs get_SchemaNames();

        /// <summary>
        /// The argument is In and Out by reference, so the COM object may replace the reference,
        /// and afterwards the caller's variable holds whatever object it left there. The same holds
        /// for every set_ method with a p0 parameter below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027136)]
        void set_SchemaNames([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref NameValuePairs p0);

        /// <summary>
        /// A read-only VBA.Collection, indexed from 1 like all VBA collections. No setter is
        /// declared, so callers can change its items but cannot swap in a different collection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027133)]
        VBA.Collection ConnectStrings
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027133)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A read-only VBA.Collection of servers, with the same 1-based indexing and no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027132)]
        VBA.Collection Servers
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027132)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only access to an RDBAttributes object. No setter is declared, so it can only be
        /// replaced from the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027131)]
        RDBAttributes gRDBAttributes
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027131)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only Applications object. It is typed as an interface, so the caller gets a live
        /// COM reference rather than a snapshot.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027130)]
        Applications LicensedApps
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027130)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read/write text carried both ways as a BSTR. Nothing in this declaration ties it to the
        /// int results of the methods below, so a caller must not assume it was cleared before any
        /// particular call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027105)]
        string ISPDataPile_LastErrorMessage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027105)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027105)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A read-only 32-bit id with no marshaling attribute, passed as a plain COM long.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027104)]
        int UserID
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027104)]
            get;
        }

        /// <summary>
        /// Getter and setter pair for ItemTypeNames, sharing one dispatch id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027103)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        ItemTypeNames get_ItemTypeNames();

        /// <summary>
        /// An In and Out reference, so the callee may hand back a different ItemTypeNames object in
        /// the caller's variable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027103)]
        void set_ItemTypeNames([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref ItemTypeNames p0);

        /// <summary>
        /// Getter of the RDBRelations object, paired with set_RDBRelations under the same dispatch
        /// id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027102)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RDBRelations get_RDBRelations();

        /// <summary>
        /// An In and Out reference: after the call, the caller's variable may point to a different
        /// RDBRelations object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027102)]
        void set_RDBRelations([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref RDBRelations p0);

        /// <summary>
        /// Getter of the FilteredRels object, paired with set_FilteredRels.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027099)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FilteredRels get_FilteredRels();

        /// <summary>
        /// By-reference setter; the same copy-back rule as the other p0 setters applies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027099)]
        void set_FilteredRels([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref FilteredRels p0);

        /// <summary>
        /// Getter of the Entities object, paired with set_Entities under one dispatch id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027098)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Entities get_Entities();

        /// <summary>
        /// By-reference setter for Entities; the caller's variable may be replaced on return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027098)]
        void set_Entities([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Entities p0);

        /// <summary>
        /// A read-only property whose name is the same as its type, so inside code that implements
        /// or extends the interface, CorrelAtts may mean the type or the property depending on
        /// context.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027097)]
        CorrelAtts CorrelAtts
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027097)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Returns the ISPItemTypes interface from the Valnovex.BELTEVIK namespace; the pairing and
        /// copy-back rules match the other interface-typed get_ and set_ pairs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027096)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItemTypes get_SPItemTypes();

        /// <summary>
        /// An In and Out reference to ISPItemTypes; the callee may replace the caller's object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027096)]
        void set_SPItemTypes([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemTypes p0);

        /// <summary>
        /// Getter of the ISPAttributions object, exposed under a name prefixed with ISPDataPile_.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027095)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPAttributions get_ISPDataPile_ISPAttributions();

        /// <summary>
        /// By-reference setter with copy-back, like the other p0 setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027095)]
        void set_ISPDataPile_ISPAttributions([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributions p0);

        /// <summary>
        /// Getter of the ISPEnumAttLists object, paired with its setter under one dispatch id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027089)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPEnumAttLists get_ISPDataPile_ISPEnumAttLists();

        /// <summary>
        /// By-reference setter; the caller's variable may come back pointing to a different list
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027089)]
        void set_ISPDataPile_ISPEnumAttLists([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPEnumAttLists p0);

        /// <summary>
        /// Getter of the ISPTPViews object, paired with set_ISPDataPile_ISPTPViews.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027088)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPTPViews get_ISPDataPile_ISPTPViews();

        /// <summary>
        /// By-reference setter with copy-back of the interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(1745027088)]
        void set_ISPDataPile_ISPTPViews([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPTPViews p0);

        /// <summary>
        /// A read/write SPClientUsage value. Unlike the interface-typed setters above, its setter
        /// takes the value directly, not by reference, so nothing flows back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027084)]
        Valnovex.BELTEVIK.SPClientUsage ISPDataPile_Usage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027084)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// Returns the COM method's retval as an int. A failing HRESULT is not returned here; the
        /// wrapper throws it as a COMException. ProjectNo and lLocaleId are passed in only. The
        /// three optional arguments are In and Out, so omitting all three sends an empty
        /// application name, false and an empty format file name, and any that are passed may be
        /// overwritten on return. The bool crosses as a VARIANT_BOOL, the default for bool in COM
        /// interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809440)]
        int ISPDataPile_OpenConnection([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProjectNo, [System.Runtime.InteropServices.In] int lLocaleId, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sApplicationName, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(false)] ref bool bEditMetaData, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sFormatFileName);

        /// <summary>
        /// Takes no arguments and returns nothing, so a failure can reach the caller only as an
        /// exception thrown from the HRESULT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809443)]
        void ISPDataPile_CloseConnection();

        /// <summary>
        /// The item type string and both item references are In and Out, so the callee may rewrite
        /// any of them; oISPItem is a required slot for the item it produces. The last two
        /// arguments are optional and carry no default value attributes, unlike the optional
        /// strings and bools elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809444)]
        int ISPDataPile_ItemFactory([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool bPersist, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string iItemType, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem oISPItem, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem IISPItem, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributes iISPAttributes);

        /// <summary>
        /// rCollectionObject is In and Out, so the caller's variable receives whatever ISPItems
        /// object the call leaves there. If the optional arguments are omitted, sAdditionalWhere is
        /// an empty string and bParentIDs is true; note that bParentIDs defaults to true, while
        /// most optional bools here default to false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809456)]
        int ISPDataPile_CreateCollection([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItems rCollectionObject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sAdditionalWhere, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(true)] ref bool bParentIDs);

        /// <summary>
        /// One of three void transaction calls that take no arguments. Their only visible outcome
        /// is an exception from a failing HRESULT, and TransactionInProgress is the declared way to
        /// read the current state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809457)]
        void ISPDataPile_BeginTrans();

        /// <summary>
        /// Declared with the same shape as BeginTrans: no arguments, no result, and failures only
        /// as exceptions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809458)]
        void ISPDataPile_CommitTrans();

        /// <summary>
        /// Same shape as CommitTrans. Nothing in the declaration stops a caller from invoking it
        /// with no transaction open, so check TransactionInProgress before calling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809459)]
        void ISPDataPile_RollbackTrans();

        /// <summary>
        /// A read-only bool, marshaled as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027083)]
        bool TransactionInProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027083)]
            get;
        }

        /// <summary>
        /// Read-only BSTR. Unlike Schema below, it has no setter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027082)]
        string SchemaUser
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A read/write BSTR property whose getter and setter share one dispatch id.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027081)]
        string Schema
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027081)]
            [param: System.Runtime.InteropServices.In]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Builds output into sqlout and TCAtts, both In and Out, and returns an int retval. With
        /// only the three required arguments, the rest default as follows: sAdditionalWhere is an
        /// empty string, bAlwaysGetID is false, bGroupByLayout is false and bParentIDs is true.
        /// Every argument is by reference, so even the flags and the where clause may be changed on
        /// return.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809465)]
        int FormQuery([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sqlout, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref AttMaps TCAtts, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sAdditionalWhere, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(false)] ref bool bAlwaysGetID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(false)] ref bool bGroupByLayout, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(true)] ref bool bParentIDs);

        /// <summary>
        /// Its first three parameters have the same types as those FormQuery fills, so the sqlout
        /// string and AttMaps from FormQuery can be passed straight in. The item collection is the
        /// return value, and status is a separate In and Out int, so a caller reads both. All four
        /// arguments are required; none are optional.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809475)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItems ExecuteQuery([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sql, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref AttMaps TCAtts, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int status);

        /// <summary>
        /// Unlike ExecuteQuery, both flags are required here, and results come back through the
        /// VARIANT return value and the vData and vNames VARIANTs. These may arrive as arrays, null
        /// or other variant contents, so callers must check the runtime type of each.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809478)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ExecuteVariantQuery([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sql, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool bGroupByLayout, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref bool bInClause, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref AttMaps TCAtts, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vData, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vNames);

        /// <summary>
        /// lEntityNo and lID are passed in by value; AttsList is In and Out and carries the result
        /// pairs back. strAttributeName is a C# default parameter, so GetDBValue(3, 42, ref pairs)
        /// sends system_unique_no as the attribute name. It is in only, so the caller's string is
        /// never changed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809484)]
        int GetDBValue([System.Runtime.InteropServices.In] int lEntityNo, [System.Runtime.InteropServices.In] int lID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref NameValuePairs AttsList, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strAttributeName = "system_unique_no");

        /// <summary>
        /// Takes the filter by In and Out reference and returns nothing, so any effect shows only
        /// in the filter object or the variable the caller passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809493)]
        void InstantiateFilterCriteria([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPFilter ISPFilter);

        /// <summary>
        /// A read-only UniqueAtts object, whose property name is the same as its type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027079)]
        UniqueAtts UniqueAtts
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A read-only bool, marshaled as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        bool EditMetaData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027072)]
            get;
        }

        /// <summary>
        /// Reserves another run of 12 vtable slots so that FormQuery3 lands on its expected
        /// position. Like the other gaps, it must stay exactly where it is.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        void _VtblGap74_12();

        /// <summary>
        /// Same arguments and defaults as FormQuery, plus DrivingTable, an In and Out int inserted
        /// second. Callers moving from FormQuery with positional arguments must insert it, or every
        /// later argument shifts by one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809638)]
        int FormQuery3([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPNavigation NavigationObject, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ref int DrivingTable, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sqlout, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref AttMaps TCAtts, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue("")] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sAdditionalWhere, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(false)] ref bool bAlwaysGetID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(false)] ref bool bGroupByLayout, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.Optional] [System.Runtime.InteropServices.DefaultParameterValue(true)] ref bool bParentIDs);

        /// <summary>
        /// Reserves 12 more slots ahead of ExecuteISPItemCursorAbstract; removing it would misroute
        /// every member after it.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        void _VtblGap87_12();

        /// <summary>
        /// IDColumn is the only argument passed in by value. itemtype, CursorKey, the vBindValues
        /// VARIANT and TCAtts are all In and Out, so any of them may be rewritten. The items come
        /// back as the return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1610809797)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Valnovex.BELTEVIK.ISPItems ExecuteISPItemCursorAbstract([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemType itemtype, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string CursorKey, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object vBindValues, [System.Runtime.InteropServices.In] int IDColumn, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] ref AttMaps TCAtts);

        /// <summary>
        /// The last gap, reserving 12 slots before the two status properties so their accessors
        /// bind to the right positions.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        void _VtblGap100_12();

        /// <summary>
        /// A read/write bool, marshaled as a VARIANT_BOOL. The setter takes the value directly, not
        /// by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027527)]
        bool RenameStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027527)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027527)]
            [param: System.Runtime.InteropServices.In]
            set;
        }

        /// <summary>
        /// A read/write 16-bit value, so only -32768 to 32767 can be stored, and C# callers holding
        /// an int need an explicit cast, for example (short)5, to assign it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027526)]
        short LoadPlantStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027526)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1745027526)]
            [param: System.Runtime.InteropServices.In]
            set;
        }
    }
}
