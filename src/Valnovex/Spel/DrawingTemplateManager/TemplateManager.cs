/*
 * Fills in an electrical drawing's title block from the active sheet.
 * UpdateConventionalTitleBlockPagination first finds the section flagged as background and picks
 * the sheet to edit in it. It then calls SetTextBoxValue three times to write the active sheet's
 * 1-based position, the active section's sheet count and the active sheet's name. The first time a
 * text box is matched by its placeholder macro text, it is tagged with a TitleBlock attribute, so
 * later runs can still find it after the macro has been overwritten. Every COM wrapper obtained
 * along the way is released through ReleaseComObj, and all errors are logged rather than passed to
 * the COM caller.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Valnovex.RAD2D;
using Valnovex.Spel.RadComponents;
using Valnovex.Spel.Logging;
using Valnovex.Spel.ApplicationManager;
using System.Xml.Serialization;
using Valnovex.RAD2D.Interop.RAD2D;
using Valnovex.Schematics.Graphics.GraphicsCore;
using SpelCgfInterfaces;
namespace Valnovex.Spel.DrawingTemplateManager
{
    /// <summary>
    /// This class implements the interface which has methods related to template manager.
    /// </summary>
    [Guid("75A5521B-5DFE-41A1-8583-EB2593C73E10"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public partial class TemplateManager : ITemplateManager
    {
        #region private variables
        /// <summary>
        /// CgfManager object.
        /// </summary>
        private ICgfManager _cgfManager;
        #endregion
        #region Private Properties
        /// <summary>
        /// Gets the cgf manager object.
        /// </summary>
        private ICgfManager CgfManager
        {
            // Creates the manager through a new ComFactory only on the first read and caches it in
            // _cgfManager, so later reads return the same instance.
            get
            {
                if (this._cgfManager == null)
                {
                    IComFactory comFactory = new SpelComFactory.ComFactory();
                    this._cgfManager = comFactory.GetCgfManager();
                }
                return this._cgfManager;
            }
        }
        #endregion

        #region Private Methods        

        /// <summary>
        /// Set string name of the ActiveSheet Name to the textBox.
        /// </summary>
        /// <param name="backGroundSheet">Instance of Valnovex.RAD2D.Interop.RAD2D.Sheet</param>
        /// <param name="sheetMacroText">Macro string defined in titleblock textBox</param>
        /// <param name="attributeSetName">Attribute Set Name</param>
        /// <param name="attributeSetItemName">Attribute Set Item Name</param>
        /// <param name="attributeSetItemValue">Attribute Set item Value</param>
        /// <param name="actualValue">actual sheet metadata value</param>
        private static void SetTextBoxValue(ref Valnovex.RAD2D.Interop.RAD2D.Sheet backGroundSheet,string sheetMacroText,string attributeSetName,string attributeSetItemName,string attributeSetItemValue,string actualValue)
        {
            // Walks the sheet's text boxes and stops at the first one the overload below updates,
            // so each macro fills only one text box per sheet; the finally releases each
            // enumerated wrapper whether or not it matched.
            foreach (var textBox in backGroundSheet.TextBoxes)
            {
                // The cast yields null for an item that is not a TextBox, and the overload returns
                // false for null, so such items are skipped.
                Valnovex.RAD2D.Interop.RAD2D.TextBox backGroundSheetTextBox = textBox as Valnovex.RAD2D.Interop.RAD2D.TextBox;  
                try
                {
                    if (SetTextBoxValue(ref backGroundSheetTextBox, sheetMacroText, attributeSetName, attributeSetItemName, attributeSetItemValue, actualValue))
                        {
                            break;
                        }
                }
                finally
                {
                    ReleaseComObj(textBox);
                }
            }
        }

        /// <summary>
        /// Set string name of ActiveSheet name to TextBox of the TitleBlock.
        /// </summary>
        /// <param name="textBox">Instance of Valnovex.RAD2D.Interop.RAD2D.TextBox</param>
        /// <param name="sheetMacroText">Macro string defined in titleblock textBox</param>
        /// <param name="attributeSetName">Attribute Set Name</param>
        /// <param name="attributeSetItemName">Attribute Set Item Name</param>
        /// <param name="attributeSetItemValue">Attribute Set item Value</param>
        /// <param name="activeSheetActualValue">actual sheet metadata value</param>
        /// <returns>Returns true if success</returns>
        private static bool SetTextBoxValue(ref Valnovex.RAD2D.Interop.RAD2D.TextBox textBox, string sheetMacroText, string attributeSetName, string attributeSetItemName, string attributeSetItemValue, string activeSheetActualValue)
        {
            // A box without text can neither hold the macro nor be updated, so it never matches.
            if (textBox == null || string.IsNullOrEmpty(textBox.Text))
            {
                return false;
            }
            Valnovex.RAD2D.Interop.RAD2D.AttributeSets textBoxAttributeSets = null;
            Valnovex.RAD2D.Interop.RAD2D.AttributeSet textBoxAttributeSet = null;
            Valnovex.RAD2D.Interop.RAD2D.Attribute textBoxAttribute = null;
            // Upper-casing makes the match case-insensitive, since the macro strings passed in are
            // upper case; for example a box reading "Sheet &sheet.number.1" matches
            // "&SHEET.NUMBER.1".
            var textBoxText = textBox.Text.ToUpper();
            // First path: the placeholder is still in the text. The box is tagged (unless it
            // already is) before its text is replaced, because after ResolveTextBoxValue the macro
            // is gone and the tag is the only way to find the box on the next run.
            if (textBoxText.Contains(sheetMacroText))
            {
                if (!textBox.get_IsAttributeSetPresent(attributeSetName))
                {
                    try
                    {
                        textBoxAttributeSets = (Valnovex.RAD2D.Interop.RAD2D.AttributeSets)textBox.AttributeSets;
                        // Adds the set attributeSetName with one string item attributeSetItemName
                        // whose value records which field the box shows, e.g. TitleBlock/TextBox =
                        // SheetNumber.
                        textBoxAttributeSet = (Valnovex.RAD2D.Interop.RAD2D.AttributeSet)textBoxAttributeSets.Add(attributeSetName);
                        textBoxAttribute = (Valnovex.RAD2D.Interop.RAD2D.Attribute)textBoxAttributeSet.Add(attributeSetItemName, Valnovex.RAD2D.Interop.RAD2D.AttributeTypeConstants.igAttrTypeString);
                        textBoxAttribute.Value = attributeSetItemValue;
                    }
                    finally
                    {
                        // Released in reverse order of creation, also when an Add call throws.
                        ReleaseComObj(textBoxAttribute);
                        ReleaseComObj(textBoxAttributeSet);
                        ReleaseComObj(textBoxAttributeSets);                        
                    }
                }
                ResolveTextBoxValue(ref textBox, activeSheetActualValue);
                return true;
            }
            else
            {
                // Second path: the macro was replaced on an earlier run, so the box is recognised
                // only by its tag. All three fields share the set and item names, so the stored
                // value must equal attributeSetItemValue; a box tagged SheetNumber returns false
                // when SheetQuantity is sought.
                if (textBox.get_IsAttributeSetPresent(attributeSetName))
                {
                    textBoxAttributeSets = (Valnovex.RAD2D.Interop.RAD2D.AttributeSets)textBox.AttributeSets;
                    textBoxAttributeSet = (Valnovex.RAD2D.Interop.RAD2D.AttributeSet)textBoxAttributeSets[attributeSetName];
                    textBoxAttribute = textBoxAttributeSet.Find(attributeSetItemName);
                    try
                    {
                        // A missing item (null) leaves the box untouched and the method falls
                        // through to return false.
                        if (textBoxAttribute != null && textBoxAttribute.Value.ToString().Equals(attributeSetItemValue))
                        {
                            ResolveTextBoxValue(ref textBox, activeSheetActualValue);
                            return true;
                        }
                    }
                    finally
                    {
                        ReleaseComObj(textBoxAttribute);
                        ReleaseComObj(textBoxAttributeSet);
                        ReleaseComObj(textBoxAttributeSets);                       
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets an instance of the background sheet of the radDocument
        /// </summary>
        /// <param name="radDocument">An instance of Valnovex.RAD2D.Interop.RAD2D.Document</param>
        /// <param name="backGroundSectionName">Background section name of the radDocument</param>
        /// <param name="backGroundSheet">An instance of Valnovex.RAD2D.Interop.RAD2D.Sheet as an output</param>
        private static void GetBackGroundSheet(ref Valnovex.RAD2D.Interop.RAD2D.Document radDocument, string backGroundSectionName, out  Valnovex.RAD2D.Interop.RAD2D.Sheet backGroundSheet)
        {
            // Picks the sheet to edit in the background section: a sheet named "Electrical
            // Background" first, then "SPElectBack", otherwise the first sheet (sheet indexes
            // start at 1); a section with no sheets gives null.
            if (radDocument.Sections[backGroundSectionName].Sheets.Count > 0)
            {

                if (radDocument.Sections[backGroundSectionName].Sheets["Electrical Background"] != null)
                {
                    backGroundSheet = radDocument.Sections[backGroundSectionName].Sheets["Electrical Background"];
                }

                else if (radDocument.Sections[backGroundSectionName].Sheets["SPElectBack"] != null)
                {
                    backGroundSheet = radDocument.Sections[backGroundSectionName].Sheets["SPElectBack"];
                }
                else
                {
                    backGroundSheet = radDocument.Sections[backGroundSectionName].Sheets[1];
                }
            }
            else
            {
                backGroundSheet = null;
            }
        }

        /// <summary>
        /// Resolve the text box value using TextBox.Edit and selectConstants.
        /// </summary>
        /// <param name="textBox">Instance of Valnovex.RAD2D.Interop.RAD2D.TextBox</param>
        /// <param name="activeSheetActualValue">actual value of the active sheet corresponding to the metadata</param>
        private static void ResolveTextBoxValue(ref Valnovex.RAD2D.Interop.RAD2D.TextBox textBox,string activeSheetActualValue)
        {
            // Selects the whole text from character 1 through its length and overwrites it, so the
            // box holds only activeSheetActualValue afterwards; e.g. "Sheet &SHEET.NUMBER.1"
            // becomes "2".
            textBox.Edit.SetSelect(1, textBox.Text.Length, Valnovex.RAD2D.Interop.RAD2D.TextSelectConstants.igTxtSelectAll);
            textBox.Edit.Characters = activeSheetActualValue;
        }

        /// <summary>
        /// Gets the Active Sheet Index for the active section of the Rad document.
        /// </summary>
        /// <param name="activeSection">An instance of Valnovex.RAD2D.Interop.RAD2D.Section</param>
        /// <param name="radDocument">An instance of Valnovex.RAD2D.Interop.RAD2D.Document</param>
        /// <param name="activeSheetIndex">The active sheet index of the Rad2d.document - returned as output</param>
        private static void GetActiveSheetIndex(ref Valnovex.RAD2D.Interop.RAD2D.Section activeSection, ref Valnovex.RAD2D.Interop.RAD2D.Document radDocument, ref int activeSheetIndex)
        {
            // Finds the active sheet's 1-based position in the active section by comparing names;
            // with sheets A, B, C and B active the result is 2. If no name matches,
            // activeSheetIndex keeps the caller's value.
            for (int sheetNumber = 1; sheetNumber <= activeSection.Sheets.Count; sheetNumber++)
            {
                if (activeSection.Sheets[sheetNumber].Name.Equals(radDocument.ActiveSheet.Name))
                {
                    activeSheetIndex = sheetNumber;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks if the active section is the background section.
        /// </summary>
        /// <param name="radDocument">An instance of Valnovex.RAD2D.Interop.RAD2D.Document</param>
        /// <param name="isSheetBackGround">contains the background flag for the active section</param>
        /// <param name="backGroundSectionName">contains the name of the background section</param>
        /// <param name="activeSection">An instance of Valnovex.RAD2D.Interop.RAD2D.Section</param>
        /// <returns>boolean if the active section is a background section</returns>
        private static bool IsActiveSectionBackground(ref Valnovex.RAD2D.Interop.RAD2D.Document radDocument, ref bool isSheetBackGround, ref string backGroundSectionName, out Valnovex.RAD2D.Interop.RAD2D.Section activeSection)
        {
            // Stops at the first section whose background flag is set. GetBackgroundFlag
            // overwrites isSheetBackGround on each pass, so after the loop it is true only if such
            // a section was found, and backGroundSectionName then holds that section's name.
            foreach (var radSection in radDocument.Sections)
            {
                var section = radSection as Valnovex.RAD2D.Interop.RAD2D.Section;
                try
                {
                    radDocument.Sheets.GetBackgroundFlag(section.Name, ref isSheetBackGround);
                    if (isSheetBackGround)
                    {
                        backGroundSectionName = section.Name;
                        break;
                    }
                }
                finally
                {
                    ReleaseComObj(section);
                }
            }
            // A true result makes the caller leave the title block unchanged while the background
            // section itself is active. If no background section was found, backGroundSectionName
            // keeps its passed-in value (empty from the caller), so the comparison is false for
            // any named section.
            activeSection = radDocument.ActiveSection;
            if (activeSection.Name.Equals(backGroundSectionName))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Releases COM object
        /// </summary>
        /// <param name="comObj"></param>
        private static void ReleaseComObj(object comObj)
        {
            // Null is skipped so finally blocks can pass variables that were never assigned
            // because an earlier step threw; ReleaseComObject drops the runtime wrapper's
            // reference to the COM object.
            if (!object.ReferenceEquals(comObj, null))
            {
                Marshal.ReleaseComObject(comObj);
                comObj = null;
            }
        }
        /// <summary>
        /// Gets the instance of the current document.
        /// </summary>
        /// <returns>Instance of the current document.</returns>
        private Valnovex.RAD2D.Document GetActiveDocument()
        {
            // Reads the active document from the .NET application object held by
            // RadApplicationHolder, whereas the public method below goes through the interop
            // application from the app manager.
            Valnovex.RAD2D.Application structureRadApplication = Valnovex.Spel.RadComponents.RadApplicationHolder.RadNetApplication;
            Valnovex.RAD2D.Document radDocument = structureRadApplication.ActiveDocument;
            return radDocument;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Order matters here: IsActiveSectionBackground must run first because it fills
        /// isSheetBackGround, backGroundSectionName and activeSection, which the later steps read.
        /// </summary>
        public void UpdateConventionalTitleBlockPagination()
        {
            bool isSheetBackGround = false;
            string backGroundSectionName = string.Empty;
            Valnovex.RAD2D.Interop.RAD2D.Sheet backGroundSheet;           
            // Stays -1, and "-1" is written as the sheet number, if the active sheet's name is not
            // found in the active section.
            int activeSheetIndex = -1;
            IAppMgr appManager = Factory.GetAppMgr();
            Valnovex.RAD2D.Interop.RAD2D.Application structureRadApplication = appManager.RADApplication;
            Valnovex.RAD2D.Interop.RAD2D.Document radDocument = structureRadApplication.ActiveDocument;
            Valnovex.RAD2D.Interop.RAD2D.Section activeSection = null;
            try
            {
                if (IsActiveSectionBackground(ref radDocument, ref isSheetBackGround, ref backGroundSectionName, out activeSection))
                {
                    return;
                }
                GetActiveSheetIndex(ref activeSection, ref radDocument, ref activeSheetIndex);
                // Without a flagged background section there is no title block sheet to update, so
                // nothing is written.
                if (isSheetBackGround)
                {
                    GetBackGroundSheet(ref radDocument, backGroundSectionName, out backGroundSheet);
                    // Each call pairs a placeholder macro with the tag value stored on the box the
                    // first time it is seen; the set and item names stay the same for all three
                    // calls.
                    string sheetMacroText = "&SHEET.NUMBER.1";
                    string attributeSetName = "TitleBlock";
                    string attributeSetItemName = "TextBox";
                    string attributeSetItemValue = "SheetNumber";
                    SetTextBoxValue(ref backGroundSheet, sheetMacroText, attributeSetName, attributeSetItemName, attributeSetItemValue, activeSheetIndex.ToString());

                    sheetMacroText = "&SHEET.QUANTITY.1";
                    attributeSetItemValue = "SheetQuantity";
                    // The index variable is reused to hold the section's sheet count; with three
                    // sheets the quantity box reads "3".
                    activeSheetIndex = activeSection.Sheets.Count;
                    SetTextBoxValue(ref backGroundSheet, sheetMacroText, attributeSetName, attributeSetItemName, attributeSetItemValue, activeSheetIndex.ToString());

                    sheetMacroText = "&SHEET.NAME.1";
                    attributeSetItemValue = "SheetName";
                    string activeSheetName = radDocument.ActiveSheet.Name;
                    SetTextBoxValue(ref backGroundSheet, sheetMacroText, attributeSetName, attributeSetItemName, attributeSetItemValue, activeSheetName); 
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a COM error, is logged and swallowed, so the COM caller
                // gets no exception and any text boxes written before the failure keep their new
                // values.
                QuickLog.Write(ex);
            }
            finally
            {
                // Runs on every path, including the early return when the background section is
                // active.
                ReleaseComObj(activeSection);                
                ReleaseComObj(radDocument);
            }
        }

        #endregion
    }
}
