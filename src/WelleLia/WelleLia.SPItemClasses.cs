/*
 * Declares three runtime-callable wrapper classes with no managed bodies: creating one with new
 * asks COM for the object by its Guid, and the runtime routes every extern member to that object.
 * SPItemClass presents one item through several interfaces at once. Its getters and setters
 * therefore appear both as public virtual accessors and as explicit Valnovex.BELTEVIK.ISPItemNET members,
 * which can be reached only through a cast. SPItemRelationshipClass names a link between two item
 * type names with a multiplicity, and SPItemRelationshipsClass is a keyed collection of such links
 * that can be indexed, counted, removed from and walked with foreach. No member keeps managed
 * state, so all state lives in the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WelleLia
{
    /// <summary>
    /// ComImport with the Guid makes new create the COM object itself. ClassInterfaceType.None
    /// keeps any generated class interface out, so the listed interfaces are the only views of it.
    /// </summary>
    [Guid("8A7BB38B-8086-4F76-86A5-F6870374B8F0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SPItemClass : _SPItem, SPItem, Valnovex.BELTEVIK.ISPItem, InteropISPPropertyInf.ISPPropertiedItem, Valnovex.BELTEVIK.ISPItemNET
    {
        /// <summary>
        /// The DispId lets late-bound callers reach this member by that number rather than by its
        /// name. bPermanent is passed in and out, so the component may change the caller's
        /// variable.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ISPItem_Delete([In][Out] ref bool bPermanent);

        /// <summary>
        /// The int result is the component's own value, passed back as it comes; this entry carries
        /// the same kind of fixed DispId as ISPItem_Delete.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int ISPItem_Commit();

        /// <summary>
        /// Takes the parent as Valnovex.BELTEVIK.ISPItem. A second overload further down takes
        /// Valnovex.BELTEVIK.ISPItemNET, so a bare null argument matches both and needs a cast to choose
        /// one.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentItem([In][MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItem __MIDL__ISPItem0001);

        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Valnovex.BELTEVIK.ISPItem get_ParentItem();

        /// <summary>
        /// The bool comes straight from the component. The explicit Valnovex.BELTEVIK.ISPItemNET.Validate
        /// below is a separate entry, used only when the item is held as that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Validate();


        /// <summary>
        /// The type is marshalled as an IDispatch pointer, so the object passed must be reachable
        /// through IDispatch. An argument whose static type is Valnovex.BELTEVIK.ISPItemTypeNET binds to
        /// the overload below instead, because an identity conversion beats the conversion to
        /// object.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemType([In][MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPItem0004);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Valnovex.BELTEVIK.ISPItemType get_ItemType();

        /// <summary>
        /// AccessMask is a plain int passed by value. This public pair and the explicit
        /// Valnovex.BELTEVIK.ISPItemNET.AccessMask property further down are separate entries, so which one
        /// runs depends on the reference type the caller holds.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_AccessMask([In] int __MIDL__ISPItem0006);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_AccessMask();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Deleted([In] bool __MIDL__ISPItem0008);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Deleted();

        /// <summary>
        /// The message crosses as a BSTR in both directions, and the getter hands it back as a
        /// managed string.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_LastErrorMessage([In][MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItem0010);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_LastErrorMessage();

        /// <summary>
        /// The data pile is passed and returned as a late-bound IDispatch object, so callers need a
        /// cast or dynamic dispatch to use what get_ISPDataPile returns.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ISPDataPile([In][MarshalAs(UnmanagedType.IDispatch)] object __MIDL__ISPItem0012);
 
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_ISPDataPile();

        /// <summary>
        /// The attributes reference is passed in and out. After the call, the caller's variable may
        /// point at a different Valnovex.BELTEVIK.ISPAttributes object chosen by the component.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Attributes([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributes __MIDL__ISPItem0014);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Valnovex.BELTEVIK.ISPAttributes get_Attributes();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ID([In][MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItem0016);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_ID();

        /// <summary>
        /// Unlike ISPItem_Delete above, this entry has no DispId attribute. Both take bPermanent by
        /// reference and return the component's int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Delete([In][Out] ref bool bPermanent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Commit();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_ExpandAttributes([In] bool __MIDL__ISPItem0021);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ExpandAttributes();

        /// <summary>
        /// Properties, Name and DisplayName come from InteropISPPropertyInf.ISPPropertiedItem.
        /// Properties crosses as an interface pointer; the two names cross as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Properties([In][MarshalAs(UnmanagedType.Interface)] InteropISPPropertyInf.ISPProperties __MIDL__ISPPropertiedItem0001);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName]
        public virtual extern InteropISPPropertyInf.ISPProperties get_Properties();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In][MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPPropertiedItem0002);

        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_DisplayName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_DisplayName([In][MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPPropertiedItem0004);

        /// <summary>
        /// Passes mergeClone and createNewClone through to the component and returns an
        /// Valnovex.BELTEVIK.ISPItem. The public Valnovex.BELTEVIK.ISPItemNET overload further down has the same
        /// shape, so a null mergeClone needs a cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Valnovex.BELTEVIK.ISPItem ClearUndoClone([In][MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItem mergeClone, [In] bool createNewClone);

        /// <summary>
        /// The public Dispose forwards to the component. The explicit
        /// InteropISPPropertyInf.ISPPropertiedItem.Dispose and Valnovex.BELTEVIK.ISPItemNET.Dispose are
        /// distinct entries, reached only through those interface types.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();



        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void InteropISPPropertyInf.ISPPropertiedItem.Dispose();

        /// <summary>
        /// Overload for callers holding the parent as Valnovex.BELTEVIK.ISPItemNET. No getter of that type
        /// is declared here, so reading the parent goes through get_ParentItem, which returns
        /// Valnovex.BELTEVIK.ISPItem.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ParentItem([In][MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItemNET __MIDL__ISPItemNET0001);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool Valnovex.BELTEVIK.ISPItemNET.Validate();


        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemType([In][MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItemTypeNET __MIDL__ISPItemNET0004);

        /// <summary>
        /// Explicit interface properties like this one are invisible on an SPItemClass reference.
        /// Code must cast to Valnovex.BELTEVIK.ISPItemNET to read or write them, and each accessor is its
        /// own runtime call.
        /// </summary>
        extern int Valnovex.BELTEVIK.ISPItemNET.AccessMask
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern bool Valnovex.BELTEVIK.ISPItemNET.Deleted
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        extern string Valnovex.BELTEVIK.ISPItemNET.LastErrorMessage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The data pile crosses as IDispatch in both directions, the same as get_ISPDataPile and
        /// set_ISPDataPile above.
        /// </summary>
        extern object Valnovex.BELTEVIK.ISPItemNET.ISPDataPile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            set;
        }

        /// <summary>
        /// Same in-out contract as the public set_Attributes: the component may replace the
        /// caller's Valnovex.BELTEVIK.ISPAttributes reference.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPItemNET.set_Attributes([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributes __MIDL__ISPItemNET0014);

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern Valnovex.BELTEVIK.ISPAttributes Valnovex.BELTEVIK.ISPItemNET.get_Attributes();

        extern string Valnovex.BELTEVIK.ISPItemNET.ID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int Valnovex.BELTEVIK.ISPItemNET.Delete([In][Out] ref bool bPermanent);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int Valnovex.BELTEVIK.ISPItemNET.Commit();

        /// <summary>
        /// This overload is public, so on an SPItemClass reference both ClearUndoClone overloads
        /// are visible and the argument's static type picks one. The result comes back as
        /// Valnovex.BELTEVIK.ISPItemNET.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItemNET ClearUndoClone([In][MarshalAs(UnmanagedType.Interface)] Valnovex.BELTEVIK.ISPItemNET mergeClone, [In] bool createNewClone);

        extern bool Valnovex.BELTEVIK.ISPItemNET.ExpandAttributes
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }

        /// <summary>
        /// Reached only through an Valnovex.BELTEVIK.ISPItemNET reference; calling Dispose on an
        /// SPItemClass reference runs the public Dispose instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Valnovex.BELTEVIK.ISPItemNET.Dispose();
        extern int Valnovex.BELTEVIK.ISPItem.AccessMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPAttributes Valnovex.BELTEVIK.ISPItem.Attributes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern bool Valnovex.BELTEVIK.ISPItem.ExpandAttributes { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string Valnovex.BELTEVIK.ISPItem.ID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object Valnovex.BELTEVIK.ISPItem.ISPDataPile { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPItemType Valnovex.BELTEVIK.ISPItem.ItemType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Wraps one relationship as a name, a left and a right item type name, and a multiplicity.
    /// Each is read or set through its own runtime call, and no managed state is kept.
    /// </summary>
    [Guid("E95862FC-5252-40A6-A4A1-2C351809A995")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SPItemRelationshipClass : _SPItemRelationship, SPItemRelationship, Valnovex.BELTEVIK.ISPItemRelationship
    {
        extern string Valnovex.BELTEVIK.ISPItemRelationship.Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern string Valnovex.BELTEVIK.ISPItemRelationship.LeftItemTypeName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern string Valnovex.BELTEVIK.ISPItemRelationship.RightItemTypeName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern Valnovex.BELTEVIK.ISPItemRelationshipMultiplicity Valnovex.BELTEVIK.ISPItemRelationship.Multiplicity { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Multiplicity([In] Valnovex.BELTEVIK.ISPItemRelationshipMultiplicity __MIDL__ISPItemRelationship0001);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern Valnovex.BELTEVIK.ISPItemRelationshipMultiplicity get_Multiplicity();

        /// <summary>
        /// Type names cross as plain BSTR strings, not as item type objects, so nothing on this
        /// side checks that a name matches an existing type.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_RightItemTypeName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItemRelationship0003);

        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern string get_RightItemTypeName();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_LeftItemTypeName([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItemRelationship0005);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        public virtual extern string get_LeftItemTypeName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Name([In, MarshalAs(UnmanagedType.BStr)] string __MIDL__ISPItemRelationship0007);

        [return: MarshalAs(UnmanagedType.BStr)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_Name();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();
    }


    /// <summary>
    /// Keyed collection of Valnovex.BELTEVIK.ISPItemRelationship links held by the component. Members are
    /// added with an sKey marked Optional, and are fetched or removed by a VARIANT index or key.
    /// </summary>
    [Guid("5BD849A4-E0A3-459D-98F8-7029DC9AB519")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SPItemRelationshipsClass : _SPItemRelationships, SPItemRelationships, Valnovex.BELTEVIK.ISPItemRelationships
    {
        /// <summary>
        /// Both arguments are passed in and out, so the component may replace the member reference
        /// or write back the key. The bool result is whatever the component returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItemRelationship objNewMember, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey);

        /// <summary>
        /// vntIndexKey crosses as a VARIANT, so integers and strings can both be passed; which of
        /// them the component accepts is decided on its side.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Valnovex.BELTEVIK.ISPItemRelationship get_Item([In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey);

        /// <summary>
        /// Each call asks the component; no count is cached in this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_Count();

        /// <summary>
        /// The index or key crosses as a VARIANT passed in and out, so the component may write back
        /// to the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);

        extern Valnovex.BELTEVIK.ISPItemRelationship Valnovex.BELTEVIK.ISPItemRelationships.this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Dispose();

        /// <summary>
        /// The custom marshaler turns the component's VARIANT enumerator into a
        /// System.Collections.IEnumerator. This public method is what lets foreach walk the
        /// collection, and FHidden keeps the entry out of type-library listings.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

}
