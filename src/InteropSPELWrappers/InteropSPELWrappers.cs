/*
 * Declares three COM-creatable classes whose methods have no managed bodies. Every call is
 * forwarded by the runtime to the underlying COM object, and arguments are converted as each
 * MarshalAs attribute says. ROItemClass stands for one item and answers to both the item and
 * propertied-item interfaces. ROItemTypeClass is what an item's ItemType property returns, and
 * ROItemsClass holds items and hands them out. No managed state is shared: the get_ and set_ pairs
 * carry COM property reads and writes, so a value read back is whatever the COM object kept.
 */
namespace InteropSPELWrappers
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Creating this class with new activates the COM class registered under the attribute's Guid,
    /// because ComImport classes are constructed through COM. ClassInterfaceType.None exposes no
    /// class interface of its own. It implements two interface families, so one instance can be
    /// passed wherever either an item or a propertied item is expected.
    /// </summary>
    [ComImport, Guid("96CE3F09-9ADF-4438-B198-AD2CB43BA69B"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ROItemClass : _ROItem, ROItem, Valnovex.BELTEVIK.ISPItem, InteropISPPropertyInf.ISPPropertiedItem
    {
        /// <summary>
        /// The parent goes in as a typed item interface pointer, so the value must implement that
        /// interface; the getter returns the same interface type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ParentItem([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItem __MIDL__ISPItem0001);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItem get_ParentItem();
        /// <summary>
        /// The verdict arrives as a converted bool with no message attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();
        /// <summary>
        /// The setter accepts any object and passes it as an IDispatch pointer, while the getter
        /// returns the typed item-type interface, so writes and reads are marshalled differently. A
        /// managed object must be exposable as IDispatch for the call to succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ItemType([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPItem0004);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItemType get_ItemType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_AccessMask([In] int __MIDL__ISPItem0006);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_AccessMask();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Deleted([In] bool __MIDL__ISPItem0008);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_Deleted();
        /// <summary>
        /// Strings here and below are marshalled as BSTR, so the runtime converts each string on
        /// the way in and out, and a null string travels as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_LastErrorMessage([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItem0010);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LastErrorMessage();
        /// <summary>
        /// ISPDataPile moves both ways as a late-bound IDispatch typed only as object, so callers
        /// must cast it or use dynamic to reach its members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ISPDataPile([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPItem0012);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object get_ISPDataPile();
        /// <summary>
        /// Unlike the other setters, this one takes its argument by ref with In and Out. The caller
        /// must pass a variable, and the reference that variable holds may be replaced when the
        /// call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Attributes([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributes __MIDL__ISPItem0014);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttributes get_Attributes();
        /// <summary>
        /// Items carry a string ID, whereas item types expose an int ID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ID([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItem0016);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ID();
        /// <summary>
        /// bPermanent is by ref, so a literal cannot be passed and the variable may hold a
        /// different value afterwards. The int result is the COM method's return value and is not
        /// checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Delete([In, Out] ref bool bPermanent);
        /// <summary>
        /// The int result is handed back untouched, so callers decide what a given value means.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Commit();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItem ClearUndoClone([In, MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItem mergeClone, [In] bool createNewClone);
        /// <summary>
        /// On the item ExpandAttributes is a bool property, while the collection class has a method
        /// of that name returning int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ExpandAttributes([In] bool __MIDL__ISPItem0021);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_ExpandAttributes();
        /// <summary>
        /// This public Dispose serves calls made on the class and through the item interfaces.
        /// Calls made through the propertied-item interface reach the explicit implementation at
        /// the end of the class instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
        /// <summary>
        /// The properties object is passed as a typed interface rather than IDispatch, unlike
        /// ItemType and ISPDataPile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Properties([In, MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPProperties __MIDL__ISPPropertiedItem0001);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern InteropISPPropertyInf.ISPProperties get_Properties();
        /// <summary>
        /// Name and DisplayName are separate BSTR properties, so nothing on the managed side keeps
        /// them in step.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Name([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPPropertiedItem0002);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DisplayName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPPropertiedItem0004);
        /// <summary>
        /// As an explicit interface member, this is reachable only through an ISPPropertiedItem
        /// reference and never by calling Dispose on the class itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void InteropISPPropertyInf.ISPPropertiedItem.Dispose();
        extern int Valnovex.BELTEVIK.ISPItem.AccessMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPAttributes Valnovex.BELTEVIK.ISPItem.Attributes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool Valnovex.BELTEVIK.ISPItem.ExpandAttributes { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string Valnovex.BELTEVIK.ISPItem.ID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object Valnovex.BELTEVIK.ISPItem.ISPDataPile { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPItemType Valnovex.BELTEVIK.ISPItem.ItemType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Creating an instance activates the COM class for this Guid. Its properties cover naming, the
    /// key attribute, attributions, relationships, parent and child type names, and inheritance.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("7EE1438A-F5A9-4D61-9658-98EF46E5F899")]
    public class ROItemTypeClass : _ROItemType, ROItemType, Valnovex.BELTEVIK.ISPItemType
    {
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Undo([In] int __MIDL__ISPItemType0001);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_Undo();
        /// <summary>
        /// BLOBS, Relationships and Attributions all take IDispatch objects when set but return
        /// typed interfaces when read, so the same property is marshalled differently in each
        /// direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_BLOBS([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPItemType0003);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttributions get_BLOBS();
        /// <summary>
        /// No MarshalAs attribute is given, so the runtime's default marshalling for this type
        /// applies in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Instancing([In] Valnovex.BELTEVIK.ISPItemTypeInstancing __MIDL__ISPItemType0005);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern Valnovex.BELTEVIK.ISPItemTypeInstancing get_Instancing();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_DBUniqueID();
        /// <summary>
        /// COM separates put from put-by-reference. let_ passes the key as a VARIANT value, while
        /// set_ passes an IDispatch object reference, so plain values such as strings or numbers go
        /// through let_ and objects through set_. Both write KeyAttributeValue.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void let_KeyAttributeValue([In, MarshalAs(UnmanagedType.Struct)] object __MIDL__ISPItemType0009);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_KeyAttributeValue([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPItemType0009);
        /// <summary>
        /// The VARIANT result is converted to object; for example, a BSTR arrives as a string and a
        /// 32-bit integer as a boxed int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_KeyAttributeValue();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Relationships([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPItemType0011);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItemRelationships get_Relationships();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ValidationProgID([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItemType0013);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ValidationProgID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Attributions([In, MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPItemType0015);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttributions get_Attributions();
        /// <summary>
        /// ChildTypeNames and InheritsFrom are exchanged as VBA Collection objects, so callers fill
        /// and read them through that collection's own members rather than through .NET lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ChildTypeNames([In, MarshalAs(UnmanagedType.Interface)] VBA.Collection __MIDL__ISPItemType0017);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VBA.Collection get_ChildTypeNames();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ParentTypeName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItemType0019);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ParentTypeName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Description([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItemType0021);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Description();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Name([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItemType0023);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();
        /// <summary>
        /// HasChanged is read by value, but its setter takes a ref bool, so a variable must be
        /// passed and may come back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_HasChanged();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_HasChanged([In, Out] ref bool __MIDL__ISPItemType0024);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_KeyAttributeName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItemType0027);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_KeyAttributeName();
        /// <summary>
        /// ID, SourceTable, NamedAttributions and ISPFilteredRels have no setters here, so they are
        /// read-only from managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_ID();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_SourceTable();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPAttributions get_NamedAttributions();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPFilteredRels get_ISPFilteredRels();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_InheritsFrom([In, MarshalAs(UnmanagedType.Interface)] VBA.Collection __MIDL__ISPItemType0033);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VBA.Collection get_InheritsFrom();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
        extern Valnovex.BELTEVIK.ISPAttributions Valnovex.BELTEVIK.ISPItemType.Attributions { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int Valnovex.BELTEVIK.ISPItemType.DBUniqueID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int Valnovex.BELTEVIK.ISPItemType.ID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern VBA.Collection Valnovex.BELTEVIK.ISPItemType.InheritsFrom { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string Valnovex.BELTEVIK.ISPItemType.Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPAttributions Valnovex.BELTEVIK.ISPItemType.NamedAttributions { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int Valnovex.BELTEVIK.ISPItemType.SourceTable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Creating an instance activates the COM collection class for this Guid. Items are added,
    /// fetched, removed, updated, enumerated and deleted through it.
    /// </summary>
    [Guid("82D76146-AAA9-4F13-8117-DBB1D6C60AE1"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class ROItemsClass : _ROItems, ROItems, Valnovex.BELTEVIK.ISPItems
    {
        /// <summary>
        /// The explicit DispId lets late-bound callers dispatch to FillData by number. The type
        /// name and connection id go in by value, while TCMaps, vNames and vData are by ref, so the
        /// caller passes variables the COM method may fill or replace. vNames and vData are
        /// marshalled as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809348)]
        public virtual extern void FillData([In, MarshalAs(UnmanagedType.BStr)] string strItemType, [In] int nConnID, [In, MarshalAs(UnmanagedType.Interface), Out] ref WelleLia.AttMaps TCMaps, [In, MarshalAs(UnmanagedType.Struct), Out] ref object vNames, [In, MarshalAs(UnmanagedType.Struct), Out] ref object vData);

        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_LastErrorMessage([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItems0001);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_LastErrorMessage();
        /// <summary>
        /// Both arguments are by ref, so variables must be passed. sKey is Optional, so callers
        /// that honour optional COM parameters may leave it out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItem Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem ExistiingItem, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItems Copy();
        /// <summary>
        /// The VARIANT parameter lets one argument carry either a number or a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItem get_Item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);
        /// <summary>
        /// Count is fetched from the COM object on each call rather than cached, so it reflects
        /// changes made through any reference to the same collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_Count();
        /// <summary>
        /// Remove and Update both take the index or key as a by-ref VARIANT and return an int.
        /// Update's argument is Optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Update([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// The custom marshaler turns the COM enumerator into a .NET IEnumerator, which lets
        /// foreach walk the collection; FHidden keeps the member out of type-library browsers.
        /// Elements come out as object and need casting to the item interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Follows the same by-ref bPermanent convention as the single-item Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Delete([In, Out] ref bool bPermanent);
        /// <summary>
        /// Unlike the item's bool ExpandAttributes property, this is a method returning an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ExpandAttributes();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
        extern int Valnovex.BELTEVIK.ISPItems.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Valnovex.BELTEVIK.ISPItem Valnovex.BELTEVIK.ISPItems.this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
