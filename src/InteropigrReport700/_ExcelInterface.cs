/*
 * Declares the hidden COM dual interface through which managed code drives a spreadsheet-backed
 * report definition. Getter and setter pairs that share one DispId expose the Excel workbook and
 * definition sheet as late-bound IDispatch objects, along with the data pile, the report object
 * and an execute-or-define flag. Its methods clear worksheet cells for report items, load the
 * attributes popup menu, update a cell value, show the structure and format option forms, and
 * initialize and start the report. GetFormat looks up a format by view and attribute name, and
 * GetSIValue applies such a format to a text string to yield a double.
 */
namespace InteropigrReport700
{
    using WelleLia;
    using InteropigrFormatObjMgr412;
    using VBA;
    using Valnovex.BELTEVIK;
    using System;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, ComConversionLoss, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("F1B7371C-2183-4712-A2B9-CCEBC60D36B4")]
    public interface _ExcelInterface
    {
        /// <summary>
        /// The getter and setter share a DispId, so COM clients see one ShowExcel property. The
        /// setter takes its value by reference.
        /// </summary>
        [DispId(0x6803000e)]
        bool get_ShowExcel();
        [DispId(0x6803000e)]
        void set_ShowExcel([In, Out] ref bool p0);
        [DispId(0x6803000d)]
        void set_Workbook([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object p0);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x6803000d)]
        object get_Workbook();
        [DispId(0x6803000c)]
        void set_DefinitionSheet([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object p0);
        [return: MarshalAs(UnmanagedType.IDispatch)]
        [DispId(0x6803000c)]
        object get_DefinitionSheet();
        [DispId(0x6803000a)]
        void set_DataPile([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPDataPile p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6803000a)]
        ISPDataPile get_DataPile();
        [DispId(0x68030007)]
        void set_ExecuteOrDefineFlag([In, Out, MarshalAs(UnmanagedType.BStr)] ref string p0);
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x68030007)]
        string get_ExecuteOrDefineFlag();
        /// <summary>
        /// Name can only be assigned, as a Variant passed by value, because the interface declares
        /// no getter for it.
        /// </summary>
        [DispId(0x68030006)]
        void let_Name([In, MarshalAs(UnmanagedType.Struct)] object p0);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x68030003)]
        Report get_ReportObj();
        [DispId(0x68030003)]
        void set_ReportObj([MarshalAs(UnmanagedType.Interface), In, Out] ref Report p0);
        /// <summary>
        /// bLeaveGroupByAtt defaults to false and cBreakAttributes may be omitted. All three
        /// arguments are passed by reference.
        /// </summary>
        [DispId(0x60030019)]
        void ClearWorksheetCells([In, Out, MarshalAs(UnmanagedType.Interface)] ref ISPReportItems cRptItems, [Optional, DefaultParameterValue(false), In, Out] ref bool bLeaveGroupByAtt, [Optional, MarshalAs(UnmanagedType.Interface), In, Out] ref Collection cBreakAttributes);
        [DispId(0x60030029)]
        void LoadAttributesPopupMenu();
        [DispId(0x6003002b)]
        void UpdateCellValue([MarshalAs(UnmanagedType.Struct), In, Out] ref object iAttIndex);
        [DispId(0x6003002d)]
        void ShowDefineReportStructureForm();
        [DispId(0x6003002e)]
        void InitializeReport();
        [DispId(0x6003002f)]
        void ShowFormatOptionsForm();
        [DispId(0x60030037)]
        void StartReport();
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6003003a)]
        SPFormat GetFormat([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sViewName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sAttName);
        [DispId(0x6003003b)]
        double GetSIValue([In, Out, MarshalAs(UnmanagedType.Interface)] ref SPFormat objFormat, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sTextString);
    }
}
