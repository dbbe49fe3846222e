/*
 * Stand-in for the host's document reporter type libraries (InteropSPELAppBrokerInf: IReporter and
 * its enums; InteropSPELAppBroker: ReporterClass), with the members their callers use.
 * GetSPELDocument writes the document of a plant item (the data pile stand-in's plant) to
 * DocumentDirectory under FileName; the drawing itself, the engine's work, is not made here: the
 * file holds the item's ID and the document type.
 */
using System;
using System.IO;
using Valnovex.BELTEVIK.StandIn;

namespace InteropSPELAppBrokerInf
{
    public enum SPEL_CONNECTION_MODE
    {
        SHARED = 0
    }

    public enum SPEL_DOCUMENT_TYPE
    {
        SchematicDrwD,
        SLDDrwD,
        WiringDrwD,
        CBDDrwD,
        WiringMiscDrwD,
        PDBLayoutDrwD,
        CBDRefDrwD
    }

    public interface IReporter
    {
        int ConnectionID { get; set; }
        SPEL_CONNECTION_MODE SPELConnectionMode { get; set; }
        string DocumentDirectory { get; set; }
        string FileName { get; set; }
        int GetSPELDocument(string itemID, SPEL_DOCUMENT_TYPE documentType, object options, bool overwrite, ref string message);
    }
}

namespace InteropSPELAppBroker
{
    using InteropSPELAppBrokerInf;

    public class ReporterClass : IReporter
    {
        public int ConnectionID { get; set; }
        public SPEL_CONNECTION_MODE SPELConnectionMode { get; set; }
        public string DocumentDirectory { get; set; }
        public string FileName { get; set; }

        /// <summary>0 when the document is written; 1 with the reason in message otherwise.</summary>
        public int GetSPELDocument(string itemID, SPEL_DOCUMENT_TYPE documentType, object options, bool overwrite, ref string message)
        {
            string path = Path.Combine(DocumentDirectory ?? string.Empty, FileName ?? string.Empty);
            bool found = Plant.Connection != null && Plant.ItemTypeNames().Exists(type =>
                Plant.Command("SELECT COUNT(*) FROM " + Plant.Quote(type) + " WHERE " + Plant.Quote(Plant.IdColumn) + " = @p0", itemID).ExecuteScalar() is long count && count > 0);
            if (!found) message = "Item " + itemID + " is not in the plant.";
            else if (string.IsNullOrEmpty(FileName)) message = "No file name.";
            else if (File.Exists(path) && !overwrite) message = path + " exists.";
            else
            {
                File.WriteAllText(path, itemID + Environment.NewLine + documentType + Environment.NewLine);
                return 0;
            }
            return 1;
        }
    }
}
