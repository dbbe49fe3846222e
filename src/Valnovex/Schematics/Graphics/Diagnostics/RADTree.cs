/*
 * Writes the drawing objects of the drawing engine's active sheet to an XML file. The constructor
 * attaches to the running application through COM. Log collects the sheet's top-level objects, and
 * BuildTree wraps each one in a RadGraphic with its origin and layer, recursing into groups or
 * nested drawing-object collections. LogHierarchy and LogDocumentInfo then write the file and
 * relabel its root, as the core-model logger does.
 */
using Valnovex.RAD2D.Components.SmartLabel;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.IO;
using System.Runtime.InteropServices;
using Valnovex.RAD2D;

namespace Valnovex.Schematics.Graphics.Diagnostics
{
    public class RADTree
    {
        private Application _radApp;
        private AbsDiagnosticConfig _diagnosticConfig;

        public RADTree()
        {
            // GetActiveObject throws when no object is registered under this name, so constructing
            // RADTree fails unless the application is already running.
            dynamic obj = Marshal.GetActiveObject("SPGraphics.Application");
            var wrApp = new WrapperApplication(obj);
            _radApp = wrApp.RADApplication;
            _diagnosticConfig = DiagnosticConfig.Instance;
        }

        public void Log()
        {
            Document activeDoc = _radApp.ActiveDocument;
            Sheet activeSheet = activeDoc.ActiveSheet;
            DrawingObjects drwObjs = null;
            List<RadGraphic> entities = new List<RadGraphic>();

            drwObjs = activeSheet.DrawingObjects;
            // Checking Count first avoids enumerating an empty collection; entities then stays an
            // empty list, and the file is still truncated.
            if (drwObjs.Count > 0)
            {
                var allObjs = drwObjs.Cast<object>();
                if (allObjs.Count() > 0)
                {
                    entities = BuildTree(allObjs);
                }

            }

            LogHierarchy(GetLogPath(activeDoc.Name), entities);
            if (entities == null || entities.Count() == 0) return;
            LogDocumentInfo(activeDoc.Name);
        }

        private List<RadGraphic> BuildTree(IEnumerable<object> childs)
        {
            var entities = new List<RadGraphic>();
            foreach (dynamic entity in childs)
            {
                var node = new RadGraphic { InternalRADEntity = entity };
                entities.Add(node);
                // Objects of any other type keep origin 0,0; z is filled for text boxes and groups
                // but never stored on the node.
                double x = 0, y = 0, z = 0;
                if (entity is Valnovex.RAD2D.Components.SmartLabel.SmartLabel)
                {
                    // SmartLabel
                    entity.GetOrigin(ref x, ref y);
                }
                else if (entity is Valnovex.RAD2D.TextBox ||
                    entity is Valnovex.RAD2D.Group)
                {
                    // Text, Group
                    KeyPointType kpType;
                    HandleType htType;
                    // For text boxes and groups, the key point at index 0 is recorded as the
                    // origin.
                    entity.GetKeyPoint(0, out x, out y, out z, out kpType, out htType);
                }
                else if (entity is Valnovex.RAD2D.Symbol2d)
                {
                    // Symbol
                    entity.GetOrigin(out x, out y);
                }

                node.OriginX = x;
                node.OriginY = y;
                node.Layer = entity.Layer;
                // Children come from ExtractChildren, so recursion ends at objects that are
                // neither groups nor expose a non-empty DrawingObjects collection.
                node.Childs = BuildTree(ExtractChildren(entity));
            }

            return entities;
        }

        private List<object> ExtractChildren(dynamic parent)
        {
            var group = parent as Valnovex.RAD2D.Group;
            if (group != null)
            {
                return ExtractGroupChildren(group);
            }

            Valnovex.RAD2D.DrawingObjects drwObjs = null;
            // Under dynamic binding, reading DrawingObjects on an object that lacks it throws at
            // run time; the empty catch turns that into no children.
            try { drwObjs = parent.DrawingObjects as Valnovex.RAD2D.DrawingObjects; } catch { }
            if (drwObjs != null && drwObjs.Count > 0)
            {
                return drwObjs.Cast<object>().ToList();
            }

            return new List<object>();
        }

        private List<object> ExtractGroupChildren(Valnovex.RAD2D.Group group)
        {
            var list = new List<object>();
            // The group indexer is 1-based, so a group of 3 yields items 1, 2 and 3 in that order.
            for (int i = 1; i <= group.Count; ++i)
            {
                object entity = group[i];
                list.Add(entity);
            }

            return list;
        }

        private void LogHierarchy(string logFile, IEnumerable<RadGraphic> entities)
        {
            using (var writer = new StreamWriter(logFile, false))
            {
                // Clears the file
                if (entities == null || entities.Count() == 0)
                    return;

                var serializer = new XmlSerializer(typeof(List<RadGraphic>));
                //Serialize the root tree node
                serializer.Serialize(writer, entities);
            }
        }

        public string GetLogPath(string documentName)
        {
            // Uses a plain .xml suffix, so document A is written as A.xml beside the core logger's
            // A.cgf.xml.
            return Path.Combine(_diagnosticConfig.LogPath, documentName + ".xml");
        }

        private void LogDocumentInfo(string documentName)
        {
            var doc = XDocument.Load(GetLogPath(documentName));
            var arrayNode = doc.Element("ArrayOfRadGraphic");
            arrayNode.Name = "Document";
            arrayNode.RemoveAttributes();
            var attribute = new XAttribute("Name", documentName);
            arrayNode.Add(attribute);

            if (doc != null)
                doc.Save(GetLogPath(documentName));
        }
    }
}
