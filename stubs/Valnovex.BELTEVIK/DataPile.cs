/*
 * Stand-in for the data layer's data pile (the native SPDataPile coclass, answering under its CLSID):
 * a plain managed data pile that keeps a plant in a SQLite database. Plant.Open reads a plant file
 * (SQL text: each table with an SP_ID column is an item type, its columns the attributes, its rows
 * the items) into that database, and makes the data pile current for the host to hand on. The
 * DBConnect stand-in (SPConnect420) runs SQL on the same database, so both see the same data.
 * As the host hands it out the data pile is a COM object (its callers release it): PlantDataPile
 * extends the coclass PlantDataPileCoClass, which the COM runtime stand-in (stubs/native) creates
 * as PlantDataPileServer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Valnovex.BELTEVIK.StandIn
{
    /// <summary>The plant of this run: its database and the data pile over it.</summary>
    public static class Plant
    {
        public const string IdColumn = "SP_ID";

        /// <summary>The open plant's database, shared by the data pile and DBConnect.</summary>
        public static SqliteConnection Connection { get; private set; }

        /// <summary>The data pile the host hands to what asks for one.</summary>
        public static PlantDataPile DataPile { get; private set; }

        /// <summary>Opens the plant file into a new database and makes its data pile current.</summary>
        public static PlantDataPile Open(string plantFile)
        {
            string script = File.ReadAllText(plantFile);
            SqliteFunction.RegisterFunction(typeof(GetDateFunction));
            var connection = new SqliteConnection("Data Source=:memory:");
            connection.Open();
            using (var command = new SqliteCommand(script, connection))
                command.ExecuteNonQuery();
            Connection?.Dispose();
            Connection = connection;
            DataPile = new PlantDataPile(Path.GetFileNameWithoutExtension(plantFile));
            return DataPile;
        }

        internal static SqliteConnection Open()
        {
            if (Connection == null) throw new InvalidOperationException("No plant is open: start with --plant FILE.");
            return Connection;
        }

        internal static SqliteCommand Command(string sql, params object[] values)
        {
            var command = new SqliteCommand(sql, Open());
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>Relates two items by name: a row (RelationName, LeftID, RightID) of the ItemRelationship table.</summary>
        internal static void Relate(string name, string leftID, string rightID)
        {
            EnsureRelations();
            Command("INSERT INTO ItemRelationship (RelationName, LeftID, RightID) VALUES (@p0, @p1, @p2)", name, leftID, rightID).ExecuteNonQuery();
        }

        internal static void EnsureRelations()
        {
            Command("CREATE TABLE IF NOT EXISTS ItemRelationship (RelationName TEXT, LeftID TEXT, RightID TEXT)").ExecuteNonQuery();
        }

        internal static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        /// <summary>The item types: the tables that have an SP_ID column.</summary>
        internal static List<string> ItemTypeNames()
        {
            var names = new List<string>();
            using (var reader = Command("SELECT name FROM sqlite_master WHERE type = 'table' ORDER BY name").ExecuteReader())
                while (reader.Read()) names.Add(reader.GetString(0));
            return names.FindAll(n => Columns(n).Contains(IdColumn));
        }

        internal static List<string> Columns(string table)
        {
            var columns = new List<string>();
            using (var reader = Command("PRAGMA table_info(" + Quote(table) + ")").ExecuteReader())
                while (reader.Read()) columns.Add(reader.GetString(1));
            return columns;
        }

        /// <summary>The columns declared REAL: measured values, entered with their unit.</summary>
        internal static List<string> MeasuredColumns(string table)
        {
            var columns = new List<string>();
            using (var reader = Command("PRAGMA table_info(" + Quote(table) + ")").ExecuteReader())
                while (reader.Read()) if (string.Equals(reader.GetString(2), "REAL", StringComparison.OrdinalIgnoreCase)) columns.Add(reader.GetString(1));
            return columns;
        }
    }

    /// <summary>SQL Server's GetDate(), the current date and time, which the SQL written for that database calls.</summary>
    [SqliteFunction(Name = "GetDate", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class GetDateFunction : SqliteFunction
    {
        public override object Invoke(object[] args) => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
    }

    [ComImport, Guid("9C2E41B7-5D36-4A8F-B1E0-7F3A6C9D2E58")]
    public class PlantDataPileCoClass
    {
    }

    [ComVisible(true), Guid("9C2E41B7-5D36-4A8F-B1E0-7F3A6C9D2E58"), ClassInterface(ClassInterfaceType.None)]
    public class PlantDataPileServer
    {
    }

    [ComVisible(true), Guid("5D8AB739-7379-4C4B-AE94-F58F33DCC3D6"), ClassInterface(ClassInterfaceType.None)]
    public class PlantDataPile : PlantDataPileCoClass, WelleLia.SPDataPile
    {
        private SqliteTransaction m_transaction;
        private VBA.Collection m_connections;

        public PlantDataPile() : this(null) { }

        public PlantDataPile(string name) { Name = name; }

        public string Name { get; set; }
        public string LastErrorMessage { get; set; }
        public string ApplicationName { get; private set; }
        /// <summary>The application's schema: the key callers read its connection under ("SPEL").</summary>
        public string Schema => "SPEL";
        public bool TransactionInProgress => m_transaction != null;
        public string DatabaseVersion => Plant.Open().ServerVersion;
        public string DataDictionaryName => throw new NotSupportedException();
        public string DataDictionaryVersion => throw new NotSupportedException();
        /// <summary>The plant's code list and format versions, from its PlantVersion table.</summary>
        public string CodelistVersion => Convert.ToString(Plant.Command("SELECT Value FROM PlantVersion WHERE Name = @p0", "CodelistVersion").ExecuteScalar());
        public string FormatVersion => Convert.ToString(Plant.Command("SELECT Value FROM PlantVersion WHERE Name = @p0", "FormatVersion").ExecuteScalar());
        /// <summary>SQL Server's: the plant's database answers GetDate() (see GetDateFunction).</summary>
        public ISPDatabaseType DatabaseType => ISPDatabaseType.SP_SQLServer;
        /// <summary>None: the stand-in plant has no projects.</summary>
        /// <summary>The plant keeps no projects: the active one is the plant itself.</summary>
        public ISPItem ActiveProject => ThePlant;

        /// <summary>The plant: the row of the plant file's Plant table (null when it has none).</summary>
        public ISPItem ThePlant
        {
            get
            {
                if (Plant.Columns("Plant").Count == 0) return null;
                using (var reader = Plant.Command("SELECT * FROM Plant").ExecuteReader())
                {
                    if (!reader.Read()) return null;
                    var row = Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, reader.GetValue);
                    return new PlantItem(new PlantItemType("Plant"), Convert.ToString(row[Plant.IdColumn]), row) { ISPDataPile = this };
                }
            }
        }
        public ISPEnumAttLists ISPEnumAttLists => new PlantEnumAttLists();
        /// <summary>The plant's views: each table or view of the plant, by its name.</summary>
        public ISPTPViews ISPTPViews => new PlantViews();
        public ISPItemRelationships Relationships => (ISPItemRelationships)AsComObject(new PlantRelationships());
        public ISPItemTypes ISPItemTypes => new PlantItemTypes();
        public WelleLia.Entities Entities => PlantMetadata.Entities();
        public WelleLia.RDBRelations RDBRelations => PlantMetadata.Relations();
        public WelleLia.CorrelAtts CorrelAtts => PlantMetadata.CorrelAtts();
        public WelleLia.RDBAttributes gRDBAttributes => PlantMetadata.RDBAttributes();

        /// <summary>Opens the project named: 0 when it is the open plant, 1 with LastErrorMessage otherwise.</summary>
        public int OpenConnection(string sProjectNo, int lLocaleId, ref string sApplicationName, ref bool bEditMetaData, ref string sFormatFileName)
        {
            if (Plant.DataPile == null || !string.Equals(sProjectNo, Plant.DataPile.Name, StringComparison.OrdinalIgnoreCase))
                return Fail("Plant " + sProjectNo + " is not open.");
            Name = Plant.DataPile.Name;
            ApplicationName = sApplicationName;
            return 0;
        }

        /// <summary>
        /// As OpenConnection; a project named "structure!database" is its database. When the open plant
        /// is another, the site's plant file of that name (&lt;sSiteServer&gt;/&lt;plant&gt;.sql) is opened first.
        /// </summary>
        public int OpenConnection3(string sProjectNo, int lLocaleId, string sSiteServer, ref string sApplicationName, ref bool bEditMetaData, ref string sFormatFileName)
        {
            string plant = sProjectNo.Substring(sProjectNo.IndexOf('!') + 1);
            string plantFile = Path.Combine(sSiteServer ?? "", plant + ".sql");
            if (!string.Equals(plant, Plant.DataPile?.Name, StringComparison.OrdinalIgnoreCase) && File.Exists(plantFile))
                Plant.Open(plantFile);
            return OpenConnection(plant, lLocaleId, ref sApplicationName, ref bEditMetaData, ref sFormatFileName);
        }

        public void CloseConnection() { ApplicationName = null; }

        public void BeginTrans()
        {
            if (m_transaction == null) m_transaction = Plant.Open().BeginTransaction();
        }

        public void CommitTrans()
        {
            m_transaction?.Commit();
            m_transaction = null;
        }

        public void RollbackTrans()
        {
            m_transaction?.Rollback();
            m_transaction = null;
        }

        /// <summary>
        /// Makes a new item of the type named (a table or view of the plant with an SP_ID), with a new
        /// SP_ID and the values of iISPItem's attributes of the same names when one is given;
        /// bPersist writes it at once.
        /// </summary>
        public int ItemFactory(ref bool bPersist, ref string iItemType, ref ISPItem oISPItem, ref ISPItem iISPItem, ref ISPAttributes iISPAttributes)
        {
            if (!Plant.Columns(iItemType).Contains(Plant.IdColumn))
                return Fail("Item type " + iItemType + " is not in the plant.");
            var item = new PlantItem(new PlantItemType(iItemType), Guid.NewGuid().ToString("N").ToUpperInvariant(), null) { ISPDataPile = this };
            if (iISPItem != null)
                foreach (ISPAttribute attribute in iISPItem.Attributes)
                    if (attribute.AttName != Plant.IdColumn && ((PlantAttributes)item.Attributes).Has(attribute.AttName))
                        item.Attributes[attribute.AttName].Value = attribute.Value;
            if (bPersist && item.Commit() != 0) return Fail(item.LastErrorMessage);
            oISPItem = (ISPItem)AsComObject(item);
            return 0;
        }

        /// <summary>
        /// Fills a collection with the items of the navigation's item type (its filter's, else its
        /// parent item type) that pass the filter's criteria and the additional where clause; the
        /// layout's attributes of related items ("Relation.Name") come as attributes of that name.
        /// </summary>
        public int CreateCollection(ref ISPNavigation NavigationObject, ref ISPItems rCollectionObject, ref string sAdditionalWhere, ref bool bParentIDs)
        {
            var values = new List<object>();
            string sql, typeName;
            try
            {
                sql = Query(NavigationObject, "*", sAdditionalWhere, values, out typeName);
                string columns = "t.*";
                if (NavigationObject.Layout != null)
                    foreach (ISPTPAttribute attribute in NavigationObject.Layout.Attributes)
                        if (Convert.ToString(attribute.Name).Contains("."))
                            columns += ", " + Column(typeName, Convert.ToString(attribute.Name)) + " AS " + Plant.Quote(Convert.ToString(attribute.Name));
                values.Clear();
                sql = Query(NavigationObject, columns, sAdditionalWhere, values, out typeName);
            }
            catch (ArgumentException e) { return Fail(e.Message); }
            var type = new PlantItemType(typeName);
            var items = rCollectionObject as PlantItems ?? new PlantItems();
            try
            {
                using (var reader = Plant.Command(sql, values.ToArray()).ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.GetValue(i);
                        ISPItem item = (ISPItem)AsComObject(new PlantItem(type, Convert.ToString(row[Plant.IdColumn]), row) { ISPDataPile = this });
                        string key = item.ID;
                        items.Add(ref item, ref key);
                    }
            }
            catch (SqliteException e)
            {
                return Fail(e.Message);
            }
            rCollectionObject = (ISPItems)AsComObject(items);
            return 0;
        }

        [DllImport("ole32.dll")]
        private static extern IntPtr SpelHost_Foreign(IntPtr unknown);

        /// <summary>
        /// A collection or item as the native data pile hands its own out: a COM object, which callers
        /// may release (through the COM runtime stand-in's forwarding object, stubs/native).
        /// </summary>
        internal static object AsComObject(object items)
        {
            IntPtr unknown = Marshal.GetIUnknownForObject(items), foreign = SpelHost_Foreign(unknown);
            try { return Marshal.GetObjectForIUnknown(foreign); }
            finally { Marshal.Release(foreign); Marshal.Release(unknown); }
        }

        /// <summary>
        /// The query of the navigation's item type (its filter's, else its parent item type; a view
        /// of the plant is one too) for the columns given, with the filter's condition and the
        /// additional where clause.
        /// </summary>
        private static string Query(ISPNavigation navigation, string columns, string additionalWhere, List<object> values, out string typeName)
        {
            ISPFilter filter = navigation.Filter;
            typeName = Convert.ToString(filter != null ? filter.ItemType : (navigation.View as PlantView)?.Name ?? navigation.ParentItemType);
            if (!Plant.Columns(typeName).Contains(Plant.IdColumn))
                throw new ArgumentException("Item type " + typeName + " is not in the plant.");
            var where = new List<string>();
            if (navigation.ParentItemID != null && filter == null)
            {
                where.Add(Plant.Quote(Plant.IdColumn) + " = @p" + values.Count);
                values.Add(Convert.ToString(navigation.ParentItemID));
            }
            string condition = filter != null ? Condition(filter, values, typeName) : "";
            if (condition.Length > 0) where.Add("(" + condition + ")");
            // A list of quoted ids ('P0001','P0002', as 117's RetrieveDirtyCount gives) restricts the
            // items to those SP_IDs; other text is a condition.
            Match ids = Regex.Match(additionalWhere ?? "", @"^\s*(?:'((?:[^']|'')*)'\s*(?:,\s*|$))+$");
            if (ids.Success)
            {
                var names = new List<string>();
                foreach (Capture id in ids.Groups[1].Captures)
                {
                    names.Add("@p" + values.Count);
                    values.Add(id.Value.Replace("''", "'"));
                }
                where.Add(Plant.Quote(Plant.IdColumn) + " IN (" + string.Join(", ", names) + ")");
            }
            else if (!string.IsNullOrEmpty(additionalWhere)) where.Add("(" + additionalWhere + ")");
            return "SELECT " + columns + " FROM " + Plant.Quote(typeName) + " AS t" + (where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : "");
        }

        /// <summary>
        /// The SQL condition of a filter: its criteria, then its child filters in brackets, each
        /// joined to the one before by its conjunction ("Or", else And); values become parameters.
        /// An attribute that the item type lacks is an error.
        /// </summary>
        internal static string Condition(ISPFilter filter, List<object> values, string typeName)
        {
            List<string> columns = Plant.Columns(typeName);
            var parts = new List<string>();
            if (filter.get_Criteria() != null)
                foreach (ISPCriterion criterion in filter.get_Criteria())
                {
                    string op = Convert.ToString(criterion.Operator).Trim().ToUpperInvariant();
                    if (op == "!=") op = "<>";
                    string name = criterion.SourceAttributeName;
                    if (!name.Contains(".") && !columns.Exists(c => string.Equals(c, name, StringComparison.OrdinalIgnoreCase)))
                        throw new ArgumentException("Attribute " + name + " is not in item type " + typeName + ".");
                    string part = (name.Contains(".") ? Column(Convert.ToString(filter.ItemType), name) : Plant.Quote(name)) + " " + op;
                    if (op == "IS NULL" || op == "IS NOT NULL") { }
                    else if (Array.IndexOf(new[] { "=", "<>", "<", ">", "<=", ">=", "LIKE" }, op) >= 0)
                    {
                        part += " @p" + values.Count;
                        values.Add(criterion.get_ValueAttribute());
                    }
                    else if (op == "IN(" || op == "IN")
                    {
                        // A list in the value, closed by the bracket the operator opens: "1,2)".
                        var items = new List<string>();
                        foreach (string item in criterion.get_ValueAttribute().Trim().TrimStart('(').TrimEnd(')').Split(','))
                        {
                            items.Add("@p" + values.Count);
                            values.Add(item.Trim());
                        }
                        part = Plant.Quote(criterion.SourceAttributeName) + " IN (" + string.Join(", ", items) + ")";
                    }
                    else throw new ArgumentException("Operator " + op + " is not known.");
                    Join(parts, criterion.Conjunctive, part);
                }
            if (filter.ChildFilters != null)
                foreach (ISPFilter child in filter.ChildFilters)
                {
                    string part = Condition(child, values, typeName);
                    if (part.Length > 0) Join(parts, child.Conjunctive, "(" + part + ")");
                }
            return string.Join(" ", parts);
        }

        private static void Join(List<string> parts, object conjunction, string part)
        {
            if (parts.Count > 0) parts.Add(string.Equals(Convert.ToString(conjunction), "Or", StringComparison.OrdinalIgnoreCase) ? "OR" : "AND");
            parts.Add(part);
        }

        /// <summary>
        /// The navigation's items as a table, a column an item: row 0 its SP_ID, row 1 the item type
        /// (the navigation's), then the layout's attributes in order, in vNames, where 024's
        /// Navigation reads it; vData gets the SP_IDs.
        /// </summary>
        public int CreateVariantArray(ref ISPNavigation NavigationObject, ref object vData, ref object vNames, ref string sAdditionalWhere, ref bool bGroupByLayout, ref bool bParentIDs)
        {
            var values = new List<object>();
            var names = new List<string> { Plant.IdColumn };
            var rows = new List<object[]>();
            try
            {
                Query(NavigationObject, "*", sAdditionalWhere, values, out string typeName);
                if (NavigationObject.Layout != null)
                    foreach (ISPTPAttribute attribute in NavigationObject.Layout.Attributes) names.Add(Convert.ToString(attribute.Name));
                values.Clear();
                string sql = Query(NavigationObject, string.Join(", ", names.Select(n => Column(typeName, n))), sAdditionalWhere, values, out typeName);
                using (var reader = Plant.Command(sql, values.ToArray()).ExecuteReader())
                    while (reader.Read()) rows.Add(Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray());
                var data = new object[names.Count + 1, rows.Count];
                for (int column = 0; column < rows.Count; column++)
                {
                    data[0, column] = rows[column][0];
                    data[1, column] = typeName;
                    for (int row = 1; row < names.Count; row++) data[row + 1, column] = rows[column][row];
                }
                vData = rows.Select(r => r[0]).ToArray();
                vNames = data;
            }
            catch (Exception e) when (e is ArgumentException || e is SqliteException) { return Fail(e.Message); }
            return 0;
        }

        /// <summary>Relates the two items by the relationship: a row of the plant's ItemRelationship table.</summary>
        public int RelateISPItems(ref ISPItem LeftItem, ref ISPItem RightItem, ref ISPItemRelationship Relationship)
        {
            Plant.Relate(((PlantRelationship)Relationship).Name, LeftItem.ID, RightItem.ID);
            return 0;
        }
        /// <summary>Writes the file into the item's BLOB: the column of that name in its item type's table.</summary>
        public int CopyFileToBLOB(ref string strFileName, ref ISPItem objISPItem, ref string strBLOBName)
        {
            try
            {
                Plant.Command("UPDATE " + Plant.Quote(objISPItem.ItemType.Name) + " SET " + Plant.Quote(strBLOBName) + " = @p0 WHERE " + Plant.Quote(Plant.IdColumn) + " = @p1",
                    File.ReadAllBytes(strFileName), objISPItem.ID).ExecuteNonQuery();
                return 0;
            }
            catch (Exception e) when (e is IOException || e is SqliteException) { return Fail(e.Message); }
        }

        /// <summary>Writes the item's BLOB (the column of that name in its item type's table) to the file.</summary>
        public int CopyBLOBToFile(ref string strFileName, ref ISPItem objISPItem, ref string strBLOBName)
        {
            try
            {
                object data = Plant.Command("SELECT " + Plant.Quote(strBLOBName) + " FROM " + Plant.Quote(objISPItem.ItemType.Name) + " WHERE " + Plant.Quote(Plant.IdColumn) + " = @p0",
                    objISPItem.ID).ExecuteScalar();
                File.WriteAllBytes(strFileName, data as byte[] ?? new byte[0]);
                return 0;
            }
            catch (Exception e) when (e is IOException || e is SqliteException) { return Fail(e.Message); }
        }

        public void Dispose() { RollbackTrans(); }

        /// <summary>The data pile's connections by schema: a DBConnect on the plant, under Schema.</summary>
        public object m_SPConnections
        {
            get
            {
                if (m_connections == null)
                {
                    var connection = new SPConnect420.DBConnect { Database = Plant.DataPile?.Name };
                    if (connection.Connect() != 0) throw new InvalidOperationException(connection.LastErrorMessage);
                    object item = connection, key = Schema, missing = Type.Missing;
                    m_connections = new VBA.CollectionClass();
                    m_connections.Add(ref item, ref key, ref missing, ref missing);
                }
                return m_connections;
            }
        }

        object WelleLia._SPDataPile.get_vCriteria() => throw new NotSupportedException();
        void WelleLia._SPDataPile.let_vCriteria(ref object vCriteria) => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_vCriteria(ref object vCriteria) => throw new NotSupportedException();
        object WelleLia._SPDataPile.get_m_SPConnections() => m_SPConnections;
        void WelleLia._SPDataPile.let_m_SPConnections(ref object m_SPConnections) => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_m_SPConnections(ref object m_SPConnections) => throw new NotSupportedException();
        WelleLia.NameValuePairs WelleLia._SPDataPile.get_SchemaNames() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_SchemaNames(ref WelleLia.NameValuePairs p0) => throw new NotSupportedException();
        WelleLia.ItemTypeNames WelleLia._SPDataPile.get_ItemTypeNames() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_ItemTypeNames(ref WelleLia.ItemTypeNames p0) => throw new NotSupportedException();
        WelleLia.RDBRelations WelleLia._SPDataPile.get_RDBRelations() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_RDBRelations(ref WelleLia.RDBRelations p0) => throw new NotSupportedException();
        WelleLia.FilteredRels WelleLia._SPDataPile.get_FilteredRels() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_FilteredRels(ref WelleLia.FilteredRels p0) => throw new NotSupportedException();
        WelleLia.Entities WelleLia._SPDataPile.get_Entities() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_Entities(ref WelleLia.Entities p0) => throw new NotSupportedException();
        ISPItemTypes WelleLia._SPDataPile.get_SPItemTypes() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_SPItemTypes(ref ISPItemTypes p0) => throw new NotSupportedException();
        ISPAttributions WelleLia._SPDataPile.get_ISPDataPile_ISPAttributions() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_ISPDataPile_ISPAttributions(ref ISPAttributions p0) => throw new NotSupportedException();
        ISPEnumAttLists WelleLia._SPDataPile.get_ISPDataPile_ISPEnumAttLists() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_ISPDataPile_ISPEnumAttLists(ref ISPEnumAttLists p0) => throw new NotSupportedException();
        ISPTPViews WelleLia._SPDataPile.get_ISPDataPile_ISPTPViews() => throw new NotSupportedException();
        void WelleLia._SPDataPile.set_ISPDataPile_ISPTPViews(ref ISPTPViews p0) => throw new NotSupportedException();
        int WelleLia._SPDataPile.ISPDataPile_OpenConnection(string ProjectNo, int lLocaleId, ref string sApplicationName, ref bool bEditMetaData, ref string sFormatFileName) => throw new NotSupportedException();
        void WelleLia._SPDataPile.ISPDataPile_CloseConnection() => throw new NotSupportedException();
        int WelleLia._SPDataPile.ISPDataPile_ItemFactory(ref bool bPersist, ref string iItemType, ref ISPItem oISPItem, ref ISPItem IISPItem, ref ISPAttributes iISPAttributes) => throw new NotSupportedException();
        int WelleLia._SPDataPile.ISPDataPile_CreateCollection(ref ISPNavigation NavigationObject, ref ISPItems rCollectionObject, ref string sAdditionalWhere, ref bool bParentIDs) => throw new NotSupportedException();
        void WelleLia._SPDataPile.ISPDataPile_BeginTrans() => throw new NotSupportedException();
        void WelleLia._SPDataPile.ISPDataPile_CommitTrans() => throw new NotSupportedException();
        void WelleLia._SPDataPile.ISPDataPile_RollbackTrans() => throw new NotSupportedException();
        /// <summary>
        /// The SQL that reads the navigation's rows: SP_ID, then the layout's attributes; an
        /// attribute "RelType.Name" is Name of the item that the row's SP_RelID names, in item type
        /// Type ("Rel.Name": of any type). The rows are taken with the filter's values as parameters into the temporary
        /// table NavigationRows, which the SQL reads.
        /// </summary>
        int WelleLia._SPDataPile.FormQuery(ref ISPNavigation NavigationObject, ref string sqlout, ref WelleLia.AttMaps TCAtts, ref string sAdditionalWhere, ref bool bAlwaysGetID, ref bool bGroupByLayout, ref bool bParentIDs)
        {
            var values = new List<object>();
            try
            {
                var columns = new List<string> { Plant.Quote(Plant.IdColumn) };
                string typeName = Convert.ToString(NavigationObject.Filter != null ? NavigationObject.Filter.ItemType : NavigationObject.ParentItemType);
                if (NavigationObject.Layout != null)
                    foreach (ISPTPAttribute attribute in NavigationObject.Layout.Attributes)
                        columns.Add(Column(typeName, Convert.ToString(attribute.Name)) + " AS " + Plant.Quote(Convert.ToString(attribute.Name)));
                string query = Query(NavigationObject, string.Join(", ", columns), sAdditionalWhere, values, out typeName);
                Plant.Command("DROP TABLE IF EXISTS temp.NavigationRows").ExecuteNonQuery();
                Plant.Command("CREATE TEMP TABLE NavigationRows AS " + query, values.ToArray()).ExecuteNonQuery();
            }
            catch (Exception e) when (e is ArgumentException || e is SqliteException)
            {
                return Fail(e.Message);
            }
            sqlout = "SELECT * FROM temp.NavigationRows";
            return 0;
        }

        private static string Column(string typeName, string name)
        {
            int dot = name.IndexOf('.');
            if (dot < 0) return "t." + Plant.Quote(name);
            string path = name.Substring(0, dot);
            foreach (string column in Plant.Columns(typeName))
            {
                if (!column.StartsWith("SP_") || !column.EndsWith("ID") || column.Length <= 5) continue;
                string relation = column.Substring(3, column.Length - 5);
                string target = path.StartsWith(relation) ? path.Substring(relation.Length) : null;
                if (target == string.Empty)
                {
                    // "Relation.Name" without a type: Name of the item, of whatever type, that the row's SP_RelationID names.
                    string attribute = name.Substring(dot + 1);
                    var items = Plant.ItemTypeNames().Where(n => Plant.Columns(n).Contains(attribute))
                        .Select(n => "SELECT " + Plant.Quote(Plant.IdColumn) + ", " + Plant.Quote(attribute) + " FROM " + Plant.Quote(n));
                    return "(SELECT " + Plant.Quote(attribute) + " FROM (" + string.Join(" UNION ALL ", items) + ") WHERE " + Plant.Quote(Plant.IdColumn) + " = t." + Plant.Quote(column) + ")";
                }
                if (!string.IsNullOrEmpty(target) && Plant.Columns(target).Contains(Plant.IdColumn))
                    return "(SELECT " + Plant.Quote(name.Substring(dot + 1)) + " FROM " + Plant.Quote(target) + " WHERE " + Plant.Quote(Plant.IdColumn) + " = t." + Plant.Quote(column) + ")";
            }
            throw new ArgumentException("Attribute " + name + " is not in item type " + typeName + ".");
        }
        ISPItems WelleLia._SPDataPile.ExecuteQuery(ref ISPNavigation NavigationObject, ref string sql, ref WelleLia.AttMaps TCAtts, ref int status) => throw new NotSupportedException();
        object WelleLia._SPDataPile.ExecuteVariantQuery(ref ISPNavigation NavigationObject, ref string sql, ref bool bGroupByLayout, ref bool bInClause, ref WelleLia.AttMaps TCAtts, ref object vData, ref object vNames) => throw new NotSupportedException();
        int WelleLia._SPDataPile.GetDBValue(int lEntityNo, int lID, ref WelleLia.NameValuePairs AttsList, string strAttributeName) => throw new NotSupportedException();
        void WelleLia._SPDataPile.InstantiateFilterCriteria(ref ISPFilter ISPFilter) => throw new NotSupportedException();
        int WelleLia._SPDataPile.FormQuery3(ref ISPNavigation NavigationObject, ref int DrivingTable, ref string sqlout, ref WelleLia.AttMaps TCAtts, ref string sAdditionalWhere, ref bool bAlwaysGetID, ref bool bGroupByLayout, ref bool bParentIDs) => throw new NotSupportedException();
        ISPItems WelleLia._SPDataPile.ExecuteISPItemCursorAbstract(ref ISPItemType itemtype, ref string CursorKey, ref object vBindValues, int IDColumn, ref WelleLia.AttMaps TCAtts) => throw new NotSupportedException();

        private int Fail(string message)
        {
            LastErrorMessage = message;
            return 1;
        }

        private readonly List<ISPItem> m_buffered = new List<ISPItem>();

        /// <summary>The buffered add: keeps the item for the next Flush, which writes it.</summary>
        public int Add(ref ISPItem objISPItem, ref string strErrorMessage)
        {
            m_buffered.Add(objISPItem);
            return 0;
        }

        /// <summary>Writes the buffered items, then commits the open transaction when asked; 1 with the message at the first that fails.</summary>
        public int Flush(ref string strErrorMessage, ref bool bCommitDBTransaction)
        {
            var items = new List<ISPItem>(m_buffered);
            m_buffered.Clear();
            foreach (ISPItem item in items)
                if (item.Commit() != 0) return Fail(strErrorMessage = (item as ISPItemNET)?.LastErrorMessage);
            if (bCommitDBTransaction) CommitTrans();
            return 0;
        }

        public int CopyFileToBLOBAndDeleteFile(ref string strFileName, ref ISPItem objISPItem, ref string strBLOBName) => throw new NotSupportedException();
    }
}
