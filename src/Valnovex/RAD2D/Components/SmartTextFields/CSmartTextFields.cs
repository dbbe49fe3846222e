/*
 * Builds and holds the smart text fields of a text box, keyed by string in a dictionary created on
 * first use. AddByTextBox saves the box in the static GlobalVariable.g_TextBox and scans its
 * attribute sets for ones carrying an ItemFilter attribute. It passes each such set's values to
 * Add, which fills a CSmartTextField with g_blnAvoidEntry raised, so the stored value is not
 * written back into the box. Lookup and removal by int turn the number into a string key, and
 * enumeration yields the fields in dictionary order. Dispose drops the dictionary, and the next
 * call recreates it empty.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Valnovex.RAD2D.Components.SmartTextFields
{
    //This file contains definition of all the variables used in GlobalVariable class
    internal static class GlobalVariable
    {
        //public variables
        public const string STR_ItemValue = "ItemValue";
        /// <summary>
        /// Attribute whose value AddByTextBox takes as the field's UseShortText
        /// setting.
        /// </summary>
        public const string STR_UseShortText = "UseShortText";
        /// <summary>
        /// Box last passed to AddByTextBox; every CSmartTextField writes into this one box when its
        /// ItemValue changes, whichever box it was read from.
        /// </summary>
        public static TextBox g_TextBox;
        /// <summary>
        /// While true, the ItemValue setter stores a value without calling UpdateTextBox; Add
        /// raises it around its assignment and the constructor clears it. Being static, it is
        /// shared by all instances.
        /// </summary>
        public static bool g_blnAvoidEntry;

    }
    public class CSmartTextFields : RADObject
    {
        /// <summary>
        /// Attribute names read from each set by AddByTextBox, which also treats ItemFilter as the
        /// mark of a smart text field.
        /// </summary>
        const string m_strItemFilter = "ItemFilter";
        const string m_strItemProperty = "ItemProperty";
        const string m_srtPropertyFormat = "PropertyFormat";
        const string m_strPropertyDrivesValue = "PropertyDrivesValue";

        /// <summary>
        /// Null until GetDataCollection first runs and again after Dispose, so it is read only
        /// through that method.
        /// </summary>
        Dictionary<string, CSmartTextField> m_oSmartTextFieldsCol;
        #region Private Methods

        /// <summary>
        /// Returns the collection, creating it if it does not exist yet
        /// </summary>
        private Dictionary<string, CSmartTextField> GetDataCollection()
        {
            if (m_oSmartTextFieldsCol == null)
            {
                m_oSmartTextFieldsCol = new Dictionary<string, CSmartTextField>();
            }
            return m_oSmartTextFieldsCol;
        }

        /// <summary>
        /// For the given collection object returns the unique Key that can be used to add/remove from hash
        /// </summary>
        private string GetUniqueKey(Dictionary<string, CSmartTextField> list)
        {
            // Starts at the current count and counts up until the key is free. Example: keys 0, 1
            // and 3 give a count of 3; 3 is taken, so 4 is returned. An empty dictionary gives 0.
            long i = list.Count;
            string strKey = i.ToString();
            while (list.ContainsKey(strKey))
            {
                i++;
                strKey = i.ToString();

            }
            return strKey;
        }

        /// <summary>
        /// Reads the PropertyDrivesValue attribute of a set; false when it cannot be read
        /// </summary>
        private static bool GetPropertyDrivesValue(AttributeSet objAttrSet)
        {
            try
            {
                return objAttrSet[m_strPropertyDrivesValue].GetValue<bool>();
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion  Private Methods

        #region Constructure/Destructure

        public CSmartTextFields()
        {
            // Clears the static flag, which affects every smart text field and not only this
            // collection's.
            GlobalVariable.g_blnAvoidEntry = false;
        }

        /// <summary>
        /// Article: Garbage Collection in .Net Rules, Misconception and Code Profilling
        /// Scenario: Object should be removed from the referenced instance.  
        /// </summary>
        ~CSmartTextFields()
        {
            // Only drops the dictionary reference; fields already handed out stay usable.
            Dispose();
        }

        #endregion Constructure/Destructure

        /// <summary>
        /// Initialize smarttextfields with the next graphic textbox
        /// </summary>
        /// <param name="objTextBox">next graphic textbox</param>
        /// <returns>Returns the count of smarttextfields added to the collection</returns>
        public int AddByTextBox(TextBox objTextBox)
        {
            if (m_bIsLogging)
                m_log.LogFunctionStart("CSmartTextFields.AddByTextBox", this, 1);
            AttributeSets objAttributeSets = null;
            bool blnUseShortText = false;
            bool blnSmartTextFieldAttributeExists = false;

            try
            {
                // Saved before the scan, so the fields created here, and those from earlier calls,
                // write to this box on later ItemValue changes.
                GlobalVariable.g_TextBox = objTextBox;
                objAttributeSets = GlobalVariable.g_TextBox.AttributeSets;
                foreach (AttributeSet objAttrSet in objAttributeSets)
                {
                    foreach (Attribute att in objAttrSet)
                    {
                        try
                        {
                            try
                            {
                                // The first ItemFilter attribute makes the set a field; the break
                                // leaves the attribute loop, so each set adds at most one field.
                                if (att.Name.Equals(m_strItemFilter))
                                {
                                    blnSmartTextFieldAttributeExists = true;
                                    // If reading UseShortText throws, the flag above is already
                                    // true, so the catch sets short text to false and the finally
                                    // still adds the field.
                                    blnUseShortText = objAttrSet[GlobalVariable.STR_UseShortText].GetValue<bool>();
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                blnUseShortText = false;
                                ex.ToString();
                            }
                        }
                        finally
                        {
                            // Also runs on the break, which is where the field is actually added.
                            // A missing ItemFilter, ItemProperty, PropertyFormat or ItemValue
                            // attribute makes this throw out of the finally to the outer catch,
                            // which ends the scan of all remaining sets.
                            if (blnSmartTextFieldAttributeExists)
                            {
                                Add(objAttrSet.SetName, objAttrSet[m_strItemFilter].GetValue<string>(), objAttrSet[m_strItemProperty].GetValue<string>(), objAttrSet[m_srtPropertyFormat].GetValue<string>(), GetPropertyDrivesValue(objAttrSet),
                                      objAttrSet[GlobalVariable.STR_ItemValue].GetValue<string>(), blnUseShortText);
                                // Reset before the next set; otherwise the finally for that set's
                                // first attribute would add it even without an ItemFilter.
                                blnSmartTextFieldAttributeExists = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                base.HandleRADError(ex, "Error in getting CSmartTextFields.AddByTextBox value.");
            }

            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CSmartTextFields.AddByTextBox");
            }

            // Counts the whole collection, including fields kept from earlier calls, not just the
            // ones found in this box.
            return GetDataCollection().Count;
        }

        /// <summary>
        /// Adds a CSmartTextField object with the provided parameters
        /// </summary>
        /// <param name="strAttrSetName">smarttext field attribute set name</param>       
        /// <param name="strItemFilter">Property name on which the smart text needs to be updated</param>
        /// <param name="strItemProperty">Property name on which the smart text needs to be updated</param>
        /// <param name="strPropertyFormat">Property format</param>
        /// <param name="blnPropertyDrivesValue">True if the Property drives the the value if false textbox drives the value</param>
        /// <param name="strItemValue">Item Value</param>
        /// <param name="blnUseShortText">For a match found takes either short text, long text on matching to itemfilter or itenproperty respectively</param>
        /// <param name="key">Key for the Dictionary object</param>
        /// <returns>new item version of type CSmartTextField</returns>
        public CSmartTextField Add(string strAttrSetName, string strItemFilter, string strItemProperty, string strPropertyFormat, bool blnPropertyDrivesValue,
            string strItemValue, bool blnUseShortText, string key = null)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CSmartTextFields.Add", this, 7);
                m_log.LogParameter("In", "System.String", strAttrSetName);
                m_log.LogParameter("In", "System.String", strItemFilter);
                m_log.LogParameter("In", "System.String", strItemProperty);
                m_log.LogParameter("In", "System.String", strPropertyFormat);
                m_log.LogParameter("In", "System.String", strItemValue);
                m_log.LogParameter("In", "System.Boolean", blnPropertyDrivesValue.ToString());
                m_log.LogParameter("In", "System.Boolean", blnUseShortText.ToString());
            }
            // Created before the try, so the caller always gets a field back, even a partly filled
            // one when storing it fails.
            CSmartTextField oSmartTextField = new CSmartTextField();
            try
            {
                Dictionary<string, CSmartTextField> oCollection = GetDataCollection();
                oSmartTextField.AttributeSetName = strAttrSetName;
                oSmartTextField.ItemFilter = strItemFilter;
                oSmartTextField.ItemProperty = strItemProperty;
                oSmartTextField.PropertyFormat = strPropertyFormat;
                oSmartTextField.PropertyDrivesValue = blnPropertyDrivesValue;
                oSmartTextField.UseShortText = blnUseShortText;
                // Raised so the ItemValue setter stores strItemValue without rewriting the text
                // box, then lowered right after.
                GlobalVariable.g_blnAvoidEntry = true;
                oSmartTextField.ItemValue = strItemValue;
                GlobalVariable.g_blnAvoidEntry = false;
                // A null or blank key gets a generated one from GetUniqueKey. A given key that
                // already exists makes Dictionary.Add throw; HandleRADError receives it and the
                // returned field is not in the collection.
                if (string.IsNullOrWhiteSpace(key))
                {
                    string strKey = GetUniqueKey(oCollection);
                    oCollection.Add(strKey, oSmartTextField);
                }
                else
                {
                    oCollection.Add(key, oSmartTextField);
                }
            }
            catch (Exception ex)
            {
                base.HandleRADError(ex, "Error in CSmartTextFields.Add. Failed to add the CSmartTextField object.");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CSmartTextFields.Add");
            }
            return oSmartTextField;
        }

        /// <summary>
        /// Returns the number of items in the collection
        /// </summary>
        public int Count
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CSmartTextFields.Count", this, 1);
                }

                int iCount = 0;

                try
                {
                    // Creates the empty dictionary on first use, so Count is 0 rather than failing
                    // before any Add.
                    Dictionary<string, CSmartTextField> oCollection = GetDataCollection();
                    iCount = oCollection.Count;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in CSmartTextFields.Count");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Out", "System.Int32", iCount.ToString());
                    m_log.LogFunctionEnd("CSmartTextFields.Count");
                }
                return iCount;

            }
        }

        /// <summary>
        /// Removes an item from the collection
        /// </summary>
        /// <param name="intIndex">Index position of the item to be removed from the collection</param>
        public void Remove(int intIndex)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CSmartTextFields.Remove", this, 1);
                m_log.LogParameter("In", "System.Int32", intIndex.ToString());
            }
            try
            {
                // The number is only turned into a key, so it names a key given at Add time, not a
                // position. Example: after three adds with keys 0, 1 and 2, removing 1 leaves 0
                // and 2, and this[1] then returns null.
                Remove(intIndex.ToString());
            }
            catch (Exception ex)
            {
                base.HandleRADError(ex, "Error in CSmartTextFields.Remove");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CSmartTextFields.Remove");
            }
        }

        /// <summary>
        /// Removes an item from the collection
        /// </summary>
        /// <param name="sKey">Key of the item</param>
        public void Remove(string sKey)
        {
            if (m_bIsLogging)
            {
                m_log.LogFunctionStart("CSmartTextFields.Remove", this, 1);
                m_log.LogParameter("In", "System.String", sKey);
            }
            try
            {
                // A null or blank key raises RAD2dNullReturned, which this method's own catch
                // receives; an unknown key does nothing.
                if (string.IsNullOrWhiteSpace(sKey))
                {
                    throw new Exceptions.RAD2dNullReturned("Null Key passed", m_log);
                }

                Dictionary<string, CSmartTextField> oCollection = GetDataCollection();
                if (oCollection.ContainsKey(sKey))
                {
                    oCollection.Remove(sKey);
                }
            }
            catch (Exception ex)
            {
                base.HandleRADError(ex, "Error in CSmartTextFields.Remove");
            }
            if (m_bIsLogging)
            {
                m_log.LogFunctionEnd("CSmartTextFields.Remove");
            }
        }

        /// <summary>
        /// Returns item at the given index position in the collection
        /// </summary>
        /// <param name="index">index position of the item</param>
        /// <returns> CSmartTextField object</returns>
        public CSmartTextField this[int index]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CSmartTextFields.this", this, 1);
                    m_log.LogParameter("In", "System.Int32", index.ToString());
                }
                CSmartTextField oSmartTextField = null;

                try
                {
                    // Same key lookup as the string indexer, so a removed number yields null
                    // rather than the next item.
                    oSmartTextField = this[index.ToString()];
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in CSmartTextFields.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogFunctionEnd("CSmartTextFields.this");
                }
                return oSmartTextField;
            }
        }

        /// <summary>
        /// Returns item with the given key in the collection
        /// </summary>
        /// <param name="sKey">Key of the item</param>
        /// <returns>CSmartTextField object</returns>
        public CSmartTextField this[string sKey]
        {
            get
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CSmartTextFields.this", this, 1);
                    m_log.LogParameter("In", "System.String", sKey);
                }
                CSmartTextField oSmartTextField = null;

                try
                {
                    if (string.IsNullOrWhiteSpace(sKey))
                    {
                        // Returns null at once for a blank key, leaving the try before the
                        // end-of-call logging below runs.
                        return null;
                    }

                    Dictionary<string, CSmartTextField> oCollection = GetDataCollection();
                    // An unknown key gives null instead of the dictionary's KeyNotFoundException.
                    if (oCollection.ContainsKey(sKey))
                    {
                        oSmartTextField = oCollection[sKey];
                    }
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in CSmartTextFields.this");
                }
                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", oSmartTextField);
                    m_log.LogFunctionEnd("CSmartTextFields.this");
                }
                return oSmartTextField;
            }
        }
        /// <summary>
        /// Article: Garbage Collection in .Net Rules, Misconception and Code Profilling
        /// Scenario: Object should be removed from the referenced instance.  
        /// </summary>
        public void Dispose()
        {
            // The fields themselves are not touched; the next GetDataCollection call starts a new
            // empty dictionary.
            m_oSmartTextFieldsCol = null;
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection
        /// </summary>
        /// <returns> IEnumerator object</returns>
        public IEnumerator GetEnumerator()
        {
            // Used by foreach over the collection; items come typed as object and must be cast to
            // CSmartTextField. Adding or removing fields while enumerating makes the dictionary
            // enumerator throw.
            Dictionary<string, CSmartTextField> oCollection = GetDataCollection();
            foreach (KeyValuePair<string, CSmartTextField> item in oCollection)
            {
                yield return item.Value;
            }
        }
    }
}
