/*
 * Looks up a drawing by name, loads its graphic elements, nests them by parent identifier and
 * writes the resulting forest as XML under the configured log path. A second step reloads that
 * file, renames its root and tags it with the drawing's name and identifier, so the hierarchy must
 * be written first. Tree is a lazily created singleton that reads its configuration once. Graphic
 * copies its attribute values from the wrapped record, and its setters discard any input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valnovex.Schematics.Test.DAL.Configuration;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace Valnovex.Schematics.Graphics.Diagnostics
{
	public class Tree
	{
		#region singleton

		private static Tree s_treeLogger;

		/// <summary>
		/// Get singleton instance
		/// </summary>
		public static Tree Instance
		{
			get
			{
				if (s_treeLogger == null)
					s_treeLogger = new Tree();
				return s_treeLogger;
			}
		}

		#endregion

		#region Fields

		AbsDiagnosticConfig _diagnosticConfig;
		string _connectionString;

		#endregion

		#region Constructor

		private Tree()
		{
			// Both settings are read only here, so later configuration changes are not seen by the
			// cached instance.
			_diagnosticConfig = DiagnosticConfig.Instance;
			_connectionString = DBConfig.GetInstance().ConnectionString;
		}

		#endregion

		public string GetLogPath(string documentName)
		{
			// For example, "Pump" becomes Pump.xml inside LogPath.
			return Path.Combine(_diagnosticConfig.LogPath, documentName + ".xml");
		}

		public void Log(string documentName)
		{
			using (var ctx = new SPGraphicsDataContext(_connectionString))
			{
				// An unknown name returns before any file is created or changed.
				var document = ctx.GraphicContainers.FirstOrDefault(doc => doc.Name == documentName);
				if (document == null)
					return;

				var entities = ctx.GraphicRepresentations.Where(gr => gr.DocumentID == document.SPID);

				LogHierarchy(GetLogPath(documentName), entities);

				// With no elements the file is left empty, and tagging is skipped because loading
				// an empty file would throw.
				if (entities.Count() == 0) return;

				LogDocumentInfo(document);
			}
		}

		void LogHierarchy(string logFile, IQueryable<GraphicRepresentation> entities)
		{
			// Opening with append set to false truncates the file before the empty check.
			using (var writer = new StreamWriter(logFile, false))
			{
				if (entities == null || entities.Count() == 0)
					return;

				var rootNodes = BuildTree(entities);

				var serializer = new XmlSerializer(typeof(List<Graphic>));
				serializer.Serialize(writer, rootNodes);
			}
		}

		static List<Graphic> BuildTree(IQueryable<GraphicRepresentation> entities)
		{
			var rootNodes = entities.RecursiveJoin<GraphicRepresentation, string, Graphic>(
				e => e.SPID,
				e => e.ParentID,
				(e, children) => new Graphic
				{
					GraphicRepresentation = e,
					Childs = new List<Graphic>(children)
				});

			return rootNodes.ToList();
		}

		void LogDocumentInfo(GraphicContainer document)
		{
			var file = XDocument.Load(GetLogPath(document.Name));
			// XmlSerializer names the root of a List<Graphic> "ArrayOfGraphic"; removing its
			// attributes drops the namespace declarations it adds.
			var rootNode = file.Element("ArrayOfGraphic");
			rootNode.Name = "Document";
			rootNode.RemoveAttributes();
			var docNameAttr = new XAttribute("Name", document.Name + ".spg");
			var docSPID = new XAttribute("SPID", document.SPID);
			rootNode.Add(docNameAttr, docSPID);
			
			if (file != null)
			{
				file.Save(GetLogPath(document.Name));
			}
		}
	}

	[Serializable]
	public class Graphic
	{
		/// <summary>
		/// Being internal, this property is not serialized.
		/// </summary>
		internal GraphicRepresentation GraphicRepresentation { get; set; }

		[XmlAttribute("Name")]
		public string Name
		{
			get { return this.GraphicRepresentation.Name; }
			set { }
		}

		[XmlAttribute("SPID")]
		public string SPID
		{
			get { return this.GraphicRepresentation.SPID; }
			set { }
		}

		[XmlAttribute("DirtyCount")]
		public string DirtyCount
		{
			get { return this.GraphicRepresentation.DirtyCount; }
			set { }
		}

		/// <summary>
		/// Children are written directly as nested Graphic elements, with no wrapping list element.
		/// </summary>
		[XmlElement("Graphic")]
		public List<Graphic> Childs { get; set; }
	}
}
