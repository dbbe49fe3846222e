/*
 * Wraps the drawing application's COM Sheets collection so managed callers can add, look up,
 * count, rename and enumerate sheets and read or set section background flags. Every public member
 * follows the same shape. When logging is on it logs the call and its inputs, then reaches the COM
 * object through ComRadObject and turns any returned COM sheet into a managed Sheet through the
 * shared wrapper cache. Any exception goes to HandleRADError, and the result is logged last. The
 * class holds one COM reference, released by Dispose or the finalizer, after which ComRadObject
 * throws a stale pointer exception for every member. Enumeration uses a nested remotable
 * enumerator that walks the zero-based int indexer up to Count.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.RAD2D.Exceptions;
using System.Runtime;
using Valnovex.RAD2D.Stubs;

namespace Valnovex.RAD2D
{
    /// <summary>
    /// Class representing the Sheets object of the COM DLL
    /// </summary>
    public class Sheets : RADObject, IEnumerable<Sheet>
    {
        #region private data
        // private COM member
        private Valnovex.RAD2D.Interop.RAD2D.Sheets m_oComRadSheets = null;

        // Dispose Flag - set to true only when Dispose is called first time.
        private bool m_bDisposed = false;
        #endregion

        // Constructor
        internal Sheets(Valnovex.RAD2D.Interop.RAD2D.Sheets oComRadSheets)
        {
            //Assign COM object
            m_oComRadSheets = oComRadSheets;
        }

        // Destructor
        ~Sheets() { Dispose(false); }

        /// <summary>
        /// Private property to return COM object
        /// </summary>
        private Valnovex.RAD2D.Interop.RAD2D.Sheets ComRadObject
        {
            // Every member reads the COM object through here, so once Dispose has cleared the
            // field each later call fails with Rad2dStalePointerException. Callers read it inside
            // their try blocks, so that exception reaches HandleRADError like any COM error.
            get
            {
                if (m_oComRadSheets == null)
                    throw new Rad2dStalePointerException("The underlying COM Sheets object is invalid/stale.");
                return m_oComRadSheets;
            }
        }

        /// <summary>
        /// Returns the pointer of object which is of com visible wrapper.So that this can be passed to COM layer
        /// </summary>
        /// <returns>object</returns>
        internal override object ComfromNet()
        {
            // Hands back the raw COM Sheets object so it can be passed into COM calls; like every
            // other member it throws the stale pointer exception after Dispose.
            return ComRadObject;
        }


        /// <summary>
        /// To wrap a COM Sheet into a Sheet
        /// </summary>
        /// <returns>Sheet</returns>
        internal Sheet GetSheet(Valnovex.RAD2D.Interop.RAD2D.Sheet objComRadSheet)
        {
            // Asks the shared wrapper cache for the managed Sheet matching this COM sheet, giving
            // igSheet as the object type; the cast throws InvalidCastException if the cache yields
            // a different wrapper type, and callers treat a null result as a failure.
            Sheet objSheet = (Sheet)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objComRadSheet, Valnovex.RAD2D.Interop.RAD2D.ObjectType.igSheet);
            return objSheet;
        }

        /// <summary>
        /// Returns a RAD Sheet object. Caller is responsible for tracking this RAD Sheet object, and the RAD2D.Sheet object.
        /// Code in the Sheet RAD2D and Sheets Classes, along with this code, should always keep track of RAD Sheet objects.
        /// </summary>
        /// <returns>The newly created RAD2D.Sheet object</returns>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public Sheet Add()
        {
            // Starts as null and is replaced only on success, so if COM returns null, or
            // HandleRADError returns after an exception, the caller gets null from this method.
            Sheet objSheet = null;
            Valnovex.RAD2D.Interop.RAD2D.Sheet objComRadSheet = null;
            // The start entry is written before the COM call and the end entry after the catch, so
            // a failure that HandleRADError returns from still gets a closing log entry.
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sheets.Add", this, 0);
            }
            // All four placement arguments are null, so the sheet's name and position are left
            // entirely to the COM Add.
            try
            {
                //call com method
                objComRadSheet = this.ComRadObject.Add(null, null, null, null);

                // A null from COM is passed through as a null result; only a non-null COM sheet
                // that the cache cannot wrap raises RAD2dNullReturned, which the catch below hands
                // to HandleRADError.
                if (objComRadSheet != null)
                {
                    objSheet = GetSheet(objComRadSheet);
                    if (objSheet == null)
                        throw new RAD2dNullReturned("Could not return a valid Sheet object.", m_log);
                }
            }
            catch (Exception excep)
            {
                // Every exception from the block above ends here, including the stale pointer and
                // null-return exceptions, and the closing log entries run only if HandleRADError
                // returns.
                HandleRADError(excep, "Error in getting Sheets.Add value.");
            }
            if (m_bIsLogging)
            {
                // Logs the returned wrapper, which is null when COM returned null or the call
                // failed.
                m_log.LogParameter("Return", objSheet);
                m_log.LogFunctionEnd("Sheets.Add");
            }
            return objSheet; //return sheet object
        }

        /// <summary>
        /// Returns a RAD Sheet object. Caller is responsible for tracking this RAD Sheet object, and the RAD2D.Sheet object.
        /// Code in the Sheet RAD2D and Sheets Classes, along with this code, should always keep track of RAD Sheet objects.
        /// </summary>
        /// <param name="name">The Sheet Name</param>
        /// <returns>The newly created RAD2D.Sheet object</returns>
        /// <example>
        /// <code lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public Sheet Add(string name)
        {
            Sheet objSheet = null;
            Valnovex.RAD2D.Interop.RAD2D.Sheet objComRadSheet = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sheets.Add", this, 1);
                m_log.LogParameter("In", "System.String", name.ToString());
            }
            // Only the name is supplied; section and position stay null so COM chooses them.
            try
            {
                //call com method
                objComRadSheet = this.ComRadObject.Add(name, null, null, null);

                // Same null handling as the parameterless Add: a null COM result gives a null
                // return, not an exception.
                if (objComRadSheet != null)
                {
                    objSheet = GetSheet(objComRadSheet);
                    if (objSheet == null)
                        throw new RAD2dNullReturned("Could not return a valid Sheet object.", m_log);
                }
            }
            catch (Exception excep)
            {
                HandleRADError(excep, "Error in getting Sheets.Add value.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", objSheet);
                m_log.LogFunctionEnd("Sheets.Add");
            }
            return objSheet; //return sheet object
        }

        /// <summary>
        /// Returns a RAD Sheet object. Caller is responsible for tracking this RAD Sheet object, and the RAD2D.Sheet object.
        /// Code in the Sheet RAD2D and Sheets Classes, along with this code, should always keep track of RAD Sheet objects.
        /// </summary>
        /// <param name="name">The Sheet Name</param>
        /// <param name="sSectionName">Section under which new sheet needs to be placed.</param>
        /// <param name="sSheetName">Sheet Name of the sheet which will be used for Inserting. This sheet will appear to the right of sheet used for insert, so the new sheet for section</param>
        /// <returns>The newly created RAD2D.Sheet object</returns>
        /// <example>
        /// <code lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public Sheet Add(string name, string sSectionName, string sSheetName)
        {
            Sheet objSheet = null;
            Valnovex.RAD2D.Interop.RAD2D.Sheet objComRadSheet = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sheets.Add", this, 3);
                m_log.LogParameter("In", "System.String", name.ToString());
                m_log.LogParameter("In", "System.String", sSectionName.ToString());
                m_log.LogParameter("In", "System.String", sSheetName.ToString());
            }
            // Section and reference sheet go to COM as names in the second and third positions,
            // and the fourth stays null; resolving those names happens in COM, not here.
            try
            {
                //call com method
                objComRadSheet = this.ComRadObject.Add(name, sSectionName, sSheetName, null);

                if (objComRadSheet != null)
                {
                    objSheet = GetSheet(objComRadSheet);
                    if (objSheet == null)
                        throw new RAD2dNullReturned("Could not return a valid Sheet object.", m_log);
                }
            }
            catch (Exception excep)
            {
                HandleRADError(excep, "Error in getting Sheets.Add value.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", objSheet);
                m_log.LogFunctionEnd("Sheets.Add");
            }
            return objSheet; //return sheet object
        }

        /// <summary>
        /// Returns a RAD Sheet object. Caller is responsible for tracking this RAD Sheet object, and the RAD2D.Sheet object.
        /// Code in the Sheet RAD2D and Sheets Classes, along with this code, should always keep track of RAD Sheet objects.
        /// </summary>
        /// <param name="name">The Sheet Name</param>
        /// <param name="sSectionName">Section under which new sheet needs to be placed.</param>
        /// <param name="sInsertBefore">Sheet Name of the Sheet in whose left new Sheet needs to be placed.</param>
        /// <param name="sInsertAfter">Sheet Name of the Sheet in whose right new Sheet needs to be placed.</param>
        /// <returns>The newly created RAD2D.Sheet object</returns>
        /// <example>
        /// <code lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public Sheet Add(string name, string sSectionName, string sInsertBefore, string sInsertAfter)
        {
            Sheet objSheet = null;
            Valnovex.RAD2D.Interop.RAD2D.Sheet objComRadSheet = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sheets.Add", this, 4);
                m_log.LogParameter("In", "System.String", name);
                m_log.LogParameter("In", "System.String", sSectionName);
                m_log.LogParameter("In", "System.String", sInsertBefore);
                m_log.LogParameter("In", "System.String", sInsertAfter);
            }
            // All four strings are forwarded unchanged, and nothing here checks that the named
            // section or sheets exist, so unknown names surface as COM exceptions handled below.
            try
            {
                //call com method
                objComRadSheet = this.ComRadObject.Add(name, sSectionName, sInsertBefore, sInsertAfter);

                if (objComRadSheet != null)
                {
                    objSheet = GetSheet(objComRadSheet);
                    if (objSheet == null)
                        throw new RAD2dNullReturned("Could not return a valid Sheet object.", m_log);
                }
            }
            catch (Exception excep)
            {
                HandleRADError(excep, "Error in getting Sheets.Add value.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", objSheet);
                m_log.LogFunctionEnd("Sheets.Add");
            }
            return objSheet; //return sheet object
        }

        /// <summary>
        /// Returns a RAD Sheet object. Caller is responsible for tracking this RAD Sheet object, and the RAD2D.Sheet object.
        /// Code in the Sheet RAD2D and Sheets Classes, along with this code, should always keep track of RAD Sheet objects.
        /// </summary>
        /// <param name="strName">Name of the Sheet that needs to be added</param>
        /// <param name="objSection">Section to which new sheet added should belong to. Pass null to use default logic of adding new sheet to the last section.</param>
        /// <param name="objInsertBefore">Existing Sheet from this collection before which new sheet should be added. For e.g.if existing sheets are S1, S2, S3 and you pass S2 over here then new sheet will be inserted between S1 and S2. Pass null to use default logic of adding sheet as last sheet in the section.</param>
        /// <param name="objInsertAfter">Existing Sheet from this collection after which new sheet should be added. For e.g.if existing sheets are S1, S2, S3 and you pass S3 over here then new sheet will be inserted right after S3. Pass null to use default logic of adding sheet as last sheet in the section.</param>
        public Sheet Add(string strName, Section objSection, Sheet objInsertBefore, Sheet objInsertAfter)
        {
            Sheet objSheet = null;
            Valnovex.RAD2D.Interop.RAD2D.Section objComSection = null;
            Valnovex.RAD2D.Interop.RAD2D.Sheet objComInsertBeforeSheet = null;
            Valnovex.RAD2D.Interop.RAD2D.Sheet objComInsertAfterSheet = null;
            Valnovex.RAD2D.Interop.RAD2D.Sheet objComNewSheet = null;
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sheets.Add", this, 4);
                m_log.LogParameter("In", "System.String", strName.ToString());
                m_log.LogParameter<Sheet>("In", objSection);
                m_log.LogParameter("In", objInsertBefore);
                m_log.LogParameter("In", objInsertAfter);
            }
            // GetComSheet runs inside the try, so a failure to unwrap a neighbour sheet is also
            // routed to HandleRADError.
            try
            {
                // Each neighbour Sheet is unwrapped to its COM sheet only when supplied; a null
                // argument stays null so COM applies its own placement for that side.
                if (objSection != null)
                {
                    objComSection = (Valnovex.RAD2D.Interop.RAD2D.Section)objSection.ComfromNet();
                }
                if (objInsertBefore != null)
                {
                    objComInsertBeforeSheet = objInsertBefore.GetComSheet();
                }
                if (objInsertAfter != null)
                {
                    objComInsertAfterSheet = objInsertAfter.GetComSheet();
                }
                // The neighbours reach COM as the COM sheets behind their wrappers, so they must
                // wrap live sheets of this collection.
                objComNewSheet = this.ComRadObject.Add(strName, objComSection, objComInsertBeforeSheet, objComInsertAfterSheet);
                if (objComNewSheet != null)
                {
                    objSheet = GetSheet(objComNewSheet);
                    if (objSheet == null)
                        throw new RAD2dNullReturned("Could not return a valid Sheet object.", m_log);
                }
            }
            catch (Exception excep)
            {
                HandleRADError(excep, "Error in getting Sheets.Add value.");
            }
            if (m_bIsLogging)
            {
                m_log.LogParameter("Return", objSheet);
                m_log.LogFunctionEnd("Sheets.Add");
            }
            return objSheet; //return sheet object
        }

        /// <summary>
        /// Property  Application as WrapperApplication (read only)
        /// Parameter;  
        /// 
        /// Description: Returns the application that created this collection . 
        /// </summary>
        /// <returns>WrapperApplication</returns>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_2" title="Basic RAD2D example"/>
        /// </example>
        public WrapperApplication Application
        {
            get
            {
                // Holds the COM application as a plain object, which the cache then maps to its
                // managed wrapper.
                Object objRetVal = null;
                WrapperApplication Application = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sheets.Application", this, 1);
                }
                try
                {
                    //call com property
                    objRetVal = this.ComRadObject.Application;
                    // A wrapper of another type makes the cast throw InvalidCastException, and a
                    // null result triggers RAD2dNullReturned; both are caught below.
                    Application = (WrapperApplication)ApplicationStarter.WrapperCacheManager.GetWrappedObject(objRetVal);
                    if (Application == null)
                        throw new RAD2dNullReturned("Could not return a valid WrapperApplication object.", m_log);
                }

                catch (Exception excep)
                {
                    HandleRADError(excep, "Error in getting Sheets.Application value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", Application);
                    m_log.LogFunctionEnd("Sheets.Application");
                }
                // Null when the lookup failed and HandleRADError returned.
                return Application;
            }
        }

        /// <summary>
        /// Property Count as Int32 (read only)
        /// Parameter;  
        /// 
        /// Description: Returns the number of sheets in the collection.
        /// </summary>
        /// <returns>int</returns>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_2" title="Basic RAD2D example"/>
        /// </example>
        public int Count
        {
            get
            {
                // Stays 0 if the COM read fails and HandleRADError returns, which the enumerator
                // below then reads as an empty collection.
                int retVal = 0;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sheets.Count", this, 1);
                }
                try
                {
                    //call com property
                    retVal = this.ComRadObject.Count;
                }

                catch (Exception excep)
                {
                    HandleRADError(excep, "Error in getting Sheets.Count value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Int32", retVal.ToString());
                    m_log.LogFunctionEnd("Sheets.Count");
                }
                return retVal;
            }
        }

        /// <summary>
        /// Sub - GetBackgroundFlag;
        ///  Parameters;  ,  [ref]
        /// 
        /// Description: Gets the background flag for a section. 
        /// </summary>
        /// <param name="sectionName">string</param>
        /// <param name="background">bool</param>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public void GetBackgroundFlag(string sectionName, ref bool background)
        {
            Valnovex.RAD2D.Interop.RAD2D.Sheets objComRadSheets = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sheets.GetBackgroundFlag", this, 2);
                m_log.LogParameter("In", "System.String", sectionName.ToString());
            }
            try
            {
                // Taking the COM object inside the try keeps a disposed wrapper's stale pointer
                // exception on the HandleRADError path.
                objComRadSheets = this.ComRadObject;
                // COM writes the flag into the caller's variable through ref; if the call fails,
                // the variable keeps whatever value the caller passed in.
                objComRadSheets.GetBackgroundFlag(sectionName, ref background);

            }
            catch (Exception excep)
            {
                HandleRADError(excep, "Error in Sheets.GetBackgroundFlag.");
            }
            if (m_bIsLogging)
            {
                // Logged after the call, so the entry shows the value COM wrote, or the caller's
                // original value when the call failed.
                m_log.LogParameter("Ref", "System.Boolean", background.ToString());
                m_log.LogFunctionEnd("Sheets.GetBackgroundFlag");
            }
        }

        /// <summary>
        /// Property Parent as RADObject (read only)
        /// Parameter;  
        /// 
        /// Description: Returns the parent object which created this collection. 
        /// </summary>
        /// <returns>RADObject</returns>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_2" title="Basic RAD2D example"/>
        /// </example>
        public override RADObject Parent
        {
            get
            {
                // Holds the managed Document wrapper that is returned, while Parent below holds
                // the COM document it came from.
                Document objComRADDocument = null;
                Valnovex.RAD2D.Interop.RAD2D.Document Parent = null;
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sheets.Parent", this, 1);
                }
                try
                {
                    //call com property
                    Parent = this.ComRadObject.Parent;
                    // Maps the COM document to its managed wrapper through the cache; a different
                    // wrapper type makes the cast throw, and a null raises RAD2dNullReturned, both
                    // handled below.
                    objComRADDocument = (Document)ApplicationStarter.WrapperCacheManager.GetWrappedObject(Parent);
                    if (objComRADDocument == null)
                        throw new RAD2dNullReturned("Could not return a valid Document object.", m_log);
                }

                catch (Exception excep)
                {
                    HandleRADError(excep, "Error in getting Sheets.Parent value.");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objComRADDocument);
                    m_log.LogFunctionEnd("Sheets.Parent");
                }
                return objComRADDocument;
            }
        }

        /// <summary>
        /// Sub - Rename;
        ///  Parameters;  , 
        /// 
        /// Description: Renames a sheet.
        /// </summary>
        /// <param name="oldName">string</param>
        /// <param name="newName">string</param>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public void Rename(string oldName, string newName)
        {
            Valnovex.RAD2D.Interop.RAD2D.Sheets objComRadSheets = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sheets.Rename", this, 2);
                m_log.LogParameter("In", "System.String", oldName.ToString());
                m_log.LogParameter("In", "System.String", newName.ToString());
            }
            try
            {
                objComRadSheets = this.ComRadObject;
                // Both names go to COM unchanged; empty names, an unknown oldName or a newName
                // already in use are decided by COM and surface as exceptions handled below.
                objComRadSheets.Rename(oldName, newName);
            }
            catch (Exception excep)
            {
                HandleRADError(excep, "Error in Sheets.Rename.");
            }
            if (m_bIsLogging)
            {
                // Only the end is logged, since Rename has no return value.
                m_log.LogFunctionEnd("Sheets.Rename");
            }
        }

        /// <summary>
        /// Sub - SetBackgroundFlag;
        ///  Parameters;  , 
        /// 
        /// Description: Sets the background flag for a section.  
        /// </summary>
        /// <param name="sectionName">string</param>
        /// <param name="background">bool</param>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public void SetBackgroundFlag(string sectionName, bool background)
        {
            Valnovex.RAD2D.Interop.RAD2D.Sheets objComRadSheets = null;

            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("Sheets.SetBackgroundFlag", this, 2);
                m_log.LogParameter("In", "System.String", sectionName.ToString());
                m_log.LogParameter("In", "System.Boolean", background.ToString());
            }
            try
            {
                objComRadSheets = this.ComRadObject;
                // Keyed by section name rather than by sheet, and the flag goes by value, unlike
                // the ref parameter of GetBackgroundFlag.
                objComRadSheets.SetBackgroundFlag(sectionName, background);
            }
            catch (Exception excep)
            {
                HandleRADError(excep, "Error in Sheets.SetBackgroundFlag.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("Sheets.SetBackgroundFlag");
            }
        }

        /// <summary>
        /// Sub - this;
        ///  Parameters;  , 
        /// 
        /// Description: Returns the sheet for the given index in the collection.
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>Sheet</returns>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public Sheet this[int index]
        {
            get
            {
                Sheet objRADSheet = null;
                Valnovex.RAD2D.Interop.RAD2D.Sheet objComRadSheet = null;

                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sheets.this", this, 0);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }

                // Negative indices are rejected before the try, so this exception reaches the
                // caller directly rather than through HandleRADError. No upper bound is checked
                // here, so an index at or past Count is left to the COM collection.
                if (index < 0)
                    throw new RAD2dInvalidInput("Sheets.this, Index should be >= 0", m_log);

                try
                {
                    // The wrapper's index is shifted by one before it reaches COM: index 0 asks
                    // for COM item 1, and index 2 for COM item 3.
                    objComRadSheet = this.ComRadObject[index + 1];

                    // Unlike Add, a null COM item is treated as an error here.
                    if (objComRadSheet == null)
                        throw new RAD2dNullReturned("Sheets.this[" + index.ToString() + "] failed to return a Sheet Object.", m_log);

                    objRADSheet = GetSheet(objComRadSheet);
                    if (objRADSheet == null)
                        throw new RAD2dNullReturned("Sheets.this[" + index.ToString() + "] failed to return a Sheet Object.", m_log);
                }
                catch (Exception excep)
                {
                    HandleRADError(excep, "Error in getting Sheets.AddFlyout value.");
                }

                // Reached on success or when HandleRADError returns; a negative index has already
                // thrown before this point.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objRADSheet);
                    m_log.LogFunctionEnd("Sheets.this");
                }
                return objRADSheet;
            }
        }

        /// <summary>
        /// Property Item as Sheet
        /// Parameter; string  
        /// 
        /// Description: Returns the sheet for the given Name in the collection. 
        /// </summary>
        /// <example>
        /// <code source="..\RAD2D_PPP_Example\Program.cs" lang="C#" region="example_1" title="Basic RAD2D example"/>
        /// </example>
        public Sheet this[string strName]
        {
            get
            {
                Sheet objRetVal = null;
                Valnovex.RAD2D.Interop.RAD2D.Sheet objComRetVal = null;
                // Checked before logging starts, so a null or empty name throws RAD2dInvalidInput
                // straight to the caller with no log entry.
                if (string.IsNullOrEmpty(strName))
                {
                    throw new RAD2dInvalidInput("Sheets.this, Sheet Name provided is NULL or Empty.", m_log);
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("Sheets.this", this, 0);
                    m_log.LogParameter("In", "System.String", strName);
                }
                try
                {
                    // Which sheet a name matches is decided by COM; the name is not trimmed or
                    // otherwise changed here.
                    objComRetVal = this.ComRadObject[strName];
                    if (objComRetVal == null)
                        throw new RAD2dNullReturned("Sheets.this[" + strName + "] failed to get Sheet's COM Object.", m_log);

                    objRetVal = GetSheet(objComRetVal);
                    if (objRetVal == null)
                        throw new RAD2dNullReturned("Sheets.this[" + strName + "] failed to return a Sheet Object.", m_log);
                }

                catch (Exception excep)
                {
                    //Expecting exception for an invalid Key entry
                    HandleRADError(excep, "Error in getting Sheets.this[" + strName + "] value.");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", objRetVal);
                    m_log.LogFunctionEnd("Sheets.this");
                }
                return objRetVal;
            }
        }

        /// <summary>
        /// To iterate over Sheets collection
        /// </summary>
        /// <returns>IEnumerator&lt;Sheet&gt;</returns>
        public IEnumerator<Sheet> GetEnumerator()
        {
            // Passes false, so MoveNext walks indices by Count alone and never skips null items;
            // each Current read goes back through the int indexer and so to COM.
            return new RemotableEnumerator<Sheet, Sheets>(this, false);
        }

        /// <summary>
        /// Explicit interface member for IEnumerable
        /// </summary>
        /// <returns>IEnumerator</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            // Non-generic foreach gets the same remotable enumerator.
            return GetEnumerator();
        }

        /// <summary>
        /// Internal Dispose
        /// </summary>
        internal void Dispose()
        {
            // Releases the COM reference now and suppresses the finalizer, so the release is not
            // repeated from the finalizer thread.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Private Dispose
        /// </summary>
        /// <param name="bDisposing">bool</param>
        private void Dispose(bool bDisposing)
        {
            int ret = 0;
            // If it has already been called, do nothing and return.
            if (m_bDisposed == true)
                return;

            // FinalReleaseComObject drops every runtime-callable-wrapper reference at once, so
            // other managed code holding this same COM Sheets object loses it too. Clearing the
            // field afterwards makes ComRadObject throw the stale pointer exception.
            if (m_oComRadSheets != null)
            {
                //release the unmanaged object
                ret = System.Runtime.InteropServices.Marshal.FinalReleaseComObject(this.m_oComRadSheets);
                m_oComRadSheets = null;
            }
            // Set whether or not a COM object was present, so a second Dispose returns at once.
            m_bDisposed = true;
        }

        /// <summary>
        /// To Iterate a collection
        /// </summary>
        /// <typeparam name="TItemClass">Sheet</typeparam>
        /// <typeparam name="TItemCollectionClass">Sheets</typeparam>
        class RemotableEnumerator<TItemClass, TItemCollectionClass> : System.MarshalByRefObject, IEnumerator<TItemClass> where TItemClass : Sheet where TItemCollectionClass : Sheets
        {
            /// <summary>
            /// Returning null gives this remoting object an infinite lease, so an enumerator handed
            /// across a remoting boundary is not collected mid-iteration while the client still
            /// holds it.
            /// </summary>
            public override object InitializeLifetimeService()
            {
                return null;
            }
            //Member Variables
            private bool m_bCheckForNullElement;
            /// <summary>
            /// Starts before the first item; MoveNext must run once before Current is valid.
            /// </summary>
            private int m_Index = -1;
            /// <summary>
            /// Holds the managed wrapper collection rather than the COM object; Dispose clears it.
            /// </summary>
            private TItemCollectionClass m_CollectionInstance;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="studColl">TItemCollectionClass</param>
            /// <param name="bCheckForNullEntity">bool[optional]</param>
            public RemotableEnumerator(TItemCollectionClass studColl, bool bCheckForNullEntity = false)
            {
                m_Index = -1;
                m_CollectionInstance = studColl;
                m_bCheckForNullElement = bCheckForNullEntity;
            }

            /// <summary>
            /// To get current entity
            /// </summary>
            public TItemClass Current
            {
                get
                {
                    // Re-reads the item through the collection's int indexer on every access, so
                    // each read is a COM round trip. Before the first MoveNext, m_Index is -1 and
                    // the indexer throws RAD2dInvalidInput.
                    return (TItemClass)m_CollectionInstance[m_Index];
                }
            }

            /// <summary>
            /// To dispose the collection
            /// </summary>
            public void Dispose()
            {
                // Drops the collection reference, so any later MoveNext or Current fails with
                // NullReferenceException.
                m_Index = -1;
                m_CollectionInstance = null;
            }

            /// <summary>
            /// Explicit interface implementation for System.Collections.IEnumerator
            /// </summary>
            Object IEnumerator.Current
            {
                get
                {
                    try
                    {
                        // Turns IndexOutOfRangeException into the InvalidOperationException that
                        // IEnumerator callers expect; other exceptions from the indexer, such as
                        // RAD2dInvalidInput before the first MoveNext, pass through unchanged.
                        return (TItemClass)m_CollectionInstance[m_Index];
                    }
                    catch (IndexOutOfRangeException)
                    {
                        throw new InvalidOperationException();
                    }
                }
            }

            /// <summary>
            /// To Iterate next element
            /// </summary>
            /// <returns>bool</returns>
            public bool MoveNext()
            {
                bool bRetVal = false;
                // Count is read from COM on every call, so sheets added or removed during
                // iteration move the point where the walk stops.
                if (m_CollectionInstance.Count == 0)
                {
                    return bRetVal;
                }
                // Null-skipping branch: advances until a non-null item is found or the index
                // leaves the range, and returns false only if no non-null item was found.
                if (m_bCheckForNullElement == true)
                {
                    TItemClass oRetVal = default(TItemClass);
                    do
                    {
                        m_Index++;
                        oRetVal = (TItemClass)m_CollectionInstance[m_Index];
                        if ((object)oRetVal != null)
                        {
                            break;
                        }
                    } while ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count));

                    if ((object)oRetVal != null)
                    {
                        bRetVal = true;
                    }
                }
                else
                {
                    // Plain branch used by GetEnumerator: with Count 3, successive calls move
                    // m_Index to 0, 1 and 2 returning true, then to 3 returning false, and later
                    // calls keep incrementing and keep returning false.
                    m_Index++;
                    if ((m_Index >= 0) && (m_Index < m_CollectionInstance.Count))
                    {
                        bRetVal = true;
                    }
                }
                return bRetVal;
            }

            /// <summary>
            /// Resetting the iteration is not supported
            /// </summary>
            public void Reset()
            {
                // Iteration cannot restart; callers need a new enumerator from GetEnumerator.
                throw new NotSupportedException();
            }

            #region private methods
            /// <summary>
            /// Explicit interface implementation for System.Collections.Generic.IEnumerator&lt;T&gt;
            /// </summary>
            TItemClass IEnumerator<TItemClass>.Current
            {
                get
                {
                    return this.Current;
                }
            }

            /// <summary>
            /// Explicit interface implementation for IDisposable
            /// </summary>
            void IDisposable.Dispose()
            {
                // Routes the IDisposable call made at the end of foreach to the public Dispose.
                Dispose();
            }

            /// <summary>
            /// Explicit interface implementation for System.Collections.IEnumerator
            /// </summary>
            bool System.Collections.IEnumerator.MoveNext()
            {
                return this.MoveNext();
            }

            /// <summary>
            /// Explicit interface implementation for System.Collections.IEnumerator
            /// </summary>
            void System.Collections.IEnumerator.Reset()
            {
                // Forwards so that the non-generic Reset also throws NotSupportedException.
                Reset();
            }
            #endregion
        }
    }
}
