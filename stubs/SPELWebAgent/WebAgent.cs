/*
 * Stand-in for the native web agent COM server (SPELWebAgent.dll, ProgId "SPELWebAgent.WebAgent")
 * that 047's SpelServiceHelper drives late-bound. Connect opens the plant named: the plant file
 * <plant>.sql in the folder the site names, as the data pile stand-in keeps plants. RetrieveReport
 * writes a report of one item (its attributes) into a document directory under the temp folder;
 * DocumentList gives the documents that an item is represented on, as XML. Failures set
 * ErrorCode and ErrorText.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Valnovex.BELTEVIK.StandIn;

namespace SPELWebAgentServer
{
    [ComVisible(true), ProgId("SPELWebAgent.WebAgent"), ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class WebAgent
    {
        private string m_plant;

        public string ErrorCode { get; private set; } = "";
        public string ErrorText { get; private set; } = "";
        public string DocumentDirectory { get; private set; } = "";

        public bool Connect(string site, string plant)
        {
            string plantFile = Path.Combine(site, plant + ".sql");
            if (!File.Exists(plantFile))
                return Fail("1", "Plant " + plant + " not found at site " + site);
            Plant.Open(plantFile);
            m_plant = plant;
            return true;
        }

        /// <summary>reportConfigurations is "reportId|entityType|entityId".</summary>
        public bool RetrieveReport(string reportConfigurations, string reportTypeName)
        {
            DocumentDirectory = "";
            string[] fields = reportConfigurations.Split('|');
            if (m_plant == null) return Fail("2", "Not connected");
            if (fields.Length != 3 || !Plant.ItemTypeNames().Contains(fields[1]))
                return Fail("3", "Unknown item type in " + reportConfigurations);
            string directory = Path.Combine(Path.GetTempPath(), "SPELWebAgent", m_plant, fields[0]);
            Directory.CreateDirectory(directory);
            using (var reader = Plant.Command("SELECT * FROM " + Plant.Quote(fields[1]) + " WHERE SP_ID = @p0", fields[2]).ExecuteReader())
            {
                if (!reader.Read()) return Fail("4", "No " + fields[1] + " " + fields[2]);
                using (var report = new StreamWriter(Path.Combine(directory, reportTypeName + ".txt")))
                {
                    report.WriteLine(reportTypeName + " " + fields[0] + ": " + fields[1] + " " + fields[2]);
                    for (int i = 0; i < reader.FieldCount; i++)
                        report.WriteLine(reader.GetName(i) + "\t" + reader.GetValue(i));
                }
            }
            DocumentDirectory = directory;
            ErrorCode = ErrorText = "";
            return true;
        }

        /// <summary>The documents the item is represented on: &lt;Documents&gt;&lt;Document SP_ID ItemTag Name/&gt;...; false when the item is unknown.</summary>
        public bool DocumentList(string itemType, string sp_id, ref string xml)
        {
            if (m_plant == null) return Fail("2", "Not connected");
            if (!Plant.ItemTypeNames().Contains(itemType)
                || Convert.ToInt32(Plant.Command("SELECT COUNT(*) FROM " + Plant.Quote(itemType) + " WHERE SP_ID = @p0", sp_id).ExecuteScalar()) == 0)
                return Fail("4", "No " + itemType + " " + sp_id);
            var documents = new XElement("Documents");
            using (var reader = Plant.Command("SELECT d.SP_ID, d.ItemTag, d.Name FROM Document d JOIN Representation r ON r.SP_DocumentID = d.SP_ID"
                + " WHERE r.SP_PlantItemID = @p0 GROUP BY d.SP_ID ORDER BY d.SP_ID", sp_id).ExecuteReader())
                while (reader.Read())
                    documents.Add(new XElement("Document", new XAttribute("SP_ID", reader.GetString(0)),
                        new XAttribute("ItemTag", reader.GetString(1)), new XAttribute("Name", reader.GetString(2))));
            xml = documents.ToString(SaveOptions.DisableFormatting);
            return true;
        }

        private bool Fail(string code, string text)
        {
            ErrorCode = code;
            ErrorText = text;
            return false;
        }
    }
}
