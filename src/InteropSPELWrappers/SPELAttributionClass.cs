/*
 * Exposes an attribution, the metadata record that describes one data field, as a class that can
 * be created from managed code and whose every member the runtime forwards to a COM object.
 * Getters and setters cover how the field is shown, filtered and formatted, whether it is
 * read-only, its default value and code-list index, its relation path, the database ids that tie
 * it to stored tables, and the ids of calculation and validation components. No member keeps
 * managed state. Each call crosses into the COM object, so a value read back is whatever that
 * object now holds.
 */
namespace InteropSPELWrappers {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using Valnovex.BELTEVIK;
    using InteropigrClientData3V412;

    /// <summary>
    /// The Guid names the COM class that is created when this type is constructed, because
    /// ComImport together with FCanCreate lets new instantiate it through COM. With
    /// ClassInterfaceType.None no class interface is generated, so COM clients reach these members
    /// only through the four listed interfaces.
    /// </summary>
    [Guid("0D5053A0-2740-11D5-B4AB-00D0B74E2A70")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class SPELAttributionClass : ISPAttribution, _SPAttribution, _SPELAttribution, SPELAttribution {

        #region Methods

        /// <summary>
        /// InternalCall with extern means there is no managed body; the runtime dispatches the call
        /// to the matching COM member. ApplicationType goes by reference as a four-byte integer, so
        /// the COM side may write a value back into the caller's variable before the bool comes
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CheckReadOnlyMask(
            [In, Out, MarshalAs(UnmanagedType.I4)]
            ref SPApplicationType ApplicationType);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_CategoryOverride();

        /// <summary>
        /// Explicit implementation for _SPAttribution, declared beside the public member of the
        /// same name so that calls through that interface and calls on the class both end in a COM
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern ISPAttribution _SPAttribution.get_DependentAttribution();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ISPAttribution get_DependentAttribution();

        extern ISPAttribution ISPAttribution.DependentAttribution {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_DependsOnID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_DBUniqueID();

        /// <summary>
        /// The argument is handed over as a dispatch pointer, so it is meant to be an object
        /// reference even though the parameter is typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DependentAttribution(
            [In, MarshalAs(UnmanagedType.IDispatch)]
            object value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_CalculationProgID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_Category();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Fetch();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_FilteredAtt();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_HasChanged();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_Format();

        /// <summary>
        /// The enumerated-attribute collection comes from the COM object on every call, not from a
        /// managed field, so two reads can return different references if set_ISPEnumAtts ran in
        /// between.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ISPEnumeratedAttributes get_ISPEnumAtts();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SPEnumFilterType get_Filterable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SPEnumDisplayType get_Displayable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ReadOnly();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_DisplayName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_ItemTypeName();

        /// <summary>
        /// Description and Name come back as object because the COM side returns a VARIANT, so a
        /// caller must check the actual type, or null, before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_Description();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_Name();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SPEnumAttributionOwnership get_Owned();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_OneToOne();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_DefaultCodeListIndex();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_DefaultValue();

        /// <summary>
        /// The mask is read and written as a raw int; nothing on this side checks or interprets its
        /// bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ReadOnlyMask();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_RelationPath();

        /// <summary>
        /// The database ids and entity numbers are plain ints passed by value; no range check
        /// happens here, so any value given to a setter is forwarded unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_AssocDBUniqueID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_DBUniqueAttID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Index();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_RDBAttNumber();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_RDBEntity();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string get_ValidationProgID();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern UniqueAtt get_UniqueAtt();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_UnitsType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_ValueType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object get_ValueUnitType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SPEnumAttributionType get_ItemType();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsChanged();

        /// <summary>
        /// Each setter forwards its value to the COM object at once with no local cache, so the COM
        /// object sees set calls in exactly the order they are made.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_CategoryOverride(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DependsOnID(int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Fetch(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_FilteredAtt(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_HasChanged(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Format(string value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ISPEnumAtts(ISPEnumeratedAttributes value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Filterable(SPEnumFilterType value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Displayable(SPEnumDisplayType value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ReadOnly(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayName(string value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemTypeName(string value);

        /// <summary>
        /// let_ and set_ form a pair: let_ passes the argument as a VARIANT, so plain values such
        /// as strings or numbers travel as data, while set_ passes it as an IDispatch object
        /// reference. The same split applies to DefaultValue, UnitsType, ValueType, ValueUnitType
        /// and Name, so choose the form that matches what is being stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Description([In, MarshalAs(UnmanagedType.Struct)] object value);

        /// <summary>
        /// Only the set_ form of each pair carries SpecialName, which marks its name as special to
        /// tools; the let_ form stays an ordinary method.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Description([In, MarshalAs(UnmanagedType.IDispatch)] object value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_OneToOne(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Owned(bool value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DefaultCodeListIndex(int value);

        /// <summary>
        /// A default held as a simple value goes through let_DefaultValue, and get_DefaultValue
        /// returns it as an untyped object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_DefaultValue([In, MarshalAs(UnmanagedType.Struct)] object value);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DefaultValue([In, MarshalAs(UnmanagedType.IDispatch)] object value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ReadOnlyMask(int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Category(string value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_CalculationProgID(string value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_RelationPath(string value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_AssocDBUniqueID(int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DBUniqueAttID(int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DBUniqueID(int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_RDBAttNumber(int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_RDBEntity(int value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ValidationProgID(string value);

        /// <summary>
        /// Takes any object, marshaled as IDispatch, although get_UniqueAtt returns a typed
        /// UniqueAtt, so the compiler does not check the argument's type here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UniqueAtt([In, MarshalAs(UnmanagedType.IDispatch)] object value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_UnitsType([In, MarshalAs(UnmanagedType.Struct)] object value);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UnitsType([In, MarshalAs(UnmanagedType.IDispatch)] object value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ValueType([In, MarshalAs(UnmanagedType.Struct)] object value);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ValueType([In, MarshalAs(UnmanagedType.IDispatch)] object value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_ValueUnitType([In, MarshalAs(UnmanagedType.Struct)] object value);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ValueUnitType([In, MarshalAs(UnmanagedType.IDispatch)] object value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void let_Name([In, MarshalAs(UnmanagedType.Struct)] object value);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Name([In, MarshalAs(UnmanagedType.IDispatch)] object value);

        /// <summary>
        /// Takes the same SPEnumAttributionType that get_ItemType returns, so a value read can be
        /// written back without conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_ItemType(SPEnumAttributionType value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Index(int value);

        #endregion
        extern object Valnovex.BELTEVIK.ISPAttribution.Description { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string Valnovex.BELTEVIK.ISPAttribution.DisplayName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.ISPEnumeratedAttributes Valnovex.BELTEVIK.ISPAttribution.ISPEnumAtts { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int Valnovex.BELTEVIK.ISPAttribution.Index { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern Valnovex.BELTEVIK.SPEnumAttributionType Valnovex.BELTEVIK.ISPAttribution.ItemType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern string Valnovex.BELTEVIK.ISPAttribution.ItemTypeName { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern object Valnovex.BELTEVIK.ISPAttribution.Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        extern int Valnovex.BELTEVIK.ISPAttribution.DBUniqueID { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        extern int Valnovex.BELTEVIK.ISPAttribution.ReadOnlyMask { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
