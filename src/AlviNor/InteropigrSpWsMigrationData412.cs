/*
 * Declares managed views of COM classes and enumerations used to load template table definitions
 * and their rows, query and edit those rows, and sync schemas and plant settings. Each class is a
 * ComImport type whose extern methods the runtime dispatches to the registered COM object, so no
 * managed logic runs here. SpWsSyncTblDefsClass groups SpTemplateTblDefsClass collections by
 * SpmSchemaTypes, and SqlQuery on a definitions collection returns SpTemplateTblRowsClass
 * collections of SpTemplateTblRowClass rows. Nearly every argument is passed by reference in both
 * directions, so callers must pass variables, and the COM side may overwrite them.
 */
namespace AlviNor
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Collection of template table definitions, reached by name or index, plus metadata properties
    /// for the template as a whole. ComSourceInterfaces lets handlers subscribe to the
    /// __SpTemplateTblDefs event source through __SpTemplateTblDefs_Event, and FCanCreate marks the
    /// class as creatable with new.
    /// </summary>
    [ComImport, Guid("45676E54-5FDB-4A07-AF46-7C8273533A21"), ClassInterface(ClassInterfaceType.None),ComSourceInterfaces("AlviNor.__SpTemplateTblDefs\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SpTemplateTblDefsClass : _SpTemplateTblDefs, SpTemplateTblDefs, __SpTemplateTblDefs_Event,IEnumerable
    {
        /// <summary>
        /// Msg is a ref BSTR, so a string literal cannot be passed directly; hold it in a variable,
        /// whose content may differ after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000D)]
        public virtual extern void SetStatusMessage([MarshalAs(UnmanagedType.BStr), In, Out] ref string Msg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000E)]
        public virtual extern void ClearRows();
        /// <summary>
        /// Returns the matching rows as a SpTemplateTblRows collection. ColumnOrderOrName and Value
        /// travel as VARIANTs, so the column can be given by position or by name. When
        /// DontIgnoreCase is omitted, false is passed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000F)]
        public virtual extern SpTemplateTblRows SqlQuery([MarshalAs(UnmanagedType.BStr), In, Out] ref string TblName, [MarshalAs(UnmanagedType.Struct), In, Out] ref object ColumnOrderOrName, [MarshalAs(UnmanagedType.BStr), In, Out] ref string Operator, [MarshalAs(UnmanagedType.Struct), In, Out] ref object Value, [Optional, In, Out, DefaultParameterValue(false)] ref bool DontIgnoreCase);
        /// <summary>
        /// Each get_/set_ pair shares one DispId, which is how a single COM read/write property
        /// appears here. Setters take the new value by reference, so it must sit in a variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)]
        public virtual extern TemplateSchemaType get_TemplateSchemaType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000C)]
        public virtual extern void set_TemplateSchemaType([In, Out] ref TemplateSchemaType p0);
        /// <summary>
        /// The COM DATE value surfaces on the managed side as a DateTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)]
        public virtual extern DateTime get_CreatedOn();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000B)]
        public virtual extern void set_CreatedOn([In, Out] ref DateTime p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)]
        public virtual extern string get_DdVersion();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6803000A)]
        public virtual extern void set_DdVersion([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)]
        public virtual extern SpmDBType get_DbType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030009)]
        public virtual extern void set_DbType([In, Out] ref SpmDBType p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)]
        public virtual extern SpmSchemaTypes get_TemplateType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030008)]
        public virtual extern void set_TemplateType([In, Out] ref SpmSchemaTypes p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)]
        public virtual extern SpmSchemaTypes get_SchemaType();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030007)]
        public virtual extern void set_SchemaType([In, Out] ref SpmSchemaTypes p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)]
        public virtual extern string get_TemplatePath();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030006)]
        public virtual extern void set_TemplatePath([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        /// <summary>
        /// The setter is declared before its getter, but that has no effect, because both are bound
        /// through the shared DispId rather than by declaration order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)]
        public virtual extern void set_TemplateTextPath([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030005)]
        public virtual extern string get_TemplateTextPath();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)]
        public virtual extern string get_UnitsOfMeasure();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030004)]
        public virtual extern void set_UnitsOfMeasure([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)]
        public virtual extern bool get_TickStrings();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)]
        public virtual extern void set_TickStrings([In, Out] ref bool p0);
        /// <summary>
        /// SchType is a plain int rather than SpmSchemaTypes, so callers cast; for example,
        /// (int)SpmSchemaTypes.SchemaTypePlant gives 2. ZipFile and WorkDirectory are in/out BSTRs
        /// and may hold different text on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        public virtual extern bool LoadRows([In, Out] ref int SchType, [MarshalAs(UnmanagedType.BStr), In, Out] ref string ZipFile, [MarshalAs(UnmanagedType.BStr), In, Out] ref string WorkDirectory);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030011)]
        public virtual extern bool LoadTablesAndRows();
        /// <summary>
        /// NameOrIndex is a VARIANT, so either a string name or a numeric index selects the
        /// definition.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030012)]
        public virtual extern SpTemplateTblDef GetItem([MarshalAs(UnmanagedType.Struct), In, Out] ref object NameOrIndex);
        /// <summary>
        /// TabelDefInfoArray is passed as a VARIANT, which lets an array be handed over. When
        /// IsInsertDef is omitted, true is passed.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        public virtual extern SpTemplateTblDef AddTable([In, Out, MarshalAs(UnmanagedType.Struct)] ref object TabelDefInfoArray, [In, Out, Optional, DefaultParameterValue(true)] ref bool IsInsertDef);
        /// <summary>
        /// vntIndexKey is a VARIANT and accepts either a numeric index or a key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
        /// <summary>
        /// DispId -4 is the standard COM new-enum identifier. The custom marshaler wraps the
        /// returned IEnumVARIANT as an IEnumerator so foreach works over the collection, and
        /// FHidden keeps the method out of type-library browsers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();

        public virtual extern event __SpTemplateTblDefs_StatusUpdateEventHandler StatusUpdate;
    }

    /// <summary>
    /// A single template row. Unlike the collection classes it carries no FCanCreate flag; within
    /// these declarations, rows come from SpTemplateTblRowsClass.Add or from the collection
    /// SqlQuery returns.
    /// </summary>
    [ComImport, Guid("E6E83F81-99BE-45B9-ADC4-D9E86319D789"), ClassInterface(ClassInterfaceType.None)]
    public class SpTemplateTblRowClass : _SpTemplateTblRow, SpTemplateTblRow
    {
        /// <summary>
        /// The database type goes in by reference, so pass a variable, for instance one holding
        /// SpmDBType.DbTypeSqlServer, which is 1.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetFormatedValues([In, Out] ref SpmDBType DbType);
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool RemoveMeFromTable();
        /// <summary>
        /// The row exposes its data both as the Values string and as the DataArray VARIANT;
        /// SpTemplateTblRowsClass.Add accepts both forms.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030001)]
        public virtual extern string get_Values();
        [DispId(0x68030001), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Values([MarshalAs(UnmanagedType.BStr), In, Out] ref string p0);
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x68030000)]
        public virtual extern object get_DataArray();
        [DispId(0x68030000), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DataArray([MarshalAs(UnmanagedType.Struct), In, Out] ref object p0);
        /// <summary>
        /// The column is chosen by name or by index, and the VARIANT result arrives as object,
        /// which the caller must cast.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object GetValue([MarshalAs(UnmanagedType.Struct), In, Out] ref object ColNameOrIndex);
        /// <summary>
        /// Both the column and the new value travel as VARIANTs. The result is a 16-bit integer,
        /// not a bool.
        /// </summary>
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short SetValue([MarshalAs(UnmanagedType.Struct), In, Out] ref object ColNameOrIndex, [MarshalAs(UnmanagedType.Struct), In, Out] ref object Value);
    }

    /// <summary>
    /// Creatable, enumerable collection of SpTemplateTblRow items.
    /// </summary>
    [ComImport, Guid("684C086D-F7A0-4E77-B790-7E9FC707765A"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SpTemplateTblRowsClass : _SpTemplateTblRows, SpTemplateTblRows, IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern void Clear();
        /// <summary>
        /// Builds a row from the Values string, the DataArray VARIANT and the TblDef table
        /// definition. TblDef is an interface reference passed by ref, so the caller's variable may
        /// point elsewhere after the call.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SpTemplateTblRow Add([MarshalAs(UnmanagedType.BStr), In, Out] ref string Values, [MarshalAs(UnmanagedType.Struct), In, Out] ref object DataArray, [MarshalAs(UnmanagedType.Interface), In, Out] ref SpTemplateTblDef TblDef);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030004)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
        /// <summary>
        /// Uses the same new-enum mapping as SpTemplateTblDefsClass, so rows can be walked with
        /// foreach.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Reads and updates plant settings, syncs a schema from a data pile, and validates template
    /// archives. ComSourceInterfaces exposes the __SpWsSync event source through __SpWsSync_Event.
    /// </summary>
    [ComImport, Guid("5E8FEA07-B4C7-4187-B950-3099002DCB94"), ClassInterface(ClassInterfaceType.None),ComSourceInterfaces("AlviNor.__SpWsSync\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SpWsSyncClass : _SpWsSync, SpWsSync, __SpWsSync_Event
    {
        /// <summary>
        /// The setting is selected by a PlantSettingSpids value and returned as a string. When
        /// mDatapile is omitted, C# passes Type.Missing for the optional VARIANT.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030008)]
        public virtual extern string GetPlantSetting([In, Out] ref PlantSettingSpids PsSpid, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object mDatapile);
        /// <summary>
        /// The new value is always passed as a string, whatever setting PsSpid selects; mDatapile
        /// is optional, as it is in GetPlantSetting.
        /// </summary>
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool UpdatePlantSetting([In, Out] ref PlantSettingSpids PsSpid, [MarshalAs(UnmanagedType.BStr), In, Out] ref string sValue, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object mDatapile);
        [DispId(0x6003000B), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CleanUp();
        /// <summary>
        /// Here the data pile is a required typed interface reference rather than an optional
        /// VARIANT, and it is passed by ref.
        /// </summary>
        [DispId(0x6003000D), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool SyncSchema([MarshalAs(UnmanagedType.Interface), In, Out] ref global::Valnovex.BELTEVIK.ISPDataPile Datapile);
        /// <summary>
        /// The archive path goes in as an in/out BSTR, and the outcome comes back as a bool.
        /// </summary>
        [DispId(0x6003000F), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool ValidateTemplate([MarshalAs(UnmanagedType.BStr), In, Out] ref string ZipFilePath);
        /// <summary>
        /// When DebugLevel is omitted, 1 is passed.
        /// </summary>
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetDebugOn([MarshalAs(UnmanagedType.BStr), In, Out] ref string sDebugFilePath, [In, Out, Optional, DefaultParameterValue(1)] ref int DebugLevel);

        public virtual extern event __SpWsSync_StatusUpdateEventHandler StatusUpdate;

        public virtual extern event __SpWsSync_SyncStatusEventHandler SyncStatus;
    }

    /// <summary>
    /// Creatable collection of SpTemplateTblDefs sets; GetBySchemaType and Exist look them up by
    /// SpmSchemaTypes.
    /// </summary>
    [ComImport, Guid("67256DB8-ABDC-4506-954B-238F6E1849D5"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class SpWsSyncTblDefsClass : _SpWsSyncTblDefs, SpWsSyncTblDefs, IEnumerable
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        public virtual extern SpTemplateTblDefs GetBySchemaType([In, Out] ref SpmSchemaTypes SchType);
        /// <summary>
        /// The argument is a VARIANT, so it can hold either a schema type value or a schema type
        /// name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030002)]
        public virtual extern bool Exist([MarshalAs(UnmanagedType.Struct), In, Out] ref object SchTypeOrSchTypeName);
        /// <summary>
        /// Adds an existing definitions collection. The optional sKey VARIANT receives Type.Missing
        /// when it is omitted.
        /// </summary>
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AddTblDefs([MarshalAs(UnmanagedType.Interface), In, Out] ref SpTemplateTblDefs mTbls, [In, Out, MarshalAs(UnmanagedType.Struct), Optional] ref object sKey);
        /// <summary>
        /// CreatedOn is an optional VARIANT rather than a DateTime, so it can be left out, as can
        /// sKey.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030004), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern SpTemplateTblDefs Add([In, Out] ref SpmSchemaTypes SchemaType, [In, Out] ref SpmSchemaTypes TemplateType, [In, Out] ref TemplateSchemaType TemplateSchemaType, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object CreatedOn, [MarshalAs(UnmanagedType.Struct), In, Out, Optional] ref object sKey);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct), In, Out] ref object vntIndexKey);
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Values are explicit and skip 3, and the enum has no Flags attribute. default(SpmDBType) is
    /// None, which is 0.
    /// </summary>
    [Guid("B2DFBEB8-36A4-42F3-AF99-169A69168501")]
    public enum SpmDBType
    {
        DbTypeSqlServer = 1,
        dbTypeOracle = 2,
        DbTypeAccess = 4,
        None = 0
    }

    /// <summary>
    /// Members take implicit values in declaration order, from ProjectTypeNone at 0 through
    /// ProjectTypeProjectSatellite at 4.
    /// </summary>
    [Guid("74200B97-16EF-4AF7-BA9A-21B3877D4AB6")]
    public enum SpmProjectType
    {
        ProjectTypeNone,
        ProjectTypeAsBuilt,
        ProjectTypeProject,
        ProjectTypeProjectHost,
        ProjectTypeProjectSatellite
    }

    /// <summary>
    /// The first eleven members count up implicitly from SchemaTypeNone at 0 to SchemaTypeElecDD at
    /// 10, and the rest carry explicit values.
    /// </summary>
    [Guid("359601A5-D38C-4F56-8962-E0C6C8ABD67C")]
    public enum SpmSchemaTypes
    {
        SchemaTypeNone,
        SchemaTypeSite,
        SchemaTypePlant,
        SchemaTypeDataDict,
        SchemaTypePid,
        SchemaTypeElec,
        SchemaTypeElecRef,
        SchemaTypeSiteDD,
        SchemaTypePlantDD,
        SchemaTypePidDD,
        SchemaTypeElecDD,
        /// <summary>
        /// SchemaTypeRepPlant is declared before SchemaTypePlantProject but numbered 13.
        /// Enum.GetValues orders by value, so it lists PlantProject (11), PidProject (12), RepPlant
        /// (13) and then ElecProject (14).
        /// </summary>
        SchemaTypeRepPlant = 13,
        SchemaTypePlantProject = 11,
        SchemaTypePidProject = 12,
        SchemaTypeElecProject = 14
    }

    /// <summary>
    /// Numbering starts at 1, giving Begin 1, Finish 2 and Failed 3. The value 0 has no name, so
    /// default(SpmSyncStatus) matches no member.
    /// </summary>
    [Guid("672E1FA8-3DDA-40F6-B4AC-63B163BEBB12")]
    public enum SpmSyncStatus
    {
        SyncStatusBegin = 1,
        SyncStatusFinish,
        SyncStatusFailed
    }
}
