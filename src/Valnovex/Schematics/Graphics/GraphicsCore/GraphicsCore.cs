/*
 * Turns smart-label properties into XML, moves that XML in and out of the drawing's tagged-text
 * storage, and provides base types for drag previews. RadDocumentStorage reads each stored stream
 * into a RadEnterpriseSmartText inside a new label. On save it clears a text's stream, asks
 * DocumentStorageXmlBuilder for XML and writes the result back. The builder nests one element per
 * segment of a slash-separated structure path, numbers repeated records with an index attribute
 * starting at 1, clones the first record for the rest and then fills in values by XPath. Every
 * storage call first sets the tagged-text file name to the document's full path and ends with
 * CompleteTaggedTxt, while AbsDynamicDisplay adapts multi-graphic hover calls to single-graphic
 * overrides and leaves drawing to an IDynamicDisplayHelper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using SmartLabel = Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using Valnovex.Schematics.Common.UI;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region DocumentStorageXmlBuilder
    /// <summary>
    /// Builds XML strings in three layouts under a slash-separated element path: one record whose
    /// fields are child elements, numbered records whose fields are child elements, and numbered
    /// records whose fields are attributes (the matrix form). Each layout is first built empty,
    /// then SetAttributesValues fills it by reloading the string.
    /// </summary>
    internal class DocumentStorageXmlBuilder
    {
        /// <summary>
        /// Attribute that numbers repeated records. Numbering starts at 1, and SetAttributesValues
        /// finds records by this attribute.
        /// </summary>
        private const string INDEX = "index";

        /// <summary>
        /// Matrix layout without values: every field becomes an empty attribute on the leaf
        /// element, and the leaf is repeated valuesCount times. For structure "Labels/Item",
        /// valuesCount 3 and fields Tag and Desc, this gives three Item elements under Labels with
        /// index 1, 2 and 3 and empty Tag and Desc. With valuesCount 0 or 1, only the index 1
        /// record exists.
        /// </summary>
        internal static string BuildXmlMatrix(string structure, int valuesCount, IEnumerable<string> attributes)
        {
            XmlDocument xmlDoc = CreateXml();
            XmlNode parentNode = CreateXmlStructure(xmlDoc, structure);
            if (parentNode != null)
            {
                // The first record must be complete before cloning, because the clones copy its
                // attributes; only the index is then overwritten on each clone.
                CreateAttributes(xmlDoc, parentNode, attributes, 1);
                CloneXml(parentNode, 2, valuesCount);
            }
            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// With valuesCount 0, the empty index 1 record is returned unfilled. Values are matched to
        /// attributes by position: the nth collection holds the nth field's values, one per record.
        /// </summary>
        internal static string BuildXmlMatrix(string structure, int valuesCount, IEnumerable<string> attributes, IEnumerable<Collection<string>> values)
        {
            string xml = BuildXmlMatrix(structure, valuesCount, attributes);
            if (valuesCount > 0)
            {
                xml = SetAttributesValues(xml, structure, attributes, values);
            }
            return xml;
        }

        /// <summary>
        /// Single-record layout: the fields become empty child elements of the leaf with no index
        /// attribute, so SetAttributesValues reaches them through its fallback path query.
        /// </summary>
        internal static string BuildXml(string structure, IEnumerable<string> attributes)
        {
            var xmlDoc = CreateXml();
            var parentNode = CreateXmlStructure(xmlDoc, structure);
            if (parentNode != null)
            {
                CreateNodes(xmlDoc, parentNode, attributes);
            }
            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// Unlike the indexed overloads, values are always applied here, so values must hold at
        /// least one collection per field.
        /// </summary>
        internal static string BuildXml(string structure, IEnumerable<string> attributes, IEnumerable<Collection<string>> values)
        {
            string xml = BuildXml(structure, attributes);
            xml = SetAttributesValues(xml, structure, attributes, values);
            return xml;
        }

        /// <summary>
        /// Indexed layout: the leaf gets an index attribute and the fields as empty child elements,
        /// then is cloned for records 2 through valuesCount. For example, "Labels/Item" with 2
        /// values yields two Item elements, each holding its own Tag and Desc children.
        /// </summary>
        internal static string BuildXml(string structure, int valuesCount, IEnumerable<string> attributes)
        {
            var xmlDoc = CreateXml();
            var parentNode = CreateXmlStructure(xmlDoc, structure);
            if (parentNode != null)
            {
                CreateNodes(xmlDoc, parentNode, attributes, 1);
                CloneXml(parentNode, 2, valuesCount);
            }
            return xmlDoc.OuterXml;
        }

        internal static string BuildXml(string structure, int valuesCount, IEnumerable<string> attributes, IEnumerable<Collection<string>> values)
        {
            string xml = BuildXml(structure, valuesCount, attributes);
            if (valuesCount > 0)
            {
                xml = SetAttributesValues(xml, structure, attributes, values);
            }
            return xml;
        }

        /// <summary>
        /// Every built document starts with an XML 1.0 declaration without encoding or standalone,
        /// so the OuterXml of each result includes it.
        /// </summary>
        private static XmlDocument CreateXml()
        {
            var xmlDocument = new XmlDocument();
            var declaration = xmlDocument.CreateXmlDeclaration("1.0", null, null);
            xmlDocument.AppendChild(declaration);
            return xmlDocument;
        }

        /// <summary>
        /// Splits on '/' only. Empty segments are kept, and CreateXmlStructure fails on them when
        /// it creates an element.
        /// </summary>
        private static IEnumerable<string> SplitStructure(string structure)
        {
            var chars = new char[] { '/' };
            var tokens = structure.Split(chars);
            return tokens;
        }

        /// <summary>
        /// Adds the index attribute first, then each field as an attribute with an empty value.
        /// Attributes is non-null for elements, so the check only skips other node kinds.
        /// </summary>
        private static void CreateAttributes(XmlDocument xmlDoc, XmlNode node, IEnumerable<string> attributes, int index)
        {
            var attributesNode = node.Attributes;
            if (attributesNode != null)
            {
                XmlAttribute atr = CreateAttribute(xmlDoc, INDEX, index.ToString());
                attributesNode.Append(atr);
                foreach (var item in attributes)
                {
                    atr = CreateAttribute(xmlDoc, item);
                    attributesNode.Append(atr);
                }
            }
        }

        private static XmlAttribute CreateAttribute(XmlDocument xmlDoc, string attributeName)
        {
            return CreateAttribute(xmlDoc, attributeName, string.Empty);
        }

        /// <summary>
        /// Attributes are created through the owning document so they can be appended to that
        /// document's nodes.
        /// </summary>
        private static XmlAttribute CreateAttribute(XmlDocument xmlDoc, string attributeName, string value)
        {
            var xmlAtt = xmlDoc.CreateAttribute(attributeName);
            xmlAtt.Value = value;
            return xmlAtt;
        }

        /// <summary>
        /// Creates one element per segment, each nested in the previous one, and returns the
        /// deepest. If a segment is not a valid element name, the exception is logged and the
        /// deepest element built so far is returned. If the first segment fails, null is returned
        /// and the public builders return only the declaration.
        /// </summary>
        private static XmlNode CreateXmlStructure(XmlDocument xmlDoc, string structure)
        {
            IEnumerable<string> tokens = SplitStructure(structure);
            XmlNode parentNode = null;
            try
            {
                foreach (var item in tokens)
                {
                    var element = xmlDoc.CreateElement(item);
                    if (parentNode == null)
                    {
                        parentNode = xmlDoc.AppendChild(element);
                    }
                    else
                    {
                        parentNode = parentNode.AppendChild(element);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
            }
            return parentNode;
        }

        /// <summary>
        /// Deep-copies the leaf, with its attributes and child elements, once for each index from
        /// startIndex to valuesCount. Each copy is appended to the leaf's parent, so the records
        /// end up as siblings in index order. When valuesCount is below startIndex, nothing is
        /// added.
        /// </summary>
        private static void CloneXml(XmlNode parentNode, int startIndex, int valuesCount)
        {
            for (int i = startIndex; i <= valuesCount; i++)
            {
                XmlNode cloneParentNode = parentNode.Clone();
                if (cloneParentNode.Attributes != null)
                {
                    // Each clone carries the copied index 1, so it is renumbered before it is
                    // appended. The indexer relies on the attribute existing, which holds because
                    // the index was added before cloning.
                    cloneParentNode.Attributes[INDEX].Value = i.ToString();
                }
                if (parentNode.ParentNode != null)
                {
                    parentNode.ParentNode.AppendChild(cloneParentNode);
                }
            }
        }

        /// <summary>
        /// Adds the index attribute to the leaf plus one empty child element per field; the
        /// Attributes check only guards the element case.
        /// </summary>
        private static void CreateNodes(XmlDocument xmlDoc, XmlNode node, IEnumerable<string> attributes, int index)
        {
            var attributesNode = node.Attributes;
            if (attributesNode != null)
            {
                XmlAttribute atr = CreateAttribute(xmlDoc, INDEX, index.ToString());
                attributesNode.Append(atr);
                foreach (var item in attributes)
                {
                    var attributeNode = xmlDoc.CreateElement(item);
                    node.AppendChild(attributeNode);
                }
            }
        }

        /// <summary>
        /// Same as the indexed version but without an index attribute, for the single-record
        /// layout.
        /// </summary>
        private static void CreateNodes(XmlDocument xmlDoc, XmlNode node, IEnumerable<string> attributes)
        {
            var attributesNode = node.Attributes;
            if (attributesNode != null)
            {
                foreach (var item in attributes)
                {
                    var attributeNode = xmlDoc.CreateElement(item);
                    node.AppendChild(attributeNode);
                }
            }
        }

        /// <summary>
        /// Reparses the built XML and writes each field's value collection into it. For value i of
        /// a field, it looks for the record whose index is i + 1, because indexes start at 1, and
        /// sets that record's attribute with the field's name, or else its first child element of
        /// that name. When no such record exists, as in the single-record layout, it sets the first
        /// element at path structure/field. Every value of that field then lands on the same
        /// element, and the last one remains.
        /// </summary>
        private static string SetAttributesValues(string xml, string structure, IEnumerable<string> attributes, IEnumerable<Collection<string>> values)
        {
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            var valueslist = values.ToList();
            int collectionIndex = 0;
            foreach (var item in attributes)
            {
                for (int i = 0; i < valueslist[collectionIndex].Count(); i++)
                {
                    // The structure path is used as written, so "Labels/Item" with i 0 queries
                    // //Labels/Item[@index='1'].
                    var query = string.Format("//{0}[@index='{1}']", structure, i + 1);
                    var node = xmlDoc.SelectSingleNode(query);
                    if ((node != null) && (node.Attributes != null))
                    {
                        var attribute = node.Attributes[item];
                        if (attribute != null)
                        {
                            attribute.Value = valueslist[collectionIndex][i];
                        }
                        else
                        {
                            // This route serves indexed records whose fields were created as child
                            // elements by CreateNodes rather than as attributes.
                            var element = node[item];
                            if (element != null)
                            {
                                element.InnerText = valueslist[collectionIndex][i];
                            }
                        }
                    }
                    else
                    {
                        query = string.Format("//{0}/{1}", structure, item);
                        node = xmlDoc.SelectSingleNode(query);
                        if (node != null)
                        {
                            node.InnerText = valueslist[collectionIndex][i];
                        }
                    }
                }
                // Moves to the next value collection. Matching by position requires values to hold
                // at least as many collections as there are fields.
                collectionIndex++;
            }
            return xmlDoc.OuterXml;
        }
    }
    #endregion

    /// <summary>
    /// Stores each smart text's XML in its own stream, named by the text's StreamName, and rebuilds
    /// label children from those streams. Public operations log any exception and then rethrow it.
    /// </summary>
    internal class RadDocumentStorage : AbsDocumentStorage
    {
        /// <summary>
        /// Passed as the first argument to every tagged-text call, grouping all streams this class
        /// reads, writes, lists and removes.
        /// </summary>
        internal const string TAGGED_TXT_DATA = "TaggedTxtData";
        /// <summary>
        /// Passed to every CompleteTaggedTxt call that closes a tagged-text access.
        /// </summary>
        internal const int SAVE_CHANGES = -1;

        public RadDocumentStorage() : base() { }

        public RadDocumentStorage(GraphicDocument graphicDocument) : base(graphicDocument) { }

        #region IDocumentStorage

        /// <summary>
        /// Creates a new label in the document and adds one smart text per stored stream; with no
        /// streams, the label comes back with no children. The stream names are listed here, and
        /// again inside GetEnterpriseSmartText for each existence check.
        /// </summary>
        public override ILabel Get()
        {
            try
            {
                ILabel label = this.GraphicDocument.NewChild(Graphic2DType.Label) as ILabel;
                if (label == null)
                {
                    throw new InvalidOperationException("label cannot be created");
                }

                IEnumerable<string> storageStreamNames = GetStreamNames();
                if (storageStreamNames != null)
                {
                    foreach (string streamName in storageStreamNames)
                    {
                        label.AddChild(GetEnterpriseSmartText(streamName));
                    }
                }
                return label;
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Loads only the named stream into a fresh label.
        /// </summary>
        public override ILabel Get(string streamName)
        {
            try
            {
                ILabel label = this.GraphicDocument.NewChild(Graphic2DType.Label) as ILabel;
                if (label == null)
                {
                    throw new InvalidOperationException("label cannot be created");
                }
                label.AddChild(GetEnterpriseSmartText(streamName));
                return label;
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Replaces the whole storage. Every stream is removed first, so streams of texts no longer
        /// on the label do not survive, and then the label's texts are written.
        /// </summary>
        public override void Write(ILabel label)
        {
            try
            {
                if (label == null)
                {
                    throw new ArgumentNullException("label");
                }

                Clear();
                Update(label);
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Removes every listed stream; each removal opens and completes its own tagged-text
        /// access.
        /// </summary>
        public override void Clear()
        {
            try
            {
                IEnumerable<string> streams = GetStreamNames();
                if (streams != null)
                {
                    foreach (string stream in streams)
                    {
                        ClearStorageFromDocument(stream);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Checks for existence first, so clearing a name that was never stored does nothing.
        /// </summary>
        public override void Clear(string streamName)
        {
            try
            {
                if (IsStreamExists(streamName))
                {
                    ClearStorageFromDocument(streamName);
                }
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Only RadEnterpriseSmartText children are written; other children are skipped. Each
        /// text's old stream is cleared before its new XML is written, and the window is refreshed
        /// after each text while the document is open. Unlike Write, streams of texts not on the
        /// label are left as they are.
        /// </summary>
        public override void Update(ILabel label)
        {
            try
            {
                if (label == null)
                {
                    throw new ArgumentNullException("label");
                }

                // The cast to Graphic2D assumes every child is a Graphic2D; the Where filter then
                // keeps only the smart texts.
                foreach (RadEnterpriseSmartText radEnterpriseSmartText in label.Childs.Cast<Graphic2D>().Where(text => text is RadEnterpriseSmartText))
                {
                    Clear(radEnterpriseSmartText.StreamName);
                    string xml = CreateXml(radEnterpriseSmartText);

                    if (!WriteStorageToDocument(radEnterpriseSmartText.StreamName, xml))
                    {
                        throw new InvalidOperationException("label data cannot be written");
                    }

                    if (this.GraphicDocument.IsOpen)
                    {
                        GraphicServices.WindowRefresh();
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Reads a stored stream and wraps its XML, together with the stream name, in a new smart
        /// text. Returns null when the name is not stored.
        /// </summary>
        private RadEnterpriseSmartText GetEnterpriseSmartText(string streamName)
        {
            if (IsStreamExists(streamName))
            {
                string xml = ReadFromDocumentStorage(streamName);
                return ParseXmlToEnterpriseTextBox(xml, streamName);
            }
            return null; 
        }

        /// <summary>
        /// Lists the stream names from the file on every call; a null list means nothing is stored.
        /// </summary>
        private bool IsStreamExists(string streamName)
        {
            IEnumerable<string> storedStreamNames = GetStreamNames();
            return (storedStreamNames != null) && (storedStreamNames.Any(s => s == streamName));
        }

        private RadEnterpriseSmartText ParseXmlToEnterpriseTextBox(string xml, string streamName)
        {
            return new RadEnterpriseSmartText(xml, streamName);
        }

        /// <summary>
        /// Picks the XML layout from the text's flags: HasAttributes takes precedence over
        /// HasIndexes, and neither flag gives the single-record layout. The record count comes from
        /// the first property only, so all properties are expected to carry that many values. With
        /// no properties, it returns an empty string, which is then written as the stream's
        /// content.
        /// </summary>
        private static string CreateXml(RadEnterpriseSmartText radEnterpriseSmartText)
        {
            if (radEnterpriseSmartText == null)
            {
                throw new ArgumentNullException("radEnterpriseSmartText");
            }

            EnterpriseLabelProperty labelProperty = radEnterpriseSmartText.LabelProperties
                                                                          .Cast<EnterpriseLabelProperty>()
                                                                          .FirstOrDefault();
            string xml = string.Empty;
            if (labelProperty != null)
            {
                int valuesCount = labelProperty.ValuesCount;
                // These queries are lazy and run inside the builder: attributes is enumerated
                // while building and again while setting values, and values once.
                IEnumerable<string> attributes = radEnterpriseSmartText.LabelProperties
                                                                       .Cast<EnterpriseLabelProperty>()
                                                                       .Select(lp => lp.AttributeName);
                IEnumerable<Collection<string>> values = radEnterpriseSmartText.LabelProperties
                                                                               .Cast<EnterpriseLabelProperty>()
                                                                               .Select(lp => lp.Values);

                if (radEnterpriseSmartText.HasAttributes)
                {
                    xml = DocumentStorageXmlBuilder.BuildXmlMatrix(
                        radEnterpriseSmartText.Structure,
                        valuesCount,
                        attributes,
                        values);
                }
                else if (radEnterpriseSmartText.HasIndexes)
                {
                    xml = DocumentStorageXmlBuilder.BuildXml(
                        radEnterpriseSmartText.Structure,
                        valuesCount,
                        attributes,
                        values);
                }
                else
                {
                    xml = DocumentStorageXmlBuilder.BuildXml(
                        radEnterpriseSmartText.Structure,
                        attributes,
                        values);
                }
            }
            return xml;
        }

        #endregion

        #region IRadDocumentStorage

        /// <summary>
        /// Opens the tagged-text storage for this document's file through the application from
        /// RadServices, reads the named stream of the TAGGED_TXT_DATA group into tagData and
        /// completes the access. Any failure is logged and an empty string is returned, so to
        /// callers a read error looks like an empty stream.
        /// </summary>
        internal string ReadFromDocumentStorage(string streamName)
        {
            try
            {
                Application radApplication = RadServices.GetRadApplication().VisualGraphic;
                radApplication.SetTaggedTxtFileName(this.GraphicDocument.FullFileName);
                string tagData = null;
                radApplication.GetTaggedTxtData(TAGGED_TXT_DATA, streamName, ref tagData);
                radApplication.CompleteTaggedTxt(SAVE_CHANGES);
                return tagData.ToString();
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes the storage to the document.
        /// </summary>
        /// <param name="streamName">Name of the stream.</param>
        /// <param name="xml">The XML to store in the file.</param>
        internal bool WriteStorageToDocument(string streamName, string xml)
        {
            try
            {
                // Writing reaches the application through the document's own Application rather
                // than RadServices, and refreshes the document's tagged text after completing. A
                // failure is logged and reported as false rather than thrown.
                Document radDocument = this.GraphicDocument.VisualGraphic;
                Application radApplication = radDocument.Application.RADApplication;

                radApplication.SetTaggedTxtFileName(this.GraphicDocument.FullFileName);
                radApplication.SetTaggedTxtData(TAGGED_TXT_DATA, streamName, xml);
                radApplication.CompleteTaggedTxt(SAVE_CHANGES);

                radDocument.RefreshTaggedText();
                return true;
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                return false;
            }
        }

        /// <summary>
        /// Converts the listing result to a string array; null means the storage returned no list.
        /// </summary>
        private IEnumerable<string> GetStreamNames()
        {
            object names = GetStreamNamesFromDocumentStorage();
            if (names == null)
            {
                return null;
            }
            var storedStreamNames = ((System.Collections.IEnumerable)names).Cast<object>().Select(x => x.ToString()).ToArray();
            return storedStreamNames;
        }

        /// <summary>
        /// Lists the names in the TAGGED_TXT_DATA group; the count output is not used. Unlike read
        /// and write, failures here are rethrown, so they reach Get, Clear and Update, which log
        /// them again.
        /// </summary>
        private object GetStreamNamesFromDocumentStorage()
        {
            try
            {
                Application radApplication = RadServices.GetRadApplication().VisualGraphic;
                radApplication.SetTaggedTxtFileName(this.GraphicDocument.FullFileName);
                string[] documentStreams=null;
                int count = 0;
                radApplication.GetTaggedTxtStreamNames(TAGGED_TXT_DATA, out count, out documentStreams);
                radApplication.CompleteTaggedTxt(SAVE_CHANGES);
                return documentStreams;
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Sets the stream empty and then removes it, within one access. There is no catch here, so
        /// exceptions go to the calling Clear, which logs and rethrows them.
        /// </summary>
        private void ClearStorageFromDocument(string streamName)
        {
            Application radApplication = RadServices.GetRadApplication().VisualGraphic;

            radApplication.SetTaggedTxtFileName(this.GraphicDocument.FullFileName);
            radApplication.SetTaggedTxtData(TAGGED_TXT_DATA, streamName, "");
            radApplication.RemoveTaggedTxtData(TAGGED_TXT_DATA, streamName);
            radApplication.CompleteTaggedTxt(SAVE_CHANGES);
        }

        #endregion
    }

    /// <summary>
    /// Base for drag previews. The IGraphics overloads reduce hover input to its first item, or
    /// null, and pass it to overridable single-graphic methods, while drawing is left to the helper
    /// given at construction.
    /// </summary>
    internal abstract class AbsDynamicDisplay : IDynamicDisplay
    {
        public abstract void Update(double x, double y, IGraphic hoveredGraphic);

        /// <summary>
        /// Set only by the two-argument constructor; otherwise it stays null.
        /// </summary>
        protected ISymbolDefinition SymbolDefinition { get; set; }
        public IDynamicDisplayHelper DynamicDisplayHelper { get; private set; }
        internal AbsDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper)
        {
            DynamicDisplayHelper = dynamicDisplayHelper;
        }

        internal AbsDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper, ISymbolDefinition symbolDefinition)
        {
            SymbolDefinition = symbolDefinition;
            DynamicDisplayHelper = dynamicDisplayHelper;
        }

        #region IDynamicDisplay

        /// <summary>
        /// Forwards to the abstract Update with the first hovered graphic. A null collection is
        /// passed on as a null graphic, cast to IGraphic so that the single-graphic overload is
        /// chosen rather than this one.
        /// </summary>
        public void Update(double x, double y, IGraphics hoveredGraphics)
        {
            try
            {
                if (hoveredGraphics == null)
                {
                    Update(x, y, (IGraphic)null);
                }
                else
                {
                    Update(x, y, hoveredGraphics.GetItem(0));
                }

            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Forwards Freeze the same way; the single-graphic Freeze does nothing unless a subclass
        /// overrides it.
        /// </summary>
        public void Freeze(double x, double y, IGraphics hoveredGraphics)
        {
            try
            {
                if (hoveredGraphics == null)
                {
                    Freeze(x, y, (IGraphic)null);
                }
                else
                {
                    Freeze(x, y, hoveredGraphics.GetItem(0));
                }

            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        public virtual void Freeze(double x, double y, IGraphic hoveredGraphic)
        {
            //Left empty intentionally, will be overridden.
        }

        /// <summary>
        /// Both state checks allow every hovered graphic unless a subclass overrides them.
        /// </summary>
        public virtual bool InAllowedStateFor(IGraphic hoveredGraphic)
        {
            return true;
        }

        public virtual bool InAllowedStateFor(IGraphics hoveredGraphics)
        {
            return true;
        }

        public void Show()
        {
            try
            {
                DynamicDisplayHelper.Display();
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }

        /// <summary>
        /// Terminates the helper's display first and disposes the helper afterwards; the property
        /// still refers to the disposed helper.
        /// </summary>
        public void Quit()
        {
            try
            {
                DynamicDisplayHelper.TerminateDynamicDisplay();
                DynamicDisplayHelper.Dispose();
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }
        #endregion
    }

    /// <summary>
    /// Label drag preview: each update stretches the preview to the cursor with no graphic to
    /// connect to, then moves it there with grid snapping on, ignoring the hovered graphic. It uses
    /// the one-argument base constructor, so SymbolDefinition stays null.
    /// </summary>
    internal class LabelRepositioningDynamicDisplay : AbsDynamicDisplay
    {
        internal LabelRepositioningDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper)
            : base(dynamicDisplayHelper)
        { }

        public override void Update(double x, double y, IGraphic hoveredGraphic)
        {
            try
            {
                DynamicDisplayHelper.StretchTo(x, y, null);
                DynamicDisplayHelper.Move(x, y, true);
            }
            catch (Exception exp)
            {
                Logger.Log(exp);
                throw;
            }
        }
    }

    /// <summary>
    /// Only declares the IDynamicDisplayHelper and IDisposable members, so every preview helper
    /// must implement each of them, including the Dispose that AbsDynamicDisplay.Quit calls.
    /// </summary>
    internal abstract class AbsDynamicDisplayHelper: IDynamicDisplayHelper, IDisposable
    {
        #region IDynamicDisplayHelper Members

        public abstract IList<IVertexPoint> Vertices { get; }
        public abstract void Init();
        public abstract void Init(IGraphic graphic);
        public abstract void Init(ISymbolDefinition symbolDefinition);
        public abstract void Add(double x, double y, IndicatorType indicatorType);
        public abstract void Add(double x, double y, IndicatorType indicatorType, BitmapJustification justification);
        public abstract void Add(double X, double Y, double Angle, string Text, string FontName, double Size, bool IsBold, bool IsItalic, bool IsUnderlined, System.Drawing.Color Color, HorizontalJustification HorizontalJustification, VerticalJustification VerticalJustification);
        public abstract void Add(double X, double Y, string Text, System.Drawing.Color Color);
        public abstract void Add(double x, double y, TransientGeometryType geometryType);
        public abstract void AddConnectPoint(double x, double y, IGraphic hoveredGraphic);
        public abstract void Move(double x, double y);
        public abstract void Move(double x, double y, bool gridSnap);
        public abstract void Move(double x, double y, IGraphic hoveredGraphic);
        public abstract void Rotate(double angle, double x, double y);
        public abstract void Rotate(double angle, double x, double y, bool undoLastRotation, bool forceRotation);
        public abstract void Mirror(double x, double y);
        public abstract void StretchTo(double x, double y, IGraphic graphicToConnectTo);
        public abstract void FixVertices(double x, double y, IGraphic hoveredGraphic);
        public abstract void Reset(double x, double y);
        public abstract void Display();
        public abstract void Clear();
        public abstract void TerminateDynamicDisplay();
        public abstract void Dispose();
        #endregion
    }
}
