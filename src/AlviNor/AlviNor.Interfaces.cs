/*
 * Declares the COM Interop contracts that .NET code uses to call a plant-design template data
 * component. The Using aliases shorten the VBA type library and the connection library to
 * InteropVBA and InteropValnovex. _SpPlantFilterData takes a database connection through its default
 * member and returns filter records as VBA Collections. _SpTemplateTblDefs holds template header
 * settings, loads table definitions and rows, runs one-table queries, and adds, fetches or removes
 * _SpTemplateTblDef entries, which give column types and order and accept rows. Every interface is
 * dual and imported, so its declaration order and DispIds must match the component's type library.
 */
using InteropVBA = global::VBA;
using InteropValnovex = global::Valnovex.BELTEVIK.SPConnect420;
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlviNor
{
    /// <summary>
    /// The GUID is the interface ID that the runtime uses when it calls QueryInterface.
    /// DefaultMember names LoadFilterData as the member a VB caller reaches when it uses the object
    /// without a member name, and this matches its DispId of 0. For a ComImport interface, the
    /// order of the methods sets their vtable slots, so moving a method sends calls to the wrong
    /// slot.
    /// </summary>
    [Guid("58678B44-87D2-40D1-B648-6774CE7D28D2")]
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), DefaultMember("LoadFilterData")]
    public interface _SpPlantFilterData
    {
        // Methods:
        [DispId(1610809351)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropVBA.Collection GetCategoryData([In, Out, Optional, DefaultParameterValue(0)] ref int CategoryID, [In, Out, Optional, DefaultParameterValue(0)] ref int ParentID);
        /// <summary>
        /// Each argument is passed by reference, so the component may write back into the caller's
        /// variables. Any argument the caller leaves out is sent as 0.
        /// </summary>
        [DispId(1610809352)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropVBA.Collection GetCategoryFilterData([In, Out, Optional, DefaultParameterValue(0)] ref int CategoryFilterID, [In, Out, Optional, DefaultParameterValue(0)] ref int CategoryID, [In, Out, Optional, DefaultParameterValue(0)] ref int FilterInstanceID);
        /// <summary>
        /// ShortcutName crosses as a BSTR passed by reference. The three integer IDs, when left
        /// out, go as 0, like the other Get methods.
        /// </summary>
        [DispId(1610809353)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropVBA.Collection GetFilterInstanceData([In, Out, Optional, DefaultParameterValue(0)] ref int FInstID, [In, Out, Optional, DefaultParameterValue(0)] ref int ParentFInstID, [In, Out, Optional, DefaultParameterValue(0)] ref int FilterDefinitionID, [In, Out, Optional, DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] ref string ShortcutName);
        /// <summary>
        /// Returns a VBA Collection interface, which .NET reaches through the InteropVBA alias and
        /// not as a .NET collection.
        /// </summary>
        [DispId(1610809354)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropVBA.Collection GetFilterDefinitionData([In, Out, Optional, DefaultParameterValue(0)] ref int FilterDefID);
        /// <summary>
        /// Like GetCategoryData, both IDs are optional and are passed by reference.
        /// </summary>
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        InteropVBA.Collection GetFilterCriteriaData([In, Out, Optional, DefaultParameterValue(0)] ref int FilterCritID, [In, Out, Optional, DefaultParameterValue(0)] ref int FilterDefinitionID);
        /// <summary>
        /// DispId 0 is the COM default member. The connection goes as an interface pointer by
        /// reference, so the component can replace the caller's reference. The method gives back a
        /// bool.
        /// </summary>
        [DispId(0)]
        bool LoadFilterData([In, Out] [MarshalAs(UnmanagedType.Interface)] ref InteropValnovex.DBConnect dbc);
    }

    /// <summary>
    /// Each property appears as a get_/set_ pair that shares one DispId, and COM treats the pair as
    /// a single property.
    /// </summary>
    [Guid("446FCF93-49FA-48A4-B55C-94EF23668DAF")]
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SpTemplateTblDef
    {
        // Methods:
        [DispId(1745027086)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_PrimaryKey();
        /// <summary>
        /// The setter takes its value by reference as a BSTR, so a C# caller must pass a variable
        /// and not a literal.
        /// </summary>
        [DispId(1745027086)]
        void set_PrimaryKey([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027085)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ColumnsNames();
        [DispId(1745027085)]
        void set_ColumnsNames([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>Returns whether or not the table definition is ready to format.</summary>
        [DispId(1610809359)]
        bool ReadyToFormat([In, Out] ref AlviNor.SpmDBType DbType, [In, Out, Optional, DefaultParameterValue(false)] ref bool CheckEachRow);
        /// <summary>Returns the VB variant type of the given column.</summary>
        /// <param name="ColumnName">input; column name </param>
        [DispId(1610809360)]
        VBA.VbVarType GetVarType([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string ColumnName);
        /// <summary>returns the column order for the given column name</summary>
        /// <param name="ColumnName">input; column name </param>
        [DispId(1610809361)]
        short GetColumnOrder([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string ColumnName);
        /// <summary>
        /// TargetDDL shares its DispId number with TemplateTextPath on _SpTemplateTblDefs. Each
        /// DispId counts only within its own interface, so the two do not clash.
        /// </summary>
        [DispId(1745027077)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TargetDDL();
        [DispId(1745027077)]
        void set_TargetDDL([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// DataArray is marshalled as a VARIANT (UnmanagedType.Struct), so a .NET array or scalar
        /// is wrapped in a VARIANT before it is sent. The call returns an int.
        /// </summary>
        [DispId(1610809363)]
        int AddRow([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string InsertData, [In, Out] [MarshalAs(UnmanagedType.Struct)] ref object DataArray);
    }

    /// <summary>
    /// Because it inherits IEnumerable, a foreach over this interface calls the GetEnumerator
    /// declared below.
    /// </summary>
    [Guid("A712B260-B591-4A3E-AD13-12D6521CDF8B")]
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SpTemplateTblDefs : System.Collections.IEnumerable
    {
        #region --- Methods ---

        /// <summary>
        /// Msg goes by reference as a BSTR, the same as the string setters.
        /// </summary>
        [DispId(1610809357)]
        void SetStatusMessage([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string Msg);
        /// <summary>Removes all rows from each table definition.</summary>
        [DispId(1610809358)]
        void ClearRows();
        /// <summary>Queries the template in one table.</summary>
        /// <param name="TblName">input; table name </param>
        /// <param name="ColumnOrderOrName">input; column order number or column name </param>
        /// <param name="Operator">input; operator </param>
        /// <param name="Value">input; value </param>
        /// <param name="DontIgnoreCase">input [optional]; True if the search is case sensitive otherwise ignore case (default) </param>
        [DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AlviNor.SpTemplateTblRows SqlQuery([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string TblName, [In, Out] [MarshalAs(UnmanagedType.Struct)] ref object ColumnOrderOrName, [In, Out] [MarshalAs(UnmanagedType.BStr)] ref string Operator, [In, Out] [MarshalAs(UnmanagedType.Struct)] ref object Value, [In, Out, Optional, DefaultParameterValue(false)] ref bool DontIgnoreCase);
        /// <summary>
        /// The enum crosses COM as its underlying int value.
        /// </summary>
        [DispId(1745027084)]
        TemplateSchemaType get_TemplateSchemaType();
        [DispId(1745027084)]
        void set_TemplateSchemaType([In, Out] ref TemplateSchemaType p0);
        /// <summary>
        /// In COM interop, a DateTime travels as an OLE DATE value.
        /// </summary>
        [DispId(1745027083)]
        DateTime get_CreatedOn();
        [DispId(1745027083)]
        void set_CreatedOn([In, Out] ref DateTime p0);
        [DispId(1745027082)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_DdVersion();
        [DispId(1745027082)]
        void set_DdVersion([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// The DbType property uses the same enum that _SpTemplateTblDef.ReadyToFormat takes.
        /// </summary>
        [DispId(1745027081)]
        AlviNor.SpmDBType get_DbType();
        [DispId(1745027081)]
        void set_DbType([In, Out] ref AlviNor.SpmDBType p0);
        [DispId(1745027080)]
        AlviNor.SpmSchemaTypes get_TemplateType();
        [DispId(1745027080)]
        void set_TemplateType([In, Out] ref AlviNor.SpmSchemaTypes p0);
        [DispId(1745027079)]
        AlviNor.SpmSchemaTypes get_SchemaType();
        [DispId(1745027079)]
        void set_SchemaType([In, Out] ref AlviNor.SpmSchemaTypes p0);
        [DispId(1745027078)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TemplatePath();
        [DispId(1745027078)]
        void set_TemplatePath([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// Here the setter is declared before the getter, which is the reverse of the other pairs.
        /// Slot order follows declaration order, so this order has to stay as it is.
        /// </summary>
        [DispId(1745027077)]
        void set_TemplateTextPath([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        [DispId(1745027077)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_TemplateTextPath();
        [DispId(1745027076)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UnitsOfMeasure();
        [DispId(1745027076)]
        void set_UnitsOfMeasure([In, Out] [MarshalAs(UnmanagedType.BStr)] ref string p0);
        /// <summary>
        /// In COM interop, a bool on an interface method travels as a VARIANT_BOOL by default.
        /// </summary>
        [DispId(1745027073)]
        bool get_TickStrings();
        [DispId(1745027073)]
        void set_TickStrings([In, Out] ref bool p0);
        /// <summary>Loads the table definition(s) and row(s).</summary>
        /// <param name="SchType">input; schema type </param>
        /// <param name="ZipFile">input; zipped file </param>
        /// <param name="WorkDirectory">input; full path to work directory </param>
        [DispId(1610809360)]
        bool LoadRows([In, Out] ref int SchType, [In, Out] [MarshalAs(UnmanagedType.BStr)] ref string ZipFile, [In, Out] [MarshalAs(UnmanagedType.BStr)] ref string WorkDirectory);
        /// <summary>Loads the table data.</summary>
        [DispId(1610809361)]
        bool LoadTablesAndRows();
        /// <summary>Returns the SpTemplateTblDef object identified by the name or index provided.</summary>
        /// <param name="NameOrIndex">input; name or index </param>
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AlviNor.SpTemplateTblDef GetItem([In, Out] [MarshalAs(UnmanagedType.Struct)] ref object NameOrIndex);
        /// <summary>Adds a new SpTemplateTblDef object to the SpTemplateTblDefs collection.</summary>
        /// <param name="TabelDefInfoArray">input; table definition info array </param>
        /// <param name="IsInsertDef">input [optional]; default true </param>
        [DispId(1610809363)]
        [return: MarshalAs(UnmanagedType.Interface)]
        AlviNor.SpTemplateTblDef AddTable([In, Out] [MarshalAs(UnmanagedType.Struct)] ref object TabelDefInfoArray, [In, Out, Optional, DefaultParameterValue(true)] ref bool IsInsertDef);
        /// <summary>Removes a SpTemplateTblDef object from the SpTemplateTblDefs collection.</summary>
        /// <param name="vntIndexKey">input; index or name </param>
        [DispId(1610809364)]
        void Remove([In, Out] [MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the component's
        /// IEnumVARIANT as a .NET IEnumerator, and FHidden keeps the member out of type browsers.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
        #endregion
    }


    /// <summary>
    /// The members run from 1 to 3 and there is no zero member. A default(TemplateSchemaType), or a
    /// value left unset, is 0 and has no name.
    /// </summary>
    [Guid("442C5464-F7EC-428F-AC71-BEBAFA800451")]
    public enum TemplateSchemaType
    {
        /// <summary>
        /// Only the numbers cross COM, so each value must stay the same as the one the component
        /// uses.
        /// </summary>
        TemplateSchemaTypeDD = 1,
        TemplateSchemaTypeSchema = 2,
        TemplateSchemaTypeRefSchema = 3
    }


    /// <summary>
    /// The steps are numbered 1 to 9 in the order they are listed, and there is no zero member.
    /// Inserting a member would shift the numbers the component expects.
    /// </summary>
    [Guid("226AF6CF-4456-4AAE-9876-9C9860E0499F")]
    public enum SpmSyncSteps
    {
        SyncStepPlantDD = 1,
        SyncStepPidDD = 2,
        SyncStepSpelDD = 3,
        SyncStepAddColumns = 4,
        SyncStepLayouts = 5,
        SyncStepProjectFilters = 6,
        SyncStepPlantInstanceData = 7,
        SyncStepPidOptionData = 8,
        /// <summary>
        /// 9 is the highest step value that is declared.
        /// </summary>
        SyncStepSpelOptionData = 9
    }

    /// <summary>
    /// ColumnPosition is a 16-bit short passed by reference, and ColData is sent as a VARIANT.
    /// SetValues returns a bool.
    /// </summary>
    [Guid("11CF549F-2E61-46BF-811E-D4A43BC0743C")]
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SpTemplateColDef
    {
        // Methods:
        [DispId(1610809354)]
        bool SetValues([In, Out] ref short ColumnPosition, [In, Out] [MarshalAs(UnmanagedType.Struct)] ref object ColData);
    }

    /// <summary>
    /// The collection is enumerable through the DISPID_NEWENUM member below.
    /// </summary>
    [Guid("F4586215-0CCB-4418-BB5A-E8B41BAE4A80")]
    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _SpTemplateColDefs : System.Collections.IEnumerable
    {
        // Methods:
        [DispId(1610809346)]
        bool AddColDef([In, Out] [MarshalAs(UnmanagedType.Interface)] ref SpTemplateColDef cd);
        /// <summary>
        /// vntIndexKey is a VARIANT, so either an index number or a name string can be passed.
        /// </summary>
        [DispId(1610809348)]
        void Remove([In, Out] [MarshalAs(UnmanagedType.Struct)] ref object vntIndexKey);
        /// <summary>
        /// This is the same enumerator bridge as the one on _SpTemplateTblDefs, and it is what
        /// allows foreach over the column definitions.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
}
