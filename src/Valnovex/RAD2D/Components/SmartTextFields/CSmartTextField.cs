/*
 * Holds the settings of one smart text field, read from an attribute set of a text box. Its
 * properties log their use and pass any errors to HandleRADError. Setting ItemValue is the only
 * step with a side effect. Unless GlobalVariable.g_blnAvoidEntry is set, a changed value goes
 * through UpdateTextBox into the shared GlobalVariable.g_TextBox. That rewrites the box's
 * characters, the FormatString of the _SmartText set and the ItemValue attribute of this field's
 * own set. CSmartTextFields.Add fills all properties and sets ItemValue with the flag raised, so
 * loading a field never writes back into the box.
 */
using System;
using System.Linq;

namespace Valnovex.RAD2D.Components.SmartTextFields
{
    public class CSmartTextField : RADObject
    {
        /// <summary>
        /// Name of the attribute set on the text box that holds the format string rewritten by
        /// UpdateTextBox; every field on the box shares this one set.
        /// </summary>
        internal const string STR__SmartText = "_SmartText";
        /// <summary>
        /// Attribute in the _SmartText set whose string value UpdateTextBox splits on '=' and
        /// rebuilds around the new value.
        /// </summary>
        internal const string STR_FormatString = "FormatString";
        #region Constructure/Destructure

        /// <summary>
        /// Internal, so instances come from CSmartTextFields.Add, which fills every property before
        /// the field is stored in the collection.
        /// </summary>
        internal CSmartTextField()
        {
        }


        ~CSmartTextField()
        {
        }

        #endregion Constructure/Destructure

        /// <summary>
        /// Writes updateValue into the shared text box in three steps: over oldValue's characters,
        /// then the _SmartText format string, then the ItemValue attribute of attributeSetName. It reads
        /// GlobalVariable.g_TextBox directly, so it acts on whichever box AddByTextBox saw last. It
        /// has no catch of its own, so any exception reaches the ItemValue setter's handler before
        /// m_ItemValue is stored.
        /// </summary>
        internal void UpdateTextBox(string attributeSetName, string oldValue, string updateValue)
        {
            string strFormatstring = GlobalVariable.g_TextBox.AttributeSets[CSmartTextField.STR__SmartText][CSmartTextField.STR_FormatString].GetValue<string>();
            TextEdit txtEdit = GlobalVariable.g_TextBox.Edit;

            // This field's entry is the first piece after an '=' that starts with oldValue and
            // "</F>"; only that value is replaced, and every other piece stays as it was.
            // Example: "<F A=1</F> <F B=2</F>" with oldValue "2" and updateValue "7" gives
            // "<F A=1</F> <F B=7</F>". With no such piece, as with no '=' at all, the index on the
            // next line throws.
            string[] strCurFormatValueParts = strFormatstring.Split('=');
            int intPart = Array.FindIndex(strCurFormatValueParts, 1, strPart => strPart.StartsWith(oldValue + "</F>", StringComparison.Ordinal));
            strCurFormatValueParts[intPart] = updateValue + strCurFormatValueParts[intPart].Substring(oldValue.Length);
            string strUpdatedFormatValue = string.Join("=", strCurFormatValueParts);

            // The old value's characters in the box are selected, so the write replaces them.
            int intStartPos = GlobalVariable.g_TextBox.Text.IndexOf(oldValue, StringComparison.Ordinal);
            txtEdit.SetSelect(intStartPos, intStartPos + oldValue.Length, TextSelectConstants.igTextSelectRange);
            txtEdit.Characters = updateValue;
            // The format attribute changes only after the text write has succeeded; if that write
            // throws, neither attribute is touched.
            GlobalVariable.g_TextBox.AttributeSets[CSmartTextField.STR__SmartText][CSmartTextField.STR_FormatString].SetValue<string>(strUpdatedFormatValue);
            // Keeps the field's own attribute set in step with the text, so a later AddByTextBox
            // on the same box reads back updateValue as ItemValue.
            GlobalVariable.g_TextBox.AttributeSets[attributeSetName][GlobalVariable.STR_ItemValue].SetValue<string>(updateValue);
        }
        /// <summary>
        /// Replaces the text between the given positions with the new text.
        /// </summary>
        internal void ReplaceSubString(TextEdit objTextEdit, int intStartPos, int intEndPos, string strNew)
        {
            try
            {
                // Selects intStartPos to intEndPos as a range and overwrites that selection
                // with strNew; a failure goes to HandleRADError instead of leaving this block.
                objTextEdit.SetSelect(intStartPos, intEndPos, TextSelectConstants.igTextSelectRange);
                objTextEdit.Characters = strNew;
            }
            catch (Exception ex)
            {
                base.HandleRADError(ex, "Error in CSmartTextField.ReplaceSubString method");
            }
        }
        /// <summary>
        /// Name of the attribute set this field was read from; UpdateTextBox uses it to find where
        /// to store a new ItemValue. Every property here follows the same pattern: when
        /// m_bIsLogging is on, log the start and the value, access the field inside a try that
        /// hands errors to HandleRADError, then log the end.
        /// </summary>
        public string AttributeSetName
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.AttributeSetName", this, 1);
                // Stays null if the read fails, so both the log and the caller then see null.
                string functionReturnValue = null;

                try
                {
                    functionReturnValue = m_AttributeSetName;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in getting CSmartTextField.AttributeSetName method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", functionReturnValue);
                    m_log.LogFunctionEnd("CSmartTextField.AttributeSetName");
                }
                return functionReturnValue;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CSmartTextField.AttributeSetName", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    m_AttributeSetName = value;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in setting CSmartTextField.AttributeSetName method");
                }

                if (m_bIsLogging)
                    m_log.LogFunctionEnd("CSmartTextField.AttributeSetName");
            }
        }

        /// <summary>
        /// Text of the field as shown in the box; its setter is the only property setter in this
        /// class that changes the drawing.
        /// </summary>
        public string ItemValue
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.ItemValue", this, 1);
                string functionReturnValue = null;

                try
                {
                    functionReturnValue = m_ItemValue;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in getting CSmartTextField.ItemValue method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", functionReturnValue);
                    m_log.LogFunctionEnd("CSmartTextField.ItemValue");
                }
                return functionReturnValue;
            }

            set
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.ItemValue", this, 1);

                try
                {
                    // Add raises g_blnAvoidEntry around its own assignment, so a value just read
                    // from the box is stored without being written back into it.
                    if (!GlobalVariable.g_blnAvoidEntry)
                    {
                        // Only a changed value triggers UpdateTextBox; assigning the same text
                        // again skips all writes. With the flag down, a null value throws here
                        // because Equals is called on it, HandleRADError gets the exception and
                        // m_ItemValue keeps its old value.
                        if (!value.Equals(m_ItemValue))
                        {
                            // m_ItemValue is passed as the old value and replaced only after this
                            // call returns. A throw inside UpdateTextBox therefore leaves the
                            // stored value unchanged, while the box may already hold the new
                            // characters.
                            UpdateTextBox(m_AttributeSetName, m_ItemValue, value);
                        }
                    }
                    // Also reached when g_blnAvoidEntry is set, so Add always stores the value it
                    // read.
                    m_ItemValue = value;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in setting CSmartTextField.ItemValue method");
                }

                if (m_bIsLogging)
                    m_log.LogFunctionEnd("CSmartTextField.ItemValue");
            }
        }
        /// <summary>
        /// A plain stored flag; AddByTextBox passes the set's PropertyDrivesValue attribute, or false
        /// when that attribute cannot be read.
        /// </summary>
        public bool PropertyDrivesValue
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.PropertyDrivesValue", this, 1);
                bool functionReturnValue = false;

                try
                {
                    functionReturnValue = m_PropertyDrivesValue;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in getting CSmartTextField.PropertyDrivesValue method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", functionReturnValue.ToString());
                    m_log.LogFunctionEnd("CSmartTextField.PropertyDrivesValue");
                }
                return functionReturnValue;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CSmartTextField.PropertyDrivesValue", this, 1);
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    m_PropertyDrivesValue = value;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in setting CSmartTextField.PropertyDrivesValue method");
                }

                if (m_bIsLogging)
                    m_log.LogFunctionEnd("CSmartTextField.PropertyDrivesValue");
            }
        }
        /// <summary>
        /// Copied from the PropertyFormat attribute of the field's own set, not from the _SmartText
        /// FormatString that UpdateTextBox rewrites.
        /// </summary>
        public string PropertyFormat
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.PropertyFormat", this, 1);
                string functionReturnValue = null;

                try
                {
                    functionReturnValue = m_PropertyFormat;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in getting CSmartTextField.PropertyFormat method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", functionReturnValue);
                    m_log.LogFunctionEnd("CSmartTextField.PropertyFormat");
                }
                return functionReturnValue;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CSmartTextField.PropertyFormat", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    m_PropertyFormat = value;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in setting CSmartTextField.PropertyFormat method");
                }

                if (m_bIsLogging)
                    m_log.LogFunctionEnd("CSmartTextField.PropertyFormat");
            }
        }
        /// <summary>
        /// Value of the ItemProperty attribute of the field's set, stored as given.
        /// </summary>
        public string ItemProperty
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.ItemProperty", this, 1);
                string functionReturnValue = null;

                try
                {
                    functionReturnValue = m_ItemProperty;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in getting CSmartTextField.ItemProperty method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", functionReturnValue);
                    m_log.LogFunctionEnd("CSmartTextField.ItemProperty");
                }
                return functionReturnValue;
            }

            set
            {
                if (m_bIsLogging)
                {
                    m_log.LogFunctionStart("CSmartTextField.ItemProperty", this, 1);
                    m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    m_ItemProperty = value;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in setting CSmartTextField.ItemProperty method");
                }

                if (m_bIsLogging)
                    m_log.LogFunctionEnd("CSmartTextField.ItemProperty");
            }
        }
        /// <summary>
        /// Value of the ItemFilter attribute; having an attribute with that name is what makes
        /// AddByTextBox treat a set as a smart text field.
        /// </summary>
        public string ItemFilter
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.ItemFilter", this, 1);
                string functionReturnValue = null;

                try
                {
                    functionReturnValue = m_ItemFilter;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in getting CSmartTextField.ItemFilter method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.String", functionReturnValue);
                    m_log.LogFunctionEnd("CSmartTextField.ItemFilter");
                }
                return functionReturnValue;
            }

            set
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.ItemFilter", this, 1);

                try
                {
                    m_ItemFilter = value;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in setting CSmartTextField.ItemFilter method");
                }

                // Unlike most setters here, this one logs the incoming value after the assignment
                // instead of before it.
                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.String", value);
                    m_log.LogFunctionEnd("CSmartTextField.ItemFilter");
                }
            }
        }

        /// <summary>
        /// AddByTextBox sets this from the value of the set's UseShortText attribute,
        /// or to false when that attribute cannot be read.
        /// </summary>
        public bool UseShortText
        {
            get
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.UseShortText", this, 1);
                bool functionReturnValue = false;

                try
                {
                    functionReturnValue = m_UseShortText;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in getting CSmartTextField.UseShortText method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("Return", "System.Boolean", functionReturnValue.ToString());
                    m_log.LogFunctionEnd("CSmartTextField.UseShortText");
                }
                return functionReturnValue;
            }

            set
            {
                if (m_bIsLogging)
                    m_log.LogFunctionStart("CSmartTextField.UseShortText", this, 1);

                try
                {
                    m_UseShortText = value;
                }
                catch (Exception ex)
                {
                    base.HandleRADError(ex, "Error in setting CSmartTextField.UseShortText method");
                }

                if (m_bIsLogging)
                {
                    m_log.LogParameter("In", "System.Boolean", value.ToString());
                    m_log.LogFunctionEnd("CSmartTextField.UseShortText");
                }
            }
        }



        #region Class Level Variables
        /// <summary>
        /// Backing fields, each written only by its own property setter; the ItemValue setter
        /// compares against m_ItemValue to decide whether the box is rewritten.
        /// </summary>
        private string m_ItemFilter;
        private string m_ItemProperty;
        private string m_PropertyFormat;
        private bool m_PropertyDrivesValue;
        private string m_ItemValue;
        private string m_AttributeSetName;
        private bool m_UseShortText;
        #endregion
    }
}
