/*
 * The coclass interfaces of the WelleLia type library that the classes beside this file implement
 * (each carries its default interface's IID, so new on it creates the coclass named in CoClass),
 * with the default, event and collection interfaces that the classes name and no file declares.
 * Where the library's IID isn't known, the Guid is the stand-in's own.
 */
namespace WelleLia
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// With CoClass, new SPItem() creates an SPItemClass and returns it typed as SPItem. The Guid
    /// is the IID asked for when a COM object is cast to this type. Each coclass interface below
    /// follows this pattern and declares nothing itself, so what it offers comes from its base
    /// interface.
    /// </summary>
    [ComImport, Guid("ECB59077-67E0-4FF9-92A6-1E8BD9BD0CDF"), CoClass(typeof(SPItemClass))]
    public interface SPItem : _SPItem
    {
    }

    [ComImport, Guid("2BF92977-414C-46DC-AD3A-7E82E1C7FB69"), CoClass(typeof(SPItemsClass))]
    public interface SPItems : _SPItems
    {
    }

    [ComImport, Guid("C3A01FBE-01AC-4880-A169-672600DD88C5"), CoClass(typeof(SPItemTypeClass))]
    public interface SPItemType : _SPItemType
    {
    }

    [ComImport, Guid("A9BF8817-476F-427E-BBF2-F298DFC0C239"), CoClass(typeof(SPItemTypesClass))]
    public interface SPItemTypes : _SPItemTypes
    {
    }

    /// <summary>
    /// Besides _SPDataPile, this also inherits two Valnovex.BELTEVIK interfaces. An SPDataPile is
    /// therefore assignable to ISPDataPile or ISPBufferedData without a cast, and on a COM object
    /// that conversion queries for the base interface's IID.
    /// </summary>
    [ComImport, Guid("55656B2B-3F24-4EE2-B19E-79D0CC39C29D"), CoClass(typeof(SPDataPileClass))]
    public interface SPDataPile : _SPDataPile, Valnovex.BELTEVIK.ISPDataPile, Valnovex.BELTEVIK.ISPBufferedData
    {
        /// <summary>
        /// On a ComImport interface only its own declared members take its vtable slots, in
        /// declaration order after the IUnknown and IDispatch slots. Reordering or inserting among
        /// these five properties changes which COM method each one calls. This one is typed object,
        /// so callers cast its value.
        /// </summary>
        object m_SPConnections { get; }
        /// <summary>
        /// Entities, RDBRelations, CorrelAtts and gRDBAttributes return the collection interfaces
        /// declared further down, each of which foreach can walk through its GetEnumerator.
        /// </summary>
        Entities Entities { get; }
        RDBRelations RDBRelations { get; }
        CorrelAtts CorrelAtts { get; }
        /// <summary>
        /// Called through the vtable, so the slot position, not the g-prefixed name, picks the COM
        /// method.
        /// </summary>
        RDBAttributes gRDBAttributes { get; }
    }

    /// <summary>
    /// Each hidden, dual _X interface here carries the same Guid as the coclass interface X
    /// declared after it, so casting a COM object to either one asks for the same IID. FHidden and
    /// FDual only record type-library flags.
    /// </summary>
    [ComImport, Guid("E73D8229-99DF-52BC-A36F-F01185C4C845"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPNavigation
    {
    }

    /// <summary>
    /// new SPNavigation() creates SPNavigationClass. Because _SPNavigation is empty, this type
    /// exposes no callable members; it serves only for holding, passing and casting the object.
    /// </summary>
    [ComImport, Guid("E73D8229-99DF-52BC-A36F-F01185C4C845"), CoClass(typeof(SPNavigationClass))]
    public interface SPNavigation : _SPNavigation
    {
    }

    [ComImport, Guid("D6E8F8D9-D0D5-4EE3-B27B-C9CC586E14A2"), CoClass(typeof(SPFilterClass))]
    public interface SPFilter : _SPFilter
    {
    }

    [ComImport, Guid("A496750A-1382-5526-B94E-3B2627094B25"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPFilterCursor
    {
    }

    [ComImport, Guid("A496750A-1382-5526-B94E-3B2627094B25"), CoClass(typeof(SPFilterCursorClass))]
    public interface SPFilterCursor : _SPFilterCursor
    {
    }

    [ComImport, Guid("C5C955C3-806A-58A8-915A-02FE13BA37EE"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPCriterions
    {
    }

    [ComImport, Guid("C5C955C3-806A-58A8-915A-02FE13BA37EE"), CoClass(typeof(SPCriterionsClass))]
    public interface SPCriterions : _SPCriterions
    {
    }

    [ComImport, Guid("80A7669F-2BDC-4153-B3EF-1E6D589710CB"), CoClass(typeof(SPSortClass))]
    public interface SPSort : _SPSort
    {
    }

    [ComImport, Guid("A9056F16-9D4C-47E9-B510-29425E1C74F2"), CoClass(typeof(SPSortsClass))]
    public interface SPSorts : _SPSorts
    {
    }

    [ComImport, Guid("88EF639F-821D-59EF-82B6-8A8E230F23A7"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPPagination
    {
    }

    [ComImport, Guid("88EF639F-821D-59EF-82B6-8A8E230F23A7"), CoClass(typeof(SPPaginationClass))]
    public interface SPPagination : _SPPagination
    {
    }

    [ComImport, Guid("748F7411-1032-5146-9ECC-A5DA6E184ABB"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPFactory
    {
    }

    [ComImport, Guid("748F7411-1032-5146-9ECC-A5DA6E184ABB"), CoClass(typeof(SPFactoryClass))]
    public interface SPFactory : _SPFactory
    {
    }

    [ComImport, Guid("E2255260-1EFE-49E1-8F74-15BCFDFDE99F"), CoClass(typeof(SPTPViewClass))]
    public interface SPTPView : _SPTPView
    {
    }

    /// <summary>
    /// Also inherits __SPTPViews_Event, which is declared empty further down, so no events are
    /// reachable through this type.
    /// </summary>
    [ComImport, Guid("831FA781-44E0-4E72-B36D-DAE60CEC94F4"), CoClass(typeof(SPTPViewsClass))]
    public interface SPTPViews : _SPTPViews, __SPTPViews_Event
    {
    }

    [ComImport, Guid("C36398A2-3AD8-4461-973B-E870DD57CCB8"), CoClass(typeof(SPTPLayoutClass))]
    public interface SPTPLayout : _SPTPLayout
    {
    }

    /// <summary>
    /// As with SPTPViews, the event base __SPTPLayouts_Event adds no members.
    /// </summary>
    [ComImport, Guid("DC6BE173-9DC5-46DD-831F-B82B7F71F81D"), CoClass(typeof(SPTPLayoutsClass))]
    public interface SPTPLayouts : _SPTPLayouts, __SPTPLayouts_Event
    {
    }

    [ComImport, Guid("A248454C-1B12-4C11-9192-24F3F656139B"), CoClass(typeof(SPTPAttributeClass))]
    public interface SPTPAttribute : _SPTPAttribute
    {
    }

    [ComImport, Guid("231E13A5-B260-4CA7-8987-FA70C59245EF"), CoClass(typeof(SPTPAttributesClass))]
    public interface SPTPAttributes : _SPTPAttributes
    {
    }

    [ComImport, Guid("AD9DD55F-EFA1-4BC8-9491-25F8F6CC9320"), CoClass(typeof(SPTPChildViewClass))]
    public interface SPTPChildView : _SPTPChildView
    {
    }

    [ComImport, Guid("3E1D45DA-820A-4C94-ACC9-46533324F3AA"), CoClass(typeof(SPTPChildViewsClass))]
    public interface SPTPChildViews : _SPTPChildViews
    {
    }

    [ComImport, Guid("54AC518E-19C5-4BE5-814E-C73776DD5709"), CoClass(typeof(SPSourceDestRelsClass))]
    public interface SPSourceDestRels : _SPSourceDestRels
    {
    }

    [ComImport, Guid("D7C5916D-B507-4502-90EA-88D7AC35DF06"), CoClass(typeof(SPPropertiedItemsClass))]
    public interface SPPropertiedItems : _SPPropertiedItems
    {
    }

    [ComImport, Guid("85EFE6EE-6D61-4797-86E2-F6C90B983FA9"), CoClass(typeof(SPEnumAttributesClass))]
    public interface SPEnumAttributes : _SPEnumAttributes
    {
    }

    [ComImport, Guid("99443708-554C-428F-BD54-8FD1676DD4B6"), CoClass(typeof(SPEnumListsInfoClass))]
    public interface SPEnumListsInfo : _SPEnumListsInfo
    {
    }

    [ComImport, Guid("3563A13D-B287-5B0A-BB5D-AACD29CBBDEF"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPItemRelationship
    {
    }

    /// <summary>
    /// Shares its IID with _SPItemRelationship above. Both are empty, so an SPItemRelationship
    /// reference has no members to call.
    /// </summary>
    [ComImport, Guid("3563A13D-B287-5B0A-BB5D-AACD29CBBDEF"), CoClass(typeof(SPItemRelationshipClass))]
    public interface SPItemRelationship : _SPItemRelationship
    {
    }

    [ComImport, Guid("6B2D015E-556A-548C-8A85-CE9D4BCE9496"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPItemRelationships
    {
    }

    [ComImport, Guid("6B2D015E-556A-548C-8A85-CE9D4BCE9496"), CoClass(typeof(SPItemRelationshipsClass))]
    public interface SPItemRelationships : _SPItemRelationships
    {
    }

    [ComImport, Guid("D90248BD-BB42-562F-BCF0-2B61ECD56928"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _SPAttributes
    {
    }

    [ComImport, Guid("D90248BD-BB42-562F-BCF0-2B61ECD56928"), CoClass(typeof(SPAttributesClass))]
    public interface SPAttributes : _SPAttributes
    {
    }

    [ComImport, Guid("52E77490-BC1C-5DBF-AF18-561F3A57D23C"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _Report
    {
    }

    [ComImport, Guid("52E77490-BC1C-5DBF-AF18-561F3A57D23C"), CoClass(typeof(ReportClass))]
    public interface Report : _Report
    {
    }

    [ComImport, Guid("BEDCCAF9-F90F-5FA3-91AA-D64CB877E9EB"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _Reports
    {
    }

    [ComImport, Guid("BEDCCAF9-F90F-5FA3-91AA-D64CB877E9EB"), CoClass(typeof(ReportsClass))]
    public interface Reports : _Reports
    {
    }

    [ComImport, Guid("C2EF7222-D74C-5EB0-A20F-68C580A39F2A"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _ReportItem
    {
    }

    [ComImport, Guid("C2EF7222-D74C-5EB0-A20F-68C580A39F2A"), CoClass(typeof(ReportItemClass))]
    public interface ReportItem : _ReportItem
    {
    }

    [ComImport, Guid("4466BF40-1439-5840-99FF-CF57A2E392AA"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual)]
    public interface _ReportItems
    {
    }

    [ComImport, Guid("4466BF40-1439-5840-99FF-CF57A2E392AA"), CoClass(typeof(ReportItemsClass))]
    public interface ReportItems : _ReportItems
    {
    }

    [ComImport, Guid("E488F1CF-5B1B-48FD-9EB5-7FC04D7D148F"), CoClass(typeof(TransactionServicesClass))]
    public interface TransactionServices : _TransactionServices
    {
    }

    [ComImport, Guid("F4F9348C-AAE4-42A3-8AE1-3D9D61DE91C4"), CoClass(typeof(UniqueAttsClass))]
    public interface UniqueAtts : _UniqueAtts
    {
    }

    /// <summary>
    /// There is no CoClass here, so new Applications() does not compile. An Applications reference
    /// can only come from a cast or from a COM call that returns one.
    /// </summary>
    [ComImport, Guid("E4FEB5C1-B61E-4E0F-A84C-AB22CFFD7741")]
    public interface Applications : _Applications
    {
    }

    /// <summary>
    /// Same as Applications: no CoClass, so it cannot be created with new.
    /// </summary>
    [ComImport, Guid("C3AD288A-A308-435E-906F-E24B95A58F34")]
    public interface SPHandle : _SPHandle
    {
    }

    /// <summary>
    /// No base interface and no members. AttMaps, NameValuePairs and FilteredRels can only be held,
    /// passed or cast.
    /// </summary>
    [ComImport, Guid("0B7AA23E-643A-5688-B09E-73EF20CA87DD")]
    public interface AttMaps
    {
    }

    [ComImport, Guid("8479EFD6-9FC7-50C3-BCB8-55DE280F9115")]
    public interface NameValuePairs
    {
    }

    [ComImport, Guid("403AB71D-4E4F-5501-AE52-2E3B0B55E306")]
    public interface FilteredRels
    {
    }

    [ComImport, Guid("3A619E70-58DE-5B6F-A8BC-6609B5020869")]
    public interface RDBRelations
    {
        /// <summary>
        /// Its only member takes the first slot after IDispatch's. A public GetEnumerator is enough
        /// for foreach, which yields each element as object.
        /// </summary>
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("082D3E7F-E088-5F75-A190-5EFF3FE680D4")]
    public interface ItemTypeNames
    {
    }

    [ComImport, Guid("C53EF140-2F45-5202-8FF6-86FE82599597")]
    public interface Entities
    {
        /// <summary>
        /// foreach over Entities with Entity as the loop variable's type casts each object element
        /// to Entity.
        /// </summary>
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("D25393E4-F85C-5A87-A8AA-6E69A17A0409")]
    public interface CorrelAtts
    {
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("F1A761FE-A205-5B8E-9F36-E6B23D6DAE84")]
    public interface RDBAttributes
    {
        /// <summary>
        /// gRDBAttributes on SPDataPile returns this type, and the same single-GetEnumerator layout
        /// applies as for the other collections.
        /// </summary>
        System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Application, SPSourceDestRel and the two event interfaces below have no members and no
    /// CoClass.
    /// </summary>
    [ComImport, Guid("791CDD40-2F9D-51A4-BB45-A4C48226EF4A")]
    public interface Application
    {
    }

    [ComImport, Guid("574E4A84-6395-50A0-B203-8F5FDD72E2BC")]
    public interface SPSourceDestRel
    {
    }

    /// <summary>
    /// Named only as a base of SPTPViews; being empty, it declares no events.
    /// </summary>
    [ComImport, Guid("9A1638EB-2E11-5B13-87C1-8DBB0B0DEC4E")]
    public interface __SPTPViews_Event
    {
    }

    [ComImport, Guid("9335188E-05A6-52EC-AE9E-14D5FECF4162")]
    public interface __SPTPLayouts_Event
    {
    }


    /// <summary>A table of the plant's database (name T_ and the item type).</summary>
    public interface Entity
    {
        /// <summary>
        /// Entity, RDBRelation and CorrelAtt have no ComImport or Guid, so they are plain managed
        /// interfaces rather than COM types. All their members are get-only.
        /// </summary>
        string Name { get; }
        int EntityNumber { get; }
    }

    /// <summary>A relation of two entities: the correlated attributes it joins on, its type (e.g. SUBCLASS).</summary>
    public interface RDBRelation
    {
        /// <summary>
        /// relnumber keeps its lowercase name as declared.
        /// </summary>
        int relnumber { get; }
        /// <summary>
        /// SourceEntity and DestEntity are plain ints, as are the SourceCoratt and DestCoratt pair
        /// after them.
        /// </summary>
        int SourceEntity { get; }
        int DestEntity { get; }
        int SourceCoratt { get; }
        int DestCoratt { get; }
        string RelationType { get; }
        /// <summary>
        /// OneToOne is a separate flag next to the RelationType string.
        /// </summary>
        bool OneToOne { get; }
    }

    /// <summary>An attribute that relations correlate on, by its attribute number.</summary>
    public interface CorrelAtt
    {
        int CorrelatingAtt { get; }
        /// <summary>
        /// AttributeNumber is a second int beside CorrelatingAtt; both are read-only.
        /// </summary>
        int AttributeNumber { get; }
    }
}
