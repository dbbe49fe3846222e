/*
 * Loads a rowset XML lookup table and answers questions about it: its column definitions
 * (s:AttributeType), its data rows (z:row) and the MapEntry elements that link a column to a
 * driven symbol parameter ("P") or attribute ("A"). The XmlDocument and each node list are loaded
 * on first use and cached in fields, so Initialize must set the file path before any getter runs.
 * UpdateSymbolWithLookupTableValue uses the pieces in order: GetKeys finds the key column,
 * GetKeyIndex finds its position, GetRows supplies the row whose key matches, and GetColumnName
 * with GetDriven sends each cell to a parameter or attribute. Most methods catch their own
 * exceptions, pass them to Logger.HandleRADError and go on with whatever result they had built so
 * far.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Valnovex.RAD2D.Components.DataServer;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SmartLabel;

namespace Valnovex.RAD2D.Components.DataServer
{
    /// <summary>
    /// Holds one lookup table per instance. The cached document, node lists, key index and DataSet
    /// are state shared by all methods. Within this class only Initialize resets keyIndex, and no
    /// method clears the cached document or node lists.
    /// </summary>
    public class CXMLDataServer : RADObject
    {
        const string Str_Name = "name";
        /// <summary>
        /// Compared with the graphic's dynamic Type to decide whether its symbol must be fetched
        /// through MGraphics.GetSymbolOutput.
        /// </summary>
        const int SmartLabelElementType = -694205729;
        /// <summary>
        /// Set by Initialize and passed to the registry save after each lookup-table update.
        /// </summary>
        string progId;

        string xmlFile;
        /// <summary>
        /// Loaded once from xmlFile with XmlResolver set to null, so external references are not
        /// resolved; the three node lists below are live views over this document.
        /// </summary>
        XmlDocument xmlDocument;
        XmlNodeList mapNodeList;
        XmlNodeList rowNodeList;
        XmlNodeList columnNodeList;

        /// <summary>
        /// Position of the key column among the s:AttributeType nodes, also used as a position in
        /// each row's attributes; -1 means it has not been resolved or no column matched.
        /// </summary>
        int keyIndex;
        /// <summary>
        /// Null until GetDataTable runs; Terminate clears it.
        /// </summary>
        DataSet ds;

        public CXMLDataServer()
        {
            // The logging flag is read once here, so each method checks a field instead of asking
            // the logger again.
            m_bIsLogging = m_log.IsLogging();
        }

        /// <summary>
        /// Must run before the other methods, because it records the file path and progId and loads
        /// the document that the getters query.
        /// </summary>
        public void Initialize(string xmlFile, string progID)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.Initialize", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_ALL);
                m_log.LogParameter(CRADLog.INPUT, "System.String", xmlFile);
                m_log.LogParameter(CRADLog.INPUT, "System.String", progID);
            }
            try
            {
                // Reset before validation, so the key column is looked up again after every
                // Initialize, even one that fails.
                keyIndex = -1;
                // These exceptions do not reach the caller: the catch below logs them, and progId
                // and the file path keep their earlier values.
                if (string.IsNullOrWhiteSpace(xmlFile))
                    throw new ArgumentNullException(string.Concat("XmlFile path should not be null.", m_log));

                if (string.IsNullOrWhiteSpace(progID))
                    throw new ArgumentNullException(string.Concat("Application progID should not be null.", m_log));

                this.progId = progID;
                this.XMLFile = xmlFile;

                // Loads only when no document is cached, so a later Initialize with another path
                // changes XMLFile but keeps the earlier document and node lists.
                if (xmlDocument == null)
                {
                    xmlDocument = new XmlDocument();
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(xmlFile);
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.Initialize");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CXMLDataServer.Initialize");
            }
        }

        /// <summary>
        /// Xml file content property
        /// </summary>
        public string XMLFile
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CXMLDataServer.XMLFile", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_AREA);
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter(CRADLog.OUTPUT, "System.String", xmlFile);
                    m_log.LogFunctionEnd("CXMLDataServer.XMLFile");
                }
                return xmlFile;
            }
            private set { xmlFile = value; }
        }

        /// <summary>
        /// Releases only the DataSet rows; the document and node lists stay cached for reuse.
        /// </summary>
        public void Terminate()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.Terminate", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_AREA);
            }

            try
            {
                // DataSet.Clear removes the rows of every table but keeps the DataSet and its
                // tables.
                if (ds != null)
                    ds.Clear();
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.Terminate");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CXMLDataServer.Terminate");
            }
        }

        // Provides the Xml nodes of s:AttributeType from the xml document
        public XmlNodeList GetColumns()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.GetColumns", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_AREA);
            }

            XmlNodeList retValue = null;

            try
            {
                // GetElementsByTagName matches the qualified name, so the file must use the s:
                // prefix exactly; the live list is cached for later calls.
                if (columnNodeList == null)
                {
                    // Loads here if Initialize never loaded the document, using whatever xmlFile
                    // holds at that moment.
                    if (xmlDocument == null)
                    {
                        xmlDocument = new XmlDocument();
                        xmlDocument.XmlResolver = null;
                        xmlDocument.Load(xmlFile);
                    }
                    columnNodeList = xmlDocument.GetElementsByTagName("s:AttributeType");
                }
                retValue = columnNodeList;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.GetColumns");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter(CRADLog.OUTPUT, retValue);
                m_log.LogFunctionEnd("CXMLDataServer.GetColumns");
            }
            return retValue;
        }

        //Provides the Xml nodes of z:row
        public XmlNodeList GetRows()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.GetRows", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_AREA);
            }

            XmlNodeList retValue = null;

            try
            {
                if (rowNodeList == null)
                {
                    if (xmlDocument == null)
                    {
                        xmlDocument = new XmlDocument();
                        xmlDocument.XmlResolver = null;
                        xmlDocument.Load(xmlFile);
                    }
                    // Matches the qualified name z:row, so rows under any other prefix are not
                    // found.
                    rowNodeList = xmlDocument.GetElementsByTagName("z:row");
                }
                retValue = rowNodeList;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.GetRows");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter(CRADLog.OUTPUT, retValue);
                m_log.LogFunctionEnd("CXMLDataServer.GetRows");
            }
            return retValue;
        }

        //Provides the Xml nodes of MapEntry
        public XmlNodeList GetMap()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.GetMap", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_AREA);
            }

            XmlNodeList retValue = null;

            try
            {
                if (mapNodeList == null)
                {
                    if (xmlDocument == null)
                    {
                        xmlDocument = new XmlDocument();
                        xmlDocument.XmlResolver = null;
                        xmlDocument.Load(xmlFile);
                    }
                    // Every MapEntry element in the document, in document order; GetKeys and
                    // GetDriven scan this list.
                    mapNodeList = xmlDocument.GetElementsByTagName("MapEntry");
                }
                retValue = mapNodeList;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.GetMap");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter(CRADLog.OUTPUT, retValue);
                m_log.LogFunctionEnd("CXMLDataServer.GetMap");
            }
            return retValue;
        }

        /// <summary>
        /// Re-reads the file from disk instead of using the cached XmlDocument, and returns the
        /// first table the DataSet infers.
        /// </summary>
        public DataTable GetDataTable()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.GetDataTable", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_AREA);
            }

            XDocument xmlDoc = null;
            XElement xElementRoot = null;
            string xElementString = null;

            XNamespace rsNS = "urn:schemas-microsoft-com:rowset";
            XNamespace rsSchemaNS = "#RowsetSchema";

            // Each call replaces the previous DataSet, so Terminate only clears the latest one.
            ds = new DataSet();

            try
            {
                // DTDs are parsed but no resolver is set, and whitespace is dropped so the rebuilt
                // XML holds only elements.
                XmlReaderSettings readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null, IgnoreWhitespace = true };
                using (XmlReader xmlReader = XmlReader.Create(xmlFile, readerSettings))
                {
                    xmlDoc = XDocument.Load(xmlReader);
                }
                // Takes the row elements in the #RowsetSchema namespace that sit under rowset data
                // elements; the namespaces are named directly because LINQ to XML matches by
                // namespace, not by prefix.
                var data = xmlDoc.Descendants(rsNS + "data")
                                 .Elements(rsSchemaNS + "row");
                // Wrapping the rows in one Root element lets DataSet.ReadXml infer a table named
                // after the row element, with each XML attribute becoming a column.
                xElementRoot = new XElement("Root", data);
                xElementString = xElementRoot.ToString();
                using (System.IO.StringReader reader = new StringReader(xElementString))
                {
                    ds.ReadXml(reader);
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.GetDataTable");
            }
            if (ds.Tables.Count == 0)
                ds.Tables.Add(new DataTable());
            if (m_bIsLogging)
            {
                m_log.LogParameter(CRADLog.OUTPUT, ds.Tables[0]);
                m_log.LogFunctionEnd("CXMLDataServer.GetDataTable");
            }
            return ds.Tables[0];
        }

        // Returns Att:key (key/mandatory) index for a given key
        public int GetKeyIndex(string keyColumn)
        {

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.GetKeyIndex", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_AREA);
                m_log.LogParameter(CRADLog.INPUT, "System.String", keyColumn);
            }

            XmlNodeList columnNodeList;
            XmlAttribute xmlKeyAttribute;
            int i;
            int keyColumnIndex;

            try
            {
                // The search runs only while keyIndex is -1; once a match is cached, later calls
                // return it whatever keyColumn they pass.
                if (keyIndex == -1)
                {
                    columnNodeList = this.GetColumns();
                    i = 0;
                    keyColumnIndex = -1;

                    xmlKeyAttribute = null;
                    // Positions count every column node in document order, starting at 0.
                    foreach (XmlNode xmlColumnNode in columnNodeList)
                    {
                        xmlKeyAttribute = (XmlAttribute)xmlColumnNode.Attributes.GetNamedItem(CXMLDataServer.Str_Name);

                        // Compares with the column's name attribute. A column with no name
                        // attribute makes Value throw, and the catch logs it while keyIndex keeps
                        // its value.
                        if (xmlKeyAttribute.Value == keyColumn)
                        {
                            keyColumnIndex = i;
                            break;
                        }
                        i++;
                    }
                    // With columns Size, Width, Height and keyColumn "Width" this stores 1; with
                    // no match it stores -1, so the next call searches again.
                    keyIndex = keyColumnIndex;
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.GetKeyIndex");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter(CRADLog.OUTPUT, "System.Int32", keyIndex.ToString());
                m_log.LogFunctionEnd("CXMLDataServer.GetKeyIndex");
            }
            return keyIndex;
        }

        /// <summary>
        /// Returns the name attribute of the column at a zero-based position, the reverse of
        /// GetKeyIndex.
        /// </summary>
        public string GetColumnName(int index)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.GetColumnName", this, (int)logger.RADLog.TIMING_LEVEL.TIMING_AREA);
                m_log.LogParameter(CRADLog.INPUT, "System.Int32", index.ToString());
            }

            string retValue = null;
            XmlNodeList xmlColumnNodeList = null;
            XmlNode xmlColumnNode = null;
            XmlAttribute xmlColumnTypeNumberAttribute = null;

            try
            {
                xmlColumnNodeList = GetColumns();
                // XmlNodeList returns null for an out-of-range index, so a bad index ends in the
                // catch and the method returns null.
                xmlColumnNode = xmlColumnNodeList[index];

                if (xmlColumnTypeNumberAttribute == null)
                    xmlColumnTypeNumberAttribute = (XmlAttribute)xmlColumnNode.Attributes.GetNamedItem(CXMLDataServer.Str_Name);
                retValue = xmlColumnTypeNumberAttribute.Value;
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.GetColumnName");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter(CRADLog.OUTPUT, "System.String", retValue);
                m_log.LogFunctionEnd("CXMLDataServer.GetColumnName");
            }
            return retValue;
        }

        // Gets Att:key (key/mandatory) column name and Att:Driven and Parm:Driven (mandatory/name) attribute name and parameter name
        public void GetKeys(ref string keyColumn, ref string drivenAttribute, ref string drivenParameter)
        {
            if(m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.GetKeys", this, 3);
                m_log.LogParameter(CRADLog.INPUT, "System.String", keyColumn);
                m_log.LogParameter(CRADLog.INPUT, "System.String", drivenAttribute);
                m_log.LogParameter(CRADLog.INPUT, "System.String", drivenParameter);
            }

            XmlNodeList mapNodeList = null;
            string columnName = null;
            string drivenName = null;
            string drivenType = null;
            bool iskey = false;
            // The outputs are cleared first, so callers get null for anything the map does not
            // define.
            keyColumn = null;
            drivenAttribute = null;
            drivenParameter = null;
            try
            {
                mapNodeList = this.GetMap();

                // MapEntry nodes are read in document order, and the first keyed entry wins.
                foreach (XmlNode mapNode in mapNodeList)
                {
                    // Only the key flag is reset for each entry; columnName, drivenName and
                    // drivenType keep earlier entries' values when an entry lacks those
                    // attributes.
                    iskey = false;

                    //We look at each att in the XML node
                    foreach (XmlAttribute myXmlAtt in mapNode.Attributes)
                    {
                        if (myXmlAtt.Name == "columnName")
                        {
                            columnName = myXmlAtt.Value;
                        }
                        else if (myXmlAtt.Name == "drivenName")
                        {
                            drivenName = myXmlAtt.Value;
                        }
                        else if (myXmlAtt.Name == "drivenType")
                        {
                            drivenType = myXmlAtt.Value;
                        }
                        else if (myXmlAtt.Name == "Key")
                        {
                            // A Key attribute marks the entry whatever its value.
                            iskey = true;
                        }
                    }

                    //On attributes we have reached the Key situation
                    if (iskey == true)
                    {
                        // Example: MapEntry columnName="Size" drivenName="D" drivenType="P"
                        // Key="1" gives keyColumn Size and drivenParameter D. Type "A" fills
                        // drivenAttribute instead, and any other type sets only the key column.
                        keyColumn = columnName;
                        if (drivenType == "A")
                        {
                            drivenAttribute = drivenName;
                            break;
                        }
                        else if (drivenType == "P")
                        {
                            drivenParameter = drivenName;
                            break;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.GetKeys");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CXMLDataServer.GetKeys");
            }
        }

        //Get driven att (driven/mandatory) and driven parm (mandatory/name) attribute name and parameter name
        public void GetDriven(string requestedColumn, ref string drivenAttribute, ref string drivenParameter)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.GetDriven", this, 3);
                m_log.LogParameter(CRADLog.INPUT, "System.String", requestedColumn);
                m_log.LogParameter(CRADLog.INPUT, "System.String", drivenAttribute);
                m_log.LogParameter(CRADLog.INPUT, "System.String", drivenParameter);
            }

            XmlNodeList mapNodeList = null;
            string columnName = null;
            string drivenName = null;
            string drivenType = null;

            // Cleared first, so a column with no map entry yields two nulls and the caller skips
            // that cell.
            drivenAttribute = null;
            drivenParameter = null;

            try
            {
                mapNodeList = this.GetMap();

                foreach (XmlNode mapNode in mapNodeList)
                {

                    //We look at each att in the XML node
                    foreach (XmlAttribute myXmlAtt in mapNode.Attributes)
                    {
                        if (myXmlAtt.Name == "columnName")
                        {
                            columnName = myXmlAtt.Value;
                        }
                        else if (myXmlAtt.Name == "drivenName")
                        {
                            drivenName = myXmlAtt.Value;
                        }
                        else if (myXmlAtt.Name == "drivenType")
                        {
                            drivenType = myXmlAtt.Value;
                        }
                    }

                    //On attributes we have reached the driven situation
                    if (columnName == requestedColumn)
                    {
                        if (drivenType == "A")
                        {
                            drivenAttribute = drivenName;
                            break;
                        }
                        else if (drivenType == "P")
                        {
                            drivenParameter = drivenName;
                            break;
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.GetDriven");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CXMLDataServer.GetDriven");
            }
        }

        /// <summary>
        /// Finds the z:row whose key column equals keyValue and writes each of its cells into the
        /// mapped symbol parameter or standard attribute, then saves the choice. Nothing happens
        /// when app or objGraphic is null. A key with no matching row changes no values, but the
        /// method still saves to the registry.
        /// </summary>
        public void UpdateSymbolWithLookupTableValue(string keyValue, object objGraphic, Application app)
        {
            AttributeSet standardAtts = null;

            // variable to hold the custom attribute keys
            string keyColumn = null;

            //driven attribute name and parameter name keys
            string drivenAttribute = null;
            string drivenParameter = null;
            int myIntCount;
            string strIntPart;
            string strDecPart;
            string valToSet;
            string findDecimalSeparator;

            //Method Start Log
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CXMLDataServer.UpdateSymbolWithLookupTableValue", this, 3);
                m_log.LogParameter(CRADLog.INPUT, "System.String", keyValue);

                if (objGraphic != null)
                    m_log.LogParameter("In", objGraphic.ToString());
                if (app != null)
                    m_log.LogParameter("In", app.ToString());
            }

            //Variables to hold Xml data
            XmlNodeList xmlRowNodeList = null;
            XmlAttribute xmlRowKeyAttribute = null;

            //reference to the symbol
            Symbol2d noteSymbolOutput = null;

            try
            {
                if (app == null || objGraphic == null)
                {
                    return;
                }

                //added to get the underlying symbol2d object if a smart label is selected
                if ((int)((dynamic)objGraphic).Type == SmartLabelElementType)
                    noteSymbolOutput = MGraphics.GetSymbolOutput(objGraphic);
                else
                    noteSymbolOutput = (Symbol2d)objGraphic;


                try
                {
                    // A symbol without the standard attribute set throws here. The empty catch
                    // leaves standardAtts null, so parameter-driven cells still work.
                    standardAtts = ((RadObjectEX)(noteSymbolOutput)).AttributeSets[Constnts.STR_StandardAttributeSet];
                }
                catch
                {
                }

                // GetKeys must run first because its keyColumn feeds GetKeyIndex; GetDriven
                // overwrites its driven outputs cell by cell below.
                this.GetKeys(ref keyColumn, ref drivenAttribute, ref drivenParameter);

                keyIndex = this.GetKeyIndex(keyColumn);

                //Find the row from the xml data
                xmlRowNodeList = this.GetRows();

                #region Looking for driven values

                myIntCount = 0;
                strIntPart = null;
                strDecPart = null;
                valToSet = string.Empty;

                foreach (XmlNode xmlRowNode in xmlRowNodeList)
                {
                    // The key cell is found by the key column's name, so a row that omits
                    // attributes still matches correctly. The comparison is exact and case-sensitive.
                    xmlRowKeyAttribute = xmlRowNode.Attributes[keyColumn];
                    if (xmlRowKeyAttribute != null && xmlRowKeyAttribute.Value == keyValue)
                    {
                        //We need to set all parameters from the row that we have found
                        foreach (var xmlAttribute in xmlRowNode.Attributes)
                        {
                            XmlAttribute xmlRowColAttribute = (XmlAttribute)xmlAttribute;
                            // The column name comes from the attribute's own name, not from the
                            // cell's position.
                            string stringColumnName = xmlRowColAttribute.Name;
                            this.GetDriven(stringColumnName, ref drivenAttribute, ref drivenParameter);

                            //if driven parameter is not null or empty, set the value
                            if (!string.IsNullOrEmpty(drivenParameter))
                            {
                                foreach (Symbol2dParameter objParameter in noteSymbolOutput.Symbol2dParameters)
                                {
                                    if (objParameter.Name == drivenParameter)
                                    {
                                        findDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                                        // Rewrites a "." decimal point into the current culture's
                                        // separator before ParseUnit. With "," as separator,
                                        // "12.5" gives index 2, integer part "12" and decimal part
                                        // Substring(3) = "5", so "12,5". A value with no "." or
                                        // starting with "." is passed unchanged.
                                        myIntCount = xmlRowColAttribute.Value.IndexOf(".");
                                        valToSet = xmlRowColAttribute.Value;
                                        if (myIntCount > 0)
                                        {
                                            strIntPart = xmlRowColAttribute.Value.Substring(0, myIntCount);
                                            strDecPart = xmlRowColAttribute.Value.Substring(xmlRowColAttribute.Value.Length - (xmlRowColAttribute.Value.Length - myIntCount - 1));
                                            valToSet = strIntPart + findDecimalSeparator + strDecPart;
                                        }
                                        // ParseUnit reads the text in the parameter's units type.
                                        // Only the first parameter with the matching name is set.
                                        objParameter.Value = app.ActiveDocument.ParseUnit(objParameter.UnitsType, valToSet);
                                        break;
                                    }
                                }
                                // A parameter-driven cell skips the attribute branch.
                                continue;
                            }

                            //if driven attribute name is not null or empty, look for the attribute and set the value
                            if (!(string.IsNullOrWhiteSpace(drivenAttribute)))
                            {

                                // With no standard attribute set, attribute-driven cells are
                                // skipped and the remaining cells are still processed.
                                if (standardAtts == null)
                                    continue;

                                foreach (Attribute attribute in standardAtts)
                                {
                                    if (attribute.Name == drivenAttribute)
                                    {
                                        // The attribute gets the raw text, with no
                                        // decimal-separator rewrite.
                                        attribute.SetValue(xmlRowColAttribute.Value);
                                        break;
                                    }
                                }
                            }
                        }
                        //found the row, hence break
                        break;
                    }
                }
                #endregion

                //Update the graphics before saving it to the registry (for persistence) 
                if ((int)((dynamic)objGraphic).Type == SmartLabelElementType)
                    ((Valnovex.RAD2D.Components.SmartLabel.SmartLabel)objGraphic).UpdateGraphics();

                // drivenAttribute and drivenParameter hold what the last GetDriven call set for
                // the matched row, or the GetKeys result when no row matched.
                CRegistryUtilities.SaveLookupTableDataToRegistry(drivenAttribute, drivenParameter, keyValue, this.progId);
            }
            catch (Exception ex)
            {
                Logger.HandleRADError(ex, "Error in CXMLDataServer.UpdateSymbolWithLookupTableValue");
            }
            finally
            {
                // Runs even after an exception or an early return, so the parameters are
                // recalculated whenever the symbol was resolved and has any parameters; the
                // collection is disposed afterwards.
                if (noteSymbolOutput != null)
                {
                    using (var symbol2dParameters2 = noteSymbolOutput.Symbol2dParameters)
                    {
                        if (symbol2dParameters2.Count > 0)
                        {
                            symbol2dParameters2.Calculate();
                        }
                    }
                }
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CXMLDataServer.UpdateSymbolWithLookupTableValue");
            }
        }

    }
}
