/*
 * Exposes a COM component to .NET as the creatable class SPDataPileClass, and gives no member a
 * managed body. Each member is an extern InternalCall stub that the runtime turns into a call on
 * the underlying COM object. Strings cross as BSTRs, object values as VARIANTs, and item,
 * collection and schema types as COM interface pointers. The class has no fields, so the
 * connection, transaction, undo data and buffered edits all live inside the component, and results
 * from one call reach another only through the caller's own variables. The query builders return
 * SQL text, AttMaps and bind values whose types match the inputs of the execute and collection
 * methods. By-ref parameters marked both In and Out are copied back after each call, so callers
 * must read their variables again afterwards.
 */
namespace WelleLia {

using Valnovex.BELTEVIK;
using VBA;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

/// <summary>
/// ComImport with this Guid makes `new SPDataPileClass()` create the component through COM by that
/// class ID, and FCanCreate marks the class creatable. ClassInterfaceType.None means no class
/// interface is generated. Callers therefore reach the component through the six listed interfaces
/// or through the public extern stubs below. Members written as explicit interface implementations,
/// such as Schema, TransactionInProgress and three of the Dispose methods, are not visible on the
/// class itself and need a cast to their interface.
/// </summary>
[ComImport()]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("5D8AB739-7379-4C4B-AE94-F58F33DCC3D6")]
public class SPDataPileClass : _SPDataPile, SPDataPile, ISPDataPile, ISPCollect, ISPRelationshipInfo, ISPBufferedData
{

    /// <summary>
    /// get_vCriteria, let_vCriteria and set_vCriteria share one DispId, so they are the read,
    /// by-value assignment and by-reference assignment of a single COM property. The value travels
    /// as a VARIANT and arrives as object, so callers must cast it to whatever type the component
    /// stored.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1073938469)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object get_vCriteria();

    /// <summary>
    /// The new value is passed by ref but marked In only, so the component cannot rewrite the
    /// caller's variable. The ref exists only to match the COM signature.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1073938469)]
    public virtual extern void let_vCriteria([MarshalAs(UnmanagedType.Struct)] [In()] ref object vCriteria);

    /// <summary>
    /// In COM, set_ is the by-reference assignment, used when the VARIANT holds an object
    /// reference, while let_ assigns a plain value. Using the wrong one can make the component
    /// reject the assignment or treat the value differently.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1073938469)]
    public virtual extern void set_vCriteria([MarshalAs(UnmanagedType.Struct)] [In()] ref object vCriteria);

    /// <summary>
    /// m_SPConnections uses the same three-accessor layout as vCriteria under its own DispId. Its
    /// untyped VARIANT gives no compile-time check of what is stored or returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1073938473)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object get_m_SPConnections();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1073938473)]
    public virtual extern void let_m_SPConnections([MarshalAs(UnmanagedType.Struct)] [In()] ref object m_SPConnections);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1073938473)]
    public virtual extern void set_m_SPConnections([MarshalAs(UnmanagedType.Struct)] [In()] ref object m_SPConnections);

    /// <summary>
    /// From here, interface-typed properties come in get_/set_ pairs that share one DispId. Each
    /// getter returns the component's interface pointer wrapped as the typed interface, here
    /// NameValuePairs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027136)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern NameValuePairs get_SchemaNames();

    /// <summary>
    /// The setter takes the interface by ref with both In and Out, so after the call the caller's
    /// variable holds whatever reference the component left there. That may not be the object that
    /// was passed in.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027136)]
    public virtual extern void set_SchemaNames([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref NameValuePairs p0);

    /// <summary>
    /// ItemTypeNames is a different wrapper type from the ISPItemTypeNames that
    /// get_ISPItemTypeNames returns further down. The compiler does not let one stand in for the
    /// other.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027103)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ItemTypeNames get_ItemTypeNames();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027103)]
    public virtual extern void set_ItemTypeNames([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ItemTypeNames p0);

    /// <summary>
    /// RDBRelations is read and replaced as a whole interface reference. get_ISPRDBRelations below
    /// returns the separate ISPRDBRelations type and has no setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027102)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern RDBRelations get_RDBRelations();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027102)]
    public virtual extern void set_RDBRelations([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref RDBRelations p0);

    /// <summary>
    /// As with the other interface setters, the ref FilteredRels argument may come back pointing at
    /// a different object.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027099)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern FilteredRels get_FilteredRels();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027099)]
    public virtual extern void set_FilteredRels([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref FilteredRels p0);

    /// <summary>
    /// Entities follows the shared-DispId get_/set_ layout; the setter's In/Out ref lets the
    /// component swap the reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027098)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Entities get_Entities();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027098)]
    public virtual extern void set_Entities([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref Entities p0);

    /// <summary>
    /// SPItemTypes is typed as ISPItemTypes, the same type get_ISPItemTypes returns below. Only
    /// this pair has a setter and a DispId.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027096)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItemTypes get_SPItemTypes();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027096)]
    public virtual extern void set_SPItemTypes([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItemTypes p0);

    /// <summary>
    /// The ISPDataPile_ prefix separates these accessors from the unprefixed get_ISPAttributions
    /// and set_ISPAttributions below. The unprefixed pair carries no DispId and names its parameter
    /// differently, and both pairs exist on the class as separate members.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027095)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPAttributions get_ISPDataPile_ISPAttributions();

    /// <summary>
    /// The setter takes the ISPAttributions reference In and Out, so a caller who needs the
    /// original object must keep a second variable.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027095)]
    public virtual extern void set_ISPDataPile_ISPAttributions([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPAttributions p0);

    /// <summary>
    /// This prefixed pair runs parallel to the unprefixed get_ISPEnumAttLists and
    /// set_ISPEnumAttLists below and shares one DispId between its getter and setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027089)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPEnumAttLists get_ISPDataPile_ISPEnumAttLists();

    /// <summary>
    /// The setter takes the reference In and Out like its siblings, so the variable passed may
    /// change.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027089)]
    public virtual extern void set_ISPDataPile_ISPEnumAttLists([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPEnumAttLists p0);

    /// <summary>
    /// This prefixed pair runs parallel to the unprefixed get_ISPTPViews and set_ISPTPViews below.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027088)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPTPViews get_ISPDataPile_ISPTPViews();

    /// <summary>
    /// As with the other prefixed setters, the ref argument may be replaced on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [DispId(1745027088)]
    public virtual extern void set_ISPDataPile_ISPTPViews([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPTPViews p0);

    /// <summary>
    /// The connection is opened from a project number and a locale id, both passed by value. The
    /// last three parameters are optional with the defaults shown, and are sent when a caller
    /// leaves them out. Because they are In and Out, the component may overwrite sApplicationName,
    /// bEditMetaData and sFormatFileName. The int result comes straight from the component and
    /// nothing here inspects it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809440)]
    public virtual extern int ISPDataPile_OpenConnection([MarshalAs(UnmanagedType.BStr)] [In()] string ProjectNo, [In()] int lLocaleId, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sApplicationName, [Optional()] [DefaultParameterValue(false)] [In()] [Out()] ref  bool bEditMetaData, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sFormatFileName);

    /// <summary>
    /// With no arguments and no result, a failure here can reach the caller only as the exception
    /// the runtime raises from the component's failing HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809443)]
    public virtual extern void ISPDataPile_CloseConnection();

    /// <summary>
    /// bPersist and iItemType go in by ref, and oISPItem is an In/Out slot the component can fill
    /// with the item it produces. IISPItem and iISPAttributes are optional, so callers can omit
    /// them. Every argument is By ref, so a caller's values may differ after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809444)]
    public virtual extern int ISPDataPile_ItemFactory([In()] [Out()] ref  bool bPersist, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string iItemType, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem oISPItem, [Optional()] [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem IISPItem, [Optional()] [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPAttributes iISPAttributes);

    /// <summary>
    /// An ISPItems result is built from an ISPNavigation and written through the In/Out
    /// rCollectionObject. sAdditionalWhere is optional text, and bParentIDs becomes true when the
    /// caller omits it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809456)]
    public virtual extern int ISPDataPile_CreateCollection([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPNavigation 
                                                           NavigationObject, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItems rCollectionObject, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(true)] [In()] [Out()] ref  bool bParentIDs);

    /// <summary>
    /// This is the prefixed begin of a transaction trio with its own DispIds, parallel to the
    /// unprefixed BeginTrans, CommitTrans and RollbackTrans below.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809457)]
    public virtual extern void ISPDataPile_BeginTrans();

    /// <summary>
    /// The commit takes no arguments, so it acts only on the transaction state held inside the
    /// component.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809458)]
    public virtual extern void ISPDataPile_CommitTrans();

    /// <summary>
    /// The rollback takes no arguments; any failure surfaces as an exception, not a return value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809459)]
    public virtual extern void ISPDataPile_RollbackTrans();

    /// <summary>
    /// SQL text is written into sqlout and attribute mappings into TCAtts from the navigation
    /// object. Those two outputs have exactly the string and AttMaps types that ExecuteQuery takes
    /// as sql and TCAtts. When the optional flags are omitted, bAlwaysGetID is false,
    /// bGroupByLayout is false and bParentIDs is true.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809465)]
    public virtual extern int FormQuery([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPNavigation 
                                        NavigationObject, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sqlout, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref AttMaps 
                                                                     TCAtts, 
                                        [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(false)] 
                                                                                   [In()] [Out()] ref  bool bAlwaysGetID, 
                                        [Optional()] [DefaultParameterValue(false)] [In()] [Out()] ref  bool bGroupByLayout, 
                                        [Optional()] [DefaultParameterValue(true)] [In()] [Out()] ref  bool bParentIDs);

    /// <summary>
    /// The given SQL text and AttMaps are turned into a returned ISPItems collection. The component
    /// can also write an int through the by-ref status, so one call yields two results the caller
    /// must check separately.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809475)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItems ExecuteQuery([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPNavigation 
                                                NavigationObject, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sql, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref AttMaps TCAtts, 
                                            [In()] [Out()] ref int status);

    /// <summary>
    /// The result comes back twice: as the returned VARIANT and through the In/Out VARIANTs vData
    /// and vNames. Unlike the optional flags of FormQuery, bGroupByLayout and bInClause must be
    /// supplied here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809478)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object ExecuteVariantQuery([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPNavigation 
                                                     NavigationObject, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sql, [In()] [Out()] 
                                               ref  bool bGroupByLayout, [In()] [Out()] ref  bool bInClause, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                               ref AttMaps TCAtts, [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vData, [MarshalAs(UnmanagedType.Struct)] [In()] 
                                                                      [Out()] 
                                          ref object vNames);

    /// <summary>
    /// One row is addressed by lEntityNo and lID, both by value, and the component writes its
    /// findings into AttsList. strAttributeName is a plain C# optional parameter passed by value,
    /// so `GetDBValue(3, 42, ref list)` sends "system_unique_no" as the attribute name.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809484)]
    public virtual extern int GetDBValue([In()] int lEntityNo, [In()] int lID, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref NameValuePairs AttsList, 
                               [MarshalAs(UnmanagedType.BStr)] [In()] 
                         string strAttributeName = "system_unique_no");

    /// <summary>
    /// A prepared cursor is run by CursorKey against an abstract item type, with bind values
    /// carried in one VARIANT and IDColumn passed by value. Besides the returned ISPItems, the
    /// component can write back into TCAtts. ExecuteISPItemCursor takes the same inputs without
    /// TCAtts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809797)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItems ExecuteISPItemCursorAbstract([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItemType 
                                                                itemtype, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string CursorKey, 
                                                            [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vBindValues, [In()] int IDColumn, 
                                                                [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                                      ref AttMaps TCAtts);

    /// <summary>
    /// The filter is handed over In and Out, so the caller's ISPFilter variable may refer to a
    /// different object after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809493)]
    public virtual extern void InstantiateFilterCriteria([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPFilter ISPFilter);

    /// <summary>
    /// This is FormQuery with a by-ref int DrivingTable placed before sqlout. The component can
    /// write to DrivingTable, so callers pass a variable and read it back together with sqlout and
    /// TCAtts.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [DispId(1610809638)]
    public virtual extern int FormQuery3([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPNavigation 
                                                NavigationObject, [In()] [Out()] ref int DrivingTable, [MarshalAs(UnmanagedType.BStr)] 
                                              [In()] 
                                        [Out()] 
                                    ref string sqlout, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref AttMaps 
                                   TCAtts, 
                    [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(false)] 
                                                                                       [In()] [Out()] ref  bool bAlwaysGetID, 
                    [Optional()] [DefaultParameterValue(false)] [In()] [Out()] ref  bool bGroupByLayout, 
                    [Optional()] [DefaultParameterValue(true)] [In()] [Out()] ref  bool bParentIDs);

    /// <summary>
    /// All three arguments are In/Out interface references, so the left item, right item and
    /// relationship the caller holds may be replaced on return. Unlike most members, this one
    /// declares no DispId.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int RelateISPItems([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem LeftItem, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem RightItem, 
                            [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItemRelationship Relationship);

    /// <summary>
    /// UnRelateISPItems has the same signature as RelateISPItems, so the same three variables can
    /// be passed to it. Its int result is the component's and is not examined here.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int UnRelateISPItems([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem LeftItem, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem RightItem, 
                              [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItemRelationship Relationship);

    /// <summary>
    /// The getter has no matching setter on the class, so the Relationships collection can be read
    /// but never replaced from .NET.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItemRelationships get_Relationships();

    /// <summary>
    /// LastErrorMessage can be written as well as read. Its setter takes a plain BSTR by value,
    /// unlike the ref strings used elsewhere.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_LastErrorMessage([MarshalAs(UnmanagedType.BStr)] [In()] string __MIDL__ISPDataPile0004);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_LastErrorMessage();

    /// <summary>
    /// Usage is an SPClientUsage enum, passed across COM by value as its underlying integer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_Usage([In()] SPClientUsage __MIDL__ISPDataPile0006);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern SPClientUsage get_Usage();

    /// <summary>
    /// This unprefixed ISPTPViews setter has no DispId and takes its reference In and Out, so the
    /// variable passed may change.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_ISPTPViews([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPTPViews __MIDL__ISPDataPile0008);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPTPViews get_ISPTPViews();

    /// <summary>
    /// This unprefixed ISPEnumAttLists setter is separate from the prefixed ISPDataPile_ pair
    /// above, with no DispId of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_ISPEnumAttLists([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPEnumAttLists __MIDL__ISPDataPile0010);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPEnumAttLists get_ISPEnumAttLists();

    /// <summary>
    /// ISPEnumAttListsInfo is a separate interface type from ISPEnumAttLists and is read and
    /// replaced through its own pair.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_ISPEnumAttListsInfo([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPEnumAttListsInfo __MIDL__ISPDataPile0012);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPEnumAttListsInfo get_ISPEnumAttListsInfo();

    /// <summary>
    /// This unprefixed ISPAttributions setter is parallel to set_ISPDataPile_ISPAttributions but
    /// declares no DispId.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_ISPAttributions([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPAttributions __MIDL__ISPDataPile0014);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPAttributions get_ISPAttributions();

    /// <summary>
    /// The result is a VBA Collection rather than a typed interface, so its items arrive as object
    /// and callers must cast each one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern Collection get_ProjectFilters();

    /// <summary>
    /// ProjectCategory and MyCategory both return ISPCategory and have no setters.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPCategory get_ProjectCategory();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPCategory get_MyCategory();

    /// <summary>
    /// This matches ISPDataPile_OpenConnection parameter for parameter; only the first parameter's
    /// name differs. The same optional defaults and write-back of the last three by-ref arguments
    /// apply.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int OpenConnection([MarshalAs(UnmanagedType.BStr)] [In()] string sProjectNo, [In()] int lLocaleId, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] 
                               [In()] 
                         [Out()] 
                   ref string sApplicationName, [Optional()] [DefaultParameterValue(false)] [In()] [Out()] ref  bool bEditMetaData, 
                            [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sFormatFileName);

    /// <summary>
    /// A ConnectionInfos interface replaces the project-number string. Because that reference is In
    /// and Out, the component can replace the caller's ConnectionInfos object during the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int OpenConnection2([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ConnectionInfos ConnectionInformation, 
                                [In()] int lLocaleId, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sApplicationName, 
                                [Optional()] [DefaultParameterValue(false)] [In()] [Out()] 
                    ref  bool bEditMetaData, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sFormatFileName);

    /// <summary>
    /// This unprefixed close takes nothing and returns nothing, so success can only be inferred
    /// from the absence of an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void CloseConnection();

    /// <summary>
    /// CreateCollection has the same signature as ISPDataPile_CreateCollection and
    /// CreateCollection2, and bParentIDs again defaults to true when omitted.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CreateCollection([MarshalAs(UnmanagedType.Interface)] [In()] ref 
                                               ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItems rCollectionObject, 
                                  [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(true)] 
                                          [In()] [Out()] 
                              ref  bool bParentIDs);

    /// <summary>
    /// Rows are written into the In/Out VARIANTs vData and vNames instead of an ISPItems
    /// collection. The optional where text, group-by flag and parent-id flag default as in
    /// FormQuery, to false and true respectively for the two flags.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CreateVariantArray([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPNavigation NavigationObject, 
                               [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vData, [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vNames, [Optional()] 
                         [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] 
                   ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(false)] [In()] [Out()] ref  bool bGroupByLayout, [Optional()] 
         [DefaultParameterValue(true)] [In()] 
   [Out()] 
 ref  bool bParentIDs);

    /// <summary>
    /// BeginTrans, CommitTrans and RollbackTrans pass no data. The transaction they bracket exists
    /// only inside the component, and nothing in this class tracks whether one is open.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void BeginTrans();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void CommitTrans();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void RollbackTrans();

    /// <summary>
    /// This has the same shape as ISPDataPile_ItemFactory; the optional item parameter is spelled
    /// iISPItem here. oISPItem is the In/Out slot for the produced item.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int ItemFactory([In()] [Out()] ref  bool bPersist, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string iItemType, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                               ref ISPItem oISPItem, [Optional()] [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem iISPItem, [Optional()] 
                [MarshalAs(UnmanagedType.Interface)] [In()] 
                          [Out()] 
                        ref ISPAttributes iISPAttributes);

    /// <summary>
    /// Three VBA Collections are passed by ref In and Out, for inserts, modifications and deletions
    /// by their names. Each may be replaced on return, so callers should reread all three.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void UndoTransaction([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref Collection insertCollection, [MarshalAs(UnmanagedType.Interface)] [In()] 
                                                    [Out()] 
                                          ref Collection modifyCollection, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref Collection deleteCollection);

    /// <summary>
    /// No data passes through, so the effect depends entirely on the undo state the component has
    /// already built up.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void ClearUndoTransactions();

    /// <summary>
    /// CombineUndoTransactions also takes no arguments and returns nothing, acting only on that
    /// internal undo state.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void CombineUndoTransactions();

    /// <summary>
    /// Name is a plain string property; the setter passes its BSTR by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_Name([MarshalAs(UnmanagedType.BStr)] [In()] string __MIDL__ISPDataPile0024);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_Name();

    /// <summary>
    /// This adds a required sSiteServer, passed by value, between lLocaleId and the optional by-ref
    /// trio. A caller leaving out the trio still has to supply all three leading arguments.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int OpenConnection3([MarshalAs(UnmanagedType.BStr)] [In()] string sProjectNo, [In()] int lLocaleId, [MarshalAs(UnmanagedType.BStr)] 
                                [In()] string sSiteServer, 
                    [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sApplicationName, [Optional()] [DefaultParameterValue(false)] 
                                                                                               [In()] [Out()] ref  bool bEditMetaData, 
                    [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sFormatFileName);

    /// <summary>
    /// This getter has no setter and no DispId, unlike get_SPItemTypes, which returns the same
    /// ISPItemTypes type.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItemTypes get_ISPItemTypes();

    /// <summary>
    /// Schema is an explicit ISPDataPile member rather than a public one, so it reads only as
    /// ((ISPDataPile)pile).Schema and has no setter.
    /// </summary>
    extern string Valnovex.BELTEVIK.ISPDataPile.Schema
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        get;
    }

    /// <summary>
    /// This getter returns ISPItemTypeNames, which is not the ItemTypeNames type used by the
    /// SchemaNames-style pair above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItemTypeNames get_ISPItemTypeNames();

    /// <summary>
    /// This read-only getter returns ISPRDBRelations, distinct from the RDBRelations property
    /// above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPRDBRelations get_ISPRDBRelations();

    /// <summary>
    /// This parameterized getter selects its int result by a VARIANT index key. The key is In and
    /// Out, so the variable passed may be altered.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern int get_LicensedAppID([MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vntIndexKey);

    /// <summary>
    /// This version string and the name strings below are read-only BSTR properties, each converted
    /// to a .NET string on return.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_DataDictionaryVersion();

    /// <summary>
    /// The codelist version is another read-only string with no setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_CodelistVersion();

    /// <summary>
    /// The filter version is another read-only string with no setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_FilterVersion();

    /// <summary>
    /// The data dictionary name is another read-only string with no setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_DataDictionaryName();

    /// <summary>
    /// This application name is read-only here, separate from the sApplicationName arguments of the
    /// OpenConnection methods.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_ApplicationName();

    /// <summary>
    /// Items related to InItem are found by the relationship name, which is passed by value. The
    /// results come back through the In/Out VARIANT vOtherSPID and the In/Out string
    /// sOtherItemTypeName, and the int result is the component's own.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int GetRelatedISPItemIDs([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                                   ref ISPItem InItem, [MarshalAs(UnmanagedType.BStr)] [In()] string sRelationshipName, [MarshalAs(UnmanagedType.Struct)] [In()] 
                                             [Out()] 
                                       ref object vOtherSPID, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sOtherItemTypeName);

    /// <summary>
    /// This read-only enum property is returned as its integer value converted to
    /// ISPWorkSharePlantType.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern ISPWorkSharePlantType get_WorkSharePlantType();

    /// <summary>
    /// The active work-share site id is a read-only string with no setter.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_ActiveWorkShareSiteID();

    /// <summary>
    /// The database version string is read-only and separate from DataDictionaryVersion and
    /// FormatVersion.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_DatabaseVersion();

    /// <summary>
    /// The OutOfSPIDS flag can be set and read; as a COM parameter, the bool is marshaled as a
    /// VARIANT_BOOL by default.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_OutOfSPIDS([In()] 
 bool __MIDL__ISPDataPile0041);

    /// <summary>
    /// The getter returns the flag last held by the component; nothing is cached on the .NET side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern  bool get_OutOfSPIDS();

    /// <summary>
    /// This parameterized bool getter takes an item type and an attribution name, both In only and
    /// by value, so neither argument can be altered by the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern  bool get_FilterOwnedAttIsModifiable([MarshalAs(UnmanagedType.Interface)] [In()] ISPItemType objISPItemType, 
                                            [MarshalAs(UnmanagedType.BStr)] [In()] 
                                      string sAttributionName);

    /// <summary>
    /// This takes the same two inputs as get_FilterOwnedAttIsModifiable but returns an int instead
    /// of a bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern int get_FilterOwnedKeyAttIndexValue([MarshalAs(UnmanagedType.Interface)] [In()] 
                                                              ISPItemType objISPItemType, [MarshalAs(UnmanagedType.BStr)] [In()] string sAttributionName);

    /// <summary>
    /// ActiveProject and ThePlant each return an ISPItem and have no setters.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItem get_ActiveProject();

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItem get_ThePlant();

    /// <summary>
    /// strFileName and strBLOBName are ref but In only, so the component cannot change the caller's
    /// strings. objISPItem is In only too (Mono passes nothing in for a by-ref Out parameter).
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CopyFileToBLOB([MarshalAs(UnmanagedType.BStr)] [In()] ref  string strFileName, [MarshalAs(UnmanagedType.Interface)] [In()] 
                                       ref ISPItem objISPItem, [MarshalAs(UnmanagedType.BStr)] [In()] ref  string strBLOBName);

    /// <summary>
    /// CopyBLOBToFile uses the same parameter shape as CopyFileToBLOB, with the same In-only
    /// strings and item.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CopyBLOBToFile([MarshalAs(UnmanagedType.BStr)] [In()] ref  string strFileName, [MarshalAs(UnmanagedType.Interface)] [In()] 
                                       ref ISPItem objISPItem, [MarshalAs(UnmanagedType.BStr)] [In()] ref  string strBLOBName);

    /// <summary>
    /// UndoEnabled is a bool property marshaled as a VARIANT_BOOL; the component holds the flag
    /// itself.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_UndoEnabled([In()] 
 bool __MIDL__ISPDataPile0049);

    /// <summary>
    /// Nothing here caches the UndoEnabled flag, so each read calls the component.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern  bool get_UndoEnabled();

    /// <summary>
    /// One item is passed by ref In and Out, so after the call the caller's variable may refer to
    /// another ISPItem.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int MakeISPItemPermanent([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                                   ref ISPItem objISPItem);

    /// <summary>
    /// origISPItems, ItemMapEntries and copiedISPItems are all In/Out, so the component can fill
    /// the VBA Collection and the copied items. bCopyAttributes alone is passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CopyAndMapISPItems([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                                 ref ISPItems origISPItems, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                           ref  Collection ItemMapEntries, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItems copiedISPItems, 
                                  [In()] bool bCopyAttributes);

    /// <summary>
    /// This read-only enum getter returns ISPWorkShareHostSatelliteTypes.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern ISPWorkShareHostSatelliteTypes get_WorkShareHostSatelliteTypes();

    /// <summary>
    /// This read-only enum getter returns ISPDatabaseType.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern ISPDatabaseType get_DatabaseType();

    /// <summary>
    /// The isolation level is an enum property passed by value as its integer representation.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_TransactionIsolationLevel([In()] 
 ISPTransactionIsolationLevel __MIDL__ISPDataPile0055);

    /// <summary>
    /// The getter reports the level the component holds, which may differ from the last value set
    /// if the component adjusts it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern ISPTransactionIsolationLevel get_TransactionIsolationLevel();

    /// <summary>
    /// BeginTransEx takes no arguments, like BeginTrans, and is declared separately from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void BeginTransEx();

    /// <summary>
    /// TransactionInProgress is an explicit ISPDataPile implementation, reachable only through an
    /// ISPDataPile reference. get_DatabaseTransactionInProgress below is a separate, public getter.
    /// </summary>
    extern bool Valnovex.BELTEVIK.ISPDataPile.TransactionInProgress
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        get;
    }

    /// <summary>
    /// This public bool getter is a distinct member from the explicit TransactionInProgress
    /// property above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern  bool get_DatabaseTransactionInProgress();

    /// <summary>
    /// This takes the same In-only strings and In/Out item as CopyFileToBLOB. An explicit
    /// ISPBufferedData version with the same signature follows further down and is a separate
    /// member.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CopyFileToBLOBAndDeleteFile([MarshalAs(UnmanagedType.BStr)] [In()] ref  string strFileName, [MarshalAs(UnmanagedType.Interface)] [In()] 
                                                          [Out()] 
                                                    ref ISPItem objISPItem, [MarshalAs(UnmanagedType.BStr)] [In()] ref  string strBLOBName);

    /// <summary>
    /// Sql, NumBinds and vBinds are written through In/Out refs. They have the same types
    /// CreateCollectionWithSubquery takes as strSubquery, NumBinds and vBinds, so they can be
    /// passed straight on.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void LastCreateCollectionSubquery([MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string Sql, [In()] [Out()] ref int NumBinds, 
                                       [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vBinds);

    /// <summary>
    /// A collection is built from a navigation object plus subquery text, a bind count and bind
    /// values. All are In and Out, and bParentIDs is the only optional input, defaulting to true.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CreateCollectionWithSubquery([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                                           ref ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItems rCollectionObject, 
                                              [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strSubquery, [In()] [Out()] ref int NumBinds, [MarshalAs(UnmanagedType.Struct)] 
                                    [In()] 
                              [Out()] 
                            ref object vBinds, [Optional()] 
                 [DefaultParameterValue(true)] [In()] 
           [Out()] 
         ref  bool bParentIDs);

    /// <summary>
    /// The format version is a read-only string, separate from the version properties above.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_FormatVersion();

    /// <summary>
    /// This public Dispose is one of four on the class. The explicit ISPCollect,
    /// ISPRelationshipInfo and ISPBufferedData versions below are separate members, so which one
    /// runs depends on the reference type used. Calling it invokes the component's method; it is
    /// not the runtime's release of its COM wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern void Dispose();

    /// <summary>
    /// CreateCollection2 repeats CreateCollection's signature, including bParentIDs defaulting to
    /// true.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CreateCollection2([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                                ref ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItems rCollectionObject, 
                                   [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(true)] [In()] 
                           [Out()] 
                 ref  bool bParentIDs);

    /// <summary>
    /// This is CreateVariantArray plus a trailing optional by-ref lEntityNumber, which is 0 when
    /// omitted. Like the other In/Out arguments, the component may write to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CreateVariantUsingDrivingTable([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPNavigation NavigationObject, 
                                             [MarshalAs(UnmanagedType.Struct)] [In()] 
                                       [Out()] 
                                 ref object vData, [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vNames, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] 
                                            [In()] 
                                      [Out()] 
                                ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(false)] [In()] 
                           [Out()] 
                     ref  bool bGroupByLayout, 
                            [Optional()] [DefaultParameterValue(true)] [In()] [Out()] ref  bool bParentIDs, [Optional()] [DefaultParameterValue(0)] 
                                 [In()] [Out()] 
                        ref int lEntityNumber);

    /// <summary>
    /// SQL text, plus a bind count and row fetch size passed by value, produce a string key. That
    /// string has the type ExecuteISPItemCursor and ExecuteISPItemCursorAbstract take as CursorKey.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string ISPItemCursorFactory([MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string SQLStatement, 
                                        [In()] int NumberOfBinds, [In()] int RowFetchSize);

    /// <summary>
    /// This runs a prepared cursor by CursorKey for a concrete item type. It takes bind values in
    /// one VARIANT and IDColumnNumber by value, and returns ISPItems.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItems ExecuteISPItemCursor([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItemType 
                                                        ConcreteItemType, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string CursorKey, [MarshalAs(UnmanagedType.Struct)] 
                                              [In()] 
                                        [Out()] 
                                    ref object vBindValues, 
                    [In()] int IDColumnNumber);

    /// <summary>
    /// A collection is built from raw SQL text and a concrete item type, and written through the
    /// In/Out rCollectionObject. IDColumnNumber is the only by-value input.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int CreateCollection3([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItemType 
                                                ConcreteItemType, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string SQLStatement, [In()] int IDColumnNumber, 
                                       [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItems rCollectionObject);

    /// <summary>
    /// This ISPCollect Dispose is reachable only through an ISPCollect reference, not through the
    /// class.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void Valnovex.BELTEVIK.ISPCollect.Dispose();

    /// <summary>
    /// An ISPItemType is returned for a name passed by value, which the call cannot change.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern ISPItemType GetAbstractItemType([MarshalAs(UnmanagedType.BStr)] [In()] string ItemTypeName);

    /// <summary>
    /// This returns a bool and writes three strings through In/Out refs. The relationship name
    /// alone is passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern  bool GetManyToManyRelInfo([MarshalAs(UnmanagedType.BStr)] [In()] string RelationshipName, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string LeftItemTypeForeignKey, 
                                      [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string RightItemTypeForeignKey, [MarshalAs(UnmanagedType.BStr)] [In()] 
                                      [Out()] 
                                ref string JoinItemTypeName);

    /// <summary>
    /// This returns a bool and writes JoinItemType and GroupItemTypeForeignKey through In/Out refs,
    /// from a group item type name passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern  bool GetJoinItemTypeInfo([MarshalAs(UnmanagedType.BStr)] [In()] string GroupItemTypeName, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] 
                                    ref ISPItemType JoinItemType, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string GroupItemTypeForeignKey);

    /// <summary>
    /// A relationship type string is returned for an int number passed by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetRelationshipType([In()] int RelationshipNumber);

    /// <summary>
    /// The relationship is passed In only and by value, so the caller's reference is never
    /// replaced.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string GetRelationshipPath([MarshalAs(UnmanagedType.Interface)] [In()] ISPItemRelationship Relationship);

    /// <summary>
    /// This ISPRelationshipInfo Dispose is reachable only through an ISPRelationshipInfo reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void Valnovex.BELTEVIK.ISPRelationshipInfo.Dispose();

    /// <summary>
    /// The buffered Add, Delete and Update all take the item and an error-message string In and
    /// Out. The component can replace either, and returns an int of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int Add([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem objISPItem, 
                  [MarshalAs(UnmanagedType.BStr)] [In()] 
            [Out()] 
      ref string strErrorMessage);

    /// <summary>
    /// Delete has the same shape as Add; strErrorMessage may hold text after the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int Delete([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem objISPItem, 
                     [MarshalAs(UnmanagedType.BStr)] [In()] 
               [Out()] 
         ref string strErrorMessage);

    /// <summary>
    /// Update has the same shape as Add and Delete.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int Update([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem objISPItem, 
                     [MarshalAs(UnmanagedType.BStr)] [In()] 
               [Out()] 
         ref string strErrorMessage);

    /// <summary>
    /// strErrorMessage is In and Out. bCommitDBTransaction is optional and defaults to true when a
    /// caller omits it, and the component may also write back to it.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int Flush([MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string strErrorMessage, [Optional()] [DefaultParameterValue(true)] 
                                 [In()] [Out()] 
                  ref  bool bCommitDBTransaction);

    /// <summary>
    /// Only an In/Out error-message string is passed, so the int result and that string are the
    /// only outcome a caller sees.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int RollBack([MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref 
                            string strErrorMessage);

    /// <summary>
    /// SchemaType is a plain string property; the setter passes its BSTR by value.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_SchemaType([MarshalAs(UnmanagedType.BStr)] [In()] string pSchemaType);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string get_SchemaType();

    /// <summary>
    /// The LockUpdateItems flag is set by value and read back as a bool from the component.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern void set_LockUpdateItems([In()] bool bValue);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    [SpecialName]
    public virtual extern  bool get_LockUpdateItems();

    /// <summary>
    /// This is the ISPBufferedData version of CopyFileToBLOB, reachable only through that interface
    /// and separate from the public method.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern int Valnovex.BELTEVIK.ISPBufferedData.CopyFileToBLOB([MarshalAs(UnmanagedType.BStr)] [In()] ref  string strFileName, [MarshalAs(UnmanagedType.Interface)] [In()] 
                                    [Out()] 
                              ref ISPItem objISPItem, [MarshalAs(UnmanagedType.BStr)] [In()] ref  string strBLOBName);

    /// <summary>
    /// RollBackEx has the same shape as RollBack: an In/Out error string and an int result.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    public virtual extern int RollBackEx([MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref 
                              string strErrorMessage);

    /// <summary>
    /// This is the ISPBufferedData version of CopyFileToBLOBAndDeleteFile, with the same In-only
    /// strings and In/Out item as the public one.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern int Valnovex.BELTEVIK.ISPBufferedData.CopyFileToBLOBAndDeleteFile([MarshalAs(UnmanagedType.BStr)] [In()] ref  string strFileName, [MarshalAs(UnmanagedType.Interface)] 
                                              [In()] 
                                        [Out()] 
                                  ref ISPItem objISPItem, 
                [MarshalAs(UnmanagedType.BStr)] [In()] ref  string strBLOBName);

    /// <summary>
    /// This ISPBufferedData Dispose is reachable only through an ISPBufferedData reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
    extern void Valnovex.BELTEVIK.ISPBufferedData.Dispose();
    extern object SPDataPile.m_SPConnections { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern Entities SPDataPile.Entities { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern RDBRelations SPDataPile.RDBRelations { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern CorrelAtts SPDataPile.CorrelAtts { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern RDBAttributes SPDataPile.gRDBAttributes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern Valnovex.BELTEVIK.ISPItem Valnovex.BELTEVIK.ISPDataPile.ActiveProject { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern string Valnovex.BELTEVIK.ISPDataPile.ApplicationName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern string Valnovex.BELTEVIK.ISPDataPile.CodelistVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern string Valnovex.BELTEVIK.ISPDataPile.DataDictionaryName { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern string Valnovex.BELTEVIK.ISPDataPile.DataDictionaryVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern Valnovex.BELTEVIK.ISPDatabaseType Valnovex.BELTEVIK.ISPDataPile.DatabaseType { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern string Valnovex.BELTEVIK.ISPDataPile.DatabaseVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern string Valnovex.BELTEVIK.ISPDataPile.FormatVersion { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern Valnovex.BELTEVIK.ISPEnumAttLists Valnovex.BELTEVIK.ISPDataPile.ISPEnumAttLists { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern Valnovex.BELTEVIK.ISPItemTypes Valnovex.BELTEVIK.ISPDataPile.ISPItemTypes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern Valnovex.BELTEVIK.ISPTPViews Valnovex.BELTEVIK.ISPDataPile.ISPTPViews { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern string Valnovex.BELTEVIK.ISPDataPile.LastErrorMessage { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    extern string Valnovex.BELTEVIK.ISPDataPile.Name { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    extern Valnovex.BELTEVIK.ISPItemRelationships Valnovex.BELTEVIK.ISPDataPile.Relationships { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    extern Valnovex.BELTEVIK.ISPItem Valnovex.BELTEVIK.ISPDataPile.ThePlant { [MethodImpl(MethodImplOptions.InternalCall)] get; }
}
}
