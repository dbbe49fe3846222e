/*
 * Reads one XSD file and walks its element tree to a fixed depth, recording three things: a
 * collection of short field paths, a dictionary from field or attribute name to its
 * slash-separated full path, and a dictionary from third-level element name to its maxOccurs.
 * InitWithSchemaEx stores the caller's names and file path and then runs GetMySchemas, which fills
 * all three. The getters only hand back what that call stored, so they must come after it.
 * GetUnboundedPath later uses the maxOccurs dictionary to tell whether a short path points into a
 * repeating element. Errors go to the shared error handler and are not thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Schema;
using System.Windows.Forms;


namespace Valnovex.RAD2D.Components.PlaceLabel
{
    /// <summary>
    /// This class acts as a helper class for initializing and getting field informations from Schema.
    /// This provides functions to initialize with the schema and retrieves the related information and fields.
    /// </summary>
    class clsGetSchemaPaths
    {
        /// <summary>
        /// Name space tag of schema
        /// </summary>
        private string m_strSchemaLabelName = null;

        /// <summary>
        /// Schema file path.
        /// </summary>
        private string m_strSchemaFile = null;

        /// <summary>
        /// Mapping stream name in connection string format
        /// </summary>
        private string m_strStreamName = null;

        /// <summary>
        /// XML string of mapping data path
        /// </summary>
        private string m_strDefXMLData = null;

        /// <summary>
        /// Collection of data paths from Schema.
        /// </summary>
        private Collection<string> m_oAllPaths = null;

        /// <summary>
        /// This dictionary maps the full paths with the maxOccurs values.
        /// </summary>
        private Dictionary<string, decimal> m_DicMaxOccurs = null;

        /// <summary>
        /// This dictionary maps all the field names with corresponding full names.
        /// </summary>
        private Dictionary<string, string> m_DicFullPaths = null;     

        /// <summary>
        /// This member stores the full names of all the fields.
        /// </summary>
        private Collection<string> m_FullPaths = null;


        /// <summary>
        /// Keeps track of Logging status
        /// </summary>
        private bool m_bIsLogging = false;

        /// <summary>
        /// Parameterless constructor of clsGetSchemaPaths
        /// </summary>
        public clsGetSchemaPaths()
        {
            // The logging flag is read once per instance.
            m_bIsLogging = ErrorLogger.Logger.m_log.IsLogging();
            m_oAllPaths = new Collection<string>();
            m_FullPaths = new Collection<string>();
            // The two dictionaries are created only here, and cleared on each InitWithSchemaEx
            // before GetMySchemas fills them, as m_oAllPaths is replaced there.
            m_DicMaxOccurs = new Dictionary<string, decimal>();
            m_DicFullPaths = new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets the schema label name
        /// </summary>
        /// <returns>Schema label name</returns>
        public string GetSchemaLabel()
        {
            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.GetSchemaLabel", null , 1);
            }

            string strSchemaLabel = null;

            try
            {
                // Holds the namespace tag stored by InitWithSchemaEx, and is null before the first
                // call.
                strSchemaLabel = this.m_strSchemaLabelName;
            }
            catch (Exception e)
            {
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsGetSchemaPaths.GetSchemaLabel" );
            }

            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogParameter("Out", strSchemaLabel );
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.GetSchemaLabel");
            }

            return this.m_strSchemaLabelName;
        }

        /// <summary>
        /// This function initializes the schema with the name space added and path of the schema.
        /// </summary>
        /// <param name="strNameSpace">Label parameter tag of schema</param>
        /// <param name="strPathToXsd">Absolute path of schema file</param>
        /// <param name="strStreamName">Mapping stream name in connection string format</param>
        /// <param name="bCreateDefXMLStream">Enables the creation of mapping XML stream or not</param>
        /// <returns>Always 0</returns>

        public int InitWithSchemaEx(string strNameSpace, string strPathToXsd, string strStreamName, bool bCreateDefXMLStream)
        {
            int iRetVal = -1;
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.InitWithSchemaEx", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("In", strNameSpace);
                ErrorLogger.Logger.m_log.LogParameter("In", strPathToXsd);
                ErrorLogger.Logger.m_log.LogParameter("In", strStreamName);
                ErrorLogger.Logger.m_log.LogParameter("In", bCreateDefXMLStream);
            }
            try
            {
                // The names are stored before the schema is read, so the getters return them even
                // if reading the schema fails.
                this.m_strSchemaFile = strPathToXsd;
                this.m_strSchemaLabelName = strNameSpace;
                this.m_strStreamName = strStreamName;
                // The mapping XML string is set to empty here and no other method in this class
                // writes it, so GetDefXMLData returns an empty string after init and null before
                // it.
                this.m_strDefXMLData = "";
                this.m_DicMaxOccurs.Clear();
                this.m_DicFullPaths.Clear();

                // GetMySchemas handles its own errors and returns whatever paths it gathered, so
                // an unreadable or partly usable schema still reaches iRetVal = 0 here.
                this.m_oAllPaths = GetMySchemas(strPathToXsd);
                iRetVal = 0 ;
            }
            catch (Exception e)
            {
                iRetVal = -1;
                ErrorLogger.Logger.HandleRADError(e, "Error in clsGetSchemaPaths.InitWithSchemaEx" );
            }


            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", iRetVal);
                ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.InitWithSchemaEx");
            }
            // The caller gets 0 on every path; iRetVal only reaches the Out log entry.
            return 0;
        }

        /// <summary>
        /// This function returns all the data paths
        /// </summary>
        /// <returns>Collection of data paths (string)</returns>
        internal Collection<string> GetPaths()
        {
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.GetPaths", null, 1);
            }


            Collection<string> PathCollection = new Collection<string>();

            try
            {
                // Hands back the stored collection itself, so callers share it and any change they
                // make alters this object's paths; before InitWithSchemaEx it is the empty
                // collection from the constructor.
                PathCollection = this.m_oAllPaths;
            }
            catch (Exception e)
            {
                ErrorLogger.Logger.HandleRADError(e, "Error in clsGetSchemaPaths.GetPaths");
            }


            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.GetPaths");
            }

            return PathCollection;
        }


        /// <summary>
        /// This function returns the stream name in connection string format
        /// </summary>
        /// <returns>Stream name in connection string format</returns>
        internal string GetStreamName()
        {
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.GetStreamName", null, 1);
            }


            string strStreamName = null;

            try
            {
                strStreamName = this.m_strStreamName;
            }
            catch (Exception e)
            {
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsGetSchemaPaths.GetStreamName" );
            }

            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogParameter("Out", strStreamName);
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.GetStreamName");
            }

            return strStreamName;
        }

        /// <summary>
        /// This function returns the mapping XML stream
        /// </summary>
        /// <returns>XML mapping data stream</returns>
        public string GetDefXMLData()
        {
            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.GetDefXMLData", null, 1);
            }

            string strDefXmlData = null;

            try
            {
                strDefXmlData = this.m_strDefXMLData;
            }
            catch (Exception e)
            {
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsGetSchemaPaths.GetDefXMLData" );
            }

            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogParameter("Out", strDefXmlData);
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.GetDefXMLData");
            }

            return strDefXmlData;
        }

        /// <summary>
        /// This function returns the Schema file path.
        /// </summary>
        /// <returns>Schema file</returns>
        public string GetSchemaFile()
        {
            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.GetSchemaFile", null, 1);
            }


            string strSchemaFile = null;

            try
            {
                strSchemaFile = this.m_strSchemaFile;
            }
            catch (Exception e)
            {
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsGetSchemaPaths.GetSchemaFile" );
            }

            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogParameter("Out", strSchemaFile);
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.GetSchemaFile");
            }

            return strSchemaFile;
        }

        /// <summary>
        /// This function returns the path of the fields if it is unbounded.
        /// </summary>
        /// <param name="strField">Input field  path from Schema.</param>
        /// <param name="bMultipleEntries">Boolean to determine whether output has unbounded nodes.</param>
        /// <returns>This function returns the path of the fields which are unbounded (contacts). </returns>
        internal string GetUnboundedPath(ref string strField, ref bool bMultipleEntries)
        {
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.GetUnboundedPath", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("In", strField);
                ErrorLogger.Logger.m_log.LogParameter("In", bMultipleEntries);
            }

            string strUnbounded = null;
            bMultipleEntries = false;
            string strField2 = null;

            try
            {
                strField2 = strField;
                Boolean bFound = false;
                int intMarker = 0;

                // Only the part before the first backslash is looked up, because GetMySchemas
                // builds attribute paths as element\attribute; for "Contact\Phone" the key is
                // "Contact". A path with no backslash, or one that starts with a backslash
                // (IndexOf returns 0), is looked up whole.
                intMarker = strField2.IndexOf("\\");
                if (intMarker > 0)
                {
                    strField2 = strField2.Substring(0, intMarker);
                }

                // Only third-level elements have maxOccurs entries, so any other name leaves
                // bMultipleEntries false and the result null.
                if (m_DicMaxOccurs.ContainsKey (strField2))
                {
                    // A maxOccurs counts as repeating when it is greater than one. maxOccurs 1
                    // does not count. Unbounded is stored by the schema library as
                    // decimal.MaxValue, which passes, as does any bound of 2 or more.
                    if (m_DicMaxOccurs[strField2] > 1)
                    {
                        bFound = true;
                        // On a match the whole input path is returned, including the part after
                        // the backslash, not just the element name.
                        strUnbounded = strField;
                    }
                }
                
                bMultipleEntries = bFound;
            }
            catch (Exception e)
            {
                ErrorLogger.Logger.HandleRADError(e, "Error in clsGetSchemaPaths.GetUnboundedPath");
            }

            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogParameter("Out", strField);
                ErrorLogger.Logger.m_log.LogParameter("Out", bMultipleEntries);
                ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.GetUnboundedPath");
            }

            return strUnbounded;
        }

   
        /// <summary>
        /// This function returns the full paths of all the fields
        /// </summary>
        /// <returns>All full paths of fields</returns>
        internal Dictionary<string, string> GetFullPathsEx()
        {
            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.GetFullPathsEx", null, 1);
            }

            Dictionary<string, string> Paths = new Dictionary<string, string>();

            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.GetFullPathsEx");
            }

            // Returns the internal dictionary itself and not a copy, so it holds entries only
            // after InitWithSchemaEx, and changes made by the caller alter this object's map.
            return (this.m_DicFullPaths);
        }


        /// <summary>
        /// This function reads the schema and maps all the paths. The  fully qualified names are stored.
        /// A maxoccurs collection is maintained which maps the full names of the fields and the corresponding
        /// maxoccurs.
        /// </summary>
        /// <param name="strPathToXsd">Absolute path of the schema file.</param>
        /// <returns>This function returns all the paths as a collection (string).</returns>
        private Collection<string> GetMySchemas(string strPathToXsd)
        {
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("clsGetSchemaPaths.GetMySchemas", null, 1);
                ErrorLogger.Logger.m_log.LogParameter("In", strPathToXsd);
            }
            

            Collection<string> _oPathCollection = new Collection<string>(); 
            
            try
            {
                string strCurrentPath,strCurrentPathFNI,strCurrentPathSC;
                strCurrentPath = strCurrentPathFNI = strCurrentPathSC = null;

                XmlSchemaSet schemaSet = new XmlSchemaSet();
                XmlSchema mainSchema = schemaSet.Add(null, strPathToXsd);
                // Compile resolves the schema so that AttributeUses on complex types is filled; on
                // an uncompiled schema that collection stays empty.
                schemaSet.Compile();   
                // Get the compiled schema as an XmlSchema object (needed below)
                XmlSchema xmlSchema = null;
                // When the set holds more than one schema, such as ones brought in by imports,
                // only the one read from strPathToXsd is walked.
                foreach (XmlSchema s in schemaSet.Schemas())
                {
                    if (s == mainSchema)
                    {
                        xmlSchema = s;
                    }
                }

                // An empty set throws here; the catch below logs it and the empty collection is
                // returned.
                if (xmlSchema == null)
                {
                    throw new ArgumentNullException("xmlSchema object is Null.");
                }

                // Only top-level items are examined, and only top-level elements with an inline
                // type below them contribute paths.
                foreach (object obj in xmlSchema.Items)
                {
                    XmlSchemaElement element = obj as XmlSchemaElement;
                    XmlSchemaComplexType complexType = obj as XmlSchemaComplexType;

                    if (element != null)
                    {

                        string strTempPath = null;

                        strCurrentPath = null;
                        // strCurrentPath holds the slash form used for full paths, e.g. /Label,
                        // while strTempPath holds the backslash form used for short paths.
                        strCurrentPath = "/" + element.Name;
                        strTempPath = element.Name;


                        // Attributes for level 1 elements 
                        XmlSchemaType LevelOneType = element.SchemaType;
                        // SchemaType is the inline (anonymous) type only; an element that refers
                        // to a named type by type= has no SchemaType here and adds nothing at this
                        // level.
                        XmlSchemaComplexType LevelOneComplexType = LevelOneType as XmlSchemaComplexType;

                        if (LevelOneComplexType != null)
                        {
                            // retrieve the attributes collection
                            if (LevelOneComplexType.AttributeUses.Count > 0)
                            {
                                // AttributeUses is the compiled set, so it also includes
                                // attributes that come from attribute groups and base types.
                                System.Collections.IDictionaryEnumerator LevelOneAttEnum = LevelOneComplexType.AttributeUses.GetEnumerator();
                                while (LevelOneAttEnum.MoveNext())
                                {                                   
                                    XmlSchemaAttribute LevelOneAttribute = (XmlSchemaAttribute)LevelOneAttEnum.Value;
                                    // Each attribute gets its own short path: for element Label
                                    // with attributes a and b in enumeration order, the collection
                                    // gets Label\a, then Label\b, and the full paths are /Label/a
                                    // and /Label/b.
                                    strTempPath = element.Name + "\\" + LevelOneAttribute.Name;
                                    _oPathCollection.Add(strTempPath);
                                    // Dictionary keys are bare attribute or element names, so for
                                    // a name used twice in the walked tree the last path read is
                                    // kept.
                                    m_DicFullPaths[LevelOneAttribute.Name] = strCurrentPath + "/" + LevelOneAttribute.Name;
                                }
                            }

                            
                            XmlSchemaParticle LevelOneParticle = LevelOneComplexType.Particle;
                            // Only a sequence is followed; a choice or all content model below the
                            // root gives no child paths.
                            XmlSchemaSequence LevelOneSequence = LevelOneParticle as XmlSchemaSequence;
                            if (LevelOneSequence != null)
                            {
                                foreach (object obj2 in LevelOneSequence.Items)
                                {
                                    // Items that are not elements, such as a nested sequence,
                                    // choice or any, are skipped.
                                    XmlSchemaElement LevelTwoElements = obj2 as XmlSchemaElement;
                                    if (LevelTwoElements == null)
                                    {
                                        continue;
                                    }
                                    strCurrentPathFNI = null;
                                    // Second-level full path, e.g. /Label/Contacts.
                                    strCurrentPathFNI = strCurrentPath + "/" + LevelTwoElements.Name;
                                    XmlSchemaType LevelTwoType = LevelTwoElements.SchemaType;
                                    XmlSchemaComplexType LevelTwoComplexType = LevelTwoType as XmlSchemaComplexType;


                                    // A second-level element with an inline complex type is
                                    // treated as a container and adds no entry of its own;
                                    // otherwise it becomes a leaf stored under its bare name.
                                    if (LevelTwoComplexType != null)
                                    {

                                        XmlSchemaParticle LevelTwoParticle = LevelTwoComplexType.Particle;
                                        XmlSchemaSequence LevelTwoSequence = LevelTwoParticle as XmlSchemaSequence;

                                        if (LevelTwoSequence != null)
                                        {
                                            foreach (object obj3 in LevelTwoSequence.Items)
                                            {
                                                XmlSchemaElement LevelThreeElements = (XmlSchemaElement)obj3;
                                                // Every third-level element records its maxOccurs,
                                                // leaf or not, and GetUnboundedPath later reads it
                                                // keyed by the bare name.
                                                m_DicMaxOccurs[LevelThreeElements.Name] = LevelThreeElements.MaxOccurs;
                                                strCurrentPathSC = strCurrentPathFNI + "/" + LevelThreeElements.Name;


                                                // A third-level element with an inline complex type
                                                // contributes only its attributes, each as
                                                // name\attribute in the collection. For Contact with
                                                // attribute Phone under /Label/Contacts, the entries
                                                // are Contact\Phone and Phone mapped to
                                                // /Label/Contacts/Contact/Phone. Its child elements
                                                // are not walked.
                                                if (LevelThreeElements.SchemaType is XmlSchemaComplexType)
                                                {
                                                    string strtmpPath1,strtmpPath2;
                                                    strtmpPath1 = strtmpPath2 = null;

                                                    strtmpPath1 = LevelThreeElements.Name;
                                                    XmlSchemaType LevelThreeType = LevelThreeElements.SchemaType;
                                                    XmlSchemaComplexType LevelThreeComplex = LevelThreeType as XmlSchemaComplexType;

                                                     // Attributes lists only the attributes declared
                                                     // directly on the type, not the compiled
                                                     // AttributeUses, and the cast inside the loop needs
                                                     // every item to be an attribute and not an attribute
                                                     // group reference.
                                                     foreach (XmlSchemaObject tmp in LevelThreeComplex.Attributes)
                                                     {
                                                         XmlSchemaAttribute tmpattr = (XmlSchemaAttribute)tmp;
                                                         string strAttrParentPath = strCurrentPathSC ;
                                                         strtmpPath2 = null;
                                                         strtmpPath2 = strtmpPath1 + "\\" + tmpattr.Name;
                                                         _oPathCollection.Add(strtmpPath2 );
                                                         m_DicFullPaths[tmpattr.Name] = strAttrParentPath + "/" + tmpattr.Name;
                                                     }
                                                    
                                                }// If LevelThreeType = XmlSchemaComplexType
                                                else// if LevelThreeType = Not XmlSchemaComplexType
                                                {
                                                    
                                                    // A simple third-level element is stored under its
                                                    // bare name in both the collection and the full-path
                                                    // map.
                                                    _oPathCollection.Add(LevelThreeElements.Name);
                                                    m_DicFullPaths[LevelThreeElements.Name] = strCurrentPathSC;
                                                }
                                                }  // foreach (object obj3 in LevelTwoSequence.Items)
                                            
                                        }
                                        
                                       
                                    } //if (LevelTwoComplexType != null) 
                                    else if (LevelTwoElements != null) // LevelTwoComplexType is null
                                    {
                                        // This branch runs for each second-level element that has
                                        // no inline complex type, including one typed by a named
                                        // complex type.
                                        _oPathCollection.Add(LevelTwoElements.Name);
                                        m_DicFullPaths[LevelTwoElements.Name] = strCurrentPathFNI;
                                        
                                     } // end of else : LevelTwoComplexType is null

                                }   //foreach (object obj2 in LevelOneSequence.Items)
                               
                            }

                        }

                        

                    } // end of if(element != null)

                    else if (complexType != null)
                    {
                        // Top-level named complex types only have their name written to the
                        // console; no paths or map entries come from them.
                        System.Console.Out.WriteLine("Complex Type: {0}", complexType.Name);
                        if (complexType.AttributeUses.Count > 0)
                        {
                            System.Collections.IDictionaryEnumerator attributeEnum = complexType.AttributeUses.GetEnumerator();
                            while (attributeEnum.MoveNext())
                            {
                                XmlSchemaAttribute attribute = (XmlSchemaAttribute)attributeEnum.Value;
                            }
                        }
                    }
                } // end of foreach
            }
            catch (Exception e)
            {
                 // Any failure in the walk, such as an unexpected particle type, stops it here;
                 // entries added before the failure stay in the collection and the dictionaries.
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsGetSchemaPaths.GetMySchemas" );
            }


            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsGetSchemaPaths.GetMySchemas");
            }

            // The caller gets the partial or complete collection, and it is never null.
            return _oPathCollection;
        }


    }
}
