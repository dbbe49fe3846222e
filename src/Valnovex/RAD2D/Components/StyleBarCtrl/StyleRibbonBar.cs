/*
 * Keeps a style-name combo box and three picker buttons (colour, line pattern and width) in step
 * with the linear styles of the document taken from an attached application. AttachApplication
 * must run first. It caches the application, document, sheet and style collection, fills the combo
 * box, and copies the active style into the buttons; DetachApplication drops those references
 * again. A name chosen or typed in the combo box flows through the click and lost-focus handlers
 * into CurrentLineStyle, which finds, imports or creates the LinearStyle and updates the buttons.
 * The shared flag m_blnAttachingApplication silences most change events and pattern updates while
 * the control is being filled from code.
 */
namespace Valnovex.RAD2D.Components.StyleBarCtrl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;
    using System.Windows.Forms;
    using Valnovex.RAD2D.Components.ErrorLogger;
    using Valnovex.RAD2D.MacroControls.JControls;
    using Application = Valnovex.RAD2D.Application;

    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(StyleRibbonBar), "StyleRibbonBar.ico")]
    public partial class StyleRibbonBar : UserControl
    {
        #region "Properties"

        /// <summary>
        /// Gets or Sets
        /// Color used by the color button
        /// </summary>
        /// <Returns>As System.Drawing.Color</Returns>
        public Color CurrentColor
        {
            // Returns the cached colour rather than asking the picker, so it reflects the last
            // value written through this property. Black is returned only when an exception is
            // caught before the cached value is read.
            get
            {
                Color returnvalue = System.Drawing.Color.Black;
                try
                {
                    // Every log call is guarded by IsLogging, so nothing is written unless logging
                    // is turned on. The same guard recurs in every member below and does not
                    // change what the member returns.
                    if (Logger.m_log.IsLogging())
                        Logger.m_log.LogFunctionStart("StyleRibbonBar.CurrentColor");
                    returnvalue = m_objCurrentColor;
                    if (Logger.m_log.IsLogging())
                        Logger.m_log.LogParameter("Out", returnvalue);
                    if (Logger.m_log.IsLogging())
                        Logger.m_log.LogFunctionEnd("StyleRibbonBar.CurrentColor");

                }
                catch (Exception caughtException)
                {
                    // Errors in property accessors go to Logger.HandleRADError instead of being
                    // rethrown, so a caller always gets a value back: here the fallback colour.
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.CurrentColor");
                }
                return returnvalue;
            }
            // Updates the cache first and then pushes the same colour to the picker button, so
            // CurrentColor and the picker show the same value afterwards.
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.CurrentColor");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    m_objCurrentColor = value;
                    this.igrColorPickerBtn.CurrentColor = m_objCurrentColor;
                    if (Logger.m_log.IsLogging())
                        Logger.m_log.LogFunctionEnd("StyleRibbonBar.CurrentColor");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.CurrentColor");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// Appearance of the buttons in the control
        /// </summary>
        /// <Returns>As AppearanceConstants</Returns>
        public AppearanceConstants Appearance
        {
            get
            {
                // The flat appearance is only the fallback for when an exception is caught before
                // the cached value is read.
                AppearanceConstants returnvalue = AppearanceConstants.igFlat;
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Appearance");
                    returnvalue = m_Appearance;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Appearance");
                     }
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Appearance");
                }
                return returnvalue;
            }
            // Applies one appearance to all three picker buttons at once. The combo box keeps its
            // own look, because it is not touched here.
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Appearance");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    m_Appearance = value;
                    igrColorPickerBtn.Appearance = value;
                    igrStyleBtn.Appearance = value;
                    WeightButton.Appearance = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Appearance");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Appearance");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// Width used by the Width button
        /// </summary>
        /// <Returns>As System.Double</Returns>
        public double CurrentWidth
        {
            // Returns the cached width. 0.0 is only the fallback when an exception is caught
            // before the read.
            get
            {
                double returnvalue = 0.0;
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.CurrentWidth");
                    returnvalue = m_dblWidth;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.CurrentWidth");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.CurrentWidth");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.CurrentWidth");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // The width button is updated before the cache. If that assignment throws, the
                    // exception skips the next line and m_dblWidth keeps its old value.
                    this.WeightButton.CurrentValue = value;
                    m_dblWidth = value;
                    if (Logger.m_log.IsLogging())
                        Logger.m_log.LogFunctionEnd("StyleRibbonBar.CurrentWidth");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.CurrentWidth");
                }
            }
        }

        /// <summary>
        /// Release the reference to the Application
        /// </summary>
        public void DetachApplication()
        {
            try
            {
                int ItemCount;


                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.DetachApplication");

                ItemCount = 0;

                // The flag is set first and is not cleared in this method. It stays set until
                // AttachApplication runs again, so CurrentPatternStyleName ignores non-null names
                // and the width and pattern events stay silent in the meantime.
                m_blnAttachingApplication = true;
                // Clears the pattern entries that LoadBitmapsIntoStyleBtn added to the style
                // button, deleting from the top index down to 0.
                ItemCount = this.igrStyleBtn.GetCount();
                while (ItemCount >= 0)
                {
                    this.igrStyleBtn.DeleteStyle((short)(ItemCount));
                    ItemCount = ItemCount - 1;
                }

                // With these references null, the document-dependent members take their
                // early-return paths, because they test g_objLinearStyles, g_objDocument or
                // g_objApplication for null before doing any work.
                this.m_objPLinearStyle = null;
                this.m_objLinearStyle = null;
                this.g_objApplication = null;
                this.g_objDocument = null;
                this.g_objSheet = null;
                this.g_objLinearStyles = null;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.DetachApplication");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.DetachApplication");
            }
        }

        /// <summary>
        /// Gets or Sets
        /// PatternStyleName used by the Style Button
        /// </summary>
        /// <Returns>As System.String</Returns>
        public string CurrentPatternStyleName
        {
            // Once the previews are loaded, the name is read back from the style button's current
            // entry and cached. Before that, the last name stored by the setter is returned
            // unchanged.
            get
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.CurrentPatternStyleName");
                    if (m_blnLoadedBitmaps)
                    {
                        m_strPatternStyleName = this.igrStyleBtn.GetStyleNamebyID(this.igrStyleBtn.CurrentStyle);
                    }
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", m_strPatternStyleName);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.CurrentPatternStyleName");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.CurrentPatternStyleName");
                }
                return m_strPatternStyleName;
            }
            // Selects the style button entry that matches a pattern name. The name is normalised
            // first, and the method falls back to the current line style's pattern when no entry
            // carries the name.
            set
            {
                try
                {
                    int intButtonID;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.CurrentPatternStyleName");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    intButtonID = 0;
                    // A null name is ignored entirely. It leaves both the cached name and the
                    // button selection as they were.
                    if (value != null)
                    {
                        // While AttachApplication or SetLinearStyleObject holds
                        // m_blnAttachingApplication, non-null names are dropped here without
                        // touching the cache or the button.
                        if (m_blnAttachingApplication)
                        {
                            return;
                        }
                       

                        // The previews are loaded lazily on the first name assigned.
                        // LoadBitmapsIntoStyleBtn sets m_blnLoadedBitmaps itself, so the lookup
                        // branch below already runs on this same call.
                        if (m_blnLoadedBitmaps == false)
                        {
                            LoadBitmapsIntoStyleBtn();
                        }

                        m_strPatternStyleName = value;

                        // The word CANCEL, in any letter case, clears the selection by setting
                        // CurrentStyle to -1 instead of looking up an entry. The word itself is
                        // still stored as the cached name.
                        if (value.Equals("CANCEL", StringComparison.OrdinalIgnoreCase))
                        {
                            this.igrStyleBtn.CurrentStyle = -1;
                        }
                        else if (m_blnLoadedBitmaps)
                        {
                            if (m_blnDebugBoxes)
                            {
                                MessageBox.Show("PaternStyleName is " + m_strPatternStyleName);
                            }

                            // The style button lists the plain line under strResContinuous, so
                            // both the Normal name and a blank name are mapped to that entry name
                            // before the lookup. For example, "Normal" becomes "Continuous", which
                            // is entry 0 when the Normal style had no pattern at load time.
                            if (m_strPatternStyleName.Equals(strResNormal) || string.IsNullOrWhiteSpace(m_strPatternStyleName))
                            {
                                //In some cases we use the locale specific "NORMAL".
                                m_strPatternStyleName = strResContinuous;
                            }
                            // GetStyleIDbyName returns -1 when no entry has this name, which the
                            // next check relies on.
                            intButtonID = this.igrStyleBtn.GetStyleIDbyName(m_strPatternStyleName);

                            // If no entry has this name, the pattern of the current line style is
                            // looked up instead. GetIndexOfStyleInControl returns 0 when that also
                            // fails, so this path always ends with an entry index of 0 or more.
                            if (intButtonID == -1)
                            {
                                intButtonID = GetIndexOfStyleInControl(CurrentLineStyle);
                            }


                            igrStyleBtn.CurrentStyle = (short)(intButtonID);
                        }
                    }

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.CurrentPatternStyleName");
                }
                catch (Exception caughtException)
                {
                    // Errors in this setter are shown to the user in a message box rather than
                    // passed to the logger.
                    MessageBox.Show(caughtException.Message);
                }

            }
        }

        /// <summary>
        /// Returns a LinearStyle Object or Null based upon the StyleName.  This is a clean efficient
        /// method to get the LinearStyle without the need to build a StyleSet
        /// </summary>
        /// <param name="strStyleStext">The actual Style Name</param>
        /// <param name="intIndex">Integer reference that contains the index of the requested linear style</param>
        public LinearStyle FindStyleObject(string strStyleStext, int intIndex = 0)
        {

            LinearStyle returnvalue = null;
            try
            {

                LinearStyle objLinearStyle = null;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.FindStyleObject");
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", strStyleStext);
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", intIndex);
                // Returns null without any lookup when no document is attached or the name is
                // null, empty or whitespace.
                if (g_objLinearStyles == null || string.IsNullOrWhiteSpace(strStyleStext))
                {
                    return null;
                }

                // The style collection is indexed by name. A null result means the document has no
                // style of that name, and nothing is imported here.
                objLinearStyle = g_objLinearStyles[strStyleStext];
                if (objLinearStyle == null)
                {
                    intIndex = 0;
                    return null;
                }
                intIndex = 0;
                if (m_blnLoadedBitmaps)
                {
                    intIndex = this.igrStyleBtn.GetStyleIDbyName(strStyleStext);
                }

                returnvalue = objLinearStyle;
                // Each successful lookup also turns m_blnDebugBoxes off, ending any diagnostic
                // message boxes.
                m_blnDebugBoxes = false;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("Out", returnvalue);
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.FindStyleObject");

            }
            catch (Exception caughtException)
            {
                // Exceptions are shown in a message box, and the method then returns null.
                MessageBox.Show(caughtException.Message);
            }
            return returnvalue;

        }

        /// <summary>
        /// Method will only import the Linear Style if necessary
        /// </summary>
        /// <param name="strStyleText">The actual Style Name</param>
        /// <param name="intIndex">Integer reference that contains the index of the requested linear style</param>
        /// <returns></returns>
        public LinearStyle FindAndImportStyleObject(string strStyleText, int intIndex = 0)
        {
            LinearStyle returnvalue = null;
            try
            {

                LinearStyle objLinearStyle = null;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.FindAndImportStyleObject");
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", strStyleText);
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", strStyleText);
                // Same guards as FindStyleObject: no attached style collection, or a null, empty
                // or whitespace name, gives null.
                if (g_objLinearStyles == null || string.IsNullOrWhiteSpace(strStyleText))
                {
                    returnvalue = null;
                    return returnvalue;
                }

                // A missing style yields null here. Unlike CurrentLineStyle, this method never
                // creates a style.
                objLinearStyle = g_objLinearStyles[strStyleText];
                if (objLinearStyle == null)
                {
                    return null;
                }

                intIndex = 0;
                if (m_blnLoadedBitmaps)
                {
                    intIndex = this.igrStyleBtn.GetStyleIDbyName(strStyleText);
                }

                // A style already internal to the document is returned as it is. Any other style
                // is brought in with Import, and the object Import gives back is what the caller
                // receives.
                if (objLinearStyle.IsInternal == true)
                {
                    returnvalue = objLinearStyle;
                }
                else
                {
                    returnvalue = g_objLinearStyles.Import(strStyleText);
                }

                // As in the other lookups, a successful call also switches the diagnostic message
                // boxes off.
                m_blnDebugBoxes = false;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("Out", returnvalue);
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.FindAndImportStyleObject");

            }
            catch (Exception caughtException)
            {
                MessageBox.Show(caughtException.Message);
            }
            return returnvalue;
        }

        public LinearPattern FindStylePatternObject(string strPatternTxt, int intIndex = 0)
        {
            LinearPattern returnvalue = null;
            try
            {
                LinearPattern objLinearPattern = null;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.FindStylePatternObject");
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", strPatternTxt);
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", intIndex);
                // Unlike the style lookups, this only rejects null or empty names. A
                // whitespace-only name goes on to the LinearPatterns indexer.
                if (g_objDocument == null || string.IsNullOrEmpty(strPatternTxt))
                {
                    return null;
                }

                // Patterns are read from the document itself, not from the cached style
                // collection, so this lookup needs g_objDocument rather than g_objLinearStyles.
                objLinearPattern = g_objDocument.LinearPatterns[strPatternTxt];
                if (objLinearPattern == null)
                {
                    intIndex = 0;
                    return null;
                }

                intIndex = 0;
                if (m_blnLoadedBitmaps)
                {
                    intIndex = this.igrStyleBtn.GetStyleIDbyName(strPatternTxt);
                }

                returnvalue = objLinearPattern;
                m_blnDebugBoxes = false;
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("Out", returnvalue);
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.FindStylePatternObject");

            }
            catch (Exception caughtException)
            {
                MessageBox.Show(caughtException.Message);
            }
            return returnvalue;
        }

        public LinearPattern FindAndImportStylePatternObject(string strPatternTxt, int intIndex = 0)
        {
            LinearPattern returnvalue = null;
            try
            {
                LinearPattern objLinearPattern = null;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.FindAndImportStylePatternObject");
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", strPatternTxt);
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", intIndex);
                // Returns null when no document is attached or the pattern name is null or empty.
                if (g_objDocument == null || string.IsNullOrEmpty(strPatternTxt))
                {
                    return null;
                }

                objLinearPattern = g_objDocument.LinearPatterns[strPatternTxt];
                if (objLinearPattern == null)
                {
                    intIndex = 0;
                    return null;
                }

                intIndex = 0;
                if (m_blnLoadedBitmaps)
                {
                    intIndex = this.igrStyleBtn.GetStyleIDbyName(strPatternTxt);
                }

                // Mirrors FindAndImportStyleObject for patterns. Internal patterns are returned
                // directly, and any other pattern is imported through the document's
                // LinearPatterns and the imported object returned.
                if (objLinearPattern.IsInternal)
                {
                    returnvalue = objLinearPattern;
                }
                else
                {
                    returnvalue = g_objDocument.LinearPatterns.Import(strPatternTxt);
                }

                m_blnDebugBoxes = false;
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("Out", returnvalue);

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.FindAndImportStylePatternObject");

            }
            catch (Exception caughtException)
            {
                MessageBox.Show(caughtException.Message);
            }
            return returnvalue;
        }

        /// <summary>
        /// Returns the position of a style in g_objLinearStyles by scanning InferredName in
        /// collection order and stopping at the first match.
        /// </summary>
        private int FindStyleObjectIndex(string strStyleText)
        {
            int returnvalue = 0;
            try
            {

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.FindStyleObjectIndex");
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", strStyleText);
                // Without an attached style collection, the result is 0.
                if (g_objLinearStyles == null)
                {
                    return 0;
                }
                int MaxItems = g_objLinearStyles.Count;
                int i = 0;
                bool blnFound = false;
                while (i < MaxItems && blnFound == false)
                {
                    // Normal also matches a style with an empty InferredName, the same pairing
                    // AttachApplication and SetLinearStyleObject use when they display Normal for
                    // an unnamed style. For example, with styles ["", "Dash"], "Normal" gives 0
                    // and "Dash" gives 1.
                    if (g_objLinearStyles[i].InferredName.Equals(strStyleText) || strStyleText.Equals(strResNormal) && string.IsNullOrEmpty(g_objLinearStyles[i].InferredName))
                    {
                        blnFound = true;
                    }
                    else
                    {
                        i++;
                    }
                }
                // A miss also returns 0, the same value as a match on the first style, so callers
                // cannot tell the two apart.
                if (blnFound)
                {
                    returnvalue = i;
                }
                else
                {
                    returnvalue = 0;
                }

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("Out", returnvalue);
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.FindStyleObjectIndex");
            }
            catch (Exception caughtException)
            {
                MessageBox.Show(caughtException.Message);
            }
            return returnvalue;
        }

        /// <summary>
        /// Reports whether the given colour, pattern name or width differ from what the three
        /// buttons currently show. A single difference is enough to return true.
        /// </summary>
        private bool StyleAttributesChanged(Color cColor, string strPatternName, double dblWidth)
        {
            bool returnvalue = false;
            try
            {
                if (m_blnDebugBoxes)
                {
                    MessageBox.Show(this.igrStyleBtn.GetStyleNamebyID(this.igrStyleBtn.CurrentStyle) + " = " + strPatternName);
                }
                // Colour and pattern name use exact equality, and the pattern side is the name of
                // the style button's current entry. Widths go through RADHelper.AreEqual rather
                // than ==. For example, red against a black picker returns true whatever the
                // widths are.
                if (cColor != this.igrColorPickerBtn.CurrentColor || strPatternName != this.igrStyleBtn.GetStyleNamebyID(this.igrStyleBtn.CurrentStyle) ||
                    Valnovex.RAD2D.Helper.RADHelper.AreEqual(dblWidth, this.WeightButton.CurrentValue) == false)
                {
                    returnvalue = true;
                }
                else
                {
                    returnvalue = false;
                }
            }
            catch (Exception caughtException)
            {
                // On an exception the method shows a message box and reports no change.
                MessageBox.Show(caughtException.Message);
            }
            return returnvalue;
        }

        /// <summary>
        /// Gets or Sets
        /// Size of buttons in the Control
        /// </summary>
        /// <Returns>0 for small buttons, 1 for large buttons.</Returns>
        public short ButtonSize
        {
            // Returns the layout last applied: 0 means small and 1 large. The field starts at 0
            // until a layout is set.
            get
            {
                short returnvalue = 0;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.ButtonSize");
                    returnvalue = (short)m_intButtonSize;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.ButtonSize");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.ButtonSize");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.ButtonSize");
                    if (Logger.m_log.IsLogging())
                        Logger.m_log.LogParameter("In", value);
                    // Nothing is relaid when the value equals the current size, so assigning the
                    // same size again changes nothing on screen.
                    if (value != this.m_intButtonSize)
                    {

                        // The combo box is hidden while the buttons are resized and moved, and it
                        // is shown again after either layout.
                        cntrlStyleComboBox.Visible = false;

                        // Small layout: each button is placed smallButtonSize to the right of the
                        // previous one. With the colour button at left X, the style button goes to
                        // X+330 and the width button to X+660, all at top 0.
                        if (value == 0)
                        {
                            igrColorPickerBtn.CtlSize = value;
                            igrStyleBtn.CtlSize = value;
                            WeightButton.CtlSize = value;
                                                                                        
                            // The colour button is only sized to its content; its position is the
                            // anchor the other two buttons are placed from.
                            this.igrColorPickerBtn.SizeToContent();

                            this.igrStyleBtn.Left = this.igrColorPickerBtn.Left + StyleRibbonBar.smallButtonSize;
                            this.igrStyleBtn.Top = 0;
                            this.igrStyleBtn.Width = StyleRibbonBar.smallButtonSize;
                            this.igrStyleBtn.Height = StyleRibbonBar.smallButtonSize;
                            this.igrStyleBtn.SizeToContent();

                            this.WeightButton.Left = this.igrStyleBtn.Left + StyleRibbonBar.smallButtonSize;
                            this.WeightButton.Top = 0;
                            this.WeightButton.Width = StyleRibbonBar.smallButtonSize;
                            this.WeightButton.Height = StyleRibbonBar.smallButtonSize;
                            this.WeightButton.SizeToContent();
                            // The combo's top follows the chosen size: styleComboTopWhenSmall (15)
                            // here and styleComboTopWhenLarge (68) in the large layout.
                            this.cntrlStyleComboBox.Top = StyleRibbonBar.styleComboTopWhenSmall;

                            //Buttons that have changed
                            this.igrStyleBtn.CtlSize = value;
                            this.WeightButton.CtlSize = value;

                            this.m_intButtonSize = value;
                        }
                        else if (value == 1)
                        {
                            // The large layout uses the same chain with largeButtonSize: colour at
                            // X, style at X+450, width at X+900. The combo top becomes 68.
                            igrColorPickerBtn.CtlSize = value;
                            igrStyleBtn.CtlSize = value;
                            WeightButton.CtlSize = value;
                            
                            this.igrColorPickerBtn.SizeToContent();

                            this.igrStyleBtn.Left = this.igrColorPickerBtn.Left + StyleRibbonBar.largeButtonSize;
                            this.igrStyleBtn.Top = 0;
                            this.igrStyleBtn.Width = StyleRibbonBar.largeButtonSize;
                            this.igrStyleBtn.Height = StyleRibbonBar.largeButtonSize;
                            this.igrStyleBtn.SizeToContent();

                            this.WeightButton.Left = this.igrStyleBtn.Left + StyleRibbonBar.largeButtonSize;
                            this.WeightButton.Top = 0;
                            this.WeightButton.Width = StyleRibbonBar.largeButtonSize;
                            this.WeightButton.Height = StyleRibbonBar.largeButtonSize;
                            this.WeightButton.SizeToContent();
                            this.cntrlStyleComboBox.Top = StyleRibbonBar.styleComboTopWhenLarge;

                            this.m_intButtonSize = value;
                        }
                        // Values other than 0 and 1 skip both layouts and leave m_intButtonSize
                        // unchanged. They still reach this point, so the combo box is shown again
                        // and the colour is reapplied.
                        this.cntrlStyleComboBox.Visible = true;
                        // The picker is given the cached colour again after the resize, keeping it
                        // equal to CurrentColor.
                        this.igrColorPickerBtn.CurrentColor = m_objCurrentColor;

                    }

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.ButtonSize");
                }
                catch (Exception caughtException)
                {
                    MessageBox.Show(caughtException.Message);
                }
            }
        }

        /// <summary>
        /// Re-Configures all controls in the Toolbar based on
        /// the Application's button settings
        /// </summary>

        public override void Refresh()
        {
            try
            {

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.Refresh");
                // The base refresh runs first. The combo text is then reset from the cached line
                // style name, so any text typed but not yet committed in the box is replaced.
                base.Refresh();

                cntrlStyleComboBox.Text = m_strLineStyleName;
                // Without an attached application, only the combo text is refreshed.
                if (this.g_objApplication != null)
                {
                    // Icon settings are read from the application's toolbar options on every call,
                    // so a change there shows on the next Refresh.
                    this.igrColorPickerBtn.ClassicIcons = this.g_objApplication.ToolBars.ClassicIcons;
                    this.igrColorPickerBtn.ColorIcons = this.g_objApplication.ToolBars.ColorButtons;
                    this.igrStyleBtn.ClassicIcons = this.g_objApplication.ToolBars.ClassicIcons;
                    this.igrStyleBtn.ColorIcons = this.g_objApplication.ToolBars.ColorButtons;
                    this.WeightButton.ClassicIcons = this.g_objApplication.ToolBars.ClassicIcons;
                    this.WeightButton.ColorIcons = this.g_objApplication.ToolBars.ColorButtons;

                    // m_intButtonSize 1 maps to large buttons; 0 and any other value map to small.
                    bool DesiredButtonSize = false;
                    if (this.m_intButtonSize == 1)
                    {
                        DesiredButtonSize = true;
                    }
                    else if (this.m_intButtonSize == 0)
                    {
                        DesiredButtonSize = false;
                    }

                    // ButtonSize is assigned only when the application's LargeButtons setting
                    // disagrees. For example, m_intButtonSize 0 with LargeButtons true sets
                    // ButtonSize to 1, which relays the three buttons.
                    if (DesiredButtonSize != this.g_objApplication.ToolBars.LargeButtons)
                    {
                        if (this.g_objApplication.ToolBars.LargeButtons == true)
                        {
                            ButtonSize = (short)(1);
                        }
                        else
                        {
                            ButtonSize = (short)(0);
                        }
                    }

                    
                }

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.Refresh");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Refresh");
            }

        }

        /// <summary>
        /// Gets or Sets
        /// the unit type for the unit reference
        /// </summary>
        /// <Returns>units (as one of _DJControlsUnitType)</Returns>

        public Valnovex.RAD2D.MacroControls.JControls.JControlsUnitTypeConstants UnitType
        {
            get
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.UnitType");

                     if (Logger.m_log.IsLogging())
                     {
                         // The unit type is not cached here. The getter always returns whatever
                         // the width button currently holds.
                         Logger.m_log.LogParameter("Out", this.WeightButton.UnitType);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.UnitType");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.UnitType");
                }
                return this.WeightButton.UnitType;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.UnitType");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Passed straight to the width button, which owns all unit and formatting
                    // settings of the displayed width.
                    this.WeightButton.UnitType = value;


                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.UnitType");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.UnitType");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the precision (decimal places) to use to read out values.  The precision must be less than or equal to 16
        /// </summary>
        /// <Returns>Precision to read out values with (as short)</Returns>

        public short Precision
        {
            get
            {
                short returnvalue = 0;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Precision");
                    // Read directly from the width button. 0 is only the fallback when an
                    // exception is caught.
                    returnvalue = this.WeightButton.Precision;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Precision");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Precision");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Precision");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. StyleRibbonBar_Load sets a default of 2.
                    this.WeightButton.Precision = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Precision");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Precision");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the primary unit used by the control (as one of _DJControls_ReadoutUnit)
        /// </summary>
        /// <Returns>primary unit</Returns>

        public Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants PrimaryUnit
        {
            get
            {
                // jControls_ReadoutUnitNull is the fallback when reading the width button throws.
                Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants returnvalue = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.PrimaryUnit");
                    returnvalue = this.WeightButton.PrimaryUnit;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.PrimaryUnit");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.PrimaryUnit");
                }
                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.PrimaryUnit");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. No copy is kept in this control.
                    this.WeightButton.PrimaryUnit = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.PrimaryUnit");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.PrimaryUnit");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the secondary unit used by the control (as one of _DJControls_ReadoutUnit)
        /// </summary>
        /// <Returns>secondary unit</Returns>

        public Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants SecondaryUnit
        {
            get
            {
                // jControls_ReadoutUnitNull is the fallback when reading the width button throws.
                Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants returnvalue = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.SecondaryUnit");
                    returnvalue = this.WeightButton.SecondaryUnit;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.SecondaryUnit");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.SecondaryUnit");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.SecondaryUnit");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. StyleRibbonBar_Load starts it at
                    // jControls_ReadoutUnitNull.
                    this.WeightButton.SecondaryUnit = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.SecondaryUnit");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.SecondaryUnit");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the tertiary unit displayed by the formatter (as one of JControls_ReadoutUnit).
        ///  can only be non-null
        /// when the primaryunit is feet.  If the the primary unit is feet then tertiary must be
        /// below SecondaryUnit and that unit must be above the Primary unit
        /// </summary>
        /// <Returns>unit (as one of _DJControls_ReadoutUnit)</Returns>

        public Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants TertiaryUnit
        {
            get
            {
                // jControls_ReadoutUnitNull is the fallback when reading the width button throws.
                Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitConstants returnvalue = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.TertiaryUnit");
                    returnvalue = this.WeightButton.TertiaryUnit;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.TertiaryUnit");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.TertiaryUnit");
                }
                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.TertiaryUnit");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button unchanged. Any rule between the three units is
                    // left to that button.
                    this.WeightButton.TertiaryUnit = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.TertiaryUnit");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.TertiaryUnit");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the recommended minimum height of the control (as long)
        /// </summary>
        /// <Returns>height, in pixel coordinates</Returns>

        public int PreferredHeight
        {
            get
            {
                int returnvalue = 0;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.PreferredHeight");
                    // Returns the stored preference. InitLayout and the Load handler set it to
                    // m_def_PreferredHeight (450) without resizing the control.
                    returnvalue = m_PreferredHeight;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.PreferredHeight");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.PreferredHeight");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.PreferredHeight");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Storing the value also sets the control's Height, so the preference takes
                    // effect at once rather than being only a hint.
                    m_PreferredHeight = value;
                    this.Height = m_PreferredHeight;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.PreferredHeight");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.PreferredHeight");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the recommended minimum width of the control (as long)
        /// </summary>
        /// <Returns>width, in pixel coordinates</Returns>
        public int PreferredWidth
        {
            get
            {
                int returnvalue = 0;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.PreferredWidth");
                    // Returns the stored preference. InitLayout and the Load handler set it to
                    // m_def_PreferredWidth (3250) without resizing the control.
                    returnvalue = m_PreferredWidth;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.PreferredWidth");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.PreferredWidth");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.PreferredWidth");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Storing the value also sets the control's Width, so the preference takes
                    // effect at once.
                    m_PreferredWidth = value;
                    this.Width = m_PreferredWidth;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.PreferredWidth");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.PreferredWidth");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// whether to allow the button to display a dialog to select another color (VARIANT_BOOL)
        /// </summary>
        /// <Returns>allowed (true) or not (false)</Returns>
        public bool MoreAllowed
        {
            get
            {
                bool returnvalue = false;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.MoreAllowed");
                    // Read from the colour picker. No copy is kept here.
                    returnvalue = igrColorPickerBtn.MoreAllowed;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.MoreAllowed");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.MoreAllowed");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.MoreAllowed");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the colour picker. StyleRibbonBar_Load sets it to true.
                    igrColorPickerBtn.MoreAllowed = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.MoreAllowed");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.MoreAllowed");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// whether to allow the button to select a null (VARIANT_BOOL)
        /// </summary>
        /// <Returns>allowed (true) or not (false)</Returns>
        public bool NoneAllowed
        {
            get
            {
                bool returnvalue = false;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.NoneAllowed");
                    // Read from the colour picker. No copy is kept here.
                    returnvalue = igrColorPickerBtn.NoneAllowed;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.NoneAllowed");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.NoneAllowed");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.NoneAllowed");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the colour picker. StyleRibbonBar_Load sets it to true.
                    igrColorPickerBtn.NoneAllowed = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.NoneAllowed");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.NoneAllowed");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// Whether the control is enabled. When disabled, the control will not accept user input or generate events. In addition, most child controls will change appearance.
        /// </summary>
        /// <Returns>enabled (true) or disabled (false) (as VARIANT_BOOL)</Returns>
        public bool Enabled
        {
            get
            {
                bool returnvalue = false;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Enabled");
                    // Reads the base control's enabled state. The child controls are changed only
                    // by the setter.
                    returnvalue = base.Enabled;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Enabled");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Enabled");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Enabled");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Enables or disables the base control first and then each child: the three
                    // buttons through IsEnabled and the combo box through Enabled.
                    base.Enabled = value;
                    this.WeightButton.IsEnabled = value;
                    this.igrStyleBtn.IsEnabled = value;
                    this.igrColorPickerBtn.IsEnabled = value;
                    this.cntrlStyleComboBox.Enabled = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Enabled");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Enabled");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the divisor of the unit type to display.  This value is only used when the Unit Type is jControls_UnitLength or jControls_UnitLargeLength.
        /// </summary>
        /// <Returns>display fraction (as one of _DJControls_DisplayFractionConst)</Returns>
        public short Denominator
        {
            get
            {
                short returnvalue = 0;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Denominator");
                    // Read from the width button. 0 is only the fallback when an exception is
                    // caught.
                    returnvalue = this.WeightButton.Denominator;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Denominator");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Denominator");
                }
                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Denominator");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. StyleRibbonBar_Load sets it to 2.
                    this.WeightButton.Denominator = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Denominator");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Denominator");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// a string containing the last display value passed by the user. This can be used for persistence.
        /// </summary>
        /// <Returns>value as string</Returns>
        public string DisplayString
        {
            get
            {
                string returnvalue = null;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.DisplayString");
                    // Read from the width button. null is returned when an exception is caught.
                    returnvalue = this.WeightButton.DisplayString;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.DisplayString");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.DisplayString");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.DisplayString");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. StyleRibbonBar_Load starts it with fixed
                    // placeholder text.
                    this.WeightButton.DisplayString = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.DisplayString");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.DisplayString");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// whether to display the units when displaying the current value (VARIANT_BOOL)
        /// </summary>
        /// <Returns>show (true) or not (false)</Returns>
        public bool DisplayUnits
        {
            get
            {
                bool returnvalue = false;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.DisplayUnits");
                    // Read from the width button. No copy is kept here.
                    returnvalue = this.WeightButton.DisplayUnits;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.DisplayUnits");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.DisplayUnits");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.DisplayUnits");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. StyleRibbonBar_Load sets it to true.
                    this.WeightButton.DisplayUnits = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.DisplayUnits");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.DisplayUnits");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// whether to display a leading zero value (VARIANT_BOOL)
        /// </summary>
        /// <Returns>display leading zero (true) or not (false)</Returns>
        public bool LeadingZero
        {
            get
            {
                bool returnvalue = false;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.LeadingZero");
                    // Read from the width button. No copy is kept here.
                    returnvalue = this.WeightButton.LeadingZero;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.LeadingZero");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.LeadingZero");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.LeadingZero");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. StyleRibbonBar_Load sets it to false.
                    this.WeightButton.LeadingZero = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.LeadingZero");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.LeadingZero");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// whether to display trailing zeros when appropriate (VARIANT_BOOL)
        /// </summary>
        /// <Returns>display trailing zeros (true) or not (false)</Returns>
        public bool TrailingZeros
        {
            get
            {
                bool returnvalue = false;
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.TrailingZeros");
                    // Read from the width button. No copy is kept here.
                    returnvalue = this.WeightButton.TrailingZeros;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.TrailingZeros");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.TrailingZeros");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.TrailingZeros");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. StyleRibbonBar_Load sets it to true.
                    this.WeightButton.TrailingZeros = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.TrailingZeros");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.TrailingZeros");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the type of color button to display, either as a normal color button or with the
        /// Auto-Color menu option. When this is set to 0, the button displays the color that is passed into the Color Property.
        /// When this is set to 1, the button displays the Automatic Color look by default.
        /// </summary>
        /// <Returns>as one of _DjControlsColorType</Returns>
        public short ColorType
        {
            get
            {
                short returnvalue = 0;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.ColorType");
                    // Reads the picker's Type. 0 is only the fallback when an exception is caught.
                    returnvalue = igrColorPickerBtn.Type;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.ColorType");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.ColorType");
                }
                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.ColorType");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the picker's Type. StyleRibbonBar_Load starts it at 0.
                    igrColorPickerBtn.Type = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.ColorType");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.ColorType");
                }
            }
        }

        public int PreferredDockState
        {
            get
            {
                int returnvalue = 0;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.PreferredDockState");
                    // Returns the stored value. InitLayout leaves it alone, and the Load handler
                    // sets it to m_def_PreferredDockState (0).
                    returnvalue = m_PreferredDockState;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.PreferredDockState");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.PreferredDockState");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.PreferredDockState");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Only stored and returned. No layout in this control depends on it.
                    m_PreferredDockState = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.PreferredDockState");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.PreferredDockState");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the mode of the control to display
        /// </summary>
        /// <Returns>the mode (as one of _DJControls_ReadoutUnitMode)</Returns>
        public Valnovex.RAD2D.MacroControls.JControls.JControls_ReadoutUnitModeConstants Mode
        {
            get
            {
                JControls_ReadoutUnitModeConstants returnvalue = JControls_ReadoutUnitModeConstants.jControls_ReadoutModeParse;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Mode");
                    // Read from the width button. jControls_ReadoutModeParse is the fallback when
                    // an exception is caught.
                    returnvalue = this.WeightButton.Mode;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Mode");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Mode");
                }
                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Mode");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the width button. StyleRibbonBar_Load sets
                    // jControls_ReadoutModeFormat.
                    this.WeightButton.Mode = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Mode");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Mode");
                }
            }
        }
        /// <summary>
        /// Gets or Sets
        /// the button bitmap OR holds the bitmap that is being edited
        /// </summary>
        /// <Returns>button image</Returns>
        public System.Drawing.Image Bitmap
        {
            get
            {
                Image returnvalue = null;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Bitmap");
                    // The image belongs to the colour picker, not to the style or width buttons.
                    returnvalue = igrColorPickerBtn.Bitmap;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Bitmap");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Bitmap");
                }
                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Bitmap");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the colour picker only.
                    igrColorPickerBtn.Bitmap = value;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Bitmap");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Bitmap");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the button bitmap mask OR holds the bitmap mask that is being edited
        /// </summary>
        /// <Returns>button image mask</Returns>
        public Image Mask
        {
            get
            {
                Image returnvalue = null;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Mask");
                    // The mask belongs to the colour picker, like Bitmap.
                    returnvalue = igrColorPickerBtn.Mask;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Mask");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Mask");
                }
                return returnvalue;
            }
            set
            {
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Mask");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Forwarded to the colour picker only.
                    igrColorPickerBtn.Mask = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Mask");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Mask");
                }
            }
        }
        /// <summary>
        /// Gets or Sets
        /// the associated color button tooltip
        /// </summary>
        /// <Returns>tooltip text</Returns>
        public string ColorToolTipText
        {
            get
            {
                string returnvalue = null;
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.ColorToolTipText");
                    // Tooltips are held by the shared ToolTip component, keyed by control. Each
                    // tooltip property reads or writes one control's entry.
                    returnvalue = this.ToolTipText.GetToolTip(this.igrColorPickerBtn);
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.ColorToolTipText");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.ColorToolTipText");
                }
                return returnvalue;
            }
            set
            {

                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.ColorToolTipText");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Replaces the colour button's entry in the shared ToolTip component.
                    this.ToolTipText.SetToolTip(this.igrColorPickerBtn, value);

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.ColorToolTipText");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.ColorToolTipText");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the associated style button tooltip
        /// </summary>
        /// <Returns>tooltip text</Returns>
        public string StyleToolTipText
        {
            get
            {
                string returnvalue = null;
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.StyleToolTipText");
                    // Reads the style button's entry from the shared ToolTip component.
                    returnvalue = this.ToolTipText.GetToolTip(this.igrStyleBtn);
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.StyleToolTipText");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.StyleToolTipText");
                }

                return returnvalue;
            }
            set
            {

                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.StyleToolTipText");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Replaces the style button's entry in the shared ToolTip component.
                    this.ToolTipText.SetToolTip(this.igrStyleBtn, value);

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.StyleToolTipText");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.StyleToolTipText");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the associated width button tooltip
        /// </summary>
        /// <Returns>tooltip text</Returns>
        public string WidthToolTipText
        {
            get
            {
                string returnvalue = null;
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.WidthToolTipText");
                    // Reads the width button's entry from the shared ToolTip component.
                    returnvalue = this.ToolTipText.GetToolTip(this.WeightButton);
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.WidthToolTipText");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.WidthToolTipText");
                }
                return returnvalue;
            }
            set
            {

                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.WidthToolTipText");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Replaces the width button's entry in the shared ToolTip component.
                    this.ToolTipText.SetToolTip(this.WeightButton, value);

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.WidthToolTipText");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.WidthToolTipText");
                }
            }
        }

        /// <summary>
        /// Gets or Sets
        /// the associated style combo box tooltip
        /// </summary>
        /// <Returns>tooltip text</Returns>
        public string StyleComboToolTipText
        {
            get
            {
                string returnvalue = null;
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.StyleComboToolTipText");
                    // Reads the combo box's entry from the shared ToolTip component.
                    returnvalue = this.ToolTipText.GetToolTip(this.cntrlStyleComboBox);
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.StyleComboToolTipText");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.StyleComboToolTipText");
                }
                return returnvalue;
            }
            set
            {

                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.StyleComboToolTipText");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Replaces the combo box's entry in the shared ToolTip component.
                    this.ToolTipText.SetToolTip(this.cntrlStyleComboBox, value);

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.StyleComboToolTipText");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.StyleComboToolTipText");
                }
            }
        }
        #endregion "End of Properties"

        #region "Events"

        
        /// <summary>
        /// Carries the colour as the raw uint the picker reports, a Win32 colour value. Handlers
        /// can convert it with ColorTranslator.FromWin32, as the picker handler does.
        /// </summary>
        public class ColorChangedEventArgs
        {
            public uint newColor;
        }
        public delegate void ColorChangedEventHandler(object sender, ColorChangedEventArgs cea);
        /// <summary>
        /// Raised on every picker colour change, including changes made while
        /// m_blnAttachingApplication is set, because the picker handler does not check that flag.
        /// </summary>
        public event ColorChangedEventHandler ColorChanged;

       
        /// <summary>
        /// Carries the new width exactly as the width button reported it.
        /// </summary>
        public class WidthChangedEventArgs
        {
            public double dblWidth;
            public WidthChangedEventArgs(double dblNewWidth)
            {
                this.dblWidth = dblNewWidth;
            }

        }
        public delegate void WidthChangedEventHandler(object sender, WidthChangedEventArgs wca);
        /// <summary>
        /// Raised from the width button handler only when m_blnAttachingApplication is false.
        /// </summary>
        public event WidthChangedEventHandler WidthChanged;

       
        /// <summary>
        /// Carries the name of the style button entry, not its numeric ID.
        /// </summary>
        public class PatternStyleNameChangedEventArgs
        {
            public string strPatternStylName;
            public PatternStyleNameChangedEventArgs(string strNewStyleName)
            {
                this.strPatternStylName = strNewStyleName;
            }

        }
        public delegate void PatternStyleNameChangedEventHandler(object sender, PatternStyleNameChangedEventArgs psna);
        /// <summary>
        /// Raised by the style button handler after the name has been applied, unless the control
        /// is being filled from code.
        /// </summary>
        public event PatternStyleNameChangedEventHandler PatternStyleNameChanged;

        public class LineStyleChangedEventArgs
        {
            public string strLineStyle;
            public LineStyleChangedEventArgs(string strNewStyleName)
            {
                this.strLineStyle = strNewStyleName;
            }

        }
        public delegate void LineStyleChangedEventHandler(object sender, LineStyleChangedEventArgs lsa);
        /// <summary>
        /// Raised after the combo handlers make a style the document's active style, carrying that
        /// style's InferredName.
        /// </summary>
        public event LineStyleChangedEventHandler LineStyleChanged;

        /// <summary>
        /// Describes a style made from the current button settings: its name, colour, pattern style
        /// name and width.
        /// </summary>
        public class LineStyleCreatedEventArgs
        {
            public string strStyleName;
            public Color newClr;
            public string strNewPattrnStylName;
            public double dblNewWght;
            public LineStyleCreatedEventArgs(string strNewStyleName, Color newColor, string strNewPatternStyleName, double dblNewWeight)
            {
                this.strStyleName = strNewStyleName;
                this.newClr = newColor;
                this.strNewPattrnStylName = strNewPatternStyleName;
                this.dblNewWght = dblNewWeight;
            }
        };
        public delegate void LineStyleCreatedEventHandler(object sender, LineStyleCreatedEventArgs lsca);
        public event LineStyleCreatedEventHandler LineStyleCreated;
        #endregion "End of Events"

        #region "Private Fields"

        //Variables for the ColorPickerBtn
        private System.Drawing.Color m_objCurrentColor;

        //Variables for the WeightButton
        private Valnovex.RAD2D.MacroControls.JControls.AppearanceConstants m_Appearance;
        /// <summary>
        /// Current button layout: 0 for small and 1 for large. ButtonSize and Refresh both read it.
        /// </summary>
        private int m_intButtonSize;

        //Internal Fields
        Application g_objApplication = null;
        /// <summary>
        /// These references are set only between AttachApplication and DetachApplication. Most
        /// methods return early while they are null.
        /// </summary>
        Document g_objDocument = null;
        Sheet g_objSheet = null;
        LinearStyles g_objLinearStyles = null;

        //Local Varibales
        double m_dblWidth = 0.0;
        /// <summary>
        /// Holds the name in effect before the last CurrentLineStyle assignment. The combo handlers
        /// compare against it to see whether the user picked a different style.
        /// </summary>
        string m_strPreviousStyleName = null;
        /// <summary>
        /// The name the control shows. InitLayout starts it at Normal, and Refresh copies it back
        /// into the combo box.
        /// </summary>
        string m_strLineStyleName = null;
        /// <summary>
        /// Cached pattern name, returned by CurrentPatternStyleName before the previews exist.
        /// </summary>
        string m_strPatternStyleName = null;

        //Object Variables
        LinearStyle m_objLinearStyle = null;
        /// <summary>
        /// Keeps the style that was current before the last lookup. A new style is added from it,
        /// and it is restored if adding fails.
        /// </summary>
        LinearStyle m_objPLinearStyle = null;

        //No Application Property Implementation Varibales
        int m_intStyleTableCount = 0;
        /// <summary>
        /// One-shot flag: callers set it just before assigning CurrentLineStyle so the setter keeps
        /// the button values, and the setter clears it at the end.
        /// </summary>
        bool m_blnSetPropertyInternally = false;
        /// <summary>
        /// Style button index of the continuous-line preview. AttachApplication resets it to -1,
        /// and LoadBitmapsIntoStyleBtn sets it when it adds that entry.
        /// </summary>
        int m_intContinuousLine = 0;
        /// <summary>
        /// True while the control is being filled from code. It suppresses the width, pattern and
        /// line-style events and makes the pattern setter ignore names.
        /// </summary>
        bool m_blnAttachingApplication = false;

        //Used to determine if the lost focus handler was called after a keypress.
        bool m_blnKeyPressed = false;

        //Return Caption 
        string strCaption = null;

        //Only use this for Diagnostics.
        bool m_blnDebugBoxes = false;

        //Determines whether or not all of the controls and bitmaps have been properly intialized.
        bool m_blnLoadedBitmaps = false;

        //Max Characters in any Style in the ComboBox
        int m_intMaxiumCharacter = 0;

        /// <summary>
        /// Mirrors the IsMouseActive value last pushed to the three buttons.
        /// </summary>
        bool m_blnIsMouseActive = false;

        private const int LeftBaseButtonPoint = 1920;
        private const int TopBaseButtonPoint = 0;

        //Size of a small button
        private const int smallButtonSize = 330;
        //Size of a large button
        private const int largeButtonSize = 450;

        //Top of the Style combo when the buttons are small
        private const int styleComboTopWhenSmall = 15;
        //Top of the style combo when the buttons are large
        private const int styleComboTopWhenLarge = 68;

        //Default Property Values:
        private const int m_def_PreferredDockState = 0;
        /// <summary>
        /// Defaults written straight into m_PreferredHeight and m_PreferredWidth by InitLayout and
        /// the Load handler. The setters are not used there, so these values do not resize the
        /// control.
        /// </summary>
        private const int m_def_PreferredHeight = 450;
        private const int m_def_PreferredWidth = 3250;
        private const Boolean m_def_IsPlacementCommand = false;

        //Size controls
        private const int m_def_normalComboSize = 147;
        private const int m_def_longComboSize = 2800;

        const int MAXCHARACTERINSTYLE = 15;
        const string IDS_NORMAL = "ID1";
        const string IDS_CONTINUOUS = "ID2";
        /// <summary>
        /// Display names of the plain style and the continuous-line preview, assigned in the
        /// constructor.
        /// </summary>
        string strResNormal = null;
        string strResContinuous = null;

        //Preferred Dock State
        private int m_PreferredDockState;
        //Preferred Height
        private int m_PreferredHeight;
        //Preferred Width
        private int m_PreferredWidth;
        #endregion "End of Private Fields"

        #region "Constructor's Methods"

        public StyleRibbonBar()
        {
            // InitializeComponent must run first so the child controls exist before handlers are
            // attached to them.
            InitializeComponent();

            strCaption = "Style Ribbon Bar";

            m_blnLoadedBitmaps = false;
            m_intMaxiumCharacter = 0;

            //Starts Off false
            m_blnAttachingApplication = false;

            //Used for Debugging
            m_blnDebugBoxes = false;

            m_blnKeyPressed = false;

            //Start by added a LostFocus Event Handler for the Combobox myself.
            cntrlStyleComboBox.LostFocus += cntrlStyleComboBox_LostFocus;

            // These names must be set here, before InitLayout runs, because InitLayout copies
            // strResNormal into m_strLineStyleName.
            strResNormal = "Normal";
            strResContinuous = "Continuous";

            //Added the ColorChanged Event Handler for the ColorPicker Button
            this.igrColorPickerBtn.ColorChanged += igrColorPickerBtn_ColorChanged;

        }

      

        private void HideBtn_Click(object sender, EventArgs e)
        {
            // Marks the call as coming after a key press and then runs the lost-focus logic
            // directly, so the text in the combo box is committed as if the box had lost focus.
            m_blnKeyPressed = true;
            cntrlStyleComboBox_LostFocus(sender, e);

        }
       

        private void RaiseOnColorChanged(object sender, ColorChangedEventArgs e)
        {
            // Each raise helper checks for subscribers first, because invoking an event that has
            // no handlers attached would throw.
            if (this.ColorChanged != null)
                this.ColorChanged(sender, e);
        }

        private void RaiseOnWidthChanged(object sender, WidthChangedEventArgs e)
        {
            if (this.WidthChanged != null)
                this.WidthChanged(sender, e);
        }

        private void RaiseOnPatternStylNameChanged(object sender, PatternStyleNameChangedEventArgs e)
        {
            if (this.PatternStyleNameChanged != null)
                this.PatternStyleNameChanged(sender, e);

        }
        private void RaiseOnLineStyleChanged(object sender, LineStyleChangedEventArgs e)
        {
            if (this.LineStyleChanged != null)
                this.LineStyleChanged(sender, e);
        }

        private void RaiseOnLineStyleCreated(object sender, LineStyleCreatedEventArgs e)
        {

            if (this.LineStyleCreated != null)
                this.LineStyleCreated(sender, e);
        }

        /// <summary>
        /// Makes the selected style the active style, and offers to redefine it
        /// when the attributes in the buttons differ from the style.
        /// </summary>
        private void cntrlStyleComboBox_Click(object sender, EventArgs e)
        {
            try
            {
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.cntrlStyleComboBox_Click");
                string strStyleName = null;
                int intButtonID = 0;
                string strPatternName = null;

                // Without an attached document, the click does nothing.
                if (this.g_objLinearStyles == null)
                {
                    return;
                }

                // The name shown before the click is kept so that clicking the style already shown
                // can be told apart from choosing a new one.
                this.m_strPreviousStyleName = CurrentLineStyle;
                strStyleName = cntrlStyleComboBox.Text;
                strPatternName = this.igrStyleBtn.GetStyleNamebyID(1);

                // The current style object is saved as the previous one before the lookup below
                // overwrites it.
                if (this.m_objLinearStyle != null)
                {
                    this.m_objPLinearStyle = this.m_objLinearStyle;
                }

                // The chosen style is imported into the document if needed, so it can be made the
                // active style afterwards.
                this.m_objLinearStyle = FindAndImportStyleObject(strStyleName);
                if (this.m_objLinearStyle != null)
                {
                    // The style button is first pointed at the entry whose name is an empty
                    // string, before the style's own pattern is looked at.
                    this.igrStyleBtn.CurrentStyle = (short)(this.igrStyleBtn.GetStyleIDbyName(""));
                    strPatternName = "";
                    // A style without a pattern is treated as having an empty pattern name in the
                    // comparison below.
                    if (this.m_objLinearStyle.Pattern != null)
                    {
                        strPatternName = this.m_objLinearStyle.Pattern.InferredName;
                    }

                    // The redefine dialog is offered only when the user clicks the style already
                    // shown and the buttons differ from it in colour, pattern or width. For
                    // example, style Dash stored at width 0.5 while the width button reads 1.0.
                    if (this.m_strPreviousStyleName == strStyleName && StyleAttributesChanged(this.m_objLinearStyle.Color, strPatternName, this.m_objLinearStyle.Width))
                    {
                        using (RadNetStyleBarCtrl.Forms.ReApplyStyleForm frmReApplyStyle = new RadNetStyleBarCtrl.Forms.ReApplyStyleForm())
                        {
                            // The dialog is given the style name and shown, and its FormCanceled
                            // and ReDefineStyle answers decide what follows.
                            frmReApplyStyle.StyleName(strStyleName);
                            frmReApplyStyle.Show();
                            if (frmReApplyStyle.FormCanceled())
                            {
                                frmReApplyStyle.Close();
                            }
                            else if (frmReApplyStyle.ReDefineStyle)
                            {
                                // A style that is not editable is imported first, and the imported
                                // object is the one redefined.
                                if (this.m_objLinearStyle.IsEditable == false)
                                {
                                    this.m_objLinearStyle = this.g_objLinearStyles.Import(strStyleName);
                                }

                                // Each attribute is copied from the buttons only when it differs,
                                // so attributes that already match are not written.
                                if (this.m_objLinearStyle.Color != this.igrColorPickerBtn.CurrentColor)
                                {
                                    this.m_objLinearStyle.Color = this.igrColorPickerBtn.CurrentColor;
                                }

                                if (Valnovex.RAD2D.Helper.RADHelper.AreEqual(this.m_objLinearStyle.Width, this.WeightButton.CurrentValue) == false)
                                {
                                    this.m_objLinearStyle.Width = this.WeightButton.CurrentValue;
                                }

                                // The pattern is replaced only when the style button has a real
                                // selection: an index above -1 with a non-empty name. A style
                                // without a pattern takes the selected one.
                                string strCurrentPattern = this.igrStyleBtn.GetStyleNamebyID((int)(this.igrStyleBtn.CurrentStyle));
                                if (this.m_objLinearStyle.Pattern != null)
                                {
                                    if (this.m_objLinearStyle.Pattern.InferredName != strCurrentPattern)
                                    {
                                        if (this.igrStyleBtn.CurrentStyle > -1 && "" != this.igrStyleBtn.GetStyleNamebyID((int)(this.igrStyleBtn.CurrentStyle)))
                                        {
                                            this.m_objLinearStyle.Pattern = FindAndImportStylePatternObject(this.igrStyleBtn.GetStyleNamebyID((int)(this.igrStyleBtn.CurrentStyle)));
                                        }
                                    }
                                }
                                else
                                {
                                    if (this.igrStyleBtn.CurrentStyle > -1 && "" != this.igrStyleBtn.GetStyleNamebyID((int)(this.igrStyleBtn.CurrentStyle)))
                                    {
                                        this.m_objLinearStyle.Pattern = FindAndImportStylePatternObject(this.igrStyleBtn.GetStyleNamebyID((int)(this.igrStyleBtn.CurrentStyle)));
                                    }
                                }

                                // The redefined style becomes the document's active style and
                                // LineStyleChanged is raised, unless the control is being filled
                                // from code.
                                if (m_blnAttachingApplication == false)
                                {
                                    this.g_objLinearStyles.ActiveStyle = this.m_objLinearStyle;
                                    LineStyleChangedEventArgs lsa = new LineStyleChangedEventArgs(this.m_objLinearStyle.InferredName);
                                    this.RaiseOnLineStyleChanged(sender, lsa);
                                }
                                frmReApplyStyle.Close();
                            }
                        }
                    }

                    // Whether or not the style was redefined, the buttons are now set from it. The
                    // style's pattern entry is used, or the empty-name entry when the pattern has
                    // no preview.
                    if (this.m_objLinearStyle.Pattern != null)
                    {
                        intButtonID = this.igrStyleBtn.GetStyleIDbyName(this.m_objLinearStyle.Pattern.InferredName);
                        if (intButtonID == -1)
                        {
                            intButtonID = this.igrStyleBtn.GetStyleIDbyName("");
                        }
                        this.m_strPatternStyleName = this.m_objLinearStyle.Pattern.InferredName;
                    }
                    else
                    {
                        // A style without a pattern selects the continuous-line entry and records
                        // its pattern as Normal.
                        intButtonID = this.m_intContinuousLine;
                        this.m_strPatternStyleName = strResNormal;
                    }

                    // If neither lookup found an entry, the empty-name entry is looked up once
                    // more before assigning.
                    if (intButtonID != -1)
                    {
                        this.igrStyleBtn.CurrentStyle = (short)(intButtonID);
                    }
                    else
                    {
                        this.igrStyleBtn.CurrentStyle = (short)(this.igrStyleBtn.GetStyleIDbyName(""));
                    }

                    // Colour and width go through the properties so that the caches and the
                    // buttons both change.
                    this.CurrentColor = this.m_objLinearStyle.Color;
                    this.CurrentWidth = this.m_objLinearStyle.Width;
                    // The internal flag makes CurrentLineStyle keep these button values instead of
                    // reloading them from the style.
                    this.m_blnSetPropertyInternally = true;
                    this.CurrentLineStyle = this.m_objLinearStyle.InferredName;

                    // A successful pick ends by making the style active in the document and
                    // raising LineStyleChanged, unless the control is being filled from code.
                    if (m_blnAttachingApplication == false)
                    {
                        this.g_objLinearStyles.ActiveStyle = this.m_objLinearStyle;
                        LineStyleChangedEventArgs lsa = new LineStyleChangedEventArgs(this.m_objLinearStyle.InferredName);
                        this.RaiseOnLineStyleChanged(sender, lsa);
                    }
                }

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.cntrlStyleComboBox_Click");
            }
            catch (Exception caughtException)
            {
                // Any failure in the click handling is shown to the user in a message box.
                MessageBox.Show(caughtException.Message);
            }
        }

        private void cntrlStyleComboBox_DropDown(object sender, EventArgs e)
        {
        }

        private void cntrlStyleComboBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.cntrlStyleComboBox_LostFocus");

                
                // With no document attached, the three buttons are shown again and the combo box
                // is narrowed back to m_def_normalComboSize (147); nothing else happens.
                if (this.g_objLinearStyles == null)
                {
                    this.igrColorPickerBtn.Visible = true;
                    this.igrStyleBtn.Visible = true;
                    this.WeightButton.Visible = true;
                    cntrlStyleComboBox.Width = StyleRibbonBar.m_def_normalComboSize;
                    return;
                }

                // The key-press flag is consumed here: a key press or the Hide button skips this
                // first restore, and the flag is reset for the next focus change.
                if (m_blnKeyPressed == false)
                {
                    this.igrColorPickerBtn.Visible = true;
                    this.igrStyleBtn.Visible = true;
                    this.WeightButton.Visible = true;
                    cntrlStyleComboBox.Width = StyleRibbonBar.m_def_normalComboSize;
                }

                m_blnKeyPressed = false;

                // The text typed or picked in the box decides what happens next. An empty text
                // changes only the layout.
                string strStyleName = cntrlStyleComboBox.Text;


                // A name not yet in the combo list is either an existing document style missing
                // from the list, or a new name.
                if (!string.IsNullOrEmpty(strStyleName) && !IsStyleNameInRelationshipTable(strStyleName))
                {
                    if (m_blnDebugBoxes)
                    {
                        MessageBox.Show(strStyleName + " is not in Combobox");
                    }

                    if (this.m_objLinearStyle != null)
                    {
                        this.m_objPLinearStyle = this.m_objLinearStyle;
                    }

                    // FindStyleObject does not import, so a style found here is used as the
                    // document holds it.
                    this.m_objLinearStyle = FindStyleObject(strStyleName);
                    // The internal flag stops CurrentLineStyle from copying the style's attributes
                    // into the buttons. The branch below copies them itself when the name changed.
                    this.m_blnSetPropertyInternally = true;

                    // When no style exists, assigning the name makes CurrentLineStyle add a new
                    // style from the previous one, using the current colour, width and pattern
                    // shown by the buttons.
                    if (this.m_objLinearStyle == null)
                    {
                        //Could not find the Linear Style
                        this.CurrentLineStyle = strStyleName;
                    }
                    else
                    {
                        this.CurrentLineStyle = this.m_objLinearStyle.InferredName;

                        //If you Enter a Style into the box, and it's already
                        //there do nothing, other wise attributes should change.
                        if (this.m_strPreviousStyleName != strStyleName)
                        {
                            this.CurrentColor = this.m_objLinearStyle.Color;
                            this.CurrentWidth = this.m_objLinearStyle.Width;
                            if (m_objLinearStyle.Pattern != null)
                            {
                                this.CurrentPatternStyleName = m_objLinearStyle.Pattern.InferredName;
                            }
                            else
                            {
                                this.CurrentPatternStyleName = strResNormal;
                            }
                        }

                        // An existing style typed into the box becomes the document's active
                        // style, and LineStyleChanged is raised, unless the control is being
                        // filled from code.
                        if (m_blnAttachingApplication == false)
                        {
                            this.g_objLinearStyles.ActiveStyle = this.m_objLinearStyle;
                            LineStyleChangedEventArgs lsa = new LineStyleChangedEventArgs(m_objLinearStyle.InferredName);
                            this.RaiseOnLineStyleChanged(sender, lsa);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(strStyleName) && IsStyleNameInRelationshipTable(strStyleName))
                {
                    if (m_blnDebugBoxes)
                    {
                        MessageBox.Show(strStyleName + " is in ComboBox");
                    }

                    if (this.m_objLinearStyle != null)
                    {
                        this.m_objPLinearStyle = this.m_objLinearStyle;
                    }

                    this.m_objLinearStyle = FindStyleObject(strStyleName);
                    this.m_blnSetPropertyInternally = true;

                    if (this.m_objLinearStyle == null)
                    {
                        this.CurrentLineStyle = strStyleName;
                    }
                    else
                    {
                        this.CurrentLineStyle = this.m_objLinearStyle.InferredName;
                        if (this.m_strPreviousStyleName != strStyleName)
                        {
                            this.CurrentColor = this.m_objLinearStyle.Color;
                            this.CurrentWidth = this.m_objLinearStyle.Width;
                            if (m_objLinearStyle.Pattern != null)
                            {
                                this.CurrentPatternStyleName = m_objLinearStyle.Pattern.InferredName;
                            }
                            else
                            {
                                this.CurrentPatternStyleName = strResNormal;
                            }
                        }

                        if (m_blnAttachingApplication == false)
                        {
                            this.g_objLinearStyles.ActiveStyle = this.m_objLinearStyle;
                            LineStyleChangedEventArgs lsa = new LineStyleChangedEventArgs(m_objLinearStyle.InferredName);
                            this.RaiseOnLineStyleChanged(sender, lsa);
                        }
                    }
                }

                // The buttons are always shown again and the combo box narrowed at the end,
                // whichever branch ran.
                this.igrColorPickerBtn.Visible = true;
                this.igrStyleBtn.Visible = true;
                this.WeightButton.Visible = true;
                cntrlStyleComboBox.Width = StyleRibbonBar.m_def_normalComboSize;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.cntrlStyleComboBox_LostFocus");
            }
            catch (Exception caughtException)
            {
                MessageBox.Show(caughtException.Message);
            }
        }

        #endregion "End of Constructor's Methods"



        /// <summary>
        /// This also sets the Application's active style
        /// </summary>
        public String CurrentLineStyle
        {
            get
            {
                String returnvalue = null;

                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.CurrentLineStyle");
                    // Returns the cached name. Errors here are swallowed without logging, so the
                    // result is null if anything throws first.
                    returnvalue = this.m_strLineStyleName;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.CurrentLineStyle");

                }
                catch { }

                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.CurrentLineStyle");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    int iIndex = 0;
                    string strPreviousStyle = null;
                    int intButtonID = 0;
                    LinearStyle objLinearStyle = null;



                    // Nothing is stored while no document is attached, so a name set before
                    // AttachApplication is not kept.
                    if (this.g_objLinearStyles == null)
                    {
                        return;
                    }

                    // The old name is kept twice: strPreviousStyle to roll back a failed creation,
                    // and m_strPreviousStyleName for the combo handlers.
                    strPreviousStyle = this.m_strLineStyleName;


                    this.m_strPreviousStyleName = this.m_strLineStyleName;
                    this.m_strLineStyleName = value;

                    // The current style object becomes the previous one. A style created below is
                    // added from this object.
                    if (this.m_objLinearStyle != null)
                    {
                        this.m_objPLinearStyle = this.m_objLinearStyle;

                    }

                    // The new name is looked up and imported if needed. A null result means no
                    // style of that name exists in the document.
                    this.m_objLinearStyle = FindAndImportStyleObject(this.m_strLineStyleName);


                    if (this.m_objLinearStyle != null)
                    {
                        //Only update the attributes when the name was not set
                        //internally and the name has changed
                        if (this.m_blnSetPropertyInternally == false && m_strPreviousStyleName.Equals(this.m_strLineStyleName) == false)
                        {
                            intButtonID = -1;
                            if (this.m_objLinearStyle.Pattern != null)
                            {
                                intButtonID = this.igrStyleBtn.GetStyleIDbyName(this.m_objLinearStyle.Pattern.InferredName);
                            }
                            if (intButtonID != -1)
                            {
                                this.igrStyleBtn.CurrentStyle = (short)(intButtonID);
                            }
                            if (this.m_objLinearStyle.Pattern != null)
                            {
                                this.CurrentPatternStyleName = m_objLinearStyle.Pattern.InferredName;
                            }
                            else
                            {
                                this.CurrentPatternStyleName = "";
                            }

                            this.CurrentColor = this.m_objLinearStyle.Color;
                            this.CurrentWidth = this.m_objLinearStyle.Width;
                        }
                        // Whether or not the attributes were copied, the combo box shows the new
                        // name.
                        cntrlStyleComboBox.Text = value;
                        cntrlStyleComboBox.Refresh();

                    }
                    else
                    {
                        // A blank name, or one already listed in the combo box but missing from
                        // the document, clears the name, the style object and the box instead of
                        // creating a style.
                        if (string.IsNullOrWhiteSpace(this.m_strLineStyleName) || IsStyleNameInRelationshipTable(this.m_strLineStyleName) == true)
                        {
                            this.m_strLineStyleName = string.Empty;
                            this.m_objLinearStyle = null;
                            cntrlStyleComboBox.Text = string.Empty;
                            cntrlStyleComboBox.Refresh();
                        }
                        else
                        {
                            if (m_blnDebugBoxes)
                            {
                                MessageBox.Show("Style Created");
                            }

                            // Tracks the longest style name seen so far.
                            if (m_intMaxiumCharacter < m_strLineStyleName.Length)
                            {
                                m_intMaxiumCharacter = m_strLineStyleName.Length;
                            }

                            //Create a new LinearStyle
                            objLinearStyle = this.g_objLinearStyles.Add(m_strLineStyleName, m_objPLinearStyle);

                            // A null result from Add means the style could not be added, which
                            // triggers the rollback below.
                            if (objLinearStyle != null)
                            {
                                // Counts the styles created through this control. For example,
                                // after two new names it is 2.
                                m_intStyleTableCount++;
                                iIndex = m_intStyleTableCount;

                                if (m_blnDebugBoxes)
                                {
                                    MessageBox.Show(" Count = " + iIndex.ToString());
                                }

                                // The new name joins the combo list, so
                                // IsStyleNameInRelationshipTable finds it from now on.
                                this.cntrlStyleComboBox.Items.Add(m_strLineStyleName);

                                //Set the Color of the new Line Style using the Colorbutton's Current Color
                                objLinearStyle.Color = this.igrColorPickerBtn.CurrentColor;

                                //Set the Width of the new Line Style using the Width Button's Value
                                objLinearStyle.Width = this.WeightButton.CurrentValue;

                                //Set the Pattern based upon the Current Pattern Style name
                                if (this.igrStyleBtn.CurrentStyle > -1)
                                {
                                    // The pattern comes from the style button's current entry,
                                    // imported into the document if needed. A null result leaves
                                    // the cached pattern name unchanged.
                                    objLinearStyle.Pattern = this.FindAndImportStylePatternObject(this.igrStyleBtn.GetStyleNamebyID((int)(this.igrStyleBtn.CurrentStyle)));
                                    if (objLinearStyle.Pattern != null)
                                    {
                                        this.m_strPatternStyleName = objLinearStyle.Pattern.InferredName;
                                    }
                                }


                                // The new style becomes the current style object, replacing the
                                // null left by the failed lookup.
                                this.m_objLinearStyle = objLinearStyle;

                                if (this.m_blnAttachingApplication == false)
                                {
                                    if (m_blnDebugBoxes)
                                    {
                                        MessageBox.Show("Raise the createstyle message.");
                                    }
                                    LineStyleCreatedEventArgs lsca = new LineStyleCreatedEventArgs(this.m_strLineStyleName,
                                        this.igrColorPickerBtn.CurrentColor, objLinearStyle.Pattern != null ? objLinearStyle.Pattern.StyleName : null,
                                        this.WeightButton.CurrentValue);
                                    this.RaiseOnLineStyleCreated(this, lsca);
                                }
                            }
                            else
                            {
                                // If Add failed, the name and the style object roll back to what
                                // they were before this assignment.
                                this.m_strLineStyleName = strPreviousStyle;
                                this.m_objLinearStyle = m_objPLinearStyle;
                            }

                        }
                    }



                    // The one-shot flag is cleared on every path that reaches here, whatever the
                    // caller set.
                    m_blnSetPropertyInternally = false;

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.CurrentLineStyle");
                }
                catch (Exception caughtException)
                {
                    // Failures in this setter are shown in a message box, and the one-shot flag is
                    // then left as it was.
                    MessageBox.Show(caughtException.Message);
                }
            }
        }




        #region "Public Methods"

        /// <summary>
        /// Sets Local Members that reference
        /// this Application.  Detach the Application object with DetachApplication
        /// when it is no longer needed.
        /// </summary>
        /// <param name="objApp">Application object</param>
        public void AttachApplication(Application objApp)
        {
            try
            {
                int intStyleTableCount;

                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.AttachApplication");
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", objApp);
                // A null application is ignored and leaves any previous attachment in place.
                if (objApp == null)
                {
                    return;
                }
                // Button icons follow the application's toolbar settings, as Refresh does again
                // later.
                igrColorPickerBtn.AppProgID = objApp.ProgID;
                igrColorPickerBtn.ClassicIcons = objApp.ToolBars.ClassicIcons;
                igrColorPickerBtn.ColorIcons = objApp.ToolBars.ColorButtons;
                igrStyleBtn.ClassicIcons = objApp.ToolBars.ClassicIcons;
                igrStyleBtn.ColorIcons = objApp.ToolBars.ColorButtons;
                WeightButton.ClassicIcons = objApp.ToolBars.ClassicIcons;
                WeightButton.ColorIcons = objApp.ToolBars.ColorButtons;
                // Events and pattern updates stay quiet until the end of this method, and any
                // leftover internal flag is cleared.
                this.m_blnAttachingApplication = true;
                this.m_blnSetPropertyInternally = false;

                this.g_objApplication = null;
                this.g_objApplication = objApp;

                // The continuous-line index is unknown until LoadBitmapsIntoStyleBtn runs for this
                // document, so it is reset to -1.
                this.m_intContinuousLine = -1;
                // FlatButtons selects the flat look and otherwise the 3D one. It is applied to all
                // three buttons through the Appearance property.
                if (this.g_objApplication.ToolBars.FlatButtons == true)
                {
                    this.Appearance = AppearanceConstants.igFlat;
                }
                else
                {
                    this.Appearance = AppearanceConstants.ig3D;
                }
                this.g_objDocument = g_objApplication.ActiveDocument;
                // An application without an active document is treated as an error. The throw is
                // caught below and shown as a message box, and m_blnAttachingApplication then
                // stays set.
                if (this.g_objDocument == null)
                {
                    throw new Exception("Failed to create Document");
                }

                this.g_objSheet = g_objDocument.ActiveSheet;
                // The sheet and style collection are taken from the active document at attach
                // time. A later change of active document is seen only after attaching again.
                this.g_objLinearStyles = g_objDocument.LinearStyles;

                intStyleTableCount = this.igrStyleBtn.GetCount();

                //Remove all previously generated style bitmaps, as another
                //document backgound may have been loaded, so they need to be rebuilt
                //from scratch.
                for (int i = 0; i < intStyleTableCount; i++)
                {
                    this.igrStyleBtn.DeleteStyle((short)(intStyleTableCount - 1 - i));
                }

                // Clearing the flag makes the next pattern request or style button click rebuild
                // the previews for this document.
                m_blnLoadedBitmaps = false;

                // The combo list is rebuilt from this document's styles in collection order, so
                // IsStyleNameInRelationshipTable reflects this document only.
                cntrlStyleComboBox.Items.Clear();
                if (cntrlStyleComboBox.Items.Count == 0)
                {
                    foreach (LinearStyle objStyle in g_objLinearStyles)
                    {
                        // Tracks the longest style name in the list, as CurrentLineStyle does for
                        // new names.
                        if (m_intMaxiumCharacter < objStyle.InferredName.Length)
                        {
                            m_intMaxiumCharacter = objStyle.InferredName.Length;
                        }
                        cntrlStyleComboBox.Items.Add(objStyle.InferredName);
                    }
                }

                // The document's active style becomes the current style object. An empty
                // InferredName is shown as Normal.
                m_objLinearStyle = this.g_objLinearStyles.ActiveStyle;

                if (string.IsNullOrEmpty(g_objLinearStyles.ActiveStyle.InferredName))
                {
                    cntrlStyleComboBox.Text = strResNormal;
                    // The whole name is selected in the box.
                    cntrlStyleComboBox.Select(0, strResNormal.Length);
                    this.m_strLineStyleName = strResNormal;
                }
                else
                {
                    cntrlStyleComboBox.Text = this.g_objLinearStyles.ActiveStyle.InferredName;
                    cntrlStyleComboBox.Select(0, g_objLinearStyles.ActiveStyle.InferredName.Length);
                    this.m_strLineStyleName = this.g_objLinearStyles.ActiveStyle.InferredName;
                }
                    
                this.CurrentPatternStyleName = "";

                if (this.g_objLinearStyles.ActiveStyle != null)
                {
                    // The active style's colour and width are pushed into the buttons through the
                    // properties, so the caches follow too.
                    this.CurrentColor = this.g_objLinearStyles.ActiveStyle.Color;
                    this.CurrentWidth = this.g_objLinearStyles.ActiveStyle.Width;
                    if (this.g_objLinearStyles.ActiveStyle.Pattern != null)
                    {
                        this.CurrentPatternStyleName = this.g_objLinearStyles.ActiveStyle.Pattern.InferredName;
                    }
                }

                // From here on, changes made by the user raise the width, pattern and line-style
                // events again.
                this.m_blnAttachingApplication = false;

                // The timer starts once attaching is done. Each tick shows the buttons and resets
                // the combo width.
                timer1.Enabled = true;
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.AttachApplication");
            }
            catch (Exception caughtException)
            {
                // Any failure while attaching is shown in a message box instead of being passed
                // back to the caller.
                MessageBox.Show(caughtException.Message);
            }
        }

        /// <summary>
        /// Clears the style name, pattern, color and width shown by the controls
        /// </summary>
        public void ResetState()
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.cntrlStyleComboBox_Click");
                // Only the visible controls are cleared: empty text, no pattern selection (-1),
                // red colour and a width of -1. The cached fields behind CurrentColor,
                // CurrentWidth and CurrentLineStyle keep their values.
                cntrlStyleComboBox.Text = "";
                this.igrStyleBtn.CurrentStyle = -1;
                this.igrColorPickerBtn.CurrentColor = Color.Red;
                this.WeightButton.CurrentValue = -1;

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.cntrlStyleComboBox_Click");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.ResetState");
            }
        }

        /// <summary>
        /// Sets the controls from a particular Style
        /// </summary>
        /// <param name="objLinStyl">Style to show</param>
        public void SetControlsByStyle(LinearStyle objLinStyl)
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.SetControlsByStyle");
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogParameter("In", objLinStyl);
                // The name is assigned first, so the setter finds or imports the style and may
                // already copy its attributes. Colour, width and pattern are then set from the
                // given object regardless. A null style throws here and is logged.
                this.CurrentLineStyle = objLinStyl.InferredName;
                this.CurrentColor = objLinStyl.Color;
                this.CurrentWidth = objLinStyl.Width;
                // A style without a pattern leaves the style button as it was.
                if (objLinStyl.Pattern != null)
                {
                    this.CurrentPatternStyleName = objLinStyl.Pattern.InferredName;
                }

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.SetControlsByStyle");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.SetControlsByStyle");
            }

        }



        /// <summary>
        /// Tells the control that the style
        /// has changed and that it needs to change.
        /// </summary>
        /// <param name="ObjNewLinStyl">Linear Style Object that has changed</param>
        public void SetLinearStyleObject(LinearStyle ObjNewLinStyl)
        {
            try
            {
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionStart("StyleRibbonBar.SetLinearStyleObject");
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogParameter("In", ObjNewLinStyl);
                int intButtonID = 0;
                // The flag keeps events quiet while the controls are set from the given object. It
                // is cleared at the end but stays set if an exception is caught.
                m_blnAttachingApplication = true;
                // With previews loaded, the style button is pointed at the object's pattern, or at
                // the continuous line when the object has no pattern.
                if (this.m_blnLoadedBitmaps)
                {
                    if (ObjNewLinStyl.Pattern != null)
                    {
                        intButtonID = this.igrStyleBtn.GetStyleIDbyName(ObjNewLinStyl.Pattern.InferredName);
                        CurrentPatternStyleName = ObjNewLinStyl.Pattern.InferredName;
                    }
                    else
                    {
                        intButtonID = this.igrStyleBtn.GetStyleIDbyName(strResContinuous);
                        CurrentPatternStyleName = strResNormal;
                    }

                    if (intButtonID != -1)
                    {
                        this.igrStyleBtn.CurrentStyle = (short)(intButtonID);
                    }
                    else //Did not find the Style
                    {
                        // If no preview carries that pattern name, the index is looked up through
                        // the style's own name instead. That helper returns 0 when it finds
                        // nothing.
                        this.igrStyleBtn.CurrentStyle = (short)(GetIndexOfStyleInControl(ObjNewLinStyl.InferredName));
                    }

                    // An unnamed style is shown as Normal, with the whole text selected in the
                    // box.
                    if (string.IsNullOrEmpty(ObjNewLinStyl.InferredName))
                    {
                        this.cntrlStyleComboBox.Text = strResNormal;
                        cntrlStyleComboBox.SelectionStart = 0;
                        cntrlStyleComboBox.SelectionLength = strResNormal.Length;
                        this.m_strLineStyleName = strResNormal;
                    }
                    else
                    {
                        this.cntrlStyleComboBox.Text = ObjNewLinStyl.InferredName;
                        cntrlStyleComboBox.SelectionStart = 0;
                        cntrlStyleComboBox.SelectionLength = ObjNewLinStyl.InferredName.Length;
                        this.m_strLineStyleName = ObjNewLinStyl.InferredName;
                    }
                    this.CurrentColor = ObjNewLinStyl.Color;
                    this.CurrentWidth = ObjNewLinStyl.Width;
                    // Assigning the name that was just cached means the setter sees no change of
                    // name. It finds or imports the style and resets the combo text, but leaves
                    // the button values as set above.
                    CurrentLineStyle = m_strLineStyleName;
                }
                else
                {
                    // Before the previews exist, only the cached object, combo text, colour and
                    // width are updated. igrStyleBtn_CClick selects this object's pattern when the
                    // style button is first clicked.
                    this.m_objLinearStyle = ObjNewLinStyl;
                    if (string.IsNullOrEmpty(ObjNewLinStyl.InferredName))
                    {
                        this.cntrlStyleComboBox.Text = strResNormal;
                        cntrlStyleComboBox.SelectionStart = 0;
                        cntrlStyleComboBox.SelectionLength = strResNormal.Length;
                        this.m_strLineStyleName = strResNormal;
                    }
                    else
                    {
                        this.cntrlStyleComboBox.Text = ObjNewLinStyl.InferredName;
                        cntrlStyleComboBox.SelectionStart = 0;
                        cntrlStyleComboBox.SelectionLength = ObjNewLinStyl.InferredName.Length;
                        this.m_strLineStyleName = ObjNewLinStyl.InferredName;
                    }
                    this.CurrentColor = ObjNewLinStyl.Color;
                    this.CurrentWidth = ObjNewLinStyl.Width;
                }

                m_blnAttachingApplication = false;
                if (Logger.m_log.IsLogging())
                    Logger.m_log.LogFunctionEnd("StyleRibbonBar.SetLinearStyleObject");
            }
            catch (Exception caughtException)
            {
                MessageBox.Show(caughtException.Message);
            }
        }


        /// <summary>
        /// Looks up the sub units of an area unit
        /// </summary>
        /// <param name="UnitType">Unit of Measure to Look up</param>
        /// <param name="PrimaryUnit">Receives the primary UOM</param>
        /// <param name="SecondaryUnit">Receives the secondary UOM</param>
        /// <param name="TertiaryUnit">Receives the tertiary UOM</param>
        /// <returns>Success or Failure.</returns>
        public bool GetDocumentAreaSubUnits(JControls_ReadoutUnitConstants UnitType, ref JControls_ReadoutUnitConstants PrimaryUnit, ref JControls_ReadoutUnitConstants SecondaryUnit, ref JControls_ReadoutUnitConstants TertiaryUnit)
        {
            // Returns true for the listed area units and false for any other. Inside the switch,
            // each listed unit is its own primary unit, with no secondary or tertiary part.
            bool returnvalue = true;
            PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
            SecondaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
            TertiaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;

            switch (UnitType)
            {
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecMile):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecMile;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecMeter):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecMeter;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecKilometer):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecKilometer;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecDecimeter):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecDecimeter;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecCentimeter):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecCentimeter;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecMicrometer):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecMicrometer;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea2DecCentimeter):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea2DecCentimeter;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecSquareInch):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecSquareInch;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecSquareFootUSSurvey):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecSquareFootUSSurvey;
                    break;
                default:
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                    returnvalue = false;
                    break;
            }
            return returnvalue;
        }

        /// <summary>
        /// Looks up the sub units of a distance unit
        /// </summary>
        /// <param name="UnitType">Unit of Measure to Look up</param>
        /// <param name="PrimaryUnit">Receives the primary UOM</param>
        /// <param name="SecondaryUnit">Receives the secondary UOM</param>
        /// <param name="TertiaryUnit">Receives the tertiary UOM</param>
        /// <returns>Success or Failure.</returns>
        public bool GetDocumentDistanceSubUnits(JControls_ReadoutUnitConstants UnitType, ref JControls_ReadoutUnitConstants PrimaryUnit, ref JControls_ReadoutUnitConstants SecondaryUnit, ref JControls_ReadoutUnitConstants TertiaryUnit)
        {
            // Returns true for the listed distance units and false otherwise. Inside the switch,
            // the two US foot units are split into a foot part and an inch part, and every other
            // listed unit stands alone.
            bool returnvalue = true;
            PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
            SecondaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
            TertiaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
            switch (UnitType)
            {

                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMile)://74
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMile;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecKilometer)://62
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecKilometer;
                    break;
                // The architectural foot pairs FootX1 with InchX1, while the survey foot below
                // pairs the X16 variants.
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootUSArchitectural)://2049
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootX1;
                    SecondaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecInchX1;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootUSSurvey)://2050
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootX16;
                    SecondaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecInchX16;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootX1)://65
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootX1;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootX16)://360
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootX16;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMicrometer)://76
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMicrometer;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecDecimeter)://69
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecDecimeter;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecInchX16)://361
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecInchX16;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecCentimeter)://63
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecCentimeter;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMil)://59
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMil;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMillimeter)://67
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMillimeter;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMicroInch)://61
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMicroInch;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecNanometer)://60
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecNanometer;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecLink)://72
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecLink;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecPoint)://71
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecPoint;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMeter)://68
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMeter;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecKilofoot)://70
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecKilofoot;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecRod)://66
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecRod;
                    break;
                default:
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                    returnvalue = false;
                    break;
            }

            return returnvalue;
        }

        /// <summary>
        /// Looks up the sub units of an angle unit
        /// </summary>
        /// <param name="UnitType">Unit of Measure to Look up</param>
        /// <param name="PrimaryUnit">Receives the primary UOM</param>
        /// <param name="SecondaryUnit">Receives the secondary UOM</param>
        /// <param name="TertiaryUnit">Receives the tertiary UOM</param>
        /// <returns>Success or Failure.</returns>
        public bool GetDocumentAngleSubUnits(JControls_ReadoutUnitConstants UnitType, ref JControls_ReadoutUnitConstants PrimaryUnit, ref JControls_ReadoutUnitConstants SecondaryUnit, ref JControls_ReadoutUnitConstants TertiaryUnit)
        {
            // Returns true for the listed angle units and false otherwise. Inside the switch, the
            // DMS units are split into degree, minute and second parts of matching precision. For
            // example, Angle2DecDMS becomes Angle2DecDegree, Angle2DecMinute and Angle2DecSecond.
            bool returnvalue = true;
            PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
            SecondaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
            TertiaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
            switch (UnitType)
            {
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecDegree):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecDegree;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecDMS):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecDegree;
                    SecondaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecMinute;
                    TertiaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecSecond;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecDMS):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecDegree;
                    SecondaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecMinute;
                    TertiaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecSecond;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecDegree):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecDegree;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecGrade):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecGrade;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecMinute):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecMinute;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecMinute):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecMinute;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecRadian):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecRadian;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecSecond):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle1DecSecond;
                    break;
                case (JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecSecond):
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecSecond;
                    break;
                default:
                    PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                    returnvalue = false;
                    break;
            }
            return returnvalue;
        }
        #endregion

        #region "Event Procedures"


        /// <summary>
        /// Sets current color property
        /// raises color changed event
        /// </summary>
        private void igrColorPickerBtn_ColorChanged(object sender, _AlraraColorPickerBtnEvents_ColorChangedEvent e)
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.igrColorPickerBtn_ColorChanged");
                // The picker reports a Win32 colour value. Converting it and writing CurrentColor
                // updates the cache and the picker together.
                CurrentColor = ColorTranslator.FromWin32((int)(e.newColor));
                StyleRibbonBar.ColorChangedEventArgs cea = new StyleRibbonBar.ColorChangedEventArgs();
                cea.newColor = e.newColor;
                // The event carries the raw value as received. It is raised even while
                // m_blnAttachingApplication is set.
                this.RaiseOnColorChanged(sender, cea);
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.igrColorPickerBtn_ColorChanged");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.igrColorPickerBtn_ColorChanged");
            }
        }

        /// <summary>
        /// First Checks to see if the Bitmaps have been loaded, if they have not then it is loaded.
        /// This procedure ensures that the bitmap load procedure does not occur unless neccessary.
        /// </summary>
        private void igrStyleBtn_CClick(object sender, _AlraraStyleBtnEvents_CClickEvent e)
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.cntrlStyleComboBox_Click");
                int intStyleIndex = 0;
                // Clicks before AttachApplication do nothing.
                if (this.g_objApplication == null)
                {
                    return;
                }

                // The first click on the style button builds the previews. It then selects the
                // entry for the current style's pattern, or the entry named like the style itself
                // when the style has no pattern.
                if (this.m_blnLoadedBitmaps == false)
                {
                    LoadBitmapsIntoStyleBtn();

                    intStyleIndex = -1;
                    if (m_objLinearStyle.Pattern != null)
                    {
                        intStyleIndex = this.igrStyleBtn.GetStyleIDbyName(m_objLinearStyle.Pattern.InferredName);
                    }
                    else
                    {
                        intStyleIndex = this.igrStyleBtn.GetStyleIDbyName(m_objLinearStyle.InferredName);
                    }

                    // With no matching entry, the continuous-line entry is chosen.
                    // m_intContinuousLine is still -1 if the load added no such entry.
                    if(intStyleIndex!=-1)
                    {
                        this.igrStyleBtn.CurrentStyle = (short)(intStyleIndex);
                    }
                    else
                    {
                        this.igrStyleBtn.CurrentStyle = (short)(this.m_intContinuousLine);
                    }
                }
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.cntrlStyleComboBox_Click");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Description");
            }

        }

        /// <summary>
        /// Sets currentStyleId property
        /// raises change event
        /// </summary>
        private void igrStyleBtn_StyleChangedEvent(object sender, _AlraraStyleBtnEvents_StyleChangedEvent e)
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.igrStyleBtn_StyleChangedEvent");
                // The ID is turned into the entry's name, which is what the setter and the event
                // work with.
                string strStypeStyleName = igrStyleBtn.GetStyleNamebyID(e.styleID);
                if (m_blnDebugBoxes)
                {
                    MessageBox.Show("StyleID = " + e.styleID.ToString() + " StyleName is : " + m_strPatternStyleName);
                }
                //When Current Style Changes Raise the Event
                this.CurrentPatternStyleName = strStypeStyleName;

                // The name has been applied through the setter, which re-selects the same entry.
                // The event follows only when the control is not being filled from code.
                if (m_blnAttachingApplication == false)
                {
                    StyleRibbonBar.PatternStyleNameChangedEventArgs psna = new PatternStyleNameChangedEventArgs(strStypeStyleName);
                    RaiseOnPatternStylNameChanged(sender, psna);
                }
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.igrStyleBtn_StyleChangedEvent");
            }
            catch (Exception caughtException)
            {
                MessageBox.Show(caughtException.Message);
            }
        }
        /// <summary>
        /// Sets CurrentValue property
        /// raise the changed event
        /// </summary>
        private void WeightButton_ValueChanged(object sender, _AlraraUnitButtonEvents_ValueChangedEvent e)
        {
            try
            {

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.WeightButton_ValueChanged");
                // Writing CurrentWidth pushes the value back into the width button and updates the
                // cache before the event is raised.
                CurrentWidth = (double)(e.newValue);
                //When it changes raise the event
                if (m_blnAttachingApplication == false)
                {
                    StyleRibbonBar.WidthChangedEventArgs wca = new WidthChangedEventArgs(e.newValue);
                    RaiseOnWidthChanged(sender, wca);
                }
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.WeightButton_ValueChanged");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.WeightButton_ValueChanged");
            }
        }
        #endregion

        #region "Other Procedures "



        /// <summary>
        /// Tells whether a name is already listed in the combo box, comparing each item's ToString
        /// with exact, case-sensitive equality. For example, "dash" does not match an item "Dash".
        /// </summary>
        private bool IsStyleNameInRelationshipTable(string strStyleName)
        {
            int iComboboxItemsCount, i = 0;
            bool bIsFound = false;

            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.IsStyleNameInRelationshipTable");
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogParameter("In", strStyleName);
                iComboboxItemsCount = cntrlStyleComboBox.Items.Count;
                while (i < iComboboxItemsCount && (!bIsFound))
                {
                    if (m_blnDebugBoxes)
                    {
                        MessageBox.Show(strStyleName + " = " + cntrlStyleComboBox.Items[i].ToString());
                    }

                    if ((cntrlStyleComboBox.Items[i].ToString().Equals(strStyleName)) == true)
                    {
                        bIsFound = true;
                        // continue re-tests the loop condition, which now fails, so the scan stops
                        // at the first match.
                        continue;
                    }
                    i = i + 1;
                }

                 if (Logger.m_log.IsLogging())
                 {
                     Logger.m_log.LogParameter("Out", bIsFound);
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.IsStyleNameInRelationshipTable");
                 }

            }
            catch (Exception caughtException)
            {
                // On an exception the method logs it and reports whatever was found so far.
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.IsStyleNameInRelationshipTable");
            }
            return bIsFound;
        }

        /// <summary>
        /// Finds the style button entry for a line style's pattern. The style is looked up by name,
        /// its pattern name is taken, and the button's entries are scanned in index order for that
        /// name.
        /// </summary>
        private int GetIndexOfStyleInControl(string strStyleName)
        {
            int returnvalue = 0;
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.GetIndexOfStyleInControl");
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogParameter("In", strStyleName);
                int intItemCount = 0;
                int i = 0;
                bool blnFound = false;
                LinearStyle objLinearStyle;
                string strPatternName = null;

                // FindStyleObject returns null for unknown or blank names, which leaves
                // strPatternName null.
                objLinearStyle = this.FindStyleObject(strStyleName);
                if (objLinearStyle != null)
                {
                    if (objLinearStyle.Pattern != null)
                    {
                        strPatternName = objLinearStyle.Pattern.InferredName;
                    }
                }

                // A missing style, or a style without a pattern, returns 0, the first entry.
                if (strPatternName != null)
                {
                    // Normal is mapped to the continuous-line entry name, matching the name
                    // LoadBitmapsIntoStyleBtn gives that entry.
                    if (strPatternName.Equals(strResNormal))
                    {
                        strPatternName = strResContinuous;
                    }
                    blnFound = false;
                    intItemCount = this.igrStyleBtn.GetCount();
                    i = 0;
                    while (i < intItemCount && blnFound == false)
                    {
                        // Entry names are compared exactly. For example, pattern Hatch1 at entry 2
                        // returns 2, and no match leaves the result at 0.
                        if (this.igrStyleBtn.GetStyleNamebyID(i).Equals(strPatternName))
                        {
                            blnFound = true;
                            returnvalue = i;
                        }
                        else
                        {
                            i++;
                        }
                    }

                }

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogParameter("Out", returnvalue);
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.GetIndexOfStyleInControl");

            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.GetIndexOfStyleInControl");
            }
            return returnvalue;
        }
#endregion

        public bool IsMouseActive
        {
            get
            {
                bool returnvalue = false;
                try
                {

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.IsMouseActive");
                    returnvalue = this.m_blnIsMouseActive;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.IsMouseActive");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.IsMouseActive");
                }
                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.IsMouseActive");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Only a real change is stored and pushed to the three buttons.
                    if (value != this.m_blnIsMouseActive)
                    {
                        this.m_blnIsMouseActive = value;
                        this.igrColorPickerBtn.IsMouseActive = this.m_blnIsMouseActive;
                        this.igrStyleBtn.IsMouseActive = this.m_blnIsMouseActive;
                        this.WeightButton.IsMouseActive = this.m_blnIsMouseActive;
                    }

                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.IsMouseActive");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.IsMouseActive");
                }
            }
        }

        /// <summary>
        /// Shows the buttons again and restores the width of the style combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.timer1_Tick");
                bool blnOffset = false;
                if (blnOffset == false)
                {
                    // Each tick restores the three buttons and the normal combo width. The
                    // designer sets no Interval, so the Windows Forms default of 100 ms applies.
                    this.igrColorPickerBtn.Visible = true;
                    this.igrStyleBtn.Visible = true;
                    this.WeightButton.Visible = true;
                    cntrlStyleComboBox.Width = StyleRibbonBar.m_def_normalComboSize;
                }

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.timer1_Tick");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.timer1_Tick");
            }

        }

        private void cntrlStyleComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.cntrlStyleComboBox_KeyPress");
                // Any key typed in the combo box marks the next lost-focus pass as coming after
                // typing.
                m_blnKeyPressed = true;

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.cntrlStyleComboBox_KeyPress");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.cntrlStyleComboBox_KeyPress");
            }
        }

        ~StyleRibbonBar()
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar Destructor");
                // Runs if the control is collected without being disposed. It calls Dispose(false)
                // and then drops the application and style references.
                this.Dispose(false);

                this.m_objPLinearStyle = null;
                this.m_objLinearStyle = null;
                this.g_objApplication = null;
                this.g_objDocument = null;
                this.g_objSheet = null;
                this.g_objLinearStyles = null;

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar Destructor");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar Destructor");
            }
        }

        private void StyleRibbonBar_Load(object sender, EventArgs e)
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.StyleRibbonBar_Load");
                // Every tooltip starts with the same fixed text until a host sets the tooltip
                // properties.
                this.ToolTipText.SetToolTip(this.cntrlStyleComboBox, "This text is not Internationalized");
                this.ToolTipText.SetToolTip(this.igrStyleBtn, "This text is not Internationalized");
                this.ToolTipText.SetToolTip(this.WeightButton, "This text is not Internationalized");
                this.ToolTipText.SetToolTip(this.igrColorPickerBtn, "This text is not Internationalized");
                //Default Property Values:
                WeightButton.UnitType = JControlsUnitTypeConstants.igUnitDistance;
                // Width button defaults: distance units with precision 2, Dist1DecMicroInch as the
                // primary unit, and no secondary or tertiary unit.
                WeightButton.Precision = 2;
                WeightButton.PrimaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecMicroInch;
                WeightButton.SecondaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                WeightButton.TertiaryUnit = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                // Preferred sizes are written to the fields directly rather than through the
                // properties, so the control is not resized here.
                m_PreferredHeight = StyleRibbonBar.m_def_PreferredHeight;
                m_PreferredWidth = StyleRibbonBar.m_def_PreferredWidth;
                igrColorPickerBtn.MoreAllowed = true;
                igrColorPickerBtn.NoneAllowed = true;
                WeightButton.Denominator = 2;
                WeightButton.DisplayString = "This text is not Internationalized";
                WeightButton.DisplayUnits = true;
                WeightButton.LeadingZero = false;
                WeightButton.TrailingZeros = true;
                igrColorPickerBtn.Type = 0;
                m_PreferredDockState = StyleRibbonBar.m_def_PreferredDockState;
                WeightButton.Mode = JControls_ReadoutUnitModeConstants.jControls_ReadoutModeFormat;
                // The appearance is reset to 3D and pushed through the Appearance property at the
                // end, so all three buttons share it.
                m_Appearance = AppearanceConstants.ig3D;
                this.m_blnIsMouseActive = false;
                this.igrColorPickerBtn.IsMouseActive = this.m_blnIsMouseActive;
                this.igrStyleBtn.IsMouseActive = this.m_blnIsMouseActive;
                this.WeightButton.IsMouseActive = this.m_blnIsMouseActive;
                Appearance = m_Appearance;
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.StyleRibbonBar_Load");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.StyleRibbonBar_Load");
            }
        }
        /// <summary>
        /// Loads a preview bitmap of the continuous line and of each hatch or fill
        /// pattern of the document into the style button.
        /// </summary>

        private void LoadBitmapsIntoStyleBtn()
        {
            try
            {
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.LoadBitmapsIntoStyleBtn");
                Image objImageTemp = null;

                LinearStyle objLinearStyle;
                LinearPattern[] objLinearPatternCollection;
                int j, k;
                int l = 0;
                int intBitmapIndex = 0;
                intBitmapIndex = 0;
                int blnItemsInCollection = 0;

                // Loads only once per attachment. AttachApplication clears m_blnLoadedBitmaps, so
                // the next request rebuilds the list for the new document.
                if (this.m_blnLoadedBitmaps == false)
                {
                    objLinearStyle = null;


                    // The flag is set before loading begins, so a failure part way through still
                    // counts as loaded and is not retried until the next AttachApplication.
                    this.m_blnLoadedBitmaps = true;
                    // The plain-line preview comes from the style named Normal, and only when that
                    // style has no pattern. It is registered under strResContinuous at index 0.
                    objLinearStyle = this.g_objLinearStyles[strResNormal];
                    if (objLinearStyle != null)
                    {
                        objImageTemp = null;
                        if (objLinearStyle.Pattern == null)
                        {
                            objImageTemp = objLinearStyle.GetPreview(117, 17);
                            this.igrStyleBtn.AddStyle(intBitmapIndex, objImageTemp, strResContinuous);
                            // Recording the index lets the click and style handlers fall back to
                            // the continuous line.
                            this.m_intContinuousLine = intBitmapIndex;
                            intBitmapIndex = intBitmapIndex + 1;
                            objImageTemp = null;
                        }
                    }
                    LinearPatterns objLinearPatterns = null;
                    LinearPattern objLinearPattern = null;

                    objLinearPatterns = this.g_objDocument.LinearPatterns;
                    blnItemsInCollection = 0;

                    // Pattern entries are numbered after the plain line: from index 1, or from 0
                    // when no plain-line entry was added.
                    if (objLinearPatterns.Count > 0)
                    {
                        // The array is sized for every pattern, but only the first
                        // blnItemsInCollection slots are filled.
                        objLinearPatternCollection = new LinearPattern[objLinearPatterns.Count];

                        //Keep the hatch and fill patterns whose name does not start with an underscore.
                        foreach (LinearPattern objCurrentPattern in objLinearPatterns)
                        {
                            // Names are upper-cased before searching, so HATCH and FILL match in
                            // any letter case anywhere in the name. For example, Hatch1 and Fill2
                            // are kept, while Solid and _HatchX are dropped.
                            string strCasedName = objCurrentPattern.InferredName.ToUpper();
                            int intHatchIndex = strCasedName.IndexOf("HATCH", (int)(0));
                            int intFillIndex = strCasedName.IndexOf("FILL", (int)(0));

                            if (((intHatchIndex >= 0) || (intFillIndex >= 0)) && (objCurrentPattern.InferredName.Substring((int)(0), (int)(1)) != "_"))
                            {
                                objLinearPatternCollection[blnItemsInCollection] = objCurrentPattern;
                                blnItemsInCollection = blnItemsInCollection + 1;
                            }

                        }
                        objLinearPattern = null;

                        // The kept patterns are put in name order: each pass swaps the first name
                        // among the rest into slot j.
                        for (j = 0; j < blnItemsInCollection; j++)
                        {
                            l = j;
                            for (k = j + 1; k < blnItemsInCollection; k++)
                            {
                                if (string.CompareOrdinal(objLinearPatternCollection[k].InferredName, objLinearPatternCollection[l].InferredName) < 0)
                                {
                                    l = k;
                                }
                            }

                            if (l != j)
                            {
                                objLinearPattern = objLinearPatternCollection[j];
                                objLinearPatternCollection[j] = objLinearPatternCollection[l];
                                objLinearPatternCollection[l] = objLinearPattern;
                                objLinearPattern = null;
                            }
                        }
                        //Set the bitmaps to the tool bar
                        for (j = 0; j < blnItemsInCollection; j++)
                        {
                            // Each kept pattern gets a preview from GetPreview and is added under
                            // its InferredName at the next index.
                            objImageTemp = objLinearPatternCollection[j].GetPreview(117, 17);
                            igrStyleBtn.AddStyle(intBitmapIndex, objImageTemp, objLinearPatternCollection[j].InferredName);
                            intBitmapIndex = intBitmapIndex + 1;
                            objLinearPatternCollection[j] = null;
                            objImageTemp = null;

                        }
                    }
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.LoadBitmapsIntoStyleBtn");
                }

            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.LoadBitmapsIntoStyleBtn");
            }
        }

        public string Caption
        {
            get
            {
                string returnvalue = null;
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Caption");
                    // Returns the stored text. The constructor gives it its default.
                    returnvalue = strCaption;
                     if (Logger.m_log.IsLogging())
                     {
                         Logger.m_log.LogParameter("Out", returnvalue);
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Caption");
                     }

                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Caption");
                }
                return returnvalue;
            }
            set
            {
                try
                {
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionStart("StyleRibbonBar.Caption");
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogParameter("In", value);
                    // Only stored. The control does not draw the caption itself.
                    strCaption = value;
                     if (Logger.m_log.IsLogging())
                         Logger.m_log.LogFunctionEnd("StyleRibbonBar.Caption");
                }
                catch (Exception caughtException)
                {
                    Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Caption");
                }
            }

        }

        /// <summary>
        /// To be called internally when all controls are actually ready to be used.
        /// </summary>
        protected override void InitLayout()
        {
            try
            {

                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionStart("StyleRibbonBar.cntrlStyleComboBox_Click");
                // Runs when the control is laid out in its container, after the constructor, so
                // strResNormal is already set when it is copied into m_strLineStyleName.
                base.InitLayout();
                // The width starts at 1.0 in the cache only. The width button itself is not
                // updated here.
                m_dblWidth = 1.0;
                m_strLineStyleName = strResNormal;
                m_PreferredHeight = StyleRibbonBar.m_def_PreferredHeight;
                m_PreferredWidth = StyleRibbonBar.m_def_PreferredWidth;
                m_Appearance = AppearanceConstants.ig3D;
                m_blnIsMouseActive = false;
                 if (Logger.m_log.IsLogging())
                     Logger.m_log.LogFunctionEnd("StyleRibbonBar.cntrlStyleComboBox_Click");
            }
            catch (Exception caughtException)
            {
                Logger.HandleRADError(caughtException, "Error in StyleRibbonBar.Description");
            }
        }
    }
}
