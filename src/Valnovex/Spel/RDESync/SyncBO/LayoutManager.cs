/*
 * The column layouts of the item grids: per item type the layouts named in RDESyncLayouts.xml
 * beside the assembly (<Layout ItemType="..." Name="..."><Column>attribute</Column>...</Layout>),
 * after "(none)", which shows DefaultColumns; and the layout chosen for each item type, which the
 * session file saves and restores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Valnovex.Spel.RDESync.SyncBO
{
    public static class LayoutManager
    {
        public const string NO_LAYOUT = "(none)";
        private const string LAYOUTS_FILE = "RDESyncLayouts.xml";
        private static readonly Dictionary<string, string> m_selectedLayouts = new Dictionary<string, string>();

        /// <summary>The columns always shown: the ID and the tag the grid is sorted by.</summary>
        public static List<string> DefaultColumns
        {
            get { return new List<string> { Constants.SessionXML.XML_ID, "ItemTag" }; }
        }

        public static List<string> GetLayoutNames(string itemType)
        {
            var names = new List<string> { NO_LAYOUT };
            foreach (XmlElement layout in Layouts(itemType)) names.Add(layout.GetAttribute("Name"));
            return names;
        }

        /// <summary>The default columns, then the layout's own.</summary>
        public static List<string> GetLayoutColumns(string itemType, string layoutName)
        {
            var columns = DefaultColumns;
            foreach (XmlElement layout in Layouts(itemType))
                if (layout.GetAttribute("Name") == layoutName)
                    foreach (XmlElement column in layout.SelectNodes("Column"))
                        if (!columns.Contains(column.InnerText)) columns.Add(column.InnerText);
            return columns;
        }

        public static string GetSelectedLayout(string itemType)
        {
            string name;
            return m_selectedLayouts.TryGetValue(itemType, out name) ? name : NO_LAYOUT;
        }

        public static void SetSelectedLayout(string itemType, string layoutName)
        {
            m_selectedLayouts[itemType] = layoutName;
        }

        public static void ResetLayouts()
        {
            m_selectedLayouts.Clear();
        }

        private static XmlNodeList Layouts(string itemType)
        {
            var doc = new XmlDocument();
            string file = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), LAYOUTS_FILE);
            doc.LoadXml(File.Exists(file) ? File.ReadAllText(file) : "<Layouts/>");
            return doc.DocumentElement.SelectNodes("Layout[@ItemType='" + itemType.Replace("'", "") + "']");
        }
    }
}
