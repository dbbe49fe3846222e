/*
 * Declares the hidden COM interface for the report component's main object, covering the whole
 * report life cycle. It shows new, edit, delete and properties dialogs, and creates, updates,
 * deletes and edits reports by name. It also lists report names and item types and runs reports
 * from a workbook, from a name with item IDs and an optional filter, or from a web request. Path,
 * output file, help file and data pile properties configure a run, while XMLDataMode, ReportXML
 * and LastErrorMessage control or expose its results.
 */
namespace InteropigrReport700
{
    using VBA;
    using Valnovex.BELTEVIK;
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden), Guid("C4ADA320-46E3-421F-BBDD-6E00849AD775")]
    public interface SPReport___v0
    {
        [DispId(0x68030008)]
        string ProjectReportPath { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030007)]
        string UserReportPath { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030006)]
        ISPDataPile DataPile { [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] set; }

        [DispId(0x6003000a)]
        int ShowNew();
        [DispId(0x6003000b)]
        int ShowEdit();
        [DispId(0x6003000c)]
        int ShowDelete();
        [DispId(0x6003000d)]
        int ShowReportProperties([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sReportName);
        [DispId(0x6003000e)]
        void RunWorkbook([MarshalAs(UnmanagedType.IDispatch), In] object objWorkbook);
        /// <summary>
        /// cReportItemIDs, bIsProjectReport, the optional filter and the optional sParam Variant
        /// all go by reference. XMLOutputMode is passed by value and defaults to WithoutXML when
        /// the caller omits it.
        /// </summary>
        [DispId(0x60030010)]
        int RunReport([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sReportName, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Collection cReportItemIDs, [In, Out] ref bool bIsProjectReport, [Optional, In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPFilter objReportFilter, [Optional, In, Out, MarshalAs(UnmanagedType.Struct)] ref object sParam, [In] e_XMLDataMode XMLOutputMode = e_XMLDataMode.WithoutXML);
        /// <summary>
        /// ReportTypes is a ReportRequestTypes value passed by reference, and iItemType defaults to
        /// zero when omitted.
        /// </summary>
        [DispId(0x60030012)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Collection GetReportNames([In, Out] ref ReportRequestTypes ReportTypes, [Optional, DefaultParameterValue((short) 0), In, Out] ref short iItemType);
        /// <summary>
        /// Every argument is passed by reference, including the ISPReportType value, and none of
        /// them is optional.
        /// </summary>
        [DispId(0x60030013)]
        int CreateReport([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sSourceReportName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sItemType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sName, [In, Out] ref ISPReportType ReportType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sDescription, [In, Out] ref bool bAddToProjectReports);
        [DispId(0x60030014)]
        int UpdateReport([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sReportName, [In, Out] ref ISPReportType ReportType, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sDescription);
        [DispId(0x60030016)]
        int DeleteReport([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sReportName);
        [DispId(0x60030017)]
        int EditReport([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sReportName);
        [DispId(0x60030018)]
        bool IsExcelLoaded();
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x6003001a)]
        string GetReportItemType([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sReportName, [In, Out] ref bool bIsProjectReport);
        [DispId(0x68030005)]
        string OutputFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// This property is read-only and is returned as a Variant, so callers receive an object
        /// rather than a typed string.
        /// </summary>
        [DispId(0x68030004)]
        object LastErrorMessage { [return: MarshalAs(UnmanagedType.Struct)] get; }

        /// <summary>
        /// This property is write-only: the interface declares a setter but no getter, so the
        /// current value cannot be read back through it.
        /// </summary>
        [DispId(0x68030003)]
        bool IsWebUse { [param: In] set; }

        [DispId(0x68030002)]
        string HelpFile { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        [DispId(0x68030001)]
        bool RunFromExcel { [DispId(0x68030001)] get; [DispId(0x68030001)] [param: In] set; }

        /// <summary>
        /// Unlike the other run methods, every argument here is passed by value, and the result
        /// comes back as a BSTR string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60030020)]
        string RunWebReport([In, MarshalAs(UnmanagedType.BStr)] string ReportID, [In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string ConnectionName, [In, MarshalAs(UnmanagedType.BStr)] string ReportName, [In, MarshalAs(UnmanagedType.BStr)] string ClassName, [In, MarshalAs(UnmanagedType.BStr)] string IDs, [In] bool IncludeStockpile, [In, MarshalAs(UnmanagedType.BStr)] string FileType);
        /// <summary>
        /// WebWorkbook travels as a late-bound IDispatch object in both directions.
        /// </summary>
        [DispId(0x68030000)]
        object WebWorkbook { [return: MarshalAs(UnmanagedType.IDispatch)] get; [param: In, MarshalAs(UnmanagedType.IDispatch)] set; }

        [DispId(0x68030022)]
        e_XMLDataMode XMLDataMode { [DispId(0x68030022)] get; [DispId(0x68030022)] [param: In] set; }

        /// <summary>
        /// ReportXML is read-only, since the interface declares no setter for it.
        /// </summary>
        [DispId(0x68030021)]
        string ReportXML { [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
