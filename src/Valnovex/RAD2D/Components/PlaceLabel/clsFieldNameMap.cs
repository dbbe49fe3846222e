/*
 * Keeps two parallel string arrays, one of full field names and one of display names, where the
 * same index holds one pair, and m_numEntries counts how many slots are in use. Add appends a pair
 * by growing both arrays by one slot. GetFullName and GetDisplayName scan the used slots in order
 * and return the partner of the first match. Reset drops the count to zero so the map reads as
 * empty, and the constructor calls it so the arrays are never null. Failures go to the shared
 * error handler and are not thrown to the caller.
 */
using System;

namespace Valnovex.RAD2D.Components.PlaceLabel
{
    /// <summary>
    /// This class acts as temporary cache . The maintained fields are fully qualified field name and corresponding displayname mappings.
    /// </summary>
    class clsFieldNameMap
    {
        /// <summary>
        /// Number of entries in the Map.
        /// </summary>
        private int m_numEntries;

        /// <summary>
        /// Array of DisplayName corresponding to the fields.
        /// </summary>
        private string[] m_strDisplayNameArray;

        /// <summary>
        /// Array of FullNames corresponding to the fields.
        /// </summary>
        private string[] m_strFullNameArray;

         /// <summary>
        /// Keeps track of Logging status
        /// </summary>
        private bool m_bIsLogging = false;

        /// <summary>
        /// Parameterless constructor of cached Display Field Name Map.
        /// </summary>
        public clsFieldNameMap()
        {
            // The logging flag is read once here, so a later change to the logger state is not
            // seen by this instance.
            m_bIsLogging = ErrorLogger.Logger.m_log.IsLogging();
            Reset();
        }

        /// <summary>
        /// This function performs the reset of the Cache. The Clears the Cache.
        /// </summary>
        public void Reset()
        {
            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionStart("clsFieldNameMap.Reset",null, 1);
            }

            try
            {
                // Lookups and Add go by this count and not by array length, so setting it to zero
                // empties the map even though the arrays keep one slot.
                m_numEntries = 0;

                // Resizing to one slot instead of zero keeps both arrays non-null; the value left
                // in slot 0 is never read, because the count is zero and Add replaces the arrays
                // when the count is zero.
                Array.Resize(ref this.m_strDisplayNameArray, 1);
                Array.Resize(ref this.m_strFullNameArray, 1);
            }
            catch (Exception e)
            {
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsFieldNameMap.Reset" );
            }


            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsFieldNameMap.Reset");
            }
        }

        /// <summary>
        /// This function searches for the Full Name of the field corresponding to the display name.
        /// </summary>
        /// <param name="strDisplayName">DisplayName for which corresponding Full Name will be searched.</param>
        /// <returns></returns>
        public string GetFullName(string strDisplayName)
        {
            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionStart("clsFieldNameMap.GetFullName",null, 1);
                 ErrorLogger.Logger.m_log.LogParameter("In", strDisplayName);
            }

            string strFullName = null;

            try
            {
                // Scans only the first m_numEntries slots with ordinal, case-sensitive string
                // equality; if a display name was added twice, the full name of the earlier pair
                // wins, and a name that is not found leaves the result null.
                for (int i = 0; i <= this.m_numEntries - 1; i++)
                {
                    if (this.m_strDisplayNameArray[i] == strDisplayName)
                    {
                        strFullName = this.m_strFullNameArray[i];
                        // Returning here leaves the method before the Out and end log entries,
                        // which are written only when no match is found.
                        return strFullName;
                    }
                }
            }
            catch (Exception e)
            {
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsFieldNameMap.GetFullName" );
            }

            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogParameter("Out", strFullName);
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsFieldNameMap.GetFullName");
            }

            return strFullName;
        }

        /// <summary>
        /// This function searches for the display name corresponding to the field full name..
        /// </summary>
        /// <param name="strFullName">Field Full Name for which corresponding DisplayName will be searched.</param>
        /// <returns></returns>
        public string GetDisplayName (string strFullName)
        {
            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionStart("clsFieldNameMap.GetDisplayName",null, 1);
                 ErrorLogger.Logger.m_log.LogParameter("In", strFullName);
            }

            string strDisplayName = null;

            try
            {
                // Same scan as GetFullName with the two arrays swapped: for pairs (A, a) and (B,
                // b), GetDisplayName("B") checks slot 0, matches slot 1 and returns b.
                for (int i = 0; i <= this.m_numEntries - 1; i++)
                {
                    if (this.m_strFullNameArray[i] == strFullName)
                    {
                        strDisplayName = this.m_strDisplayNameArray[i];
                        return strDisplayName;
                    }
                }
            }
            catch (Exception e)
            {
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsFieldNameMap.GetDisplayName" );
            }

            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogParameter("Out", strDisplayName);
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsFieldNameMap.GetDisplayName");
            }

            return strDisplayName;
        }

        /// <summary>
        /// Adds a pair of fully qualified name and display name in map.
        /// </summary>
        /// <param name="strFullName">Fully qualified Field Name</param>
        /// <param name="strDisplayName">DisplayName</param>
        /// <returns></returns>
        public int Add(string strFullName, string strDisplayName)
        {
            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogFunctionStart("clsFieldNameMap.Add",null, 1);
                 ErrorLogger.Logger.m_log.LogParameter("In", strFullName);
                 ErrorLogger.Logger.m_log.LogParameter("In", strDisplayName);
            }

            int iRetVal = -1;

            try
            {
                // Both names must be non-empty; the exception thrown here is caught below, so the
                // caller gets -1 and nothing is stored.
                if (string.IsNullOrEmpty(strFullName) || string.IsNullOrEmpty(strDisplayName))  
                {
                    throw new ArgumentNullException("clsFieldNameMap.Add() : Invalid Argument is Passed. ");
                }


                if (this.m_numEntries == 0)
                {
                    this.m_strDisplayNameArray = new string[1];
                    this.m_strFullNameArray = new string[1];

                    this.m_strDisplayNameArray[0] = strDisplayName;
                    this.m_strFullNameArray[0] = strFullName;
                }
                else
                {
                    // Each Add grows both arrays by exactly one slot and copies the existing
                    // pairs, so with 3 entries the arrays become length 4 and the new pair goes to
                    // index 3; the two arrays stay the same length and aligned by index.
                    Array.Resize(ref this.m_strDisplayNameArray, this.m_numEntries + 1);
                    Array.Resize(ref this.m_strFullNameArray, this.m_numEntries + 1);

                    this.m_strDisplayNameArray[this.m_numEntries] = strDisplayName;
                    this.m_strFullNameArray[this.m_numEntries] = strFullName;
                }

                // The count rises only after both slots are written, so an argument failure above
                // leaves it unchanged and iRetVal at -1.
                this.m_numEntries++;
                iRetVal= 0;
            }
            catch (Exception e)
            {
                 ErrorLogger.Logger.HandleRADError(e, "Error in clsFieldNameMap.Add" );
            }

            if (m_bIsLogging)
            {
                 ErrorLogger.Logger.m_log.LogParameter("Out", iRetVal);
                 ErrorLogger.Logger.m_log.LogFunctionEnd("clsFieldNameMap.Add");
            }
            return iRetVal;

        }        
    }
}
