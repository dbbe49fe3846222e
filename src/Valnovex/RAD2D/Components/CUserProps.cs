/*
 * Keeps user properties in a string-keyed dictionary that GetDataCollection creates on first use,
 * so every public member works before anything is added and after Dispose clears it. Add builds a
 * CUserProp from its arguments and stores it under the given key or, when none is given, under a
 * numeric key from GetUniqueKey. Item and Remove look entries up by that key, and their int
 * overloads turn the number into its string form. Exceptions go to
 * ErrorLogger.Logger.HandleRADError instead of propagating, and the member then returns null,
 * false, 0 or an empty key.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Valnovex.RAD2D.Components
{
    public class CUserProps : RADObject
    {
        #region Class Variables

        /// <summary>
        /// This is null until GetDataCollection first runs and again after Dispose, so members
        /// reach it only through GetDataCollection.
        /// </summary>
        Dictionary<string, CUserProp> m_DataColl;
        #endregion

        #region Private Functions
        /// <summary>
        /// Creates the dictionary on the first call and returns the same instance afterwards, so an
        /// empty collection is a dictionary with zero entries rather than null.
        /// </summary>
        Dictionary<string, CUserProp> GetDataCollection()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.GetDataCollection", this, 0);
            }

            try
            {
                if (this.m_DataColl == null)
                {
                    m_DataColl = new Dictionary<string, CUserProp>();
                }
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CUserProps.GetDataCollection");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", m_DataColl);
                m_log.LogFunctionEnd("CUserProps.GetDataCollection");
            }

            return m_DataColl;

        }

        /// <summary>
        /// Starts from the current entry count and counts upward until a key is free. For example,
        /// with keys "0", "1" and "3" the count is 3; "3" is taken, so "4" is returned. If an
        /// exception is raised first, the key stays empty.
        /// </summary>
        string GetUniqueKey(Dictionary<string, CUserProp> list)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.GetUniqueKey", this, 1);
                m_log.LogParameter("object", list);
            }

            string key = "";
            try
            {
                // A long counter can pass int.MaxValue without overflowing.
                long index = list.Count;
                key = index.ToString();
                while (list.ContainsKey(key))
                {
                    index = index + 1;
                    key = index.ToString();
                }
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CUserProps.GetUniqueKey");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("System.String", key);
                m_log.LogFunctionEnd("CUserProps.GetUniqueKey");
            }

            return key;
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Name, value and type are set before the key is chosen, so the returned object is
        /// complete on either branch. A blank or whitespace key counts as missing and gets a
        /// generated one. If the key already exists, Dictionary.Add throws and the handler receives
        /// the exception; the new property is still returned but is not stored.
        /// </summary>
        public CUserProp Add(string name, object variant, Valnovex.RAD2D.Components.DocProperties.PropertyTypeConstants type, string key = null)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.Add", this, 4);
                m_log.LogParameter("System.String", name);
                m_log.LogParameter("object", variant);
                m_log.LogParameter("System.Int32", (int)type);
                m_log.LogParameter("System.String", key);
            }

            CUserProp property = null;

            try
            {
                property = new CUserProp();
                Dictionary<string, CUserProp> list = GetDataCollection();
                property.Name = name;
                property.Value = variant;
                property.DataType = type;

                if (string.IsNullOrWhiteSpace(key))
                {
                    string index = GetUniqueKey(list);
                    list.Add(index, property);
                }
                else
                {
                    list.Add(key, property);
                }
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CUserProps.Add");
            }


            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", (object)property);
                m_log.LogFunctionEnd("CUserProp.Add");
            }

            return property;
        }


        /// <summary>
        /// The index is a key, not a position. With keys "0" and "1", after Remove(0) a call to
        /// Item(0) returns null, while Item(1) still finds its entry.
        /// </summary>
        public CUserProp Item(int index)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.Item", this, 1);
                m_log.LogParameter("System.Int32", index);
            }

            CUserProp property = Item(index.ToString());

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", (object)property);
                m_log.LogFunctionEnd("CUserProps.Item");
            }

            return property;
        }

        public CUserProp Item(string sKey)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.Item", this, 1);
                m_log.LogParameter("System.String", sKey);
            }

            CUserProp property = null;

            try
            {
                // A blank key returns null after a log entry instead of reaching the error
                // handler.
                if (string.IsNullOrWhiteSpace(sKey))
                {
                    if (m_bIsLogging)
                    {
                        m_log.LogToFile("Error in CUserProps.Item ");
                    }
                }
                else
                {
                    Dictionary<string, CUserProp> list = GetDataCollection();
                    // Checking first means a missing key yields null rather than a
                    // KeyNotFoundException.
                    if (list.ContainsKey(sKey))
                    {
                        property = list[sKey];
                    }
                }
            }
            catch (Exception e)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CUserProps.Item(string)");
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("Out", (object)property);
                m_log.LogFunctionEnd("CUserProps.Item");
            }

            return property;
        }

        public int Count
        {
            get
            {
                // Reading Count creates the dictionary if needed, so it returns 0 before the first
                // Add or after Dispose.
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CUserProps.Count", this, 0);
                }

                int count = 0;

                try
                {
                    Dictionary<string, CUserProp> list = GetDataCollection();
                    count = list.Count;
                }
                catch (Exception e)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CUserProps.Count");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("System.Int32", count);
                    m_log.LogFunctionEnd("CUserProps.Count");
                }

                return count;
            }
        }

        /// <summary>
        /// Like Item(int), the number is matched as a string key, not as a position.
        /// </summary>
        public bool Remove(int index)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.Remove", this, 1);
                m_log.LogParameter("System.Int32", index);
            }

            bool successful = false;

            successful = Remove(index.ToString());

            if (m_bIsLogging)
            {
                m_log.LogParameter("System.Boolean", successful);
                m_log.LogFunctionEnd("CUserProps.Remove");
            }

            return successful;
        }

        public bool Remove(string sKey)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.Remove", this, 1);
                m_log.LogParameter("System.String", sKey);
            }

            bool successful = false;

            // A blank key returns false without touching the collection.
            if (string.IsNullOrWhiteSpace(sKey))
            {
                if (m_bIsLogging)
                {
                    m_log.LogToFile("The sKey sent is null or whitespace in CUserProps.Remove");
                }
            }
            else
            {
                try
                {
                    Dictionary<string, CUserProp> list = GetDataCollection();
                    if (list.ContainsKey(sKey))
                    {
                        successful = list.Remove(sKey);
                    }
                }
                catch (Exception e)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(e, "Error in CUserProps.Remove");
                }
            }

            if (m_bIsLogging)
            {
                m_log.LogParameter("System.Boolean", successful);
                m_log.LogFunctionEnd("CUserProps.Remove");
            }

            return successful;
        }

        /// <summary>
        /// Drops only the dictionary reference. The next member call starts a new empty one, so
        /// stored properties are lost but the object stays usable.
        /// </summary>
        public void Dispose()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.Dispose", this, 0);
            }

            this.m_DataColl = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CUserProps.Dispose");
            }
        }

        ~CUserProps()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.~CUserProps", this, 0);
            }

            // Collection by the garbage collector clears the reference the same way an explicit
            // Dispose does.
            Dispose();


            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CUserProps.~CUserProps");
            }
        }
        #endregion

        #region Enumerator
        /// <summary>
        /// Because this is an iterator, nothing here runs until the first MoveNext. The start entry
        /// is logged then, and the end entry is logged only after every value has been yielded.
        /// Only the CUserProp values are yielded, typed as object. Adding or removing entries
        /// during a foreach makes the dictionary enumerator throw InvalidOperationException.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CUserProps.GetEnumerator", this, 0);
            }

            Dictionary<string, CUserProp> list = GetDataCollection();

            foreach (KeyValuePair<string, CUserProp> att in list)
            {
                yield return att.Value;
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CUserProps.GetEnumerator");
            }
        }
        #endregion
    }
}
