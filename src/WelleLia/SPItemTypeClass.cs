/*
 * Exposes an item type definition held by an unmanaged COM object to .NET as a runtime-callable
 * wrapper. Every member is extern and marked InternalCall, so the runtime forwards each call to
 * the COM object and no logic runs in managed code. The same data is reachable through two
 * surfaces. One is the accessor-style methods of ISPItemType, with get_, set_ and let_ prefixes.
 * The other is the property-style ISPItemTypeNET members, most of them implemented explicitly, so
 * they need a reference typed as that interface. Values cross the boundary by the MarshalAs rule
 * on each member: strings as BSTR, collections and attribution sets as COM interfaces, and the key
 * value as a VARIANT.
 */
namespace WelleLia {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// ComImport with ClassInterfaceType.None means the runtime takes the implementation from the COM
  /// class identified by the Guid and generates no class interface. Callers therefore reach members
  /// only through the listed interfaces or the public extern methods. FCanCreate lets callers
  /// create the class with new, which activates that COM class.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [Guid("FFC360BA-3247-4A96-8287-FA4AF4D80E34")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComImport()]
  public class SPItemTypeClass : _SPItemType, SPItemType, Valnovex.BELTEVIK.ISPItemType, Valnovex.BELTEVIK.ISPItemTypeNET {
    
    /// <summary>
    /// This setter and the getter below share one DispId, so late-bound callers see a single
    /// DependentAttributions property. The setter takes object but marshals it as IDispatch, so the
    /// argument must be a COM-callable object rather than a plain managed value; the other paired
    /// set_ methods taking object follow the same rule.
    /// </summary>
    [DispId(1745027116)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_DependentAttributions([MarshalAs(UnmanagedType.IDispatch), In()] object p0);

    [DispId(1745027116)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPAttributions get_DependentAttributions();

    /// <summary>
    /// Named ISPItemType_Attributions as it stands. It returns the same ISPAttributions type as
    /// get_Attributions further down, but nothing shown ties the two together, so don't assume they
    /// return the same collection.
    /// </summary>
    [DispId(1745027113)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_ISPItemType_Attributions([MarshalAs(UnmanagedType.IDispatch), In()] object p0);

    [DispId(1745027113)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPAttributions get_ISPItemType_Attributions();

    [DispId(1745027112)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_NamedAttributions([MarshalAs(UnmanagedType.IDispatch), In()] object p0);

    [DispId(1745027112)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPAttributions get_NamedAttributions();

    /// <summary>
    /// The data pile is passed by reference in both directions, so the COM side can fill it or hand
    /// back a different SPDataPile. The caller must pass a variable and should read that variable
    /// again after the call instead of keeping an earlier reference.
    /// </summary>
    [DispId(1610809391)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void GetItemAttributes([MarshalAs(UnmanagedType.Interface)] [In(), Out()]ref SPDataPile mDataPile);

    [DispId(1745027088)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_OwnedAttributions([MarshalAs(UnmanagedType.IDispatch), In()] object p0);

    [DispId(1745027088)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPAttributions get_OwnedAttributions();

    [DispId(1745027087)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_OneToOneAttributions([MarshalAs(UnmanagedType.IDispatch), In()] object p0);

    [DispId(1745027087)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPAttributions get_OneToOneAttributions();

    [DispId(1745027086)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_FilteredAttributions([MarshalAs(UnmanagedType.IDispatch), In()] object p0);

    [DispId(1745027086)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPAttributions get_FilteredAttributions();

    /// <summary>
    /// The FilteredRels getter and setter share a DispId. Unlike the other setters,
    /// set_FilteredRels takes its argument by reference, so the variable passed may hold a
    /// different object on return.
    /// </summary>
    [DispId(1745027080)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern FilteredRels get_FilteredRels();

    [DispId(1745027080)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_FilteredRels([MarshalAs(UnmanagedType.Interface)] [In(), Out()]ref FilteredRels p0);

    /// <summary>
    /// Reads or writes this item type through the given cache. Both arguments are in/out
    /// references, so either variable may point at a different object afterwards. The int result
    /// comes straight from the COM method, and nothing here defines its meaning.
    /// </summary>
    [DispId(1610809392)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int ReadWriteItemType([MarshalAs(UnmanagedType.Interface)] [In(), Out()]ref Valnovex.BELTEVIK.IReadWriteCache RWCache, [MarshalAs(UnmanagedType.Interface)] [In(), Out()]ref Valnovex.BELTEVIK.ISPItemTypes ISPItemTypes);

    /// <summary>
    /// Undo is an int here and also in the ISPItemTypeNET property further down; both surfaces
    /// reach the same COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Undo([In()] int __MIDL__ISPItemType0001);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern int get_Undo();

    /// <summary>
    /// This overload marshals the value as IDispatch, while the set_BLOBS overload further down
    /// takes a typed ISPAttributions and marshals it as an interface pointer. C# chooses between
    /// them by the static type of the argument, so an argument typed as object lands here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_BLOBS([MarshalAs(UnmanagedType.IDispatch), In()] object __MIDL__ISPItemType0003);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPAttributions get_BLOBS();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Instancing([In()] Valnovex.BELTEVIK.ISPItemTypeInstancing __MIDL__ISPItemType0005);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern Valnovex.BELTEVIK.ISPItemTypeInstancing get_Instancing();

    /// <summary>
    /// This is an explicit interface implementation, so DBUniqueID is read-only and reachable only
    /// through an ISPItemType reference; ID and SourceTable below work the same way.
    /// </summary>
    extern int Valnovex.BELTEVIK.ISPItemType.DBUniqueID {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// let_ and set_ follow the COM pattern of putting a value versus putting a reference. let_
    /// marshals the value as a VARIANT, which suits plain values such as numbers or strings, while
    /// set_ passes an object reference as IDispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void let_KeyAttributeValue([MarshalAs(UnmanagedType.Struct), In()] object __MIDL__ISPItemType0009);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_KeyAttributeValue([MarshalAs(UnmanagedType.IDispatch), In()] object __MIDL__ISPItemType0009);

    /// <summary>
    /// The VARIANT comes back as a boxed managed object, so callers must cast it to the type they
    /// expect.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object get_KeyAttributeValue();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Relationships([MarshalAs(UnmanagedType.IDispatch), In()] object __MIDL__ISPItemType0011);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPItemRelationships get_Relationships();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_ValidationProgID([MarshalAs(UnmanagedType.BStr), In()] string __MIDL__ISPItemType0013);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_ValidationProgID();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Attributions([MarshalAs(UnmanagedType.IDispatch), In()] object __MIDL__ISPItemType0015);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPAttributions get_Attributions();

    /// <summary>
    /// Child type names travel as a VBA.Collection interface pointer, not as a .NET collection, so
    /// items are read and added through that interface.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_ChildTypeNames([MarshalAs(UnmanagedType.Interface), In()] VBA.Collection __MIDL__ISPItemType0017);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern VBA.Collection get_ChildTypeNames();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_ParentTypeName([MarshalAs(UnmanagedType.BStr), In()] string __MIDL__ISPItemType0019);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_ParentTypeName();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Description([MarshalAs(UnmanagedType.BStr), In()] string __MIDL__ISPItemType0021);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Description();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Name([MarshalAs(UnmanagedType.BStr), In()] string __MIDL__ISPItemType0023);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Name();

    /// <summary>
    /// HasChanged is read as a plain bool but written through a ref bool. The caller must pass a
    /// variable, and the COM side may write a value back into it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool get_HasChanged();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_HasChanged([In(), Out()] ref bool __MIDL__ISPItemType0024);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_KeyAttributeName([MarshalAs(UnmanagedType.BStr), In()] string __MIDL__ISPItemType0027);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_KeyAttributeName();

    /// <summary>
    /// ID and SourceTable are read-only ints reachable only through an ISPItemType reference; no
    /// public setter exists on either surface.
    /// </summary>
    extern int Valnovex.BELTEVIK.ISPItemType.ID {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    extern int Valnovex.BELTEVIK.ISPItemType.SourceTable {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    extern Valnovex.BELTEVIK.ISPAttributions Valnovex.BELTEVIK.ISPItemType.NamedAttributions {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// Returns the ISPFilteredRels view, which is a separate member from get_FilteredRels above and
    /// has a different return type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Valnovex.BELTEVIK.ISPFilteredRels get_ISPFilteredRels();

    /// <summary>
    /// InheritsFrom is exchanged as a VBA.Collection interface pointer, in the same way as
    /// ChildTypeNames.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_InheritsFrom([MarshalAs(UnmanagedType.Interface), In()] VBA.Collection __MIDL__ISPItemType0033);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern VBA.Collection get_InheritsFrom();

    /// <summary>
    /// Forwards to the COM object's Dispose. It doesn't release the runtime wrapper itself, which
    /// lives until it is collected or released through Marshal.ReleaseComObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Dispose();

    /// <summary>
    /// The ISPItemTypeNET members start here. They replace get_/set_ pairs with properties, and
    /// because they are implemented explicitly, a cast to ISPItemTypeNET is needed to use them.
    /// </summary>
    extern int Valnovex.BELTEVIK.ISPItemTypeNET.Undo {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      set;
    }

    /// <summary>
    /// Typed overload used when the argument's static type is ISPAttributions; it is marshalled as
    /// an interface pointer rather than as IDispatch.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_BLOBS([MarshalAs(UnmanagedType.Interface), In()] Valnovex.BELTEVIK.ISPAttributions __MIDL__ISPItemTypeNET0003);

    extern Valnovex.BELTEVIK.ISPItemTypeInstancing Valnovex.BELTEVIK.ISPItemTypeNET.Instancing {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      set;
    }

    extern int Valnovex.BELTEVIK.ISPItemTypeNET.DBUniqueID {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// This property marshals the key value as a VARIANT in both directions. Unlike the let_ and
    /// set_ pair above, it has no separate IDispatch reference setter.
    /// </summary>
    extern object Valnovex.BELTEVIK.ISPItemTypeNET.KeyAttributeValue {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Struct)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Struct)]
      set;
    }

    /// <summary>
    /// Typed overload for relationships, picked when the argument is declared as
    /// ISPItemRelationships; passing object selects the IDispatch overload instead.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Relationships([MarshalAs(UnmanagedType.Interface), In()] Valnovex.BELTEVIK.ISPItemRelationships __MIDL__ISPItemTypeNET0010);

    extern string Valnovex.BELTEVIK.ISPItemTypeNET.ValidationProgID {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// Typed overload for attributions, picked over the IDispatch version when the argument is
    /// declared as ISPAttributions.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void set_Attributions([MarshalAs(UnmanagedType.Interface), In()] Valnovex.BELTEVIK.ISPAttributions __MIDL__ISPItemTypeNET0014);

    extern VBA.Collection Valnovex.BELTEVIK.ISPItemTypeNET.ChildTypeNames {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    extern string Valnovex.BELTEVIK.ISPItemTypeNET.ParentTypeName {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    extern string Valnovex.BELTEVIK.ISPItemTypeNET.Description {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    extern string Valnovex.BELTEVIK.ISPItemTypeNET.Name {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// HasChanged stays as a method pair rather than a property because its setter takes a ref
    /// bool, which a C# property setter cannot declare.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern bool Valnovex.BELTEVIK.ISPItemTypeNET.get_HasChanged();

    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void Valnovex.BELTEVIK.ISPItemTypeNET.set_HasChanged([In(), Out()] ref bool __MIDL__ISPItemTypeNET0023);

    extern string Valnovex.BELTEVIK.ISPItemTypeNET.KeyAttributeName {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.BStr)]
      set;
    }

    /// <summary>
    /// Read-only; ID, SourceTable, DBUniqueID and NamedAttributions expose no setter on this
    /// interface either.
    /// </summary>
    extern int Valnovex.BELTEVIK.ISPItemTypeNET.ID {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    extern int Valnovex.BELTEVIK.ISPItemTypeNET.SourceTable {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    extern Valnovex.BELTEVIK.ISPAttributions Valnovex.BELTEVIK.ISPItemTypeNET.NamedAttributions {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    /// <summary>
    /// Read-only property counterpart of get_ISPFilteredRels on the other surface.
    /// </summary>
    extern Valnovex.BELTEVIK.ISPFilteredRels Valnovex.BELTEVIK.ISPItemTypeNET.ISPFilteredRels {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
    }

    extern VBA.Collection Valnovex.BELTEVIK.ISPItemTypeNET.InheritsFrom {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.Interface)]
      get;
      [MethodImpl(MethodImplOptions.InternalCall)]
      [param: In()]
      [param: MarshalAs(UnmanagedType.Interface)]
      set;
    }

    /// <summary>
    /// Explicit Dispose for ISPItemTypeNET callers, while the public Dispose above serves direct
    /// and ISPItemType callers. Each one forwards a call to the COM object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    extern void Valnovex.BELTEVIK.ISPItemTypeNET.Dispose();
      extern Valnovex.BELTEVIK.ISPAttributions Valnovex.BELTEVIK.ISPItemType.Attributions { [MethodImpl(MethodImplOptions.InternalCall)] get; }
      extern VBA.Collection Valnovex.BELTEVIK.ISPItemType.InheritsFrom { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
      extern string Valnovex.BELTEVIK.ISPItemType.Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
  }
}
