/*
 * Scans electrical drawings in the project database for reasons they are out of date and gathers
 * the findings per drawing in an OutOfDateOutput, keyed by drawing ID. The constructor reads the
 * user's selection into a quoted ID list, and concatenateSql appends it to every query so that
 * only the selected drawings are checked. Analyze then runs nine checks in a fixed order. Each
 * check streams rows from the shared DBConnect and attaches categories to the drawing's Document
 * entry. Symbol file lookups are cached in _pathDictionary and shared by the modified and missing
 * symbol checks. After each check, CheckProgressBarStatus reports progress or ends the run with
 * OperationCanceledException.
 */
using Valnovex.BELTEVIK.SPConnect420;
using Valnovex.Spel.ApplicationManager;
using Valnovex.Spel.BO;
using Valnovex.Spel.BO.Common;
using Valnovex.Spel.OutOfDateUtility.Common;
using Valnovex.Spel.ProgressBar;
using Valnovex.Spel.WPF.Utilities;
using Valnovex.Spel.SpelItems;
using WelleLia;
using InteropISPGraphicLib;
using InteropSPELGraphicClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Valnovex.Spel.OutOfDateUtility
{
    /// <summary>
    /// Each instance is tied to the connection and selection captured in its constructor; Analyze
    /// returns the collected documents and releases the data pile afterwards.
    /// </summary>
    public class OutOfDateAnalyzer
    {
        #region private variables

        /// <summary>
        /// Accumulates results across all checks, so a drawing flagged by several checks ends up
        /// with one Document carrying several categories.
        /// </summary>
        private readonly OutOfDateOutput _outOfDateOutput;
        private readonly IBOCommon _BOCommon;
        /// <summary>
        /// The DBConnect held under the "SPEL" key; every check reads its rows through GetResults
        /// and GetNextRow on this one object.
        /// </summary>
        private readonly DBConnect _spConnect;
        /// <summary>
        /// Caches, per symbol path, whether the file exists and its last write time, so each path
        /// hits the file system only once per analyzer.
        /// </summary>
        private readonly Dictionary<string, FileInformation> _pathDictionary;
        private readonly IAppMgr _appMgr;
        private readonly SPDataPile _spDataPile;        
        private readonly OperationNotifier _progressBar;
        /// <summary>
        /// Stays null until the custom symbol check records a plant item ID; the symbology check
        /// reads it to skip those items.
        /// </summary>
        private List<string> _customSymbolItemsIdChangedCollection = null;
        /// <summary>
        /// Rows read by FillSymbologyData, each an object array in that query's column order;
        /// rebuilt on each CheckChangingSymbology call.
        /// </summary>
        private List<object[]> _lstItemParams = null;
        private readonly GraphicClientClass _graphicClient;
        private readonly int _connectionID;
        /// <summary>
        /// Item type names accepted as a drawing selection; only the first selected item's type is
        /// tested against this set.
        /// </summary>
        private static readonly HashSet<string> _documentType = new HashSet<string>(new string[] { "SLDDrawing", "PDBLayoutDrawing", "WiringDrawing", "CBDDrawing", "MiscellaneousDrawing", "SchematicDrawing" });
        /// <summary>
        /// Keys are DocumentSubType index values 3 to 8, the same set used in every query's
        /// DocumentSubType filter; a selected item with a subtype outside these keys is counted as
        /// unusable.
        /// </summary>
        private static readonly Dictionary<int, string> _compositeType = new Dictionary<int, string>() { { 3, "SLD" }, { 4, "Wiring" }, { 5, "Schematic" }, { 6, "PDBLayout" }, { 7, "Miscellaneous" }, { 8, "CBD" } };
        /// <summary>
        /// A comma-separated list of quoted, escaped drawing IDs such as 'A', 'B', or empty when no
        /// filter applies.
        /// </summary>
        private string _selectedItemsId;

        #endregion

        #region public variables

        public int ConnectionID
        {
            get { return _connectionID; }
        }

        public IBOCommon BOCommon
        {
            get { return _BOCommon; }
        }

        public Valnovex.Spel.ApplicationManager.IAppMgr AppMgr
        {
            get { return _appMgr; }
        }

        /// <summary>
        /// Empty means the checks run against every drawing of the listed subtypes rather than a
        /// selection.
        /// </summary>
        public string SelectedItemsId
        {
            get { return _selectedItemsId; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Without a progress notifier there is no progress reporting and no way to cancel between
        /// checks.
        /// </summary>
        public OutOfDateAnalyzer()
            : this(null)
        {

        }

        /// <summary>
        /// Can show dialogs and throw OperationCanceledException while reading the selection, which
        /// happens before the progress notifier is started.
        /// </summary>
        public OutOfDateAnalyzer(OperationNotifier progressBar)
        {
            _graphicClient = new GraphicClientClass();
            _appMgr = ApplicationManager.Factory.GetAppMgr();
            _connectionID = _appMgr.ConnectionID;
            // The ICommon business object supplies the data pile, whose CodelistVersion and
            // FormatVersion the select list and unit checks compare against.
            _BOCommon = BO.Factory.BOFactory.OpenBO("ICommon", ConnectionID) as IBOCommon;
            _spDataPile = _BOCommon.BODataPile as SPDataPile;
            // The data pile keeps its database connections in a VBA collection; the key is passed
            // by reference because the COM Item method takes a ref argument.
            VBA.Collection c = _spDataPile.m_SPConnections as VBA.Collection;
            object connectionKey = "SPEL";
            _spConnect = (DBConnect)c.Item(ref connectionKey);
            _outOfDateOutput = new OutOfDateOutput();
            _pathDictionary = new Dictionary<string, FileInformation>();
            // Has to run before any query is built, because concatenateSql reads the ID list it
            // sets.
            SetSelectedItemsIdCollection();
            if (progressBar != null)
            {
                _progressBar = progressBar;
                // Started only after the selection is accepted, so a cancelled selection leaves
                // the notifier untouched.
                _progressBar.Start();
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Runs the analyzer and returns the result
        /// </summary>
        /// <returns>Out of Date Collection</returns>
        public Dictionary<string, Document> Analyze()
        {
            // The order matters: IsCustomSymbolChanged fills the list of plant item IDs that
            // CheckChangingSymbology later skips, so moving the symbology check earlier would
            // report those items twice.
            try
            {
                HasDirtyCountSmartText();

                HasDirtyFlagDocument();

                HasDirtyTemplateDocument();

                HasModifiedSymbol();

                HasMissingSymbol();

                IsCustomSymbolChanged();

                IsSelectListChanged();

                IsUoMChanged();

                // The symbology check runs last; it makes one graphic-client call per
                // representation row, and it checks for cancellation every tenth row.
                CheckChangingSymbology();

                return _outOfDateOutput.Documents;
            }
            finally
            {
                // Runs whether the checks finish or throw, including when the user cancels.
                Marshal.ReleaseComObject(_spDataPile);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// The row list is reset before it is filled, so each call works only on the rows it reads
        /// itself.
        /// </summary>
        private void CheckChangingSymbology()
        {
            _lstItemParams = new List<object[]>();
            FillSymbologyData();
            FillSymbologyInconsistency();
        }

        private void FillSymbologyData()
        {
            int SqlError = 0;
            // Columns come back as 0 symbol name, 1 plant item ID, 2 item type name, 3 subtype, 4
            // graphic ID, 5 drawing ID, 6 drawing tag and 7 plant item tag;
            // FillSymbologyInconsistency reads them by these positions.
            string sSQL = "SELECT r.SP_SymbolName, p.SP_ID, m.ItemTypeName, d.DocumentSubType" +
                ", r.SP_GraphicID, r.SP_DocumentID, d.ItemTag, p.ItemTag" +
                " FROM T_Representation r, T_Document d, T_PlantItem p ,T_ModelItem m" +
                " WHERE d.SP_ID = r.SP_DocumentID and p.SP_ID = r.SP_PlantItemID and p.SP_ID = m.SP_ID" +
                " and d.DocumentSubType in (3, 4, 5, 6, 7, 8) and r.SP_RepresentationClass = 329" +
                " and r.SP_SymbolName is not null ";
            // The selection filter has to be appended before ORDER BY, because it adds to the
            // WHERE clause.
            concatenateSql(ref sSQL, "d.SP_ID");
            sSQL += " ORDER BY d.DocumentSubType,m.ItemTypeName";

            int RowsAffected = default(int);
            object result = null;
            try
            {
                // The loop treats a return of 0 as a fetched row and stops on any other value; the
                // first 0 from GetResults only lets the loop start.
                int lResult = _spConnect.GetResults(sSQL, ref RowsAffected, ref SqlError);
                while (lResult == 0)
                {
                    lResult = _spConnect.GetNextRow(ref result);
                    if (lResult == 0)
                    {
                        object[] Values = (object[])result;
                        string ItemID = (string.IsNullOrEmpty(Values[1].ToString())) ? string.Empty : Values[1].ToString();
                        // Items already reported as having a changed custom symbol are left out,
                        // so they are not also reported as having a symbology change.
                        if (_customSymbolItemsIdChangedCollection == null || !_customSymbolItemsIdChangedCollection.Contains(ItemID))
                        {
                            _lstItemParams.Add(Values);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The exception is logged here and then passed on unchanged, so Analyze ends and
                // the caller handles it.
                Valnovex.Spel.Logging.QuickLog.Write(ex);
                throw;
            }
        }

        /// <summary>
        /// Rows are processed one at a time so cancellation can be checked during a long run; with
        /// 25 rows, the check fires at i = 10 and i = 20.
        /// </summary>
        private void FillSymbologyInconsistency()
        {
            int c = _lstItemParams.Count;
            if (c > 0)
            {
                for (int i = 0; i < c; i++)
                {
                    FillSymbologyInconsistency(i);
                    if (i!=0 && i%10==0)
                        CheckProgressBarStatus();
                }
            }
        }

        /// <summary>
        /// Asks the graphic client which symbol the item should have now, compares that with the
        /// symbol name stored on the representation, and records a ChangeInSymbology category when
        /// they differ.
        /// </summary>
        private void FillSymbologyInconsistency(int i)
        {
            try
            {
                object[] Values = _lstItemParams[i];
                // A new properties object is made for each row and passed by reference so
                // GetItemSymbol can fill in SymbolPath.
                ISPSymbologyProperties symInfo = new SPELSymbologyPropsClass();
                string DocID = (string.IsNullOrEmpty(Values[5].ToString())) ? string.Empty : Values[5].ToString();
                string ItemTag = (string.IsNullOrEmpty(Values[6].ToString())) ? string.Empty : Values[6].ToString();
                Document doc;
                _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                string sGraphicID;
                string CurrentSymbolName = (string.IsNullOrEmpty(Values[0].ToString())) ? string.Empty : Values[0].ToString();
                object sItemID = (string.IsNullOrEmpty(Values[1].ToString())) ? string.Empty : Values[1].ToString();
                string sItemTypeName = (string.IsNullOrEmpty(Values[2].ToString())) ? string.Empty : Values[2].ToString();
                string documentSubType = (string.IsNullOrEmpty(Values[3].ToString())) ? string.Empty : Values[3].ToString();
                sGraphicID = (string.IsNullOrEmpty(Values[4].ToString())) ? string.Empty : Values[4].ToString();
                string ItemTag2 = (string.IsNullOrEmpty(Values[7].ToString())) ? string.Empty : Values[7].ToString();
                ispDocumentType docType = GetDocumentType(documentSubType);
                object itemIdArgument = sItemID;
                // The last two string arguments are passed empty; the item ID goes in as an object
                // because the COM signature takes it by reference.
                _graphicClient.GetItemSymbol(ref symInfo, docType, ref itemIdArgument, sItemTypeName, "", "");
                string ActualSymbolName = symInfo.SymbolPath;
                // The comparison ignores case, so paths that differ only in letter case are not
                // reported.
                if (!CurrentSymbolName.Equals(ActualSymbolName, StringComparison.OrdinalIgnoreCase))
                {
                    // Both names are cut to the text after the last backslash. If there is no
                    // backslash, LastIndexOf gives -1 and the whole string is kept. For example,
                    // x\A.sym and y\B.sym are recorded as A.sym / B.sym.
                    CurrentSymbolName = CurrentSymbolName.Substring(CurrentSymbolName.LastIndexOf("\\") + 1);
                    ActualSymbolName = ActualSymbolName.Substring(ActualSymbolName.LastIndexOf("\\") + 1);
                    doc.AddCategory(CategoryType.ChangeInSymbology, true, sItemID.ToString(), ItemTag2, CurrentSymbolName + " / " + ActualSymbolName, sGraphicID);
                }
            }
            catch (System.Exception ex)
            {
                Valnovex.Spel.Logging.QuickLog.Write(ex);
                throw;
            }
        }

        /// <summary>
        /// Turns the subtype text from the query into the graphic client's document type.
        /// </summary>
        private static ispDocumentType GetDocumentType(string documentSubType)
        {
            // Only "4", "6" and "8" pick a different type; every other value keeps this SLD
            // default.
            ispDocumentType docType = ispDocumentType.ispDwgSLDDrawing;
            switch (documentSubType)
            {
                case "4":
                    docType = ispDocumentType.ispDwgWiringDrawing;
                    break;
                case "6":
                    docType = ispDocumentType.ispDwgLayoutDrawing;
                    break;
                case "8":
                    docType = ispDocumentType.ispDwgCBDDrawing;
                    break;
            }
            return docType;
        }

        /// <summary>
        /// Flags drawings holding a smart text representation whose dirty count is above zero;
        /// DISTINCT gives one row per drawing however many such texts it has.
        /// </summary>
        private void HasDirtyCountSmartText()
        {
            int RowsAffected = 0;
            int SqlError = 0;

            string sSQL = "SELECT DISTINCT r.SP_DocumentID, d.ItemTag FROM T_SmartText s ,T_Representation r, T_Document d " +
                          "WHERE s.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID and r.SP_DirtyCount > 0" +
                          " and d.DocumentSubType in (3, 4, 5, 6, 7, 8)";
            concatenateSql(ref sSQL, "d.SP_ID");

            int lResult = _spConnect.GetResults(sSQL, ref RowsAffected, ref SqlError);
            object result = null;
            while (lResult == 0)
            {
                lResult = _spConnect.GetNextRow(ref result);
                if (lResult == 0)
                {
                    object[] arrValues = (object[])result;
                    string DocID = (string.IsNullOrEmpty(arrValues[0].ToString())) ? string.Empty : arrValues[0].ToString();
                    string ItemTag = (string.IsNullOrEmpty(arrValues[1].ToString())) ? string.Empty : arrValues[1].ToString();
                    Document doc;
                    _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                    // Empty item details are passed because the category applies to the drawing as
                    // a whole.
                    doc.AddCategory(CategoryType.ChangeOfPropertyOrDeletePlantItem, false, "", "", "", "");
                }
            }
            CheckProgressBarStatus();
        }

        /// <summary>
        /// Flags drawings whose own dirty count is above zero.
        /// </summary>
        private void HasDirtyFlagDocument()
        {
            int RowsAffected = 0;
            int SqlError = 0;

            string sSQL = "SELECT SP_ID, ItemTag FROM T_Document WHERE SP_DirtyCount > 0 and DocumentSubType in (3, 4, 5, 6, 7, 8)";
            concatenateSql(ref sSQL, "SP_ID");

            int lResult = _spConnect.GetResults(sSQL, ref RowsAffected, ref SqlError);
            object result = null;
            while (lResult == 0)
            {
                lResult = _spConnect.GetNextRow(ref result);
                if (lResult == 0)
                {
                    object[] arrValues = (object[])result;
                    string DocID = (string.IsNullOrEmpty(arrValues[0].ToString())) ? string.Empty : arrValues[0].ToString();
                    string ItemTag = (string.IsNullOrEmpty(arrValues[1].ToString())) ? string.Empty : arrValues[1].ToString();
                    Document doc;
                    _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                    doc.AddCategory(CategoryType.ChangeInDrawingOrTitleBlockData, false, "", "", "", "");
                }
            }
            CheckProgressBarStatus();
        }

        /// <summary>
        /// Flags drawings whose SP_IsTemplateDirty value is above zero.
        /// </summary>
        private void HasDirtyTemplateDocument()
        {
            int RowsAffected = 0;
            int SqlError = 0;

            string sSQL = "SELECT SP_ID, ItemTag FROM T_Document WHERE SP_IsTemplateDirty > 0 and DocumentSubType in (3, 4, 5, 6, 7, 8)";
            concatenateSql(ref sSQL, "SP_ID");

            int lResult = _spConnect.GetResults(sSQL, ref RowsAffected, ref SqlError);
            object result = null;
            while (lResult == 0)
            {
                lResult = _spConnect.GetNextRow(ref result);
                if (lResult == 0)
                {
                    object[] arrValues = (object[])result;
                    string DocID = (string.IsNullOrEmpty(arrValues[0].ToString())) ? string.Empty : arrValues[0].ToString();
                    string ItemTag = (string.IsNullOrEmpty(arrValues[1].ToString())) ? string.Empty : arrValues[1].ToString();
                    Document doc;
                    _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                    doc.AddCategory(CategoryType.ChangeInOrReplaceTemplate, false, "", "", "", "");
                }
            }
            CheckProgressBarStatus();
        }

        /// <summary>
        /// Builds five queries for symbols, connectors and persisted labels; each kind has linked
        /// and unlinked variants. All of them return the same seven columns, so a single reader,
        /// RunHasModifiedSymbol, can handle them.
        /// </summary>
        private void HasModifiedSymbol()
        {
            string sSQL_Symbol = "SELECT DISTINCT " +
                                 "    r.SP_DocumentID, d.ItemTag, r.SP_SymbolName, r.SP_FileLastModifiedTime" +
                                 ",   p.ItemTag, p.SP_ID, r.SP_GraphicID" +
                                 " FROM T_Symbol s ,T_Representation r, T_Document d, T_PlantItem p" +
                                 " WHERE s.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID and p.SP_ID = r.SP_PlantItemID" +
                                 " and d.DocumentSubType in (3, 4, 5, 6, 7, 8) and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_Symbol, "d.SP_ID");

            // For representations with no plant item, the plant item tag and ID columns are
            // selected as empty literals, which keeps the column positions unchanged.
            string sSQL_Unlinked_Symbol = "SELECT DISTINCT " +
                                          "    r.SP_DocumentID, d.ItemTag, r.SP_SymbolName, r.SP_FileLastModifiedTime" +
                                          ",   '', '', r.SP_GraphicID" +
                                          " FROM T_Symbol s ,T_Representation r, T_Document d" +
                                          " WHERE s.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID" +
                                          "  and (r.SP_PlantItemID is null or r.SP_PlantItemID = '') and d.DocumentSubType in (3, 4, 5, 6, 7, 8)" +
                                          "  and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_Unlinked_Symbol, "d.SP_ID");

            string sSQL_Connector = "SELECT DISTINCT " +
                                    "     r.SP_DocumentID, d.ItemTag, r.SP_SymbolName, r.SP_FileLastModifiedTime" +
                                    ",    p.ItemTag, p.SP_ID, r.SP_GraphicID" +
                                    " FROM T_Connector c ,T_Representation r, T_Document d, T_PlantItem p" +
                                    " WHERE c.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID " +
                                    " and p.SP_ID = r.SP_PlantItemID and d.DocumentSubType in (3, 4, 5, 6, 7, 8)" +
                                    " and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_Connector, "d.SP_ID");

            string sSQL_Unlinked_Connector = "SELECT DISTINCT " +
                                             "     r.SP_DocumentID, d.ItemTag, r.SP_SymbolName, r.SP_FileLastModifiedTime" +
                                             ",    '', '', r.SP_GraphicID" +
                                             " FROM T_Connector c ,T_Representation r, T_Document d" +
                                             " WHERE c.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID" +
                                             " and (r.SP_PlantItemID is null or r.SP_PlantItemID = '')" +
                                             " and d.DocumentSubType in (3, 4, 5, 6, 7, 8)" +
                                             " and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_Unlinked_Connector, "d.SP_ID");

            // A label has no plant item of its own, so it takes the tag and ID from the plant item
            // of its parent representation through nested subqueries.
            string sSQL_LabelPersist = "SELECT DISTINCT r.SP_DocumentID, d.ItemTag, r.SP_SymbolName, r.SP_FileLastModifiedTime" +
                                       ", ( SELECT p.ItemTag FROM T_PlantItem p WHERE p.SP_ID = ( SELECT r1.SP_PlantItemID " +
                                       "       FROM T_Representation r1 WHERE r1.SP_ID = r.SP_ParentID ) ) as ItemTag" +
                                       ", ( SELECT r1.SP_PlantItemID FROM T_Representation r1 WHERE r1.SP_ID = r.SP_ParentID ) as SP_PlantItemID" +
                                       ", r.SP_GraphicID " +
                                       " FROM T_Representation r, T_LabelPersist l, T_Document d" +
                                       " WHERE r.SP_ID = l.SP_ID and d.SP_ID = r.SP_DocumentID" +
                                       " and d.DocumentSubType in (3, 4, 5, 6, 7, 8)  and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_LabelPersist, "d.SP_ID");

            // The path cache is shared, so a path seen in an earlier query is not checked on disk
            // again.
            RunHasModifiedSymbol(sSQL_Symbol, RepresentaionClass.Symbol);
            RunHasModifiedSymbol(sSQL_Unlinked_Symbol, RepresentaionClass.Symbol);
            RunHasModifiedSymbol(sSQL_Connector, RepresentaionClass.Connector);
            RunHasModifiedSymbol(sSQL_Unlinked_Connector, RepresentaionClass.Connector);
            RunHasModifiedSymbol(sSQL_LabelPersist, RepresentaionClass.LabelPersist);
        }

        /// <summary>
        /// Reports a row when its symbol file exists and was written after the time stored in the
        /// database. Column positions are 0 drawing ID, 1 drawing tag, 2 symbol path, 3 stored
        /// time, 4 plant item tag, 5 plant item ID and 6 graphic ID.
        /// </summary>
        private void RunHasModifiedSymbol(string sql, RepresentaionClass type)
        {
            int RowsAffected = 0;
            int SqlError = 0;

            int lResult = _spConnect.GetResults(sql, ref RowsAffected, ref SqlError);
            object result = null;
            while (lResult == 0)
            {
                lResult = _spConnect.GetNextRow(ref result);
                if (lResult == 0)
                {
                    object[] Values = (object[])result;
                    string sSymbolPath = (string.IsNullOrEmpty(Values[2].ToString())) ? string.Empty : Values[2].ToString();
                    DateTime lastFileModifiedTime;
                    // A missing file is skipped here; HasMissingSymbol reports that case instead.
                    bool IsFileExists = IsFileExistsOnFileExplorer(sSymbolPath, out lastFileModifiedTime);
                    if (IsFileExists)
                    {
                        DateTime modTime = lastFileModifiedTime;
                        DateTime SQLTime;
                        // If the stored time can't be parsed, TryParse leaves DateTime.MinValue,
                        // so any existing file counts as newer and the row is reported.
                        DateTime.TryParse(Values[3].ToString(), out SQLTime);
                        // Compare returns a negative value only when the stored time is earlier
                        // than the file's last write time; equal or later times are not reported.
                        if (DateTime.Compare(SQLTime, modTime) < 0)
                        {
                            string DocID = (string.IsNullOrEmpty(Values[0].ToString())) ? string.Empty : Values[0].ToString();
                            string ItemTag = (string.IsNullOrEmpty(Values[1].ToString())) ? string.Empty : Values[1].ToString();
                            Document doc;
                            _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                            string PlantItemID = (string.IsNullOrEmpty(Values[5].ToString())) ? string.Empty : Values[5].ToString();
                            string PlantItemTag = (string.IsNullOrEmpty(Values[4].ToString())) ? string.Empty : Values[4].ToString();
                            string CursorID = (string.IsNullOrEmpty(Values[6].ToString())) ? string.Empty : Values[6].ToString();
                            string Symbol = GetSymbolFromPath(sSymbolPath);
                            // Symbols and connectors are reported as modified symbols; label rows
                            // are reported under the label category.
                            if(type == RepresentaionClass.Symbol || type == RepresentaionClass.Connector)
                                doc.AddCategory(CategoryType.ModificationOfSymbols, true, PlantItemID, PlantItemTag, Symbol, CursorID);
                            else
                                doc.AddCategory(CategoryType.ModificationOfLablel, true, PlantItemID, PlantItemTag, Symbol, CursorID);
                        }
                    }
                }
            }
            CheckProgressBarStatus();
        }

        /// <summary>
        /// Uses the same five kinds of representation as HasModifiedSymbol but without the
        /// modified-time column, so the plant item tag, plant item ID and graphic ID are at
        /// positions 3, 4 and 5.
        /// </summary>
        private void HasMissingSymbol()
        {
            string sSQL_Symbol = "SELECT DISTINCT r.SP_DocumentID, d.ItemTag, r.SP_SymbolName" +
                                 ",   p.ItemTag, p.SP_ID, r.SP_GraphicID" +
                                 " FROM T_Representation r, T_Document d, T_PlantItem p, T_Symbol s" +
                                 " WHERE s.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID and p.SP_ID = r.SP_PlantItemID" +
                                 " and d.DocumentSubType in (3, 4, 5, 6, 7, 8) and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_Symbol, "d.SP_ID");

            string sSQL_Unlinked_Symbol = "SELECT DISTINCT r.SP_DocumentID, d.ItemTag, r.SP_SymbolName, '', '', r.SP_GraphicID" +
                                          " FROM T_Representation r, T_Document d, T_Symbol s" +
                                          " WHERE s.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID" +
                                          " and (r.SP_PlantItemID is null or r.SP_PlantItemID = '')" +
                                          " and d.DocumentSubType in (3, 4, 5, 6, 7, 8) and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_Unlinked_Symbol, "d.SP_ID");

            string sSQL_Connector = "SELECT DISTINCT r.SP_DocumentID, d.ItemTag, r.SP_SymbolName, p.ItemTag, p.SP_ID, r.SP_GraphicID" +
                                    " FROM T_Representation r, T_Document d, T_PlantItem p, T_Connector c" +
                                    " WHERE c.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID and p.SP_ID = r.SP_PlantItemID" +
                                    " and d.DocumentSubType in (3, 4, 5, 6, 7, 8) and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_Connector, "d.SP_ID");

            string sSQL_Unlinked_Connector = "SELECT DISTINCT r.SP_DocumentID, d.ItemTag, r.SP_SymbolName, '', '', r.SP_GraphicID" +
                                             " FROM T_Representation r, T_Document d, T_Connector c" +
                                             " WHERE c.SP_ID = r.SP_ID and d.SP_ID = r.SP_DocumentID" +
                                             " and (r.SP_PlantItemID is null or r.SP_PlantItemID = '')" +
                                             " and d.DocumentSubType in (3, 4, 5, 6, 7, 8) and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_Unlinked_Connector, "d.SP_ID");

            string sSQL_LabelPersist = "SELECT DISTINCT r.SP_DocumentID, d.ItemTag, r.SP_SymbolName" +
                                       ", ( SELECT p.ItemTag FROM T_PlantItem p WHERE p.SP_ID = ( SELECT r1.SP_PlantItemID " +
                                       "       FROM T_Representation r1 WHERE r1.SP_ID = r.SP_ParentID ) ) as ItemTag" +
                                       ", ( SELECT r1.SP_PlantItemID FROM T_Representation r1 WHERE r1.SP_ID = r.SP_ParentID ) as SP_PlantItemID" +
                                       ", r.SP_GraphicID" +
                                       " FROM T_Representation r, T_Document d, T_LabelPersist l" +
                                       " WHERE r.SP_ID = l.SP_ID and d.SP_ID = r.SP_DocumentID" +
                                       " and d.DocumentSubType in (3, 4, 5, 6, 7, 8)  and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_LabelPersist, "d.SP_ID");

            // These calls read the file cache that HasModifiedSymbol filled. A path cached as
            // missing stays missing for the rest of this analyzer's life.
            RunHasMissingSymbol(sSQL_Symbol, RepresentaionClass.Symbol);
            RunHasMissingSymbol(sSQL_Unlinked_Symbol, RepresentaionClass.Symbol);
            RunHasMissingSymbol(sSQL_Connector, RepresentaionClass.Connector);
            RunHasMissingSymbol(sSQL_Unlinked_Connector, RepresentaionClass.Connector);
            RunHasMissingSymbol(sSQL_LabelPersist, RepresentaionClass.LabelPersist);
        }

        /// <summary>
        /// Reports every row whose symbol path does not resolve to an existing file.
        /// </summary>
        private void RunHasMissingSymbol(string sql, RepresentaionClass type)
        {
            int RowsAffected = 0;
            int SqlError = 0;

            int lResult = _spConnect.GetResults(sql, ref RowsAffected, ref SqlError);
            object result = null;
            while (lResult == 0)
            {
                lResult = _spConnect.GetNextRow(ref result);
                if (lResult == 0)
                {
                    object[] Values = (object[])result;
                    string sSymbolPath = (string.IsNullOrEmpty(Values[2].ToString())) ? string.Empty : Values[2].ToString();
                    DateTime lastFileModifiedTime;
                    bool IsFileExists = IsFileExistsOnFileExplorer(sSymbolPath, out lastFileModifiedTime);
                    // An empty path fails File.Exists, so a row with a blank symbol name is
                    // reported as missing.
                    if (!IsFileExists)
                    {
                        string DocID = (string.IsNullOrEmpty(Values[0].ToString())) ? string.Empty : Values[0].ToString();
                        string ItemTag = (string.IsNullOrEmpty(Values[1].ToString())) ? string.Empty : Values[1].ToString();
                        Document doc;
                        _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                        string PlantItemID = (string.IsNullOrEmpty(Values[4].ToString())) ? string.Empty : Values[4].ToString();
                        string PlantItemTag = (string.IsNullOrEmpty(Values[3].ToString())) ? string.Empty : Values[3].ToString();
                        string CursorID = (string.IsNullOrEmpty(Values[5].ToString())) ? string.Empty : Values[5].ToString();
                        string Symbol = GetSymbolFromPath(sSymbolPath);
                        if (type == RepresentaionClass.Symbol || type == RepresentaionClass.Connector)
                            doc.AddCategory(CategoryType.MissingSymbols, true, PlantItemID, PlantItemTag, Symbol, CursorID);
                        else
                            doc.AddCategory(CategoryType.MissingLabels, true, PlantItemID, PlantItemTag, Symbol, CursorID);
                    }
                }
            }
            CheckProgressBarStatus();
        }

        /// <summary>
        /// Selects representations of class 329 or 330 that have a dirty count above zero and are
        /// linked to a plant item.
        /// </summary>
        private void IsCustomSymbolChanged()
        {
            string sSQL_CustomSymbol = "SELECT DISTINCT r.SP_DocumentID, d.ItemTag, r.SP_SymbolName" +
                                       ",   p.ItemTag, p.SP_ID, r.SP_GraphicID" +
                                       " FROM T_Representation r, T_Document d, T_PlantItem p" +
                                       " WHERE d.SP_ID = r.SP_DocumentID and p.SP_ID = r.SP_PlantItemID" +
                                       " and d.DocumentSubType in (3, 4, 5, 6, 7, 8) and r.SP_DirtyCount > 0" +
                                       " and r.SP_RepresentationClass in (329, 330) and r.SP_SymbolName is not null";
            concatenateSql(ref sSQL_CustomSymbol, "d.SP_ID");

            RunIsCustomSymbolChanged(sSQL_CustomSymbol);
        }

        /// <summary>
        /// Each row adds a ChangeInCustomSymbol category and also records the plant item ID for use
        /// by the later symbology check.
        /// </summary>
        private void RunIsCustomSymbolChanged(string sql)
        {
            int RowsAffected = 0;
            int SqlError = 0;

            int lResult = _spConnect.GetResults(sql, ref RowsAffected, ref SqlError);
            object result = null;
            while (lResult == 0)
            {
                lResult = _spConnect.GetNextRow(ref result);
                if (lResult == 0)
                {
                    object[] arrValues = (object[])result;
                    string DocID = (string.IsNullOrEmpty(arrValues[0].ToString())) ? string.Empty : arrValues[0].ToString();
                    string ItemTag = (string.IsNullOrEmpty(arrValues[1].ToString())) ? string.Empty : arrValues[1].ToString();
                    Document doc;
                    _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                    string PlantItemID = (string.IsNullOrEmpty(arrValues[4].ToString())) ? string.Empty : arrValues[4].ToString();
                    string PlantItemTag = (string.IsNullOrEmpty(arrValues[3].ToString())) ? string.Empty : arrValues[3].ToString();
                    string CursorID = (string.IsNullOrEmpty(arrValues[5].ToString())) ? string.Empty : arrValues[5].ToString();
                    string sSymbolPath = (string.IsNullOrEmpty(arrValues[2].ToString())) ? string.Empty : arrValues[2].ToString();
                    string Symbol = GetSymbolFromPath(sSymbolPath);
                    // The list is created on the first row only, so it stays null when no custom
                    // symbol has changed.
                    if (_customSymbolItemsIdChangedCollection == null)
                    {
                        _customSymbolItemsIdChangedCollection = new List<string>();
                    }
                    // Duplicate IDs can be added when one item has several dirty representations;
                    // Contains in FillSymbologyData works the same either way.
                    _customSymbolItemsIdChangedCollection.Add(PlantItemID);
                    doc.AddCategory(CategoryType.ChangeInCustomSymbol, true, PlantItemID, PlantItemTag, Symbol, CursorID);
                }
            }
            CheckProgressBarStatus();
        }

        /// <summary>
        /// Flags drawings whose stored select list version differs from the data pile's current
        /// CodelistVersion.
        /// </summary>
        private void IsSelectListChanged()
        {
            string codeListVersion = _BOCommon.BODataPile.CodelistVersion;
            int RowsAffected = 0;
            int SqlError = 0;

            // Single quotes in the version are doubled so the value stays inside its SQL string
            // literal.
            string sSQL = string.Format("SELECT SP_ID, ItemTag FROM T_Document WHERE DocumentSubType in (3, 4, 5, 6, 7, 8)" +
                          " and SP_SelectListVersion != '{0}'", EscapeSqlValue(codeListVersion));
            concatenateSql(ref sSQL, "SP_ID");

            int lResult = _spConnect.GetResults(sSQL, ref RowsAffected, ref SqlError);
            object result = null;
            while (lResult == 0)
            {
                lResult = _spConnect.GetNextRow(ref result);
                if (lResult == 0)
                {
                    object[] arrValues = (object[])result;
                    string DocID = (string.IsNullOrEmpty(arrValues[0].ToString())) ? string.Empty : arrValues[0].ToString();
                    string ItemTag = (string.IsNullOrEmpty(arrValues[1].ToString())) ? string.Empty : arrValues[1].ToString();
                    Document doc;
                    _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                    doc.AddCategory(CategoryType.ChangeInSelectList, true, "", "", "", "");
                }
            }
            CheckProgressBarStatus();
        }

        /// <summary>
        /// Flags drawings whose stored format version differs from the data pile's current
        /// FormatVersion, and reports them as a units of measure change.
        /// </summary>
        private void IsUoMChanged()
        {
            string formatVersion = _BOCommon.BODataPile.FormatVersion;
            int RowsAffected = 0;
            int SqlError = 0;

            string sSQL = string.Format("SELECT SP_ID, ItemTag FROM T_Document WHERE DocumentSubType in (3, 4, 5, 6, 7, 8)" +
                          " and SP_FormatVersion != '{0}'", EscapeSqlValue(formatVersion));
            concatenateSql(ref sSQL, "SP_ID");

            int lResult = _spConnect.GetResults(sSQL, ref RowsAffected, ref SqlError);
            object result = null;
            while (lResult == 0)
            {
                lResult = _spConnect.GetNextRow(ref result);
                if (lResult == 0)
                {
                    object[] arrValues = (object[])result;
                    string DocID = (string.IsNullOrEmpty(arrValues[0].ToString())) ? string.Empty : arrValues[0].ToString();
                    string ItemTag = (string.IsNullOrEmpty(arrValues[1].ToString())) ? string.Empty : arrValues[1].ToString();
                    Document doc;
                    _outOfDateOutput.AddDocument(DocID, ItemTag, out doc);
                    doc.AddCategory(CategoryType.ChangeInUoM, false, "", "", "", "");
                }
            }
            CheckProgressBarStatus();
        }

        /// <summary>
        /// Returns the text after the last backslash: a\b\c.sym gives c.sym, a path with no
        /// backslash comes back whole, and an empty path gives an empty string.
        /// </summary>
        private static string GetSymbolFromPath(string path)
        {
            var p = path.Split('\\');
            return p[p.Count() - 1];
        }

        /// <summary>
        /// The first result stored for a path is kept; later calls for the same path do not
        /// overwrite it.
        /// </summary>
        private void AddPathToDictionary(string path, bool isFileExistsByPath, DateTime lastFileModifiedTime)
        {
            if (!_pathDictionary.ContainsKey(path))
            {
                FileInformation fileInformation;
                fileInformation.IsFileExists = isFileExistsByPath;
                fileInformation.LastWriteTime = lastFileModifiedTime;
                _pathDictionary.Add(path, fileInformation);
            }
        }

        /// <summary>
        /// Looks in the cache first. When the path is not cached, it checks the disk and caches the
        /// result. For a cached path, it returns true with the stored write time only if the file
        /// existed when it was first checked, and false with DateTime.MinValue otherwise.
        /// </summary>
        private bool IsFileExistsOnFileExplorer(string path, out DateTime lastFileModifiedTime)
        {
            bool bResult = false;
            lastFileModifiedTime = DateTime.MinValue;
            if (!_pathDictionary.ContainsKey(path))
            {
                if (System.IO.File.Exists(path))
                {
                    lastFileModifiedTime = System.IO.File.GetLastWriteTime(path);
                    AddPathToDictionary(path, true, lastFileModifiedTime);
                    bResult = true;
                }
                else
                {
                    // Missing files are cached too, so a path that repeats across rows or queries
                    // is looked up on disk only once.
                    AddPathToDictionary(path, false, DateTime.MinValue);
                    lastFileModifiedTime = DateTime.MinValue;
                }
            }
            else if (_pathDictionary.ContainsKey(path) && _pathDictionary[path].IsFileExists)
            {
                // The cached write time is returned, so a file changed during the run keeps the
                // time it had when first checked.
                lastFileModifiedTime = _pathDictionary[path].LastWriteTime;
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Builds _selectedItemsId from the application's current selection. It can also stop
        /// construction: if the selection is not a drawing and the user answers No, or if every
        /// selected drawing has an unsupported subtype, it throws OperationCanceledException.
        /// </summary>
        private void SetSelectedItemsIdCollection()
        {
            ISPELItemsCollection selectedItems = _appMgr.SelectedItems;
            _selectedItemsId = string.Empty;
            int emptySelctedTypeCounter = 0;

            // The selection counts as drawings only when the first item's type name is in
            // _documentType; the other items' types are not tested.
            if (selectedItems.Count > 0 && _documentType.Contains(selectedItems[0].Attributes["ItemTypeName"].Value.ToString()))
            {
                foreach (ISPELItem item in selectedItems)
                {
                    SPELItem castedItem = (SPELItem)item;
                    // Items whose subtype index is outside 3 to 8 are counted and left out. Items
                    // with no DocumentSubType attribute are still added to the list.
                    if (castedItem.IsAttributeExist("DocumentSubType") && !_compositeType.ContainsKey(castedItem.Attributes["DocumentSubType"].Index))
                        emptySelctedTypeCounter++;
                    else
                    {
                        // Each ID is escaped and wrapped in quotes. For example, IDs a'b and c
                        // become 'a''b', 'c'.
                        string escapedId = EscapeSqlValue(Convert.ToString(castedItem.ID));
                        if (string.IsNullOrEmpty(_selectedItemsId))
                            _selectedItemsId = "'" + escapedId + "'";
                        else
                            _selectedItemsId += (", '" + escapedId + "'");
                    }
                }
            }
            else
            {
                // When the selection is not a drawing, a Yes answer continues with an empty ID
                // list, so every drawing is checked.
                var messageText = Localizer.GetResource("SPELForms", 1365, string.Empty);
                var title = Localizer.GetResource("SPELForms", 1362, string.Empty);

                var result = MessageBox.Show(messageText, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.No)
                {
                    throw new OperationCanceledException();
                }
            }

            // The counter only increases in the drawing branch. For example, three selected
            // drawings that all have unsupported subtypes give a counter of 3, which equals the
            // count, so the run stops after the message.
            if (selectedItems.Count > 0 && emptySelctedTypeCounter == selectedItems.Count)
            {
                var messageText = Localizer.GetResource("SPELForms", 1366, string.Empty);
                var title = Localizer.GetResource("SPELForms", 1362, string.Empty);
                MessageBox.Show(messageText, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                throw new OperationCanceledException();
            }
        }

        /// <summary>
        /// Appends an IN filter on the given ID column, or leaves the query unchanged when there is
        /// no selection list. For example, with 'A', 'B' it adds and d.SP_ID in ('A', 'B').
        /// </summary>
        private void concatenateSql(ref string sql, string attributeId)
        {
            if (!string.IsNullOrEmpty(_selectedItemsId))
            {
                sql += " and " + attributeId + " in (" + _selectedItemsId + ")";
            }
        }

        /// <summary>
        /// Doubles every single quote so the value can go inside a quoted SQL literal; null becomes
        /// an empty string.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// This is where cancellation takes effect, so a cancel request is only noticed at the end
        /// of a check or every tenth symbology row.
        /// </summary>
        private void CheckProgressBarStatus()
        {
            if (_progressBar != null)
            {
                if (_progressBar.Status == OperationStatus.Canceled)
                {
                    throw new OperationCanceledException();
                }
                // The same message and a value of 0 are reported each time, so each call signals
                // activity rather than a percentage.
                _progressBar.Progress(Localizer.GetResource("SPELForms", 1364, string.Empty), 0);
            }
        }

        #endregion
    }
}
