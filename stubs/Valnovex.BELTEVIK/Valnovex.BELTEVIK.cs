/*
 * Stand-in for the data layer's type library Valnovex.BELTEVIK: its interfaces and enums with the
 * members the given code implements and calls (the interop classes in 034 and 004, and the parts
 * that use the data pile). The IIDs are the stand-in's own; enum values follow the names the code
 * shows, in order. The plant behind them is in DataPile.cs. By-ref items and keys that the
 * stand-ins only read (ISPItems.Add, CreateCollection's navigation, the BLOB copies) are [In] alone: Mono's COM interop hands no
 * value in for a by-ref parameter marked [Out].
 */
namespace Valnovex.BELTEVIK
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using VBA;

    [ComImport, Guid("BD9224C7-A816-5338-ADFC-445A4D6DD64B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ConnectionInfos
    {
    }

    [ComImport, Guid("8CFB5EE5-CB88-513F-B30E-86B5462D9B8E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IReadWriteCache
    {
    }

    [ComImport, Guid("F14241A5-76B9-5CB5-A778-8DE803E06455"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPAttribute
    {
        object Value { get;set;}
        string AttName { get; set; }
        ISPAttribution Attribution { get; set; }
        int Index { get; set; }
        double SIValue { get; }
        ISPFormat Format { get; }
    }

    [ComImport, Guid("ED2B20E5-7F14-5910-B0FD-00996D0E78D6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPAttributes
    {
        Valnovex.BELTEVIK.ISPAttribute this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get;}
        int Count { get;}
        void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        void Dispose();
        System.Collections.IEnumerator GetEnumerator();
        Valnovex.BELTEVIK.ISPAttribute Add([In, MarshalAs(UnmanagedType.Interface), Out] ref Valnovex.BELTEVIK.ISPAttribute rSPAttribute);
    }

    [ComImport, Guid("75B7CCD6-9112-53E2-A398-90134A736A5B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPAttribution
    {
        object Name { get; set; }
        string DisplayName { get; set; }
        object Description { get; set; }
        SPEnumAttributionType ItemType { get; set; }
        string ItemTypeName { get; set; }
        ISPEnumeratedAttributes ISPEnumAtts { get; set; }
        int ReadOnlyMask { get; set; }
        int Index { get; set; }
        int DBUniqueID { get; }
        bool CheckReadOnlyMask([In, Out, MarshalAs(UnmanagedType.I4)] ref SPApplicationType ApplicationType);
        ISPAttribution DependentAttribution { get; }
    }

    [ComImport, Guid("6805557F-F81F-5F2E-869E-7E6E7C479C33"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPAttributions
    {
        ISPAttribution this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get; }
        int Count { get; }
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))] IEnumerator GetEnumerator();
    }

    [ComImport, Guid("409B6ECD-9328-5B98-839F-5D0035B6B77E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPBufferedData
    {
        int CopyFileToBLOB([MarshalAs(UnmanagedType.BStr)] [In()] ref string strFileName, [MarshalAs(UnmanagedType.Interface)] [In()] ref ISPItem objISPItem, [MarshalAs(UnmanagedType.BStr)] [In()] ref string strBLOBName);
        int CopyFileToBLOBAndDeleteFile([MarshalAs(UnmanagedType.BStr)] [In()] ref string strFileName, [MarshalAs(UnmanagedType.Interface)] [In()] ref ISPItem objISPItem, [MarshalAs(UnmanagedType.BStr)] [In()] ref string strBLOBName);
        int Add(ref ISPItem objISPItem, ref string strErrorMessage);
        int Flush(ref string strErrorMessage, ref bool bCommitDBTransaction);
        void Dispose();
    }

    [ComImport, Guid("F635D32D-BE14-5376-8F9C-F42E4E0612E6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPCategory
    {
    }

    [ComImport, Guid("39BB91F7-AC96-5AA3-AFF3-AB2BD8CEACE7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPCategorys
    {
    }

    [ComImport, Guid("88A12FEA-5783-59EC-ABD1-E37F7043DAA8"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPCollect
    {
        void Dispose();
    }

    public interface ISPCriterionNET
    {
        void let_ValueAttribute(string p_Value);
    }

    [ComImport, Guid("D9F64B42-C4CD-5A3C-A23B-5E15A98DE18A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPCriterion
    {
        bool Bind { get;}
        object Conjunctive { get;set;}
        string DataType { get;set;}
        bool Deleted { get;set;}
        string Description { get;set;}
        string Format { get;set;}
        object Operator { get;set;}
        int SourceAttributeID { get;set;}
        string SourceAttributeInternalName { get;set;}
        string SourceAttributeName { get;set;}
        string get_ValueAttribute();
        string get_ValueDisplayString();
        void let_Conjunctive(object p_Value);
        double SIValue { get; }
    }

    [ComImport, Guid("84AC77B0-1885-5295-B6D1-C602EFF3AB53"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPCriterions
    {
        ISPCriterion this[object vntIndexKey] { get;}
        System.Collections.IEnumerator GetEnumerator();
        int Count { get; }
        bool Add([MarshalAs(UnmanagedType.Interface), Out, In] ref Valnovex.BELTEVIK.ISPCriterion NewObject);
        Valnovex.BELTEVIK.ISPCriterion AddNew([MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref System.Object vntIndexKey);
        void Remove([MarshalAs(UnmanagedType.Struct), Out, In] ref System.Object vntIndexKey);
        void Dispose();
    }

    [ComImport, Guid("0AA9825A-F23F-589E-A60F-FB58544F80F7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPDataPile
    {
        string Schema { get;}
        bool TransactionInProgress { get;}
        string Name { get; set; }
        string LastErrorMessage { get; set; }
        string ApplicationName { get; }
        string DataDictionaryName { get; }
        string DataDictionaryVersion { get; }
        string CodelistVersion { get; }
        string FormatVersion { get; }
        string DatabaseVersion { get; }
        ISPDatabaseType DatabaseType { get; }
        ISPItem ActiveProject { get; }
        ISPItem ThePlant { get; }
        ISPEnumAttLists ISPEnumAttLists { get; }
        ISPTPViews ISPTPViews { get; }
        ISPItemRelationships Relationships { get; }
        ISPItemTypes ISPItemTypes { get; }
        int OpenConnection([MarshalAs(UnmanagedType.BStr)] [In()] string sProjectNo, [In()] int lLocaleId, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sApplicationName, [Optional()] [DefaultParameterValue(false)] [In()] [Out()] ref bool bEditMetaData, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sFormatFileName);
        int OpenConnection3([MarshalAs(UnmanagedType.BStr)] [In()] string sProjectNo, [In()] int lLocaleId, [MarshalAs(UnmanagedType.BStr)] [In()] string sSiteServer, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sApplicationName, [Optional()] [DefaultParameterValue(false)] [In()] [Out()] ref bool bEditMetaData, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sFormatFileName);
        void CloseConnection();
        void BeginTrans();
        void CommitTrans();
        void RollbackTrans();
        int ItemFactory([In()] [Out()] ref bool bPersist, [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string iItemType, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem oISPItem, [Optional()] [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem iISPItem, [Optional()] [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPAttributes iISPAttributes);
        int CreateCollection([MarshalAs(UnmanagedType.Interface)] [In()] ref ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItems rCollectionObject, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(true)] [In()] [Out()] ref bool bParentIDs);
        int CreateVariantArray([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPNavigation NavigationObject, [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vData, [MarshalAs(UnmanagedType.Struct)] [In()] [Out()] ref object vNames, [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] [In()] [Out()] ref string sAdditionalWhere, [Optional()] [DefaultParameterValue(false)] [In()] [Out()] ref bool bGroupByLayout, [Optional()] [DefaultParameterValue(true)] [In()] [Out()] ref bool bParentIDs);
        int RelateISPItems([MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem LeftItem, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItem RightItem, [MarshalAs(UnmanagedType.Interface)] [In()] [Out()] ref ISPItemRelationship Relationship);
        int CopyFileToBLOB([MarshalAs(UnmanagedType.BStr)] [In()] ref string strFileName, [MarshalAs(UnmanagedType.Interface)] [In()] ref ISPItem objISPItem, [MarshalAs(UnmanagedType.BStr)] [In()] ref string strBLOBName);
        int CopyBLOBToFile([MarshalAs(UnmanagedType.BStr)] [In()] ref string strFileName, [MarshalAs(UnmanagedType.Interface)] [In()] ref ISPItem objISPItem, [MarshalAs(UnmanagedType.BStr)] [In()] ref string strBLOBName);
        void Dispose();
    }

    [ComImport, Guid("B35968A1-CD51-5204-BF3B-CE393E868497"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPEnumAttList
    {
        string Name { get; }
        int DependID { get; }
        string DependName { get; }
        string ListName { get; }
        bool HasChanged { get; }
        ISPEnumeratedAttributes EnumeratedAttributes { get; }
    }

    [ComImport, Guid("35092B75-E763-51A3-89A2-1DCB37FE1D88"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPEnumAttLists
    {
        ISPEnumAttList this[[MarshalAs(UnmanagedType.Struct), In] object vntIndexKey] { get; }
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("73E16AD2-40D0-5618-B06D-E7D4C29BD340"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPEnumAttListsInfo
    {
    }

    [ComImport, Guid("56C36C78-EF02-53E4-8C93-CFE331A9C2EC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPEnumeratedAttribute
    {
        int Index { get; }
        string Name { get; }
        string ListName { get; }
        string Description { get; }
        bool HasChanged { get; }
    }

    [ComImport, Guid("41C703D3-C8F8-5117-8A90-2B5E7CCA0AA4"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPEnumeratedAttributeNET
    {
    }

    [ComImport, Guid("82092F72-1FD4-5A47-91A6-65046FD95335"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPEnumeratedAttributes
    {
        Valnovex.BELTEVIK.ISPEnumeratedAttribute this[[MarshalAs(UnmanagedType.Struct)] [In] object vntIndexKey] { get; }
        int Count { get; }
        System.Collections.IEnumerator GetEnumerator();
        int GetItemIndex([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string strEnumText);
    }

    [ComImport, Guid("2DAAA798-50B5-5DCD-9BD0-9A0071FAE8DB"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPEnumeratedAttributesNET
    {
        Valnovex.BELTEVIK.ISPEnumeratedAttributeNET this[[MarshalAs(UnmanagedType.Struct)] [In] object vntIndexKey] { get;}
        int Count { get;}
        void Remove([MarshalAs(UnmanagedType.Struct)] [In] [Out] ref object vntIndexKey);
        System.Collections.IEnumerator GetEnumerator();
        int GetItemIndex([MarshalAs(UnmanagedType.BStr)] [In] [Out] ref string strEnumText);
        void Dispose();
    }

    [ComImport, Guid("1832CFCA-A6B5-54DE-9633-951E31F6821B"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPFactory
    {
        ISPCriterion CreateSPCriterion { get; }
        ISPCriterions CreateSPCriterions { get; }
        ISPDataPile CreateSPDataPile { get; }
        ISPFilter CreateSPFilter { get; }
        ISPFilters CreateSPFilters { get; }
        ISPNavigation CreateSPNavigation { get; }
        void Dispose();
    }

    [ComImport, Guid("1179373E-E3A8-5AE6-A306-B353AA74788E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPFilter
    {
        bool Changed { get;}
        Valnovex.BELTEVIK.ISPFilters ChildFilters { get;set;}
        ISPCriterions get_Criteria();
        void set_Criteria([MarshalAs(UnmanagedType.IDispatch)] object p_Value);
        ISPFilterCursor Cursor { get;}
        ISPDataPile get_DataPile();
        void set_DataPile([MarshalAs(UnmanagedType.IDispatch)] object p_Value);
        bool Deleted { get;set;}
        string Description { get;set;}
        bool FilterItem(ref ISPItem inISPItem);
        int FilterItems(ref Valnovex.BELTEVIK.ISPItems inISPItems, ref Valnovex.BELTEVIK.ISPItems outISPItems);
        ISPFilterType FilterType { get;set;}
        int Index { get;set;}
        object ItemType { get;set;}
        object Name { get;set;}
        bool Relinked { get;set;}
        int UniqueID { get;set;}
        SPClientUsage Usage { get;set;}
        void let_ItemType(object p_Value);
        void let_Name(object p_Value);
        object Conjunctive { get;set;}
        ISPFilter get_LinkedFilter();
        void set_LinkedFilter([MarshalAs(UnmanagedType.IDispatch)] object value);
    }

    [ComImport, Guid("306E8089-7EA4-5FF3-B96A-2944D21D38BC"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPFilterCursor
    {
    }

    [ComImport, Guid("8EF395F3-E043-5748-8F0A-7951D0CE9131"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPFilterNET
    {
        bool Deleted { get;set;}
        bool Relinked { get;set;}
        int UniqueID { get;set;}
        ISPFilterType FilterType { get;set;}
        ISPFilters ChildFilters { get;set;}
        SPClientUsage Usage { get;set;}
        int Index { get;set;}
        string Description { get;set;}
        int FilterItems([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItems inISPItems, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPItems outISPItems);
        bool Changed { get;}
        ISPFilterCursor Cursor { get;}
        string FilterUID { get;set;}
        void Dispose();
    }

    [ComImport, Guid("74D69E1D-FC8F-5631-AB7B-5F7DA1380578"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPFilteredRels
    {
    }

    [ComImport, Guid("B0A5F670-9CCB-50BF-8DDD-6A06775A7E13"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPFilters
    {
        ISPFilter this[object vntIndexKey] { get;}
        void Remove(ref object p_VntIndexKey, [Optional] ref string p_ViewName);
        bool Add(ref ISPFilter p_RSPFilter, [Optional] ref string p_ViewName);
        IEnumerator GetEnumerator();
        int Count { get; }
        void GetFilters(ref string p_ViewName, [Optional] ref string filterName);
        ISPFilter Clone(ref object indexOrKey);
        void HasChanged([MarshalAs(UnmanagedType.IDispatch)] ref object indexOrKey, ref object action);
        bool Update(ref string p_ViewName, ref ISPFilter p_Filter);
        string LastErrorMessage { get; set; }
    }

    [ComImport, Guid("5B46BD81-BBE2-5091-8C12-292C71194562"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPFormat
    {
        string get_FormatUnit(string Value);
    }

    [ComImport, Guid("37E4B2C3-CFC3-51D8-9861-816E0669AF66"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItem
    {
        string ID { get; set; }
        ISPItemType ItemType { get; set; }
        ISPAttributes Attributes { get; }
        bool ExpandAttributes { get; set; }
        object ISPDataPile { get; set; }
        int AccessMask { get; set; }
        bool Validate();
        int Delete([In, Out] ref bool bPermanent);
        int Commit();
        void Dispose();
    }

    [ComImport, Guid("15A118DF-3152-5429-B6EE-95E6B06D9F01"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItemNET
    {
        bool Validate();
        int AccessMask { get;set;}
        bool Deleted { get;set;}
        string LastErrorMessage { get;set;}
        object ISPDataPile { get;set;}
        void set_Attributes([In][Out][MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPAttributes __MIDL__ISPItemNET0014);
        Valnovex.BELTEVIK.ISPAttributes get_Attributes();
        string ID { get;set;}
        int Delete([In][Out] ref bool bPermanent);
        int Commit();
        bool ExpandAttributes { get;set;}
        void Dispose();
    }

    [ComImport, Guid("9F11E619-99E1-5994-9B7E-3986CB195CD2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItemRelationship
    {
        string Name { get; }
        string LeftItemTypeName { get; }
        string RightItemTypeName { get; }
        ISPItemRelationshipMultiplicity Multiplicity { get; }
    }

    [ComImport, Guid("E1C02FF2-4FA2-5B06-BC05-6512ACD87E3E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItemRelationships
    {
        ISPItemRelationship this[object vntIndexKey] { get; }
        IEnumerator GetEnumerator();
    }

    [ComImport, Guid("7CE7D01D-6A3D-5534-8B76-AEF62FEBF17C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItemType
    {
        int DBUniqueID { get;}
        int ID { get;}
        int SourceTable { get;}
        Valnovex.BELTEVIK.ISPAttributions NamedAttributions { get;}
        string Name { get; set; }
        ISPAttributions Attributions { get; }
        VBA.Collection InheritsFrom { get; set; }
        void Dispose();
    }

    [ComImport, Guid("80AF2FAD-9CFE-50BA-98DE-FF5410173648"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItemTypeNET
    {
        int Undo { get;set;}
        Valnovex.BELTEVIK.ISPItemTypeInstancing Instancing { get;set;}
        int DBUniqueID { get;}
        object KeyAttributeValue { get;set;}
        string ValidationProgID { get;set;}
        VBA.Collection ChildTypeNames { get;set;}
        string ParentTypeName { get;set;}
        string Description { get;set;}
        string Name { get;set;}
        bool get_HasChanged();
        void set_HasChanged([In(), Out()] ref bool __MIDL__ISPItemTypeNET0023);
        string KeyAttributeName { get;set;}
        int ID { get;}
        int SourceTable { get;}
        Valnovex.BELTEVIK.ISPAttributions NamedAttributions { get;}
        Valnovex.BELTEVIK.ISPFilteredRels ISPFilteredRels { get;}
        VBA.Collection InheritsFrom { get;set;}
        void Dispose();
    }

    [ComImport, Guid("154B3750-F853-51CA-AEE8-00696A574265"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItemTypeNames
    {
    }

    [ComImport, Guid("1769C834-3D97-58A5-AE5C-CAD2C5CDABA0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItemTypes
    {
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("766E446D-0B20-5C14-8429-B374BE4F0734"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPItems
    {
        Valnovex.BELTEVIK.ISPItem this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get;}
        int Count { get;}
        System.Collections.IEnumerator GetEnumerator();
        void Dispose();
        Valnovex.BELTEVIK.ISPItem Add([In, MarshalAs(UnmanagedType.Interface)] ref Valnovex.BELTEVIK.ISPItem ExistiingItem, [In, MarshalAs(UnmanagedType.BStr), Optional()] ref string sKey);
        int Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        int ExpandAttributes();
    }

    [ComImport, Guid("CC04AA17-E24C-5C3A-8B3A-37363ABDE2BD"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPNavigation
    {
        ISPTPView View { get; set; }
        ISPTPLayout Layout { get; set; }
        ISPFilter Filter { get; set; }
        object ParentItemType { get; set; }
        object ParentItemID { get; set; }
        ISPItemRelationship Relationship { get; set; }
    }

    [ComImport, Guid("AA05D190-F88D-5BE4-BCEC-53927541FA30"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPNavigationNET
    {
        Collection InListIDs { get;}
        void Dispose();
    }

    [ComImport, Guid("CF4E8208-6DD6-576B-BA1D-205E49842575"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPPagination
    {
    }

    [ComImport, Guid("833AD82E-9E24-5692-BA8E-908FF37B0E64"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPRDBRelations
    {
    }

    [ComImport, Guid("8B865BD8-24F7-5DF5-9E91-E62C94732CB3"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPRelationshipInfo
    {
        void Dispose();
    }

    [ComImport, Guid("47E71F16-A957-5540-B6CF-1F8AA0069D33"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPReport
    {
    }

    [ComImport, Guid("F582D4FD-BC51-5599-8436-8D932D9B0EDE"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPReportItem
    {
    }

    [ComImport, Guid("6F47367B-2366-5D6A-B13B-DB60C8337868"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPReportItemNET
    {
        int ReportID { get;set;}
        short ParentID { get;set;}
        string ItemName { get;set;}
        object DataItems { get;set;}
        bool Repeat { get;set;}
        string ViewName { get;set;}
        int ViewID { get;set;}
        string GroupByAttributes { get;set;}
        void set_GroupByAttributeMap([MarshalAs(UnmanagedType.BStr), In, Out] ref string __MIDL__ISPReportItemNET0023);
        string get_GroupByAttributeMap();
        void set_UseGroupBy([In, Out] ref bool __MIDL__ISPReportItemNET0025);
        bool get_UseGroupBy();
        void set_GroupAttributes( [MarshalAs(UnmanagedType.Interface), In, Out] ref VBA.Collection __MIDL__ISPReportItemNET0027);
        VBA.Collection get_GroupAttributes();
        void set_ParentItemName( [MarshalAs(UnmanagedType.BStr), In, Out] ref string __MIDL__ISPReportItemNET0029);
        string get_ParentItemName();
        void Dispose();
    }

    [ComImport, Guid("2575BB6E-17A5-59BC-9021-476791F156B4"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPReportItems
    {
    }

    [ComImport, Guid("6CCF1695-3D33-5B3D-9998-58AFF427A60A"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPReportItemsNET
    {
        string LastErrorMessage { get;set;}
        bool GetReportItems([In, MarshalAs(UnmanagedType.BStr)] string ReportName);
        Valnovex.BELTEVIK.ISPReportItemNET this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get;}
        int Count { get;}
        bool Remove([In, MarshalAs(UnmanagedType.Struct), Out] ref object vntIndexKey, [In] Valnovex.BELTEVIK.DBFlag bCommitFlag = Valnovex.BELTEVIK.DBFlag.DB_Commit);
        IEnumerator GetEnumerator();
        void Dispose();
    }

    [ComImport, Guid("755E956E-2D79-5F95-BA04-616B0EC70FE2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPReportNET
    {
        int OwnerID { get;set;}
        string ViewName { get;set;}
        Valnovex.BELTEVIK.ISPReportCategory Category { get;set;}
        Valnovex.BELTEVIK.ISPReportType ReportType { get;set;}
        string ServerName { get;set;}
        string Location { get;set;}
        string Filter { get;set;}
        string Name { get;set;}
        int ViewID { get;set;}
        short ItemSpacing { get;set;}
        short HeaderSpacing { get;set;}
        string get_SourceTemplateName();
        void set_SourceTemplateName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReportNET0026);
        string get_TemplateFileName();
        void set_TemplateFileName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReportNET0028);
        string get_Description();
        void set_Description([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] [System.Runtime.InteropServices.OutAttribute()] ref string __MIDL__ISPReportNET0030);
        void Dispose();
    }

    [ComImport, Guid("F983328F-50D6-5423-92EE-1F303AAD424E"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPReports
    {
    }

    [ComImport, Guid("32A38E41-507F-5179-8D82-8FE5F9BF7B07"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPSort
    {
    }

    [ComImport, Guid("6E159197-CDE3-5137-994C-1D78027131D0"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPSortNET
    {
        SortTypes SortType { get;set;}
        OrderTypes Order { get;set;}
        int AttributeID { get;set;}
        void Dispose();
    }

    [ComImport, Guid("F5BF8352-2C7E-58E5-88C4-07507479BA66"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPSorts
    {
        IEnumerator GetEnumerator();
    }

    [ComImport, Guid("28A774BE-320A-5C73-87B1-46AE8C3B404D"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPSortsNET
    {
        ISPSortNET this[[In][MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get;}
        int Count { get;}
        void Remove([In][Out][MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        IEnumerator GetEnumerator();
        void Dispose();
    }

    [ComImport, Guid("B7CB2430-96E5-581F-8C2E-199F534682E2"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPAttribute
    {
        object Name { get; set; }
        int AttributeID { get; set; }
    }

    [ComImport, Guid("7EB08B02-ACDB-533C-814C-A5B6BA69903C"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPAttributeNET
    {
        object Name { get; set; }
        int Index { get;set;}
        int AttributeID { get;set;}
        void Dispose();
    }

    [ComImport, Guid("7C034EAE-BD58-5EF3-870B-F9D5C76F5142"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPAttributes
    {
        ISPTPAttribute this[object vntIndexKey] { get; }
        IEnumerator GetEnumerator();
        bool Add(ref ISPTPAttribute rSPTPAttribute);
    }

    [ComImport, Guid("99C5E6FF-19DB-5392-BE5A-70004A268B45"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPAttributesNET
    {
        Valnovex.BELTEVIK.ISPTPAttributeNET this[[In(), MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get;}
        int Count { get;}
        void Remove([In(), Out(), MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        void Dispose();
        IEnumerator GetEnumerator();
    }

    [ComImport, Guid("4D0B748E-AB52-5F20-BC2F-9532E33C108D"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPChildView
    {
    }

    [ComImport, Guid("E7D52876-E663-5FE5-B1DC-F5BDCA69C7F9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPChildViewNET
    {
        void Dispose();
    }

    [ComImport, Guid("0362C060-7D6F-5B77-873A-D18FA0707D23"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPChildViews
    {
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("16B498DC-0F64-56F6-9C27-5C0AC7379274"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPChildViewsNET
    {
        Valnovex.BELTEVIK.ISPTPChildViewNET this[[In] [MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get;}
        int Count { get;}
        void Remove([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        void Dispose();
        System.Collections.IEnumerator GetEnumerator();
    }

    [ComImport, Guid("935EF8B0-2073-5D32-8234-B192BAD79C70"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPLayout
    {
        ISPTPAttributes Attributes { get; }
    }

    [ComImport, Guid("E6E299D9-490B-5DEF-AD76-9AC8187AEE17"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPLayoutNET
    {
        Valnovex.BELTEVIK.SPClientUsage Usage { get;set;}
        int Index { get;set;}
        void Dispose();
    }

    [ComImport, Guid("A034582A-980C-5A32-B18D-B64E774C07F6"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPLayouts
    {
        IEnumerator GetEnumerator();
    }

    [ComImport, Guid("0A96C153-CC8D-5066-A92C-FC6D54FBEFD9"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPLayoutsNET
    {
        string LastErrorMessage { get;set;}
        ISPTPLayoutNET this[[MarshalAs(UnmanagedType.Struct), In] object vntIndexKey] { get;}
        int Count { get;}
        void Clone([MarshalAs(UnmanagedType.Struct), In, Out] ref object vIndex, [MarshalAs(UnmanagedType.IDispatch), In, Out] ref object rSPTPLayout);
        void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string ViewName);
        IEnumerator GetEnumerator();
        void GetLayouts([MarshalAs(UnmanagedType.BStr), In, Out] ref string ViewName, [MarshalAs(UnmanagedType.BStr), In, Out, Optional] ref string LayoutName, [In, Out, Optional] ref int Usage);
        ISPDataPile get_ISPDataPile();
        void set_ISPDataPile([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPDataPile __MIDL__ISPTPLayoutsNET0007);
        void Dispose();
    }

    [ComImport, Guid("67A5628F-BDB6-5396-BF8F-63A9C690DF38"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPView
    {
        string Name { get; }
        ISPAttributions Attribution { get; }
    }

    [ComImport, Guid("5F7ACC80-CEF2-570F-BADC-5C263281731F"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPViewNET
    {
        int AppID { get;set;}
        string LastErrorMessage { get;set;}
        SPClientUsage Usage { get;set;}
        int Index { get;set;}
        object NavigateAttribute { get;set;}
        void Dispose();
    }

    [ComImport, Guid("2514FD5A-5E9B-50B8-81A8-1C53AFFB0664"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPViews
    {
        System.Collections.IEnumerator GetEnumerator();
        void GetViews(ref object ViewName);
        ISPTPView this[object vntIndexKey] { get; }
        VBA.Collection GetViewNames([In] int lParentID, [In, MarshalAs(UnmanagedType.BStr)] string lAppID);
    }

    [ComImport, Guid("C49E7D1C-4283-57E1-825F-F6C392B871C7"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISPTPViewsNET
    {
        string LastErrorMessage { get;set;}
        void Clone([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vIndexKey, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object rSPTPView);
        Valnovex.BELTEVIK.ISPTPViewNET this[[In, MarshalAs(UnmanagedType.Struct)] object vntIndexKey] { get;}
        int Count { get;}
        void Remove([In, Out, MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey, [In, Out] ref Valnovex.BELTEVIK.DBFlag Flag);
        System.Collections.IEnumerator GetEnumerator();
        void Dispose();
    }

    [ComImport, Guid("5091C570-BE95-549E-8960-170BAF428162"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _SPAttributes
    {
    }

    public enum DBFlag
    {
        DB_Commit,
    }

    public enum SPClientUsage
    {
    }

    public enum SortTypes
    {
    }

    public enum OrderTypes
    {
    }

    public enum ReportRequestTypes
    {
    }

    public enum ISPTransactionIsolationLevel
    {
    }

    public enum ISPDatabaseType
    {
        SP_Oracle,
        SP_SQLServer,
    }

    public enum ISPWorkSharePlantType
    {
    }

    public enum ISPWorkShareHostSatelliteTypes
    {
    }

    public enum SPUserRightsValue
    {
        spUserRights_Normal,
        spUserRightReadOnly,
        SP_EDIT,
        SPUserRightsFullControl,
    }

    public enum SPEnumFilterType
    {
    }

    public enum SPEnumDisplayType
    {
    }

    /// <summary>From 1: an attribution of none of these kinds (plain text or number) is 0.</summary>
    public enum SPEnumAttributionType
    {
        SPEnumAttrTypeInput = 1,
        spenumattributionEnumeratedAttribution,
        SP3D_UOM,
        SP3D_INDEX,
        eQiv,
    }

    public enum SPEnumAttributionOwnership
    {
    }

    public enum SPApplicationType
    {
        SPApplicationElectrical,
    }

    public enum ISPItemRelationshipMultiplicity
    {
        ValnovexSPEPPIDRelMany,
    }

    public enum ISPFilterType
    {
    }

    public enum ISPItemTypeInstancing
    {
    }

    public enum ISPReportType
    {
    }

    public enum ISPReportCategory
    {
    }
}
