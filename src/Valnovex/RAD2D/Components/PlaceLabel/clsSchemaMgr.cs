/*
 * Keeps a growing array of clsGetSchemaPaths objects, one per registered schema label, and answers
 * lookups against it. AddSchema checks the file, label and stream name, rejects duplicate labels,
 * then lets a new clsGetSchemaPaths load the schema; only a successful load raises the count. Each
 * lookup scans the first m_intNumSchemas slots for an exact, case-sensitive label match and hands
 * the request to that entry, so AddSchema must run before any lookup can succeed. Most methods
 * report 0 for success and -1 for failure, pass caught exceptions to Logger.HandleRADError, and
 * log entry and exit when logging was on at construction.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

using Valnovex.RAD2D.Components.ErrorLogger;

#endregion

namespace Valnovex.RAD2D.Components.PlaceLabel
{
    /// <summary>
    /// Entries are only ever appended and nothing removes a schema, so an index returned by the
    /// count stays valid for the life of the manager.
    /// </summary>
    public class clsSchemaMgr
    {
        /// <summary>
        /// Number of successfully loaded schemas. It is also the slot where the next AddSchema puts
        /// its entry, and every loop reads only the slots below it.
        /// </summary>
        private int m_intNumSchemas;
        /// <summary>
        /// Grown by one element per AddSchema call with Array.Resize, which also creates the array
        /// on the first call while it is still null. With a count of zero no loop touches it.
        /// </summary>
        private clsGetSchemaPaths[] m_clsSchemaPathsArray;
        /// <summary>
        /// for holding logging value from cache
        /// </summary>
        private bool m_bIsLogging;

        /// <summary>
        /// Constructor
        /// </summary>
        public clsSchemaMgr()
        {
            // The logging flag is read once here, so turning logging on or off later does not
            // affect a manager that already exists.
            m_bIsLogging = Logger.m_log.IsLogging();
            m_intNumSchemas = 0;
        }

        /// <summary>
        /// function that add a schema to the list
        /// </summary>
        public int AddSchema(string strSchemaFile,
                            string strSchemaLabel,
                            string strStreamName,
                            bool bCreateDefXMLStream)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.AddSchema", null, 1);
                Logger.m_log.LogParameter("In", strSchemaFile);
                Logger.m_log.LogParameter("In", strSchemaLabel);
                Logger.m_log.LogParameter("In", strStreamName);
                Logger.m_log.LogParameter("In", bCreateDefXMLStream);
            }

            // Stays -1 on every path that ends in the catch block.
            int intRetVal = -1;

            try
            {
                //check if file exists
                if (!File.Exists(strSchemaFile))
                    throw new InvalidDataException("Cannot find file: " + strSchemaFile);

                //check for valid label name
                if ((strSchemaLabel == null) || (strSchemaLabel == ""))
                    throw new InvalidDataException("Invalid Schema Label");

                //check for valid stream name
                if ((strStreamName == null) || (strStreamName == ""))
                    throw new InvalidDataException("Invalid Stream Label");

                //check for duplicate label names
                for (int intCount = 0; intCount <= m_intNumSchemas - 1; intCount++)
                {
                    // String equality here is ordinal and case-sensitive, so "Label" and "label"
                    // count as two different schemas.
                    if (m_clsSchemaPathsArray[intCount].GetSchemaLabel() == strSchemaLabel)
                        throw new Exception("clsSchemaMgr.AddSchema() : SchemaLabel already exists. ");
                }

                // Resizing to count + 1 also reuses a slot left by an earlier failed load, because
                // that failure did not raise the count.
                Array.Resize<clsGetSchemaPaths>(ref m_clsSchemaPathsArray, m_intNumSchemas + 1);

                m_clsSchemaPathsArray[m_intNumSchemas] = new clsGetSchemaPaths();

                // InitWithSchemaEx does the actual loading of the schema file; -1 is the only
                // failure value checked here.
                intRetVal = m_clsSchemaPathsArray[m_intNumSchemas].InitWithSchemaEx(strSchemaLabel,
                                                                    strSchemaFile,
                                                                    strStreamName,
                                                                    bCreateDefXMLStream);
                //if not able to do it
                if (intRetVal == -1)
                {
                    // The slot is cleared but the count is not raised, so GetNumSchemas and the
                    // lookups never see this entry.
                    m_clsSchemaPathsArray[m_intNumSchemas] = null;
                    throw new Exception("clsSchemaMgr.AddSchema() : Error in InitWithSchemaEx");
                }

                // Raising the count only after a successful load keeps every slot below
                // m_intNumSchemas non-null, which the lookup loops rely on.
                m_intNumSchemas++;

                // Success is reported as 0, whatever other value InitWithSchemaEx returned.
                intRetVal = 0;
            }
            catch (Exception excep)
            {
                // Every failed check, including the duplicate label, ends here, and once the
                // handler returns the method returns -1.
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.AddSchema");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", intRetVal);
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.AddSchema");
            }

            return intRetVal;
        }


        /// <summary>
        /// function to get the special type XML
        /// </summary> 
        public string GetDefXMLData(long lngIndex)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.GetDefXMLData", null, 1);
                Logger.m_log.LogParameter("In", lngIndex);
            }

            // An invalid index or a failed lookup leaves this empty string as the result.
            string strDefXMLStreamData = "";

            try
            {
                // The index is checked against the loaded count, not the array length, so valid
                // indexes run from 0 to GetNumSchemas() - 1. For example, with 3 schemas loaded,
                // both 3 and -1 are rejected.
                if ((lngIndex >= m_intNumSchemas) || (lngIndex < 0))
                    throw new Exception("clsSchemaMgr.GetDefXMLData : invalid index");

                strDefXMLStreamData = m_clsSchemaPathsArray[lngIndex].GetDefXMLData();
            }
            catch (Exception excep)
            {
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.GetDefXMLData");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", strDefXMLStreamData);
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.GetDefXMLData");
            }

            return strDefXMLStreamData;
        }

        /// <summary>
        /// function to return number of schemas stored.
        /// </summary>
        public int GetNumSchemas()
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.GetNumSchemas", null, 1);
            }

            int intRetVal = 0;

            try
            {
                // This is the count of schemas that AddSchema loaded successfully; failed adds are
                // not included.
                intRetVal = m_intNumSchemas;
            }
            catch (Exception excep)
            {
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.GetNumSchemas");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", intRetVal);
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.GetNumSchemas");
            }

            return intRetVal;
        }


        /// <summary>
        /// function to return labelName of schema at the specified index.
        /// </summary> 
        public int GetSchemaLabelName(int index, out string strSchemaLabelName)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.igrUnitTxtHeight_GotFocus", null, 1);
                Logger.m_log.LogParameter("In", index);
            }

            int intRetVal = -1;
            // The out value is set before the try so that it is assigned even when the index check
            // fails.
            strSchemaLabelName = "";

            try
            {
                // Same range rule as GetDefXMLData: the index must be from 0 to GetNumSchemas() -
                // 1.
                if ((index >= m_intNumSchemas)
                    || (index < 0))
                    throw new ArgumentNullException("clsSchemaMgr.GetSchemaLabelName() : Invalid input ");


                strSchemaLabelName = m_clsSchemaPathsArray[index].GetSchemaLabel();

                intRetVal = 0;
            }
            catch (Exception excep)
            {
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.igrUnitTxtHeight_GotFocus");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", strSchemaLabelName);
                Logger.m_log.LogParameter("Out", intRetVal);
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.igrUnitTxtHeight_GotFocus");
            }

            return intRetVal;
        }


        /// <summary>
        /// function to return path information for schema of specific label.
        /// </summary>  
        internal void GetSchemaValues(string strLabelname,
                              ref Collection<string> pathColl)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.GetSchemaValues", null, 1);
                Logger.m_log.LogParameter("In", strLabelname);
            }

            try
            {
                // On an unknown label pathColl is never assigned, so the caller's collection keeps
                // whatever it held before the call.
                bool bFound = false;

                for (int intCount = 0; intCount <= m_intNumSchemas - 1; intCount++)
                {
                    if (strLabelname == m_clsSchemaPathsArray[intCount].GetSchemaLabel())
                    {
                        // The loop stops at the first match; AddSchema keeps labels unique, so
                        // there is at most one.
                        pathColl = m_clsSchemaPathsArray[intCount].GetPaths();
                        bFound = true;
                        break;
                    }
                }

                if (bFound == false)
                    throw new InvalidDataException("clsSchemaMgr.GetSchemaValues() : Invalid Label Name specified. ");
            }
            catch (Exception excep)
            {
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.GetSchemaValues");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.GetSchemaValues");
            }
        }

        /// <summary>
        /// function to return path information for schema of specific label.
        /// </summary>  
        internal Dictionary<string, string> GetFullPathsEx(string strLabelname)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.GetFullPathsEx", null, 1);
                Logger.m_log.LogParameter("In", strLabelname);
            }

            Dictionary<string, string> pathDictEx = null;
            try
            {
                bool bFound = false;

                // Starting with an empty dictionary means an unknown label gives back an empty
                // dictionary rather than null once the error has been handled.
                pathDictEx = new Dictionary<string, string>();

                for (int intCount = 0; intCount <= m_intNumSchemas - 1; intCount++)
                {
                    if (strLabelname == m_clsSchemaPathsArray[intCount].GetSchemaLabel())
                    {
                        // The matching schema's dictionary replaces the empty one created above.
                        pathDictEx = m_clsSchemaPathsArray[intCount].GetFullPathsEx();
                        bFound = true;
                        break;
                    }
                }

                if (bFound == false)
                    throw new InvalidDataException("clsSchemaMgr.GetFullPathsEx() : Invalid Label Name specified. ");
            }
            catch (Exception excep)
            {
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.GetFullPathsEx");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.GetFullPathsEx");
            }

            return pathDictEx;
        }

        /// <summary>
        /// function to return schemaName of specific label
        /// </summary>
        public int GetSchemaStreamName(string strLabelname,
                                      ref string strStreamName)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.GetSchemaStreamName", null, 1);
                Logger.m_log.LogParameter("In", strLabelname);
            }

            int intRetVal = -1;

            try
            {
                bool bFound = false;

                // Cleared first, so an unknown label leaves the caller with an empty stream name
                // and a result of -1.
                strStreamName = "";
                for (int intCount = 0; intCount <= m_intNumSchemas - 1; intCount++)
                {
                    if (strLabelname == m_clsSchemaPathsArray[intCount].GetSchemaLabel())
                    {
                        strStreamName = m_clsSchemaPathsArray[intCount].GetStreamName();
                        bFound = true;
                        break;
                    }
                }

                if (bFound == false)
                    throw new InvalidDataException("clsSchemaMgr.GetSchemaStreamName() : Invalid Label Name specified in GetSchemaStreamName.");

                intRetVal = 0;
            }
            catch (Exception excep)
            {
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.GetSchemaStreamName");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", strStreamName);
                Logger.m_log.LogParameter("Out", intRetVal);
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.GetSchemaStreamName");
            }

            return intRetVal;
        }

        /// <summary>
        ///  function to split the path as unbounded and remainder part
        /// </summary>
        public int SplitFullPathEx(string strLabelname,
                                   string strFullPath,
                                   ref string strUnboundedPath,
                                   ref string strRemainder)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.SplitFullPathEx", null, 1);
                Logger.m_log.LogParameter("In", strLabelname);
                Logger.m_log.LogParameter("In", strFullPath);
            }

            int intRetVal = -1;

            try
            {
                int lastIndexOf = -1;
                string strToken = "";

                // A null or empty path is rejected before the outputs are reset, so in that case
                // the caller's ref strings keep their earlier values.
                if ((strFullPath == null) || (strFullPath == ""))
                    throw new ArgumentNullException("clsSchemaMgr.SplitFullPathEx() : Invalid argument in SplitFullPath.");

                strUnboundedPath = "";
                strRemainder = "";

                // The label only decides whether the path is split at all; the split itself uses
                // nothing from the schema. An unknown label leaves both outputs empty and returns
                // -1.
                for (int intCount = 0; intCount <= m_intNumSchemas - 1; intCount++)
                {
                    if (m_clsSchemaPathsArray[intCount].GetSchemaLabel() == strLabelname)
                    {
                        // Split at the last slash: "/Root/Item/Price" gives the parent
                        // "/Root/Item" and the token "Price", which becomes the attribute form
                        // "/@Price". A trailing slash such as "/Root/" gives "/Root" and "/@". A
                        // path with no slash sets lastIndexOf to -1, Substring(0, -1) throws, and
                        // the method returns -1.
                        lastIndexOf = strFullPath.LastIndexOf("/");

                        strUnboundedPath = strFullPath.Substring(0, lastIndexOf);
                        strToken = strFullPath.Substring(lastIndexOf + 1, strFullPath.Length - (lastIndexOf + 1));
                        strRemainder = "/@" + strToken;

                        intRetVal = 0;
                    }
                }

            }
            catch (Exception excep)
            {
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.SplitFullPathEx");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", strUnboundedPath);
                Logger.m_log.LogParameter("Out", strRemainder);
                Logger.m_log.LogParameter("Out", intRetVal);
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.SplitFullPathEx");
            }

            return intRetVal;
        }

        /// <summary>
        /// function to identify whether given field needs "Content "or "Count" or "Aggregate"
        /// </summary>
        public int GetSchemaFunctions(string strLabelname,
                                      string strField,
                                      ref Collection<string> functionColl)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("clsSchemaMgr.GetSchemaFunctions", null, 1);
                Logger.m_log.LogParameter("In", strLabelname);
                Logger.m_log.LogParameter("In", strField);
            }

            int intRetVal = -1;
            try
            {
                int intCount = 0;
                bool bfound = false;
                bfound = false;
                // The output starts as null and stays null for an unknown label or for a field
                // that GetUnboundedPath does not report as found.
                functionColl = null;
                intCount = 0;
                while (intCount <= m_intNumSchemas - 1)
                {
                    if (m_clsSchemaPathsArray[intCount].GetSchemaLabel() == strLabelname)
                    {
                        // strField is passed by ref, so GetUnboundedPath may rewrite it, but the
                        // change stays inside this method because strField is a value parameter
                        // here.
                        m_clsSchemaPathsArray[intCount].GetUnboundedPath(ref strField, ref bfound);

                        if (bfound == true)
                        {
                            functionColl = new Collection<string>();

                            // The three names come from the resource strings (23, 24, 25, the
                            // function names PlaceLabel compares), so their text follows the
                            // current localization; the order is always Content, Count, Aggregate.
                            functionColl.Add(PlaceLabelUtilities.GetResourceString(23));

                            functionColl.Add(PlaceLabelUtilities.GetResourceString(24));

                            functionColl.Add(PlaceLabelUtilities.GetResourceString(25));
                        }

                        // Stops after the first label match whether or not the field was found.
                        break;
                    }

                    intCount = intCount + 1;
                }


                // 0 means the search ran, not that functions were found, so callers must still
                // check functionColl for null.
                intRetVal = 0;
            }
            catch (Exception excep)
            {
                intRetVal = -1;
                Logger.HandleRADError(excep, "Error in clsSchemaMgr.GetSchemaFunctions");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", intRetVal);
                Logger.m_log.LogFunctionEnd("clsSchemaMgr.GetSchemaFunctions");
            }

            return intRetVal;
        }
    }
}
