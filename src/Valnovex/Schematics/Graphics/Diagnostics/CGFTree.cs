/*
 * Writes the graphic-object tree of the core model's active document to an XML file. Log fetches
 * the document, BuildTree wraps each object and its descendants in CGFGraphic nodes, and
 * XmlSerializer writes them as a list. LogDocumentInfo then reloads that file to rename its root
 * element and tag it with the document name. A single shared instance is created lazily and keeps
 * the application and config it got at creation.
 */
using System.IO;
using System.Xml.Linq;
using System.Xml.Serialization;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.Diagnostics
{
    public class CGFTree
    {
        private IApplication _application;

        private static CGFTree s_treeLogger;

        private AbsDiagnosticConfig _diagnosticConfig;
        private CGFTree()
        {
            this._diagnosticConfig = DiagnosticConfig.Instance;
            IGraphicsServer server = new GraphicsServer();
            this._application = server.Application;
        }

        public static CGFTree Instance
        {
            get
            {
                if (s_treeLogger == null)
                {
                    s_treeLogger = new CGFTree();
                }

                return s_treeLogger;
            }
        }

        public string GetLogPath(string documentName)
        {
            return Path.Combine(_diagnosticConfig.LogPath, documentName + ".cgf.xml");
        }

        public void Log()
        {
            IGraphicDocument activeDoc = this._application.ActiveDocument;
            if (activeDoc == null) return;
            IGraphics cgfEntities = activeDoc.Childs;
            // The hierarchy is written even when empty, so an earlier log is truncated; the
            // document-info step is skipped then, because the file holds no root element to
            // rename.
            LogHierarchy(GetLogPath(activeDoc.Name), cgfEntities);
            if (cgfEntities.Count == 0) return;
            LogDocumentInfo(activeDoc.Name);
        }

        private void LogHierarchy(string logFile, IGraphics cgfEntities)
        {
            // Opening with append set to false truncates an existing file before the empty-input
            // check, which is how the early return leaves it cleared.
            using (var writer = new StreamWriter(logFile, false))
            {
                // Clears the file
                if (cgfEntities == null || cgfEntities.Count == 0)
                    return;

                var root = BuildTree(cgfEntities);
                var serializer = new XmlSerializer(typeof(List<CGFGraphic>));
                //Serialize the root tree node
                serializer.Serialize(writer, root);
            }
        }

        private static List<CGFGraphic> BuildTree(IGraphics childs)
        {
            var entities = new List<CGFGraphic>();

            foreach (IGraphic entity in childs)
            {
                var node = new CGFGraphic { GraphicEntity = entity };
                entities.Add(node);
                // Recurses depth first, building each node's Childs from the entity's own Childs,
                // so a leaf gets an empty list.
                node.Childs = BuildTree(entity.Childs);
            }

            return entities;
        }

        private void LogDocumentInfo(string documentName)
        {
            var doc = XDocument.Load(GetLogPath(documentName));
            var arrayNode = doc.Element("ArrayOfCGFGraphic");
            // Renames the serializer's default list root, ArrayOfCGFGraphic, to Document and drops
            // its namespace attributes before adding Name.
            arrayNode.Name = "Document";
            arrayNode.RemoveAttributes();
            var attribute = new XAttribute("Name", documentName);
            arrayNode.Add(attribute);

            if (doc != null)
                doc.Save(GetLogPath(documentName));
        }
    }
}
