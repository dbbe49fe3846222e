/*
 * Stand-in for the native as-built server's coclasses AsBuiltClass and OperatingCaseValidatorClass
 * (041 declares them; same CLSIDs, created by the COM runtime stand-in for `new`). The server works
 * on the open stand-in plant (the as-built) and its project, the database schema "Project" beside
 * it (the plant file may hold one, as stubs/plants/Plant2.sql does; ApplyScope attaches an empty
 * one when it is missing); the connection IDs are kept as given, the plant of this run being the
 * one connection. Items travel as XML: <Items><Item SP_ID="..." ItemType="..."/></Items>.
 * ApplyScope claims the items into the project (their rows, and the plant's operating cases when
 * the project has none); the validator compares the operating cases (item type OperatingCase, name
 * SP_CaseName) of the two; MergeItems runs that test first, raising TestMergeWarning on the
 * component's connection point when they differ, then writes the project's rows back to the plant.
 * Under Mono, a call through the coclass hands the server an [In, Out] ref string as null (Mono's
 * COM interop drops its input), so ApplyScope's XML reaches it only when called on it directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Xml.Linq;
using InteropSPELAsBuiltInf;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;
using VBA;

namespace InteropSPELAsBuilt.StandIn
{
    [ComVisible(true), Guid("849134D2-1BE4-404A-B087-A55BDE29042B"), ClassInterface(ClassInterfaceType.None)]
    public class AsBuiltServer : _IAsBuilt, IConnectionPointContainer, IConnectionPoint
    {
        internal const string ProjectSchema = "Project";
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private const int vbOK = 1, vbCancel = 2;

        private readonly Dictionary<int, __AsBuilt> m_sinks = new Dictionary<int, __AsBuilt>();
        private int m_lastCookie;
        private string m_projectID;
        private int m_projectConnectionID, m_plantConnectionID;

        /// <summary>Claims the items into the project; returns how many are not in the plant.</summary>
        public int ApplyScope(ref string strXMLItems)
        {
            EnsureProject();
            int missing = 0;
            foreach (var item in Items(strXMLItems))
            {
                if (!Plant.ItemTypeNames().Contains(item.Value)) { missing++; continue; }
                string table = Plant.Quote(item.Value);
                Plant.Command("CREATE TABLE IF NOT EXISTS " + ProjectSchema + "." + table + " AS SELECT * FROM main." + table + " WHERE 0").ExecuteNonQuery();
                Plant.Command("DELETE FROM " + ProjectSchema + "." + table + " WHERE SP_ID = @p0", item.Key).ExecuteNonQuery();
                if (Plant.Command("INSERT INTO " + ProjectSchema + "." + table + " SELECT * FROM main." + table + " WHERE SP_ID = @p0", item.Key).ExecuteNonQuery() == 0)
                    missing++;
            }
            if (!HasTable(ProjectSchema, OperatingCaseValidatorServer.CaseTable) && HasTable("main", OperatingCaseValidatorServer.CaseTable))
                Plant.Command("CREATE TABLE " + ProjectSchema + ".OperatingCase AS SELECT * FROM main.OperatingCase").ExecuteNonQuery();
            return missing;
        }

        /// <summary>
        /// Merges the items (all of the project's when none are given) into the plant. bRunTest
        /// first compares the operating cases and raises TestMergeWarning when they differ: a
        /// handler's Cancel stops the merge (1, every item rejected). bTestMode writes nothing.
        /// Returns how many items are rejected (not in the project), listed in strRejectedXML.
        /// </summary>
        public int MergeItems(bool bTestMode, ref string strRejectedXML, ref string strXMLItems, bool bRunTest = true)
        {
            EnsureProject();
            var items = string.IsNullOrEmpty(strXMLItems) ? ProjectItems() : Items(strXMLItems);
            if (bRunTest)
            {
                var validator = new OperatingCaseValidatorServer { PlantConnectionID = m_plantConnectionID, ProjectConnectionID = m_projectConnectionID };
                int response = vbOK;
                if (!validator.ValidateCaseConsistency())
                    foreach (__AsBuilt sink in m_sinks.Values.ToList())
                        sink.TestMergeWarning("The operating cases of the project and the as-built are inconsistent: " + validator.InconsistentCaseNames,
                            VbMsgBoxStyle.vbOKCancel | VbMsgBoxStyle.vbExclamation, ref response);
                if (response == vbCancel)
                {
                    strRejectedXML = Xml(items);
                    return 1;
                }
            }
            var rejected = new List<KeyValuePair<string, string>>();
            foreach (var item in items)
            {
                string table = Plant.Quote(item.Value);
                bool inProject = HasTable(ProjectSchema, item.Value) && Convert.ToInt32(Plant.Command("SELECT COUNT(*) FROM " + ProjectSchema + "." + table + " WHERE SP_ID = @p0", item.Key).ExecuteScalar()) > 0;
                if (!inProject) { rejected.Add(item); continue; }
                if (bTestMode) continue;
                Plant.Command("INSERT OR REPLACE INTO main." + table + " SELECT * FROM " + ProjectSchema + "." + table + " WHERE SP_ID = @p0", item.Key).ExecuteNonQuery();
                Plant.Command("DELETE FROM " + ProjectSchema + "." + table + " WHERE SP_ID = @p0", item.Key).ExecuteNonQuery();
            }
            strRejectedXML = Xml(rejected);
            return rejected.Count;
        }

        public IOperatingCaseValidator GetOpCaseValidator()
        {
            return new OperatingCaseValidatorServer { PlantConnectionID = m_plantConnectionID, ProjectConnectionID = m_projectConnectionID };
        }

        public string get_ProjectID() { return m_projectID; }
        public void set_ProjectID(ref string value) { m_projectID = value; }
        public int get_ProjectConnectionID() { return m_projectConnectionID; }
        public void set_ProjectConnectionID(ref int value) { m_projectConnectionID = value; }
        public int get_PlantConnectionID() { return m_plantConnectionID; }
        public void set_PlantConnectionID(ref int value) { m_plantConnectionID = value; }

        public int GetISPItem(int ConnectionID, string SP_ID, string strSameAsXML, string strItemTag, string strPlantGroupID, bool bSearchAsBuilt, ref ISPItem objISPItem, ref object varXML, string strItemType) { throw new NotImplementedException(); }
        public int ProjectModelItemCount { get { throw new NotImplementedException(); } }
        public int ProjectDocumentCount { get { throw new NotImplementedException(); } }
        public string GetScope(object varMainItem, ScopeSource scpSource, bool bViewRelatedItems) { throw new NotImplementedException(); }
        public int ApplyChanges(ref string strXMLItems) { throw new NotImplementedException(); }
        public string GetRelatedItems(string SP_ID, ScopeSource iSource) { throw new NotImplementedException(); }
        public bool IsItemLocked(string SP_ID, string ItemType, int nConnectionID) { throw new NotImplementedException(); }
        public string GetDeletedItems() { throw new NotImplementedException(); }
        public string GetCompletedItems() { throw new NotImplementedException(); }
        public void ResetConnection() { throw new NotImplementedException(); }
        public string GetMergedItems() { throw new NotImplementedException(); }
        public int BatchStatusChange(ItemProjectStatus iStatus) { throw new NotImplementedException(); }
        public string GetClaimedItems() { throw new NotImplementedException(); }
        public int GetProjectStatus(int nConnectionID) { throw new NotImplementedException(); }

        /// <summary>The one connection point, for the event interface __AsBuilt.</summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(__AsBuilt).GUID) throw new COMException("No such connection point.", CONNECT_E_NOCONNECTION);
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++m_lastCookie;
            m_sinks.Add(pdwCookie, (__AsBuilt)pUnkSink);
        }

        public void Unadvise(int dwCookie) { m_sinks.Remove(dwCookie); }
        public void GetConnectionInterface(out Guid pIID) { pIID = typeof(__AsBuilt).GUID; }
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
        public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }

        internal static void EnsureProject()
        {
            using (var reader = Plant.Command("PRAGMA database_list").ExecuteReader())
                while (reader.Read())
                    if (string.Equals(reader.GetString(1), ProjectSchema, StringComparison.OrdinalIgnoreCase)) return;
            Plant.Command("ATTACH DATABASE ':memory:' AS " + ProjectSchema).ExecuteNonQuery();
        }

        internal static bool HasTable(string schema, string table)
        {
            return Plant.Command("SELECT 1 FROM " + schema + ".sqlite_master WHERE type = 'table' AND name = @p0", table).ExecuteScalar() != null;
        }

        /// <summary>The items of the XML, SP_ID and item type.</summary>
        private static List<KeyValuePair<string, string>> Items(string xml)
        {
            return XDocument.Parse(xml).Descendants("Item")
                .Select(e => new KeyValuePair<string, string>((string)e.Attribute("SP_ID"), (string)e.Attribute("ItemType"))).ToList();
        }

        private static string Xml(IEnumerable<KeyValuePair<string, string>> items)
        {
            return new XElement("Items", items.Select(i => new XElement("Item", new XAttribute("SP_ID", i.Key), new XAttribute("ItemType", i.Value)))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>Every item of the project: the rows of its item tables (but its operating cases).</summary>
        private static List<KeyValuePair<string, string>> ProjectItems()
        {
            var items = new List<KeyValuePair<string, string>>();
            var tables = new List<string>();
            using (var reader = Plant.Command("SELECT name FROM " + ProjectSchema + ".sqlite_master WHERE type = 'table' AND name <> @p0 ORDER BY name", OperatingCaseValidatorServer.CaseTable).ExecuteReader())
                while (reader.Read()) tables.Add(reader.GetString(0));
            foreach (string table in tables)
                using (var reader = Plant.Command("SELECT SP_ID FROM " + ProjectSchema + "." + Plant.Quote(table)).ExecuteReader())
                    while (reader.Read()) items.Add(new KeyValuePair<string, string>(reader.GetString(0), table));
            return items;
        }
    }

    /// <summary>
    /// Compares the operating cases of the as-built (the plant) and the project by SP_ID: cases of
    /// one side alone are inconsistent, and so are cases whose names differ.
    /// </summary>
    [ComVisible(true), Guid("F85C938F-F2A8-43C2-99FC-A98F97E75BB2"), ClassInterface(ClassInterfaceType.None)]
    public class OperatingCaseValidatorServer : IOperatingCaseValidator
    {
        internal const string CaseTable = "OperatingCase";

        public int PlantConnectionID { get; set; }
        public int ProjectConnectionID { get; set; }
        /// <summary>The names of the as-built's cases that the project lacks, comma-separated.</summary>
        public string AsBuiltInconsistentCases { get; private set; }
        /// <summary>The names of the project's cases that the as-built lacks.</summary>
        public string ProjectInconsistentCases { get; private set; }
        /// <summary>The cases named differently, each as-built name/project name.</summary>
        public string InconsistentCaseNames { get; private set; }

        public bool ValidateCaseConsistency()
        {
            AsBuiltServer.EnsureProject();
            var asBuilt = Cases("main");
            var project = Cases(AsBuiltServer.ProjectSchema);
            AsBuiltInconsistentCases = string.Join(", ", asBuilt.Where(c => !project.ContainsKey(c.Key)).Select(c => c.Value));
            ProjectInconsistentCases = string.Join(", ", project.Where(c => !asBuilt.ContainsKey(c.Key)).Select(c => c.Value));
            InconsistentCaseNames = string.Join(", ", asBuilt.Where(c => project.ContainsKey(c.Key) && project[c.Key] != c.Value).Select(c => c.Value + "/" + project[c.Key]));
            return AsBuiltInconsistentCases.Length + ProjectInconsistentCases.Length + InconsistentCaseNames.Length == 0;
        }

        /// <summary>The operating cases of a schema, name by SP_ID, in SP_ID order; none when it has no case table.</summary>
        private static SortedDictionary<string, string> Cases(string schema)
        {
            var cases = new SortedDictionary<string, string>(StringComparer.Ordinal);
            if (!AsBuiltServer.HasTable(schema, CaseTable)) return cases;
            using (var reader = Plant.Command("SELECT SP_ID, SP_CaseName FROM " + schema + "." + CaseTable).ExecuteReader())
                while (reader.Read()) cases[reader.GetString(0)] = Convert.ToString(reader.GetValue(1));
            return cases;
        }
    }
}
