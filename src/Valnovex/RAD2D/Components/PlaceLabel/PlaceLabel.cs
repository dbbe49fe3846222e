/*
 * Implements the place-label toolbar: cascading label set, field and function choices become
 * tagged-text XML, and a collapsible style bar edits the document's active text style. The host
 * calls AddSchema first, then SetApp, which binds the application, document and sheet and fills
 * every list; label sets are read from the schema manager only there. Each combo's selection fills
 * the next one down, and ConstructXMLTextString later reads them all through ConstructTagEx. Box
 * width, height and border are saved per user on each change. Every method catches its own
 * exceptions and passes them to Logger.HandleRADError, so failures yield defaults instead of
 * propagating.
 */
namespace Valnovex.RAD2D.Components.PlaceLabel
{
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;

using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SPResource;
using Valnovex.RAD2D.MacroControls.JControls;

public partial class PlaceLabel : System.Windows.Forms.UserControl
{
    #region Private Variables  //Private Variables
    /// <summary>
    /// Raised while code fills or reselects cboTxtStyle, and around the font reselection in
    /// UpdateStyleControls. While it is raised, cboTxtStyle_SelectedIndexChanged returns at once
    /// instead of making the programmatic selection the active style.
    /// </summary>
    private bool m_blnUpdatingStyleCombo = false;   //Variable indicating wether style combo box is updating or not
    /// <summary>
    /// Checked by cboFonts_SelectedIndexChanged. Nothing in this class sets it to true, so font
    /// selections made by UpdateStyleControls still run that handler.
    /// </summary>
    private bool m_blnUpdatingFontCombo = false;    //Variable indicating wether font combo box is updating or not
    /// <summary>
    /// Size captured in the constructor right after InitializeComponent. EnableStyleBar restores
    /// Height to m_intHeight and DisableStyleBar halves it. GetRibbonBarHeight and
    /// GetRibbonBarWidth return these values rather than the control's current size.
    /// </summary>
    private int m_intHeight;                     //Height of the user control
    private int m_intWidth;                      //Width of the user control
    /// <summary>
    /// Count of entries in m_strDefStreams. AddSchema increments it and resizes the array to match,
    /// so the count and the array length always agree.
    /// </summary>
    private int m_numDefStreams;                 //Total number of defined streams
    private string m_strCaption;                 //Caption of the user control
    /// <summary>
    /// Set to 67 and 1099 by the constructor and only exposed through PreferredHeight and
    /// PreferredWidth; nothing here applies them to the control's actual size.
    /// </summary>
    private int intPreferredHeight;                //Perference of the user control
    private int intPreferredWidth;                 //Width of the user control

    /// <summary>
    /// Height of a hidden one-line text box, measured by CalculateMinimumTextBoxHeight at the
    /// active style's size. igrUnitTxtHeight is pushed back up whenever it falls below this value.
    /// </summary>
    private double m_dMinimumTextBoxHeight;	// Stores the minimum Textbox height
    /// <summary>
    /// Width shown when igrUnitTxtWidth gained focus. igrUnitTxtWidth_ValueChanged puts it back
    /// when a zero or negative width is entered.
    /// </summary>
    private double m_dPrevTextBoxWidth;    //Previous TextBox Width
    /// <summary>
    /// Text size captured in cboTxtSize_Enter. cboTxtSize_ValueChanged restores it when a zero or
    /// negative size is entered.
    /// </summary>
    private double m_dPrevTextSize;        //Previous TextBox Size
    private string[] m_strDefStreams;            //Array containing defined streams
    /// <summary>
    /// Schema manager fed by AddSchema. It supplies the label set names, field lists, functions,
    /// stream names and the path splitting used by ConstructTagEx.
    /// </summary>
    private clsSchemaMgr m_clsSchemaMgr;         //Schema Manager object
    /// <summary>
    /// Pairs the short names from the schema manager with the field text listed in cboField.
    /// Entries are added per field and never cleared here, so they accumulate across label set
    /// changes.
    /// </summary>
    private clsFieldNameMap m_clsFieldNameMap;   //Field Name Manager object
    private SPRes objResource;	              //Shared Property object
    /// <summary>
    /// Host objects bound by SetApp. Every handler that touches the document or application assumes
    /// SetApp has run; before that they reach a null reference and the error is only logged.
    /// </summary>
    private Application m_objApp;              //Holds Application object
    private Document m_objDoc;               //Holds Document object
    private Sheet m_objSheet;               //Holds Sheet object
    private SheetWindow m_objSheetWindow;         //Holds SheetWindow object
    /// <summary>
    /// Cached by GetPlaceLabelDialogBarControl after its first successful search, so later calls
    /// return it without searching the application's dialog bars again.
    /// </summary>
    private DialogbarControl m_objDialogBarControl;     //Holds Style Bar object

    /// <summary>
    /// Docking choices reported to the host. Apart from none and any, each value is a distinct
    /// power of two. The class only stores one in cPreferredDockState, defaulting to top.
    /// </summary>
    public enum DockingConstants
    {
        igDockStateAny = 16,
        igDockStateBottom = 8,
        igDockStateLeft = 1,
        igDockStateNone = 0,
        igDockStateRight = 4,
        igDockStateTop = 2,
    }

    private DockingConstants cPreferredDockState;	//Preferred docking state

    /// <summary>
    /// Field initializer, so it is read once per instance before the constructor body runs.
    /// Changing the logging state later does not affect this instance's start and end entries.
    /// </summary>
    bool m_bIsLogging = Logger.m_log.IsLogging();
    #endregion

    #region Constructor and Destructor

    /// <summary>
    /// Builds the controls, loads the resource object, and fills the tooltips, shared tag strings
    /// and gallery images. The label set, field and function lists stay disabled until SetApp. Any
    /// exception skips the remaining steps but still yields a constructed, partly initialized
    /// control.
    /// </summary>
    public PlaceLabel()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel Constructor");
        try
        {
            // Must run first: it creates every control the following lines wire up, including the
            // txtFirstTab and txtLastTab boxes whose GotFocus handlers redirect focus.
            InitializeComponent();
            //For Error Handling. If First Tab is the Last tab and it looses focus, focus the correct place
            txtFirstTab.GotFocus += new EventHandler(txtFirstTab_GotFocus);
            txtLastTab.GotFocus += new EventHandler(txtLastTab_GotFocus);

            //Textbox width edit,get focus event, select entire text
            igrUnitTxtWidth.GotFocus += new EventHandler(igrUnitTxtWidth_GotFocus);

            //Textbox height edit,get focus event, select entire text
            igrUnitTxtHeight.GotFocus += new EventHandler(igrUnitTxtHeight_GotFocus);


            m_blnUpdatingStyleCombo = false;
            m_blnUpdatingFontCombo = false;
            m_intWidth = Width;
            m_intHeight = Height;
            m_clsSchemaMgr = new clsSchemaMgr();
            m_clsFieldNameMap = new clsFieldNameMap();
            m_strDefStreams = new string[0];
            m_numDefStreams = 0;

            // objResource stays null until this call, so the call must precede the first GetString
            // below. If creation failed, the caption lookup throws and the catch skips everything
            // after it.
            LoadResourceLibrary();

            m_strCaption = objResource.GetString(1);
            // Preferred size and dock state are only stored here and handed to the host through
            // the Preferred properties.
            intPreferredHeight = 67;
            intPreferredWidth = 1099;
            cPreferredDockState = PlaceLabel.DockingConstants.igDockStateTop;

            //Initialize the Strings
            PlaceLabelUtilities.TAG_DOCUMENT_NAME = objResource.GetString(2);
            // These and TAG_DOCUMENT_NAME above are static, so each constructed instance
            // overwrites the shared values. PopulateFieldComboBox lists them, and
            // ConstructXMLTextString compares the selected field text against them.
            PlaceLabelUtilities.TAG_FULL_DOCUMENT_NAME = objResource.GetString(3);
            PlaceLabelUtilities.TAG_LAST_MODIFIED = objResource.GetString(4);
            PlaceLabelUtilities.TAG_CREATION_DATE = objResource.GetString(5);
            PlaceLabelUtilities.TAG_CURRENT_TIME = objResource.GetString(6);
            PlaceLabelUtilities.TAG_CURRENT_DATE = objResource.GetString(7);

            //Autotool Tip 
            toolTip1.SetToolTip(this.cboLabelSet, objResource.GetString(8));
            toolTip1.SetToolTip(this.cboField, objResource.GetString(9));
            toolTip1.SetToolTip(this.cboFunction, objResource.GetString(10));
            toolTip1.SetToolTip(this.txtFuncOperator, objResource.GetString(11));
            toolTip1.SetToolTip(this.txtArgument, objResource.GetString(12));


            toolTip1.SetToolTip(this.txtAlt, objResource.GetString(17));
            toolTip1.SetToolTip(this.igrStyleBarToggle, objResource.GetString(27));
            toolTip1.SetToolTip(this.igrDisplayLabelNames, objResource.GetString(29));

            toolTip1.SetToolTip(this.cboTxtStyle, objResource.GetString(13));
            toolTip1.SetToolTip(this.cboFonts, objResource.GetString(14));
            toolTip1.SetToolTip(this.cboTxtSize, objResource.GetString(15));
            toolTip1.SetToolTip(this.igrColorPickerBtn1, objResource.GetString(30));
            toolTip1.SetToolTip(this.igrBoldToggle, objResource.GetString(31));
            toolTip1.SetToolTip(this.igrItalicToggle, objResource.GetString(32));
            toolTip1.SetToolTip(this.igrUnderlineToggle, objResource.GetString(33));
            toolTip1.SetToolTip(this.igrBtnParaAlign, objResource.GetString(34));
            toolTip1.SetToolTip(this.igrBtnBorder, objResource.GetString(35));

            toolTip1.SetToolTip(this.igrUnitTxtWidth, objResource.GetString(16));
            toolTip1.SetToolTip(this.igrUnitTxtHeight, objResource.GetString(36));

            // Starts with the style bar toggle up, so the StylBarToggleClickEvent call at the end
            // of SetApp collapses the style bar.
            txtAlt.Text = "";
            igrStyleBarToggle.IsDown = false;
            igrDisplayLabelNames.IsEnabled = true;

            // Label set, field and function start empty and disabled. SetApp enables the label
            // set, and each selection handler enables the next list only once it has items.
            DisableComboBox(ref this.cboLabelSet);
            DisableComboBox(ref this.cboField);
            DisableComboBox(ref this.cboFunction);

            // DisableTextBox also clears the text, so no operator or argument is shown before a
            // function is chosen.
            DisableTextBox(ref this.txtFuncOperator);
            DisableTextBox(ref this.txtArgument);

            // Alignment gallery positions 0, 1 and 2 are the same indexes that UpdateStyleControls
            // and igrBtnParaAlign_ButtonChanged map to left, centre and right justification.
            igrBtnParaAlign.SetAt(0, this.ImageList1.Images[0], objResource.GetString(37));
            igrBtnParaAlign.SetAt(1, this.ImageList1.Images[1], objResource.GetString(38));
            igrBtnParaAlign.SetAt(2, this.ImageList1.Images[2], objResource.GetString(39));

            // Border gallery positions as read by GetBorderInfo: 0 is no border, 1 is a border,
            // and 2 is a border with shadow. The selected index is what gets saved in the
            // registry.
            igrBtnBorder.SetAt(0, this.ImageList1.Images[3], objResource.GetString(40));
            igrBtnBorder.SetAt(1, this.ImageList1.Images[4], objResource.GetString(35));
            igrBtnBorder.SetAt(2, this.ImageList1.Images[5], objResource.GetString(41));
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel Constructor");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel Constructor");
    }
    #endregion     //End of Constructor and Destructor region

    #region GotFocus Events

    /// <summary>
    /// Selects the whole entry on focus so typing replaces the height instead of inserting into it.
    /// </summary>
    private void igrUnitTxtHeight_GotFocus(object sender, EventArgs e)
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrUnitTxtHeight_GotFocus");
        try
        {
            igrUnitTxtHeight.SelLength = igrUnitTxtHeight.CtlText.Length;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrUnitTxtHeight_GotFocus");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrUnitTxtHeight_GotFocus");
    }


    /// <summary>
    /// Besides selecting the whole entry, remembers the width shown at focus time.
    /// igrUnitTxtWidth_ValueChanged restores this value when the new width is zero or negative.
    /// </summary>
    private void igrUnitTxtWidth_GotFocus(object sender, EventArgs e)
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrUnitTxtWidth_GotFocus");
        try
        {
            igrUnitTxtWidth.SelLength = igrUnitTxtWidth.CtlText.Length;
            m_dPrevTextBoxWidth = igrUnitTxtWidth.Value;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrUnitTxtWidth_GotFocus");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrUnitTxtWidth_GotFocus");
    }    


    /// <summary>
    /// When the sentinel box gets focus, focus moves on to cboLabelSet if it is enabled. If the
    /// label set is disabled, focus stays on the sentinel.
    /// </summary>
    private void txtLastTab_GotFocus(object sender, EventArgs e)
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.txtLastTab_GotFocus");
        try
        {
            //If Last tab that gets the focus is disabled, focus on combobox
            if (cboLabelSet.Enabled == true)
            {
                cboLabelSet.Focus();
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.txtLastTab_GotFocus");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.txtLastTab_GotFocus");
    }


    /// <summary>
    /// Focuses the first enabled control in a fixed order, running from the height box back through
    /// the style bar and the label controls to the field combo. If none is enabled, focus stays on
    /// this sentinel box.
    /// </summary>
    private void txtFirstTab_GotFocus(object sender, EventArgs e)
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrUnitTxtHeight_GotFocus");
        try
        {
            //Moving in the Clockwise fashion, focus gets moved appropriately

            if (igrUnitTxtHeight.CtlEnabled == true)
            {
                igrUnitTxtHeight.Focus();
            }
            else if (igrUnitTxtWidth.CtlEnabled == true)
            {
                igrUnitTxtWidth.Focus();
            }
            else if (cboTxtSize.CtlEnabled == true)
            {
                cboTxtSize.Focus();
            }
            else if (cboFonts.Enabled == true)
            {
                cboFonts.Focus();
            }
            else if (cboTxtStyle.Enabled == true)
            {
                cboTxtStyle.Focus();
            }
            else if (igrStyleBarToggle.IsEnabled == true)
            {
                igrStyleBarToggle.Focus();
            }
            else if (txtAlt.Enabled == true)
            {
                txtAlt.Focus();
            }
            else if (txtArgument.Enabled == true)
            {
                txtArgument.Focus();
            }
            else if (cboFunction.Enabled == true)
            {
                cboFunction.Focus();
            }
            else if (cboField.Enabled == true)
            {
                cboField.Focus();
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.txtFirstTab_GotFocus");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.txtFirstTab_GotFocus");
    }

    #endregion

    /// <summary>
    /// Creates and configures the SPRes object that every objResource.GetString call in this class
    /// reads. The constructor, SetApp, PopulateFieldComboBox, PopulateOperatorComboBox and
    /// GetPlaceLabelDialogBarControl all depend on it.
    /// </summary>
    private void LoadResourceLibrary()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.LoadResourceLibrary");
        try
        {
            objResource = new SPRes();	
            // The engine's folder, where its resource components are (as the other commands read it).
            objResource.AppPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            objResource.SPCompName = "igrPlaceLabel_";
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.LoadResourceLibrary");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.LoadResourceLibrary");
    }            

    #region Disable Controls
    //Disables textbox controls
    private void DisableTextBox(ref System.Windows.Forms.TextBox objTxtBox)
    {
        // Disabling also empties the text, so a re-enabled box shows nothing until a caller sets a
        // value, as PopulateOperatorComboBox does.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.DisableTextBox");
        try
        {
            objTxtBox.Enabled = false;
            objTxtBox.Text = "";
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.DisableTextBox");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.DisableTextBox");
    }


    //Disables combobox controls
    private void DisableComboBox(ref System.Windows.Forms.ComboBox objCmbBox)
    {
        // Items are cleared along with disabling. Callers refill the list and re-enable it only
        // when it ends up non-empty.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.DisableComboBox");
        try
        {
            objCmbBox.Enabled = false;
            objCmbBox.Items.Clear();
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.DisableComboBox");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.DisableComboBox");
    }
    #endregion

    #region Disable Style Controls

    /// <summary>
    /// Collapses the style bar. The style controls are disabled; the alignment and border galleries
    /// are left as they are. Both the host dialog bar and this control shrink to half the full
    /// height, so a full height of 58 becomes 29 by integer division. If the dialog bar cannot be
    /// found, the exception is logged and the heights stay unchanged, though the controls are
    /// already disabled.
    /// </summary>
    private void DisableStyleBar()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.DisableStyleBar");
        DialogbarControl objStyleBar = null;
        try
        {
            cboTxtStyle.Enabled = false;
            cboFonts.Enabled = false;
            cboTxtSize.CtlEnabled = false;
            igrColorPickerBtn1.IsEnabled = false;
            igrBoldToggle.IsEnabled = false;
            igrItalicToggle.IsEnabled = false;
            igrUnderlineToggle.IsEnabled = false;
            igrUnitTxtWidth.CtlEnabled = false;
            igrUnitTxtHeight.CtlEnabled = false;

            objStyleBar = GetPlaceLabelDialogBarControl();
            if (objStyleBar == null)
            {
                string strMsg = "Unable to get the place label dialog bar control.";
                throw new Exception("PlaceLabel.DisableStyleBar : " + strMsg);
            }
            // GetRibbonBarHeight returns the full height captured at construction, so halving it
            // gives the same result no matter how often the bar is toggled.
            objStyleBar.Height = GetRibbonBarHeight() / 2;
            Height = m_intHeight / 2;
            cboLabelSet.Focus();
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.DisableStyleBar");
        }
        finally
        {   
            objStyleBar = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.DisableStyleBar");
    }
    #endregion

    /// <summary>
    /// Returns the width captured in the constructor, not the control's current Width.
    /// </summary>
    public int GetRibbonBarWidth()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.GetRibbonBarWidth");
        int intWidth = 0;
        try
        {
            intWidth = m_intWidth;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.GetRibbonBarWidth");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", intWidth);
            Logger.m_log.LogFunctionEnd("PlaceLabel.GetRibbonBarWidth");
        }
        return intWidth;
    }//End of Property - GetRibbonBarWidth


    /// <summary>
    /// Reports the full height captured in the constructor. EnableStyleBar and DisableStyleBar size
    /// the host dialog bar from it.
    /// </summary>
    public int GetRibbonBarHeight()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.GetRibbonBarHeight");
        int intHeight = 0;
        try
        {
            intHeight = m_intHeight;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.GetRibbonBarHeight");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", intHeight);
            Logger.m_log.LogFunctionEnd("PlaceLabel.GetRibbonBarHeight");
        }
        return m_intHeight;
    }//End of Property- GetReibbonBarHeight
    

    //API to add schemas
    public int AddSchema(string strSchemaFile, string strSchemaLabel, string strStreamName, bool bCreateDefXMLStream = false)
    {
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.AddSchema", null, 5);
            Logger.m_log.LogParameter("In", strSchemaFile);
            Logger.m_log.LogParameter("In", strSchemaLabel);
            Logger.m_log.LogParameter("In", strStreamName);
            Logger.m_log.LogParameter("In", bCreateDefXMLStream);
        }
        // Stays -1 unless the schema manager accepts the schema. With false, the stream name is
        // not recorded, but the schema still goes to the schema manager.
        int intRetVal = -1;
        try
        {
            // Grows the stream list by one per call: the third call resizes the array to three
            // entries and stores the stream at index 2. Duplicate stream names are stored again.
            // Schemas must be added before SetApp, the only place label sets are read from the
            // schema manager.
            if (bCreateDefXMLStream == true)
            {
                m_numDefStreams++;
                if (m_numDefStreams == 1)
                {
                    m_strDefStreams = new string[1];
                }
                else
                {
                    System.Array.Resize(ref this.m_strDefStreams, m_numDefStreams);
                }
                m_strDefStreams[m_numDefStreams - 1] = strStreamName;
            }
            intRetVal = m_clsSchemaMgr.AddSchema(strSchemaFile, strSchemaLabel, strStreamName, bCreateDefXMLStream);
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.AddSchema");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", intRetVal);
            Logger.m_log.LogFunctionEnd("PlaceLabel.AddSchema");
        }
        return intRetVal;
    }

    /// <summary>
    /// Binds the control to the host and fills it; call it once, after every AddSchema. The steps
    /// run in order, and any exception stops the rest, leaving later lists empty. Calling it again
    /// appends fonts, label sets and styles a second time, because nothing clears those combos
    /// first.
    /// </summary>
    public int SetApp(Application objApp)
    {
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.SetApp", null, 2);
            Logger.m_log.LogParameter("In", objApp);
        }

        // Always returned as 0; failures are only visible through the error log.
        int intRetVal = 0;
        try
        {
            SheetSetup objSheetSetup = null;
            string strLabelSetName = null;
            int nBorder = 0;
            double dblTextBoxWidth = 0d;
            double dblTextBoxHeight = 0d;
            
            // The active document, sheet and window at call time are kept. Switching documents
            // later does not update these references.
            m_objApp = objApp;
            m_objDoc = objApp.ActiveDocument;
            m_objSheet = m_objDoc.ActiveSheet;
            m_objSheetWindow = m_objApp.ActiveWindow;

            objSheetSetup = m_objSheet.SheetSetup;

            // Fonts must be listed before UpdateStyleControls runs, because it selects the active
            // style's font by matching these names.
            foreach (Font objFont in m_objApp.Fonts)
            {
                cboFonts.Items.Add(objFont.Name);
            }

            EnableComboBox(ref this.cboLabelSet);
            // The default label set's display text comes from resource string 28 and is always the
            // first item. PopulateFieldComboBox and PopulateFunctionComboBox recognise it by
            // comparing against LABEL_SET_DEFAULT.
            PlaceLabelUtilities.LABEL_SET_DEFAULT = objResource.GetString(28);
            cboLabelSet.Items.Add(PlaceLabelUtilities.LABEL_SET_DEFAULT);

            if (m_clsSchemaMgr.GetNumSchemas() > 0)
            {
                // Schema labels are appended in schema manager order, after the default entry.
                for (int nIndex = 0; nIndex <= (m_clsSchemaMgr.GetNumSchemas() - 1); nIndex++)
                {
                    m_clsSchemaMgr.GetSchemaLabelName(nIndex, out strLabelSetName);
                    cboLabelSet.Items.Add(strLabelSetName);
                }
            }
            // Configures the size, width and height controls from the sheet's paper units and
            // precision before any value is loaded into them.
            InitializeUnits(objSheetSetup.PaperUnits, objSheetSetup.PaperUnitsPrecision);
            PopulateTxtStyleComboBox();
            // The locals keep their defaults of 0 for any setting the registry does not hold, so a
            // first run shows border index 0 and a width and height of 0.
            GetSettingsFromRegistry(m_objApp.ProgID, ref nBorder, ref dblTextBoxWidth, ref dblTextBoxHeight);
            igrBtnBorder.CurSel = nBorder;
            igrUnitTxtWidth.Value = dblTextBoxWidth;
            igrUnitTxtHeight.Value = dblTextBoxHeight;

            // Measuring after the registry load lifts a stored or default height of 0 up to the
            // measured minimum.
            CalculateMinimumTextBoxHeight();
            // Syncs the toggle with the document's current label-name display before the user can
            // click it.
            igrDisplayLabelNames.IsDown = m_objDoc.DisplayTaggedTextNames;

            // Applies the toggle state set in the constructor, which collapses the style bar
            // unless the toggle is already down.
            StylBarToggleClickEvent();

            cboField.Focus();
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.SetApp");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", intRetVal);
            Logger.m_log.LogFunctionEnd("PlaceLabel.SetApp");
        }
        return intRetVal;
    }



    /// <summary>
    /// Reads the settings written by SaveSettingsToRegistry from a per-user key built from the
    /// host's ProgID; CreateSubKey creates the key if it is absent. Each ref parameter keeps its
    /// incoming value when its entry is missing or has the wrong type.
    /// </summary>
    private void GetSettingsFromRegistry(string strProgId, ref int intBorder, ref double dblTextBoxWidth, ref double dblTextBoxHeight)
    {
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.GetSettingsFromRegistry");
            Logger.m_log.LogParameter("In", strProgId);
            Logger.m_log.LogParameter("In", intBorder);
            Logger.m_log.LogParameter("In", dblTextBoxWidth);
            Logger.m_log.LogParameter("In", dblTextBoxHeight);
        }
        try
        {
            string strKeyPath = null;
            Microsoft.Win32.RegistryKey objUserRootKey = Microsoft.Win32.Registry.CurrentUser;
            strKeyPath = "SOFTWARE\\Pelrenor\\Applications\\" + strProgId + "\\Environments\\Sketch\\PlaceLabel";
            Microsoft.Win32.RegistryKey objUserKey = objUserRootKey.CreateSubKey(strKeyPath);

            string strName = "Border";
            // Border is accepted only as a DWORD, which the registry returns as an int. Any other
            // type leaves intBorder unchanged.
            object objValue = objUserKey.GetValue(strName, intBorder);
            if (objValue is int)
            {
                intBorder = (int)objValue;
            }

            strName = "TextBoxWidth";
            // Sizes are stored as the 8 bytes that BitConverter.GetBytes produces for a double;
            // any other type or length is ignored. A width of 2.5 saved on this machine reads back
            // as 2.5.
            byte[] bytValue = objUserKey.GetValue(strName) as byte[];
            if (bytValue != null && bytValue.Length == 8)
            {
                dblTextBoxWidth = System.BitConverter.ToDouble(bytValue, 0);
            }

            strName = "TextBoxHeight";
            bytValue = objUserKey.GetValue(strName) as byte[];
            if (bytValue != null && bytValue.Length == 8)
            {
                dblTextBoxHeight = System.BitConverter.ToDouble(bytValue, 0);
            }

            objUserKey.Close();
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.GetSettingsFromRegistry");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.GetSettingsFromRegistry");
    }


    /// <summary>
    /// Creates a hidden text box on the sheet, puts two characters in it and reads its height,
    /// which reflects the active text style's size. The box is deleted in finally, so no stray
    /// object is left even when a step throws. SetApp calls this once, and cboTxtSize_ValueChanged
    /// calls it after each size change, so the minimum follows the text size.
    /// </summary>
    private void CalculateMinimumTextBoxHeight()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.CalculateMinimumTextBoxHeight");
        TextBox objTempTextBox = null;
        try
        {
            objTempTextBox = m_objSheet.TextBoxes.Add(0, 0, 0);
            objTempTextBox.Visible = false;
            objTempTextBox.Text = "My";
            m_dMinimumTextBoxHeight = objTempTextBox.Height;

            // Also raises the current height to the new minimum; a height of 2 with a minimum of
            // 3.5 becomes 3.5.
            if (igrUnitTxtHeight.Value < m_dMinimumTextBoxHeight)
            {
                igrUnitTxtHeight.Value = m_dMinimumTextBoxHeight;
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.CalculateMinimumTextBoxHeight");
        }
        finally
        {   
            if (objTempTextBox != null)
            {
                objTempTextBox.Delete();
                objTempTextBox = null;
            }
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.CalculateMinimumTextBoxHeight");
    }
    //End of Internal Function- CalculateMinimumHeight

    public string Caption
    {
        // Returns resource string 1, loaded by the constructor, unless the host has assigned
        // another caption.
        get
        {
            if (m_bIsLogging)
                Logger.m_log.LogFunctionStart("PlaceLabel.Caption");
            string strCaption = null;
            try
            {
                strCaption = m_strCaption;
            }
            catch(Exception exception)
            {
                Logger.HandleRADError(exception, "Error in PlaceLabel.Caption");
            }
            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", strCaption);
                Logger.m_log.LogFunctionEnd("PlaceLabel.Caption");
            }
            return strCaption;
        }
        set
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("PlaceLabel.Caption");
                Logger.m_log.LogParameter("In", value);
            }
            try
            {
                m_strCaption = value;
            }
            catch(Exception exception)
            {
                Logger.HandleRADError(exception, "Error in PlaceLabel.Caption");
            }
            if (m_bIsLogging)
                Logger.m_log.LogFunctionEnd("PlaceLabel.Caption");
        }
    }//End of Property- Caption

    /// <summary>
    /// Fills cboTxtStyle with the document's named styles and selects the active one. The flag
    /// stays raised for the whole fill and is cleared in finally. As a result,
    /// cboTxtStyle_SelectedIndexChanged never reacts to these selections, even when an exception
    /// occurs.
    /// </summary>
    private void PopulateTxtStyleComboBox()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.PopulateTxtStyleComboBox");
        TextStyle objTextStyle = null;
        try
        {
            string strTextStyleName = null;
            int nIndex = 0;

            m_blnUpdatingStyleCombo = true;
            if(m_objDoc == null)
            {
                throw new Exception("PlaceLabel.PopulateTxtStyleComboBox : Document Object is null.");
            }

            foreach (TextStyle objTempTextStyle in m_objDoc.TextStyles)
            {
                objTextStyle = objTempTextStyle;
                strTextStyleName = objTextStyle.Name;
                // Styles with empty or null names are skipped, so list indexes need not match
                // positions in the document's style collection.
                if (string.IsNullOrEmpty(strTextStyleName) == false)
                {
                    cboTxtStyle.Items.Add(strTextStyleName);
                }
            }

            // An unnamed active style is matched by its base style name instead.
            strTextStyleName = m_objDoc.TextStyles.ActiveStyle.Name;
            if (string.IsNullOrEmpty(strTextStyleName))
            {
                strTextStyleName = m_objDoc.TextStyles.ActiveStyle.BaseStyleName;
            }

            if (cboTxtStyle.Items.Count > 0)
            {
                // Index 0 is the fallback. With styles A and B listed and B active, the loop ends
                // at index 1; if the active name is absent, the first style stays selected.
                cboTxtStyle.SelectedIndex = 0;
                for (nIndex = 0; nIndex <= (cboTxtStyle.Items.Count - 1); nIndex++)
                {
                    if (cboTxtStyle.Items[nIndex].ToString() == strTextStyleName)
                    {
                        cboTxtStyle.SelectedIndex = nIndex;
                        break;
                    }
                }
                nIndex = 0;
            }
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.PopulateTxtStyleComboBox");
        }
        finally
        {   
            objTextStyle = null;
            m_blnUpdatingStyleCombo = false;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.PopulateTxtStyleComboBox");
    }
    //End of Internal Function- PopulateTxtStyleComboBox




    public PlaceLabel.DockingConstants PreferredDockState
    {
        get
        {
            if (m_bIsLogging)
                Logger.m_log.LogFunctionStart("PlaceLabel.PreferredDockState");
            // Returns top if reading the field fails. The setter stores any value as given.
            PlaceLabel.DockingConstants cDockConst = PlaceLabel.DockingConstants.igDockStateTop;
            try
            {
                cDockConst = cPreferredDockState;
            }
            catch(Exception exception)
            {
                Logger.HandleRADError(exception, "Error in PlaceLabel.PreferredDockState");
            }
            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", cDockConst);
                Logger.m_log.LogFunctionEnd("PlaceLabel.PreferredDockState");
            }
            return cDockConst;
        }
        set
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("PlaceLabel.PreferredDockState");
                Logger.m_log.LogParameter("In", value);
            }
            try
            {
                cPreferredDockState = value;
            }
            catch(Exception exception)
            {
                Logger.HandleRADError(exception, "Error in PlaceLabel.PreferredDockState");
            }
            if (m_bIsLogging)
                Logger.m_log.LogFunctionEnd("PlaceLabel.PreferredDockState");
        }
    }

    /// <summary>
    /// Stored value, 67 unless the host changes it.
    /// </summary>
    public int PreferredHeight
    {
        get
        {
            if (m_bIsLogging)
                Logger.m_log.LogFunctionStart("PlaceLabel.PreferredHeight");
            int intPrefHeight = 0;
            try
            {
                intPrefHeight = intPreferredHeight;
            }
            catch(Exception exception)
            {
                Logger.HandleRADError(exception, "Error in PlaceLabel.PreferredHeight");
            }
            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", intPrefHeight);
                Logger.m_log.LogFunctionEnd("PlaceLabel.PreferredHeight");
            }
            return intPrefHeight;
        }
        set
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("PlaceLabel.PreferredHeight");
                Logger.m_log.LogParameter("In", value);
            }
            try
            {
                intPreferredHeight = value;
            }
            catch(Exception exception)
            {
                Logger.HandleRADError(exception, "Error in PlaceLabel.PreferredHeight");
            }
            if (m_bIsLogging)
                Logger.m_log.LogFunctionEnd("PlaceLabel.PreferredHeight");
        }
    }

    /// <summary>
    /// Stored value, 1099 unless the host changes it.
    /// </summary>
    public int PreferredWidth
    {
        get
        {
            if (m_bIsLogging)
                Logger.m_log.LogFunctionStart("PlaceLabel.PreferredWidth");
            int intPrefWidth = 0;
            try
            {
                intPrefWidth = intPreferredWidth;
            }
            catch(Exception exception)
            {
                Logger.HandleRADError(exception, "Error in PlaceLabel.PreferredWidth");
            }
            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", intPrefWidth);
                Logger.m_log.LogFunctionEnd("PlaceLabel.PreferredWidth");
            }
            return intPrefWidth;
        }
        set
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("PlaceLabel.PreferredWidth");
                Logger.m_log.LogParameter("In", value);
            }
            try
            {
                intPreferredWidth = value;
            }
            catch(Exception exception)
            {
                Logger.HandleRADError(exception, "Error in PlaceLabel.PreferredWidth");
            }
            if (m_bIsLogging)
                Logger.m_log.LogFunctionEnd("PlaceLabel.PreferredWidth");
        }
    }


    //../--------------------------------------------.
    //..
    //..Internal Function- Initializing units controls
    //..
    //../--------------------------------------------.
    private void InitializeUnits(PaperUnitConstants paperUnitConstants, PrecisionConstants precisionConstants)
    {
        // Sets up the size, width and height unit controls identically, then picks their primary
        // unit from the sheet's paper units. Each control starts on the _P unit, which millimetres
        // and any unrecognised paper unit keep.
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.InitializeUnits");
            Logger.m_log.LogParameter("In", paperUnitConstants);
            Logger.m_log.LogParameter("In", precisionConstants);
        }
        try
        {
            //Setting the properties for cboTxtSize combo box
            cboTxtSize.AppProgID = m_objApp.ProgID;
            cboTxtSize.CausesValidation = true;
            cboTxtSize.ResetContent();
            cboTxtSize.Automatic = true;
            cboTxtSize.DisplayUnits = true;
            cboTxtSize.LeadingZero = true;
            cboTxtSize.Mode = 0;
            // The sheet's precision constant is passed through as a short to every control, so all
            // three show the same number of decimals.
            cboTxtSize.Precision = (short)precisionConstants;
            cboTxtSize.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
            cboTxtSize.LoadDistanceDefaults();

            //Color picker set up
            igrColorPickerBtn1.AppProgID = m_objApp.ProgID;
            igrColorPickerBtn1.NoneAllowed = false;

            //Setting the properties for igrUnitTxtWidth combo box
            igrUnitTxtWidth.CausesValidation = true;
            igrUnitTxtWidth.DisplayUnits = true;
            igrUnitTxtWidth.LeadingZero = true;
            igrUnitTxtWidth.Mode = 0;
            igrUnitTxtWidth.Precision = (short)precisionConstants;
            igrUnitTxtWidth.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;

            //Setting the properties for igrUnitTxtHeight combo box
            igrUnitTxtHeight.CausesValidation = true;
            igrUnitTxtHeight.DisplayUnits = true;
            igrUnitTxtHeight.LeadingZero = true;
            igrUnitTxtHeight.Mode = 0;
            igrUnitTxtHeight.Precision = (short)precisionConstants;
            igrUnitTxtHeight.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
            // Centimetres map to _S and inches to _M for all three controls. The millimetre and
            // default branches repeat the _P unit already set above.
            switch(paperUnitConstants)
            {
                case PaperUnitConstants.igUnitCentimeters:
                    cboTxtSize.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceCentimeter;
                    igrUnitTxtWidth.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceCentimeter;
                    igrUnitTxtHeight.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceCentimeter;
                    break;
                case PaperUnitConstants.igUnitInches:
                    cboTxtSize.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceInch;
                    igrUnitTxtWidth.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceInch;
                    igrUnitTxtHeight.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceInch;
                    break;
                case PaperUnitConstants.igUnitMillimeters:
                    cboTxtSize.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
                    igrUnitTxtWidth.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
                    igrUnitTxtHeight.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
                    break;
                default:
                    cboTxtSize.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
                    igrUnitTxtWidth.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
                    igrUnitTxtHeight.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceMillimeter;
                    break;
            }
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.InitializeUnits");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.InitializeUnits");
    }//End of Internal Function- InitializeUnits

    //Enables Combobox controls
    private void EnableComboBox(ref System.Windows.Forms.ComboBox objCboBox)
    {
        // Only enables; existing items and selection are left as they are.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.EnableComboBox");
        try
        {
            objCboBox.Enabled = true;
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.EnableComboBox");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.EnableComboBox");
    }//End of Internal Function- EnableComboBox

    /// <summary>
    /// Wired to Click but empty; label set changes are handled in cboLabelSet_SelectedIndexChanged.
    /// </summary>
    private void cboLabelSet_Click(object sender, EventArgs e)
    {
    }

    #region ComboBox SelectIndexChange Events
    //..../--------------------------------------------.
    //.....Event- PopulateFieldComboBox
    //.....
    //.....Populates the field combo box.
    //..../--------------------------------------------.
    private void PopulateFieldComboBox()
    {
        // Runs on every label set change. Lists the six document tags for the default set, or the
        // schema's fields otherwise. It enables the field list and selects the first field only
        // when the list is non-empty, which cascades into PopulateFunctionComboBox.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.PopulateFieldComboBox");
        try
        {
            Collection<string> colFields = new Collection<string>();		//Colection for fields
            string strSelectedSchema = null;	
            string strFullName = null;

            // Clearing first drops the fields of the previous label set. m_clsFieldNameMap is not
            // cleared.
            DisableComboBox(ref cboField);

            // With no selected label set this throws; the exception is logged and cboField stays
            // empty and disabled.
            strSelectedSchema = cboLabelSet.SelectedItem.ToString();

            if (strSelectedSchema == PlaceLabelUtilities.LABEL_SET_DEFAULT)
            {
                cboField.Items.Add(PlaceLabelUtilities.TAG_DOCUMENT_NAME);
                cboField.Items.Add(PlaceLabelUtilities.TAG_FULL_DOCUMENT_NAME);
                cboField.Items.Add(PlaceLabelUtilities.TAG_LAST_MODIFIED);
                cboField.Items.Add(PlaceLabelUtilities.TAG_CREATION_DATE);
                cboField.Items.Add(PlaceLabelUtilities.TAG_CURRENT_TIME);
                cboField.Items.Add(PlaceLabelUtilities.TAG_CURRENT_DATE);
            }
            else
            {
                // Empty names and the entry equal to resource string 18 get no fields.
                if ((string.IsNullOrEmpty(strSelectedSchema) == false) && (strSelectedSchema != objResource.GetString(18)))
                {
                    m_clsSchemaMgr.GetSchemaValues(strSelectedSchema, ref colFields);
                    if (colFields.Count > 0)
                    {
                        Dictionary<string, string> dictFullPaths;
                        int index;
                        string strShortName;

                        foreach (string objTempFieldName in colFields)
                        {
                            strFullName = objTempFieldName;
                            ConvertFullPathToDisplayName(strFullName);
                            cboField.Items.Add(objTempFieldName);
                            // The same schema's path dictionary is fetched again for every field.
                            dictFullPaths = m_clsSchemaMgr.GetFullPathsEx(strSelectedSchema);
                            index = 0;
                            strShortName = null;
                            // Keeps only the part after the first backslash, so Parent\Child
                            // becomes Child. A backslash at index 0, or none at all, leaves the
                            // name whole.
                            index = strFullName.IndexOf("\\");
                            if (index > 0)
                            {
                                strFullName = strFullName.Substring(index + 1, strFullName.Length - (index + 1));
                            }
                            // The indexer throws when the shortened name is not a key, and the
                            // catch then ends the whole method. Fields added so far stay listed,
                            // but cboField is never enabled or selected.
                            strShortName = dictFullPaths[strFullName];

                            // Records the pair that GetFullName later resolves in ConstructTagEx
                            // and ConstructXMLTextString.
                            m_clsFieldNameMap.Add(strShortName, objTempFieldName);
                        }
                    }
                }
            }
            if (cboField.Items.Count > 0)
            {
                EnableComboBox(ref cboField);
                // Selecting the first field raises cboField_SelectedIndexChanged, so the functions
                // are filled right away.
                cboField.SelectedIndex = 0;
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.PopulateFieldComboBox");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.PopulateFieldComboBox");
    }//End of Internal Function- PopulateFieldComboBox

    //..../--------------------------------------------.
    //..
    //..Event- PopulateFunctionComboBox
    //..
    //..Populates function comb box by querying the schemas
    //..based on the selected field in the combo box.
    //..
    //../--------------------------------------------.
    private void PopulateFunctionComboBox()
    {
        // Runs on every field change. It resets the function, operator and argument controls, then
        // asks the schema manager for the field's functions. When any exist, it lists them and
        // selects the first. It also decides whether txtAlt is usable.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.PopulateFunctionComboBox");
        try
        {
            Collection<string> colFunctions = null;			//Collection for functions stored in schema
            string strSelectedSchema = null;			//Selected schema name
            string strSelectedField = null;			//Selected field
            object objFunc = null;

            DisableComboBox(ref cboFunction);
            DisableTextBox(ref txtFuncOperator);
            DisableTextBox(ref txtArgument);

            colFunctions = null;
            strSelectedSchema = cboLabelSet.SelectedItem.ToString();
            strSelectedField = strSelectedSchema;
            // Both combos need a selection. If either SelectedItem is null, the exception is
            // logged and txtAlt keeps its previous state.
            strSelectedField = cboField.SelectedItem.ToString();

            // With both selections read above, this test passes whenever either name is non-empty.
            if ((string.IsNullOrEmpty(strSelectedSchema) == false) || (string.IsNullOrEmpty(strSelectedField) == false))
            {
                // A null or empty collection means the field has no functions, leaving cboFunction
                // disabled and the argument box empty.
                m_clsSchemaMgr.GetSchemaFunctions(strSelectedSchema, strSelectedField, ref colFunctions);
                if ((colFunctions != null) && colFunctions.Count() > 0)
                {
                    foreach (object objTempFunc in colFunctions)
                    {
                        objFunc = objTempFunc;
                        cboFunction.Items.Add(objFunc);
                    }

                    // Selecting index 0 raises cboFunction_SelectedIndexChanged.
                    // PopulateOperatorComboBox then resets the operator and argument boxes for
                    // that function, so the enabled states set here are replaced straight away.
                    EnableComboBox(ref cboFunction);
                    DisableTextBox(ref txtFuncOperator);
                    EnableTextBox(ref txtArgument);
                    cboFunction.SelectedIndex = 0;
                }//End of Conditional Check- if(colFunctions != null)
            }//End of Conditional Check- if((string.IsNullOrEmpty(strSelectedSchema) == false) || (string.IsNullOrEmpty(strSelectedField) == false))

            // Alternative text is offered only for schema fields. With the default label set, or
            // with no fields, txtAlt is disabled and cleared. The single & evaluates both sides.
            if ((cboField.Items.Count > 0) & (strSelectedSchema != PlaceLabelUtilities.LABEL_SET_DEFAULT))
            {
                EnableTextBox(ref txtAlt);
            }
            else
            {
                DisableTextBox(ref txtAlt);
            }
            colFunctions = null;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.PopulateFunctionComboBox");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.PopulateFunctionComboBox");
    }//End of Internal Function- PopulateFunctionComboBox

    //..../--------------------------------------------.
    //..
    //..Event- PopulateOperatorComboBox
    //..
    //..Fills the operator and argument text boxes
    //..based on the selected function in the combo box.
    //..
    //../--------------------------------------------.
    private void PopulateOperatorComboBox()
    {
        // Sets the operator and argument boxes for the selected function. The three functions
        // named by resource strings 23, 24 and 25 each get an operator text and a starting
        // argument of 0, 0 and 1 respectively. The first and third match the fallbacks
        // ConstructTagEx uses. Any other function leaves both boxes disabled and empty.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.PopulateOperatorComboBox");
        try
        {
            string strSelectedFunction = null;			//Currently selected function in the combobox

            // Both boxes start disabled and cleared, so a function without a case below shows
            // nothing.
            DisableTextBox(ref txtFuncOperator);
            DisableTextBox(ref txtArgument);

            if (cboFunction.Items.Count > 0)
            {
                // Compared with resource strings, so the function names listed by the schema
                // manager must match those texts exactly to get an operator.
                strSelectedFunction = cboFunction.SelectedItem.ToString();

                if (strSelectedFunction == objResource.GetString(23))
                {
                    txtFuncOperator.Text = objResource.GetString(19);
                    txtFuncOperator.Text = objResource.GetString(20);
                    this.EnableTextBox(ref this.txtArgument);
                    this.txtArgument.Text = System.Convert.ToString(0);
                    this.EnableTextBox(ref this.txtFuncOperator);

                }
                else if (strSelectedFunction == objResource.GetString(24))
                {
                    txtFuncOperator.Text = objResource.GetString(19);
                    txtFuncOperator.Text = objResource.GetString(21);
                    EnableTextBox(ref txtFuncOperator);
                    txtArgument.Text = System.Convert.ToString(0);
                    EnableTextBox(ref this.txtArgument);
                }
                else if (strSelectedFunction == objResource.GetString(25))
                {
                    txtFuncOperator.Text = objResource.GetString(22);
                    EnableTextBox(ref txtFuncOperator);
                    EnableTextBox(ref this.txtArgument);
                    txtArgument.Text = System.Convert.ToString(1);
                }//End of Conditional Check- else if (strSelectedFunction == objResource.GetString(25))
            }//End of Conditional Check- if (cboFunction.Items.Count > 0)
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.PopulateOperatorComboBox");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.PopulateOperatorComboBox");
    }//End of Internal Function- PopulateOperatorComboBox

    //..../--------------------------------------------.
    //..
    //..Internal Function- Enables textbox
    //..
    //../--------------------------------------------.
    private void EnableTextBox(ref System.Windows.Forms.TextBox objTxtBox)
    {
        // Only enables; any text is kept, so callers set defaults themselves.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.EnableTextBox");
        try
        {
            objTxtBox.Enabled = true;
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.EnableTextBox");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.EnableTextBox");
    }//End of Internal Function- EnableTextBox
    #endregion

    #region Enable Style Controls

    //..../--------------------------------------------.
    //..
    //..Internal Function- Enables the style bar
    //..
    //../--------------------------------------------.
    private void EnableStyleBar()
    {
        // Expands the style bar. It finds the host dialog bar, restores both the bar and this
        // control to full height, loads the active style into the controls and enables them, then
        // focuses the size box. If the dialog bar is not found, the exception is logged before
        // anything changes.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.EnableStyleBar");
        DialogbarControl objStyleBar = null;
        try
        {
            objStyleBar = GetPlaceLabelDialogBarControl();
            if (objStyleBar == null)
            {
                string strMsg = "Unable to get the place label dialog bar control.";
                throw new Exception(strMsg);
            }
            // Sets the host bar back to the full height captured at construction, undoing
            // DisableStyleBar's halving.
            objStyleBar.Height = GetRibbonBarHeight();
            Height = m_intHeight;
            // The active style is loaded while the controls are still disabled. The font selection
            // made there still reaches cboFonts_SelectedIndexChanged, which writes back the same
            // font name.
            UpdateStyleControls(m_objDoc.TextStyles.ActiveStyle);
            cboTxtStyle.Enabled = true;
            cboTxtStyle.Visible = true;
            cboFonts.Enabled = true;
            cboFonts.Visible = true;
            cboTxtSize.CtlEnabled = true;
            igrColorPickerBtn1.IsEnabled = true;
            igrBoldToggle.IsEnabled = true;
            igrItalicToggle.IsEnabled = true;
            igrUnderlineToggle.IsEnabled = true;
            igrUnitTxtWidth.CtlEnabled = true;
            igrUnitTxtHeight.CtlEnabled = true;
            cboTxtSize.Focus();
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.EnableStyleBar");
        }
        finally
        {   
            objStyleBar = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.EnableStyleBar");
    }//End of Internal Function- EnableStyleBar


    //..../--------------------------------------------.
    //..
    //..Internal Function- UpdateStyleControls
    //..
    //..Updates the Text Style Bar
    //..
    //../--------------------------------------------.
    private void UpdateStyleControls(TextStyle objTxtStyle)
    {
        // Copies a text style into the style bar: font, size, colour, bold, italic, underline and
        // alignment. Callers are EnableStyleBar and cboTxtStyle_SelectedIndexChanged.
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.UpdateStyleControls");
            Logger.m_log.LogParameter("In", objTxtStyle);
        }
        try
        {
            string strFontName = null;

            m_blnUpdatingStyleCombo = true;

            strFontName = objTxtStyle.CharStyle.FontName;
            // Selects the font by exact name. A font missing from the list leaves the current
            // selection in place.
            for (short nIndex = 0; nIndex <= (cboFonts.Items.Count - 1); nIndex++)
            {
                if (cboFonts.Items[nIndex].ToString() == strFontName)
                {
                    cboFonts.SelectedIndex = nIndex;
                    break;
                }//End of Condition Check- if(cboFonts.Items[nIndex] == objTxtStyle.CharStyle.FontName)
            }//End of For Loop
            m_blnUpdatingStyleCombo = false;
            cboTxtSize.Value = objTxtStyle.CharStyle.TextSize;
            igrColorPickerBtn1.CurrentColor = objTxtStyle.CharStyle.Color;
            // Each flag is tested with a bitwise AND and converted to bool, with nonzero meaning
            // down. A style holding bold and underline leaves only italic up.
            igrBoldToggle.IsDown = System.Convert.ToBoolean(objTxtStyle.CharStyle.Style & CharacterStyleConstants.igCharacterStyleBold);
            igrItalicToggle.IsDown = System.Convert.ToBoolean(objTxtStyle.CharStyle.Style & CharacterStyleConstants.igCharacterStyleItalic);
            igrUnderlineToggle.IsDown = System.Convert.ToBoolean(objTxtStyle.CharStyle.Style & CharacterStyleConstants.igCharacterStyleUnderline);
            // Alignments other than left, centre and right leave the gallery unchanged.
            switch (objTxtStyle.Alignment)
            {
                case TextAlignmentConstants.igTextAlignLeft:
                    igrBtnParaAlign.CurSel = 0;
                    break;
                case TextAlignmentConstants.igTextAlignCenter:
                    igrBtnParaAlign.CurSel = 1;
                    break;
                case TextAlignmentConstants.igTextAlignRight:
                    igrBtnParaAlign.CurSel = 2;
                    break;
            }
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.UpdateStyleControls");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.UpdateStyleControls");
    }//End of Internal Function- UpdateStyleControls

    //..../--------------------------------------------.
    //..
    //..Internal Function- PlaceLabelDialogBarControl
    //..
    //..Gets the STyle Bar Dialog Bar Control.
    //..
    //../--------------------------------------------.
    private DialogbarControl GetPlaceLabelDialogBarControl()
    {
        // Returns the first control of the host dialog bar whose name equals resource string 43,
        // and caches it. Returns null when no bar has that name or the bar has no controls.
        // Nothing is cached then, so the next call searches again.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.GetPlaceLabelDialogBarControl");
        DialogbarControl objRetVal = null;
        DialogBar objDialogBar = null;
        DialogbarControl objDialogBarControl = null;
        try
        {
            objRetVal = null;
            if (m_objDialogBarControl != null)
            {
                objRetVal = m_objDialogBarControl;
                // The early return still runs the finally block, which only clears locals.
                return objRetVal;
            }

            foreach (DialogBar objTempDialogBar in m_objApp.DialogBars)
            {
                objDialogBar = objTempDialogBar;
                if (objDialogBar.Name == objResource.GetString(43))
                {
                    foreach (DialogbarControl objTempDialogBarControl in objDialogBar.Controls)
                    {
                        objDialogBarControl = objTempDialogBarControl;
                        // Only the first control of the matching bar is cached and returned; the
                        // others are ignored.
                        m_objDialogBarControl = objDialogBarControl;
                        objRetVal = m_objDialogBarControl;
                        break;
                    }//End of For Loop
                    // Only the first bar with the matching name is examined.
                    break;
                }//End of Conditional Check- if(objDialogBar.Name == objResource.GetString(43))
            }//End of For Loop
            objDialogBarControl = null;
            objDialogBar = null;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.GetPlaceLabelDialogBarControl");
        }
        finally
        {   
            objDialogBarControl = null;
            objDialogBar = null;
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", objRetVal);
            Logger.m_log.LogFunctionEnd("PlaceLabel.GetPlaceLabelDialogBarControl");
        }
        return objRetVal;
    }//End of Internal Function- GetPlaceLabelDialogBarControl
    #endregion     //End of Enable Style Bar Controls region

    //..../--------------------------------------------.
    //..
    //..Internal Function- ConvertFullPathToDisplayName.
    //..
    //..converts a full path to a displayable path name.
    //..
    //../--------------------------------------------.
    private string ConvertFullPathToDisplayName(string strFullName)
    {
        // Returns an empty string for null or empty input, and the input unchanged when it has no
        // slash after the first character. Any exception is logged and the empty string is
        // returned.
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.ConvertFullPathToDisplayName");
            Logger.m_log.LogParameter("In", strFullName);
        }
        string strRetVal = null;
        try
        {
            int nIndex = 0;
            string strPath = null;
            string strName = null;

            strRetVal = "";
            if (string.IsNullOrEmpty(strFullName) == true)
            {
                return strRetVal;
            }
            strName = strFullName;

            nIndex = strFullName.LastIndexOf("/");
            if (nIndex > 0)
            {
                strName = strFullName.Substring(nIndex);
                strPath = strFullName.Substring(0, nIndex);
                nIndex = strName.IndexOf("@");
                if (nIndex > 0)
                {
                    strName = strName.Substring(strName.Length - 1);
                    strPath = strPath.Substring(0, strPath.Length - 1);
                    nIndex = strPath.LastIndexOf("/");
                    if (nIndex > 0)
                    {
                        strPath = strPath.Substring(nIndex);
                        strName = strPath + "\\" + strName;
                    }
                }
            }

            strRetVal = strName;
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.ConvertFullPathToDisplayName");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", strRetVal);
            Logger.m_log.LogFunctionEnd("PlaceLabel.ConvertFullPathToDisplayName");
        }
        return strRetVal;
    }////End of Function- ConvertFullPathToDisplayName
    //-----------------------------------------

    //...../--------------------------------------------.
    //.....Public Function- ConstructXMLTextString.
    //.....
    //.....Constructs the XML Path from selected
    //.....ComboBox Items.
    //..../--------------------------------------------.
    public string ConstructXMLTextString()
    {
        // Builds the text for a label: XML declaration, body start, one tag chosen from the
        // selected field, body end. The six document tags are matched by text first, so a schema
        // field whose text equals a tag string is treated as that tag. With no field selected, the
        // exception is logged and null is returned. For the document name the result is <?xml
        // version="1.0"?><body><docname/></body>.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.ConstructXMLTextString");
        string strRetVal = null;

        try
        {
            string strXMLText = null;
            string strSelectedField = null;
            strSelectedField = cboField.SelectedItem.ToString();
            
            strXMLText = ConstructTagEx(1);
            strXMLText += ConstructTagEx(2);
            
            if(strSelectedField == PlaceLabelUtilities.TAG_DOCUMENT_NAME)
            {
                strXMLText += ConstructTagEx(7);
            }
            else if (strSelectedField == PlaceLabelUtilities.TAG_FULL_DOCUMENT_NAME)
            {
                strXMLText += ConstructTagEx(8);
            }
            else if(strSelectedField == PlaceLabelUtilities.TAG_LAST_MODIFIED)
            {
                strXMLText += ConstructTagEx(9);
            }
            else if(strSelectedField == PlaceLabelUtilities.TAG_CREATION_DATE)
            {
                strXMLText += ConstructTagEx(10);
            }
            else if(strSelectedField == PlaceLabelUtilities.TAG_CURRENT_TIME)
            {
                strXMLText += ConstructTagEx(5);

            }
            else if (strSelectedField == PlaceLabelUtilities.TAG_CURRENT_DATE)
            {
                strXMLText += ConstructTagEx(6);
            }
            else
            {
                string strFullName = null;
                string strFuncName = null;
                string strFuncArgVal = null;

                strFullName = m_clsFieldNameMap.GetFullName(cboField.SelectedItem.ToString());

                if (cboFunction.SelectedItem != null)
                {
                    strFuncName = cboFunction.SelectedItem.ToString();
                }
                strFuncArgVal = txtArgument.Text;

                // ConstructTagEx reads the label set, field, function, operator, argument and alt
                // controls itself.
                strXMLText += ConstructTagEx(4);
            }
            strRetVal = strXMLText + ConstructTagEx(3);
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.ConstructXMLTextString");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", strRetVal);
            Logger.m_log.LogFunctionEnd("PlaceLabel.ConstructXMLTextString");
        }
        return strRetVal;
    }//End of Public Function- ConstructXMLTextString


    //...../--------------------------------------------.
    //.....Internal Function- ConstructTagEx.
    //.....
    //.....Constructs the Tag.
    //.....
    //.....1 - header for the XML text object
    //.....2 - body start
    //.....3 - body end
    //.....4 - schema path tag (intstgxml)
    //.....5 - current time
    //.....6 - current date
    //.....7 - document name
    //.....8 - full document path including document name
    //.....9 - last modified date
    //.....10 - creation date
    //..../--------------------------------------------.
    private string ConstructTagEx(int tagType)
    {
        // Returns fixed markup for tag types 1 to 3 and 5 to 10, and an empty string for any other
        // number. Type 4 builds the schema element from the current control values.
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.ConstructTagEx");
            Logger.m_log.LogParameter("In", tagType);
        }
        string strRetVal = null;

        try
        {
            string strSelectedSchema = null;
            string strStreamName = null;
            string strFullName = null;
            string strFuncName = null;
            string strFuncOperator = null;
            string strPathLead = null;
            string strPathTrail = null;
            string strFuncArgVal = null;
            string strAltText = null;

            strRetVal = "";

            switch(tagType)
            {
                case 1:
                    strRetVal = @"<?xml version=""1.0""?>";
                    break;
                case 2:
                    strRetVal = @"<body>";
                    break;
                case 3:
                    strRetVal = @"</body>";
                    break;
                case 4:
                    strSelectedSchema = cboLabelSet.SelectedItem.ToString();
                    // The stream name is looked up by the selected label set's display text.
                    m_clsSchemaMgr.GetSchemaStreamName(strSelectedSchema, ref strStreamName);
                    strFullName = m_clsFieldNameMap.GetFullName(cboField.SelectedItem.ToString());

                    if (cboFunction.SelectedItem != null)
                    {
                        strFuncName = cboFunction.SelectedItem.ToString();
                    }

                    // A function is applied only when one is selected and SplitFullPathEx returns
                    // 0, splitting the full path into the parts before and after the position
                    // predicate. Otherwise select holds the full name unchanged.
                    if ( (string.IsNullOrEmpty(strFuncName) == false) && m_clsSchemaMgr.SplitFullPathEx(strSelectedSchema, strFullName, ref strPathLead, ref strPathTrail) == 0)
                    {
                        strFuncArgVal = "";
                        strFuncOperator = txtFuncOperator.Text;
                        // The single | evaluates both tests. The argument is read unless the
                        // operator text is both empty and equal to resource string 19.
                        if(string.IsNullOrEmpty(strFuncOperator) == false | strFuncOperator != PlaceLabelUtilities.GetResourceString(19))
                        {
                            strFuncArgVal = txtArgument.Text;
                        }

                        // First function: predicate [1+n], with n defaulting to 0 when the
                        // argument is empty or the operator is not resource string 20. With lead
                        // a/b, trail /c and argument 2, the select becomes a/b[1+2]/c.
                        if (strFuncName == PlaceLabelUtilities.GetResourceString(23))
                        {
                            if (string.IsNullOrEmpty(strFuncArgVal) == true | strFuncOperator != PlaceLabelUtilities.GetResourceString(20))
                            {
                                strFuncArgVal = "0";
                            }
                            strFullName = strPathLead + @"[1+" + strFuncArgVal + @"]" + strPathTrail;
                        }
                        else if (strFuncName == PlaceLabelUtilities.GetResourceString(24))
                        {
                            // Second function: with an argument and operator resource string 21,
                            // argument 1 gives lead[last()-1]trail; otherwise plain [last()] is
                            // used.
                            if (string.IsNullOrEmpty(strFuncArgVal) == false & strFuncOperator == PlaceLabelUtilities.GetResourceString(21))
                            {
                                strFullName = strPathLead + @"[last()-" + strFuncArgVal + "]" + strPathTrail;
                            }
                            else
                            {
                                strFullName = strPathLead + @"[last()]" + strPathTrail;
                            }
                        }
                        else if (strFuncName == PlaceLabelUtilities.GetResourceString(25))
                        {
                            // Third function: predicate [n], with n defaulting to 1, so argument 3
                            // gives lead[3]trail.
                            if (string.IsNullOrEmpty(strFuncArgVal) == true | strFuncOperator != PlaceLabelUtilities.GetResourceString(22))
                            {
                                strFuncArgVal = "1";
                            }
                            strFullName = strPathLead + @"[" + strFuncArgVal + "]" + strPathTrail;
                        }
                    }

                    strAltText = System.Security.SecurityElement.Escape(txtAlt.Text);
                    // Produces, for example, <intstgxml stream="S" select="a[1]" alt="x"/>, with
                    // the select and alt values escaped for XML.
                    strRetVal = @"<intstgxml stream=""" + strStreamName + @"""";
                    strRetVal = strRetVal + @" select=""" + System.Security.SecurityElement.Escape(strFullName) + @"""";
                    strRetVal = strRetVal + @" alt=""" + strAltText + @"""/>";
                    break;
                case 5:
                    strRetVal = @"<currtime/>";
                    break;
                case 6:
                    strRetVal = @"<currdate/>";
                    break;
                case 7:
                    strRetVal = @"<docname/>";
                    break;
                case 8:
                    // Document path and name, separated by a literal backslash.
                    strRetVal = @"<docpath/>\<docname/>";
                    break;
                case 9:
                    strRetVal = @"<lastmodified/>";
                    break;
                case 10:
                    strRetVal = @"<datecreated/>";
                    break;
                default:
                    break;
            }//End of Swith Case
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.ConstructTagEx");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", strRetVal);
            Logger.m_log.LogFunctionEnd("PlaceLabel.ConstructTagEx");
        }
        return strRetVal;
    }//End of Internal Function- ConstructTagEx
    //-----------------------------------------
    public void GetBorderInfo(ref bool bBorder, ref bool bShadow)
    {
        // Translates the border gallery index for the caller: 1 gives a border, 2 a border and
        // shadow, and any other index, including 0 or -1, neither. Both outputs are reset first,
        // so a failure leaves them false.
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.GetBorderInfo", null, 4);
            Logger.m_log.LogParameter("In", bBorder);
            Logger.m_log.LogParameter("In", bShadow);
        }
        try
        {
            bBorder = false;
            bShadow = false;
            switch (igrBtnBorder.CurSel)
            {
                default:
                    bBorder = false;
                    bShadow = false;
                    break;
                case 1:
                    bBorder = true;
                    bShadow = false;
                    break;
                case 2:
                    bBorder = true;
                    bShadow = true;
                    break;
            }
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.GetBorderInfo");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", bBorder);
            Logger.m_log.LogParameter("Out", bShadow);
            Logger.m_log.LogFunctionEnd("PlaceLabel.GetBorderInfo");
        }
    }
    //..../--------------------------------------------.
    //..Public Function- GetTextWidth
    //..
    //..Gets the Text Width from the Text Width control.
    //..../--------------------------------------------.
    public double GetTextWidth()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.GetTextWidth");
        // Current width from the unit edit, or 0 if reading it throws.
        double dblRetVal = 0d;
        try
        {
            dblRetVal = igrUnitTxtWidth.Value;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.GetTextWidth");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", dblRetVal);
            Logger.m_log.LogFunctionEnd("PlaceLabel.GetTextWidth");
        }
        return dblRetVal;
    }//End of Public Function- GetTextWidth

    //..../--------------------------------------------.
    //..Public Function- GetTextHeight
    //..
    //..Gets the Text Height from the Text Height control.
    //..../--------------------------------------------.
    public double GetTextHeight()
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.GetTextWidth");
        // Current height from the unit edit, or 0 if reading it throws.
        double dblRetVal = 0d;
        try
        {
            dblRetVal = igrUnitTxtHeight.Value;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.GetTextWidth");
        }
        if (m_bIsLogging)
        {
            Logger.m_log.LogParameter("Out", dblRetVal);
            Logger.m_log.LogFunctionEnd("PlaceLabel.GetTextWidth");
        }
        return dblRetVal;
    }//End of Public Function- GetTextHeight

    #region Event Handlers
    //Event triggered when the Text Width changes.
    //Checks for minimum text width and store the values in registry
    private void igrUnitTxtWidth_ValueChanged(object sender, Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEvent e)
    {
        // A zero or negative width is replaced by the value remembered at focus time. Any positive
        // width saves border, width and height together, using the controls' current values rather
        // than e.newValue.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrUnitTxtWidth_ValueChanged");
        try
        {
            if (e.newValue <= 0)
            {
                igrUnitTxtWidth.Value = m_dPrevTextBoxWidth;
            }
            else
            {
                SaveSettingsToRegistry(m_objApp.ProgID, igrBtnBorder.CurSel, igrUnitTxtWidth.Value, igrUnitTxtHeight.Value);
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrUnitTxtWidth_ValueChanged");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrUnitTxtWidth_ValueChanged");
    }//End of Event- igrUnitTxtWidth_ValueChanged


    //Event triggered when the Text Height  changes.
    //Checks for the minimum text height and stores the values to registry
    private void igrUnitTxtHeight_ValueChanged(object sender, Valnovex.RAD2D.MacroControls.JControls._AlraraUnitEditEvents_ValueChangedEvent e)
    {
        // Clamps a height below the measured minimum, then saves all three settings. The height is
        // read back from the control, so the clamped value is stored: entering 2 with a minimum of
        // 3.5 stores 3.5.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrUnitTxtHeight_ValueChanged");
        try
        {
            if (e.newValue < m_dMinimumTextBoxHeight)
            {
                igrUnitTxtHeight.Value = m_dMinimumTextBoxHeight;
            }
            SaveSettingsToRegistry(m_objApp.ProgID, igrBtnBorder.CurSel, igrUnitTxtWidth.Value, igrUnitTxtHeight.Value);
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrUnitTxtHeight_ValueChanged");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrUnitTxtHeight_ValueChanged");
    }//End of Event- igrUnitTxtHeight_ValueChanged

    //Saves the user settings in the border, width and height
    private void SaveSettingsToRegistry(string strProgId, int nBorder, double dTextBoxWidth, double dTextBoxHeight)
    {
        // Writes all three settings to the same per-user key that GetSettingsFromRegistry reads,
        // creating the key when absent. The border index goes in as a DWORD and each size as the 8
        // bytes from BitConverter.GetBytes, exactly the length the reader accepts.
        if (m_bIsLogging)
        {
            Logger.m_log.LogFunctionStart("PlaceLabel.SaveSettingsToRegistry", null, 4);
            Logger.m_log.LogParameter("In", strProgId);
            Logger.m_log.LogParameter("In", nBorder);
            Logger.m_log.LogParameter("In", dTextBoxWidth);
            Logger.m_log.LogParameter("In", dTextBoxHeight);
        }
        try
        {
            string strKeyPath = null;
            Microsoft.Win32.RegistryKey objUserRootKey = Microsoft.Win32.Registry.CurrentUser;
            strKeyPath = @"SOFTWARE\Pelrenor\Applications\" + strProgId + @"\Environments\Sketch\PlaceLabel";
            Microsoft.Win32.RegistryKey objUserKey = objUserRootKey.CreateSubKey(strKeyPath);

            string strName = "Border";
            objUserKey.SetValue(strName, nBorder, Microsoft.Win32.RegistryValueKind.DWord);

            strName = "TextBoxWidth";
            objUserKey.SetValue(strName, System.BitConverter.GetBytes(dTextBoxWidth), Microsoft.Win32.RegistryValueKind.Binary);

            strName = "TextBoxHeight";
            objUserKey.SetValue(strName, System.BitConverter.GetBytes(dTextBoxHeight), Microsoft.Win32.RegistryValueKind.Binary);

            objUserKey.Close();
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.SaveSettingsToRegistry");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.SaveSettingsToRegistry");
    }//End of Internal Function- SaveSettingsToRegistry


    //Underline Toggle event
    private void igrUnderlineToggle_ClickEvent(object sender, EventArgs e)
    {
        // Down sets the underline flag on the active style; up flips it with ^=, which removes it
        // when the style has it. The style is then assigned back as ActiveStyle, the same read,
        // change and assign-back pattern every style handler here follows.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrUnderlineToggle_ClickEvent");
        TextStyle objTextStyle = null;
        try
        {
            objTextStyle = m_objDoc.TextStyles.ActiveStyle;
            if (igrUnderlineToggle.IsDown)
            {
                objTextStyle.CharStyle.Style |= CharacterStyleConstants.igCharacterStyleUnderline;
            }
            else
            {
                objTextStyle.CharStyle.Style ^= CharacterStyleConstants.igCharacterStyleUnderline;
            }
            m_objDoc.TextStyles.ActiveStyle = objTextStyle;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrUnderlineToggle_ClickEvent");
        }
        finally
        {   
            objTextStyle = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrUnderlineToggle_ClickEvent");
    }

    //Style bar Toggle Event
    private void igrStyleBarToggle_ClickEvent(object sender, EventArgs e)
    {
        // Delegates to StylBarToggleClickEvent, which SetApp also calls to apply the initial
        // toggle state.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrStyleBarToggle_ClickEvent");
        try
        {
            StylBarToggleClickEvent();
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrStyleBarToggle_ClickEvent");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrStyleBarToggle_ClickEvent");
    }//End of Internal Function- igrStyleBarToggle_ClickEvent


    //Call when the Style Bar is toggled
    private void StylBarToggleClickEvent()
    {
        // Down expands and enables the style bar; up collapses and disables it.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.StylBarToggleClickEvent");
        try
        {
            if (igrStyleBarToggle.IsDown)
            {
                EnableStyleBar();
            }
            else
            {
                DisableStyleBar();
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.StylBarToggleClickEvent");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.StylBarToggleClickEvent");
    }//End of Internal Function- StylBarToggleClickEvent

    //Event triggered on Italic Toggle
    private void igrItalicToggle_ClickEvent(object sender, EventArgs e)
    {
        // Same set-or-flip handling as the underline toggle, applied to the italic flag.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrItalicToggle_ClickEvent");
        TextStyle objTextStyle = null;
        try
        {
            objTextStyle = m_objDoc.TextStyles.ActiveStyle;
            if (igrItalicToggle.IsDown)
            {
                objTextStyle.CharStyle.Style |= CharacterStyleConstants.igCharacterStyleItalic;
            }
            else
            {
                objTextStyle.CharStyle.Style ^= CharacterStyleConstants.igCharacterStyleItalic;
            }
            m_objDoc.TextStyles.ActiveStyle = objTextStyle;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrItalicToggle_ClickEvent");
        }
        finally
        {   
            objTextStyle = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrItalicToggle_ClickEvent");
    }

    //Event triggered when Color Changes
    private void igrColorPickerBtn1_ColorChanged(object sender, Valnovex.RAD2D.MacroControls.JControls._AlraraColorPickerBtnEvents_ColorChangedEvent e)
    {
        // FromWin32 reads the new colour as a Win32 COLORREF with red in the low byte, so 0x0000FF
        // becomes red. The result is stored on the active style.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrColorPickerBtn1_ColorChanged");
        TextStyle objTextStyle = null;
        try
        {
            objTextStyle = m_objDoc.TextStyles.ActiveStyle;
            objTextStyle.CharStyle.Color = System.Drawing.ColorTranslator.FromWin32((int)e.newColor);
            m_objDoc.TextStyles.ActiveStyle = objTextStyle;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrColorPickerBtn1_ColorChanged");
        }
        finally
        {   
            objTextStyle = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrColorPickerBtn1_ColorChanged");
    }//End of Event- igrColorPickerBtn1_ColorChanged

    //Toggles the Label Manager Names.
    private void igrDisplayLabelNames_ClickEvent(object sender, EventArgs e)
    {
        // Mirrors the toggle onto the document's display of tagged text names; SetApp set the
        // toggle from the same property.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrDisplayLabelNames_ClickEvent");
        try
        {
            if(igrDisplayLabelNames.IsDown)
            {
                m_objDoc.DisplayTaggedTextNames = true;
            }
            else
            {
                m_objDoc.DisplayTaggedTextNames = false;
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrDisplayLabelNames_ClickEvent");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrDisplayLabelNames_ClickEvent");
    }//End of Event- igrDisplayLabelNames_ClickEvent

    //Event triggered when the Alignment changes
    private void igrBtnParaAlign_ButtonChanged(object sender, Valnovex.RAD2D.MacroControls.JControls._AlraraButtonGalleryBtnEvents_ButtonChangedEvent e)
    {
        // Gallery index 0, 1 and 2 become left, centre and right justification. Any other index
        // leaves the alignment unchanged but still reassigns the style.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrBtnParaAlign_ButtonChanged");
        TextStyle objTextStyle = null;
        try
        {
            objTextStyle = m_objDoc.TextStyles.ActiveStyle;
            switch(e.newIndex)
            {
                case 0:
                    objTextStyle.Alignment = TextAlignmentConstants.igTextAlignLeft;
                    break;
                case 1:
                    objTextStyle.Alignment = TextAlignmentConstants.igTextAlignCenter;
                    break;
                case 2:
                    objTextStyle.Alignment = TextAlignmentConstants.igTextAlignRight;
                    break;
            }
            m_objDoc.TextStyles.ActiveStyle = objTextStyle;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrBtnParaAlign_ButtonChanged");
        }
        finally
        {   
            objTextStyle = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrBtnParaAlign_ButtonChanged");
    }//End of Event- igrBtnParaAlign_ButtonChanged

    //Border button changed
    private void igrBtnBorder_ButtonChanged(object sender, Valnovex.RAD2D.MacroControls.JControls._AlraraButtonGalleryBtnEvents_ButtonChangedEvent e)
    {
        // Only persists the choice. GetBorderInfo reads the gallery's current index whenever the
        // caller asks.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrBtnBorder_ButtonChanged");
        try
        {
            SaveSettingsToRegistry(m_objApp.ProgID, igrBtnBorder.CurSel, igrUnitTxtWidth.Value, igrUnitTxtHeight.Value);
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrBtnBorder_ButtonChanged");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrBtnBorder_ButtonChanged");
    }//End of Event- igrBtnBorder_ButtonChanged

    /// <summary>
    /// Same set-or-flip handling as the underline toggle, applied to the bold flag.
    /// </summary>
    private void igrBoldToggle_ClickEvent(object sender, EventArgs e)
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.igrBoldToggle_ClickEvent");
        TextStyle objTextStyle = null; 
        try
        {
            objTextStyle = m_objDoc.TextStyles.ActiveStyle;
            if (igrBoldToggle.IsDown)
            {
                objTextStyle.CharStyle.Style |= CharacterStyleConstants.igCharacterStyleBold;
            }
            else
            {
                objTextStyle.CharStyle.Style ^= CharacterStyleConstants.igCharacterStyleBold;
            }
            m_objDoc.TextStyles.ActiveStyle = objTextStyle;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.igrBoldToggle_ClickEvent");
        }
        finally
        {   
            objTextStyle = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.igrBoldToggle_ClickEvent");
    }
    #endregion

    //Event trigged whenever cbotxtstyle index changes
    private void cboTxtStyle_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Ignores selections made while PopulateTxtStyleComboBox or UpdateStyleControls hold the
        // flag. A user choice is looked up by name, made the active style and loaded into the
        // style controls. A name the document does not resolve to a style changes nothing.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.cboTxtStyle_SelectedIndexChanged");
        TextStyle objTextStyle = null; 
        try
        {
            if (m_blnUpdatingStyleCombo == true)
            {
                return;
            }

            // The indexer receives the selected display text; with nothing selected, the exception
            // is logged.
            objTextStyle = m_objDoc.TextStyles[cboTxtStyle.SelectedItem.ToString()];
            if (objTextStyle != null)
            {
                m_objDoc.TextStyles.ActiveStyle = objTextStyle;
                UpdateStyleControls(objTextStyle);
            }
        }
        catch (Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.cboTxtStyle_SelectedIndexChanged");
        }
        finally
        {   
            objTextStyle = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.cboTxtStyle_SelectedIndexChanged");
    }

    //Event triggered on cboTxtSize value changes
    private void cboTxtSize_ValueChanged(object sender, Valnovex.RAD2D.MacroControls.JControls._AlraraUnitComboBoxEvents_ValueChangedEvent e)
    {
        // Positive sizes go to the active style and trigger a new minimum-height measurement,
        // since the temporary box is measured at that size. Zero or negative sizes are replaced by
        // the size remembered when the box was entered.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.cboTxtSize_ValueChanged");
        TextStyle objTextStyle = null;
        try
        {
            if (e.newValue > 0)
            {
                objTextStyle = m_objDoc.TextStyles.ActiveStyle;
                objTextStyle.CharStyle.TextSize = e.newValue;
                m_objDoc.TextStyles.ActiveStyle = objTextStyle;

                CalculateMinimumTextBoxHeight();
            }
            else
            {
                cboTxtSize.Value = m_dPrevTextSize;
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.cboTxtSize_ValueChanged");
        }
        finally
        {   
            objTextStyle = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.cboTxtSize_ValueChanged");
    }//End of Event- cboTxtSize_ValueChanged

    //Event triggered cboTxtSize_Enter
    private void cboTxtSize_Enter(object sender, EventArgs e)
    {
        // Selects the whole entry and remembers the size for cboTxtSize_ValueChanged to restore.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.cboTxtSize_Enter");
        try
        {
            cboTxtSize.SelLength = cboTxtSize.CtlText.Length;
            m_dPrevTextSize = cboTxtSize.Value;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.cboTxtSize_Enter");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.cboTxtSize_Enter");
    }//End of Event- cboTxtSize_Enter

    /// <summary>
    /// Empty Click handlers; selection work happens in the SelectedIndexChanged handlers.
    /// </summary>
    private void cboFunction_Click(object sender, EventArgs e)
    {
    }

    private void cboField_Click(object sender, EventArgs e)
    {
    }

    private void cboFonts_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Escape asks the host application to run its abort command.
    /// </summary>
    private void PlaceLabel_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.PlaceLabel_KeyUp");
        try
        {
            if(e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                m_objApp.RunCommand(CommandConstants.igAppAbort);
            }
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.PlaceLabel_KeyUp");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.PlaceLabel_KeyUp");
    }


    #region Destructor

    /// <summary>
    /// Drops references to the helper and host objects when the finalizer runs; it releases nothing
    /// else.
    /// </summary>
    ~PlaceLabel()
    {
        this.m_clsSchemaMgr = null;
        this.m_clsFieldNameMap = null;
        this.m_objDialogBarControl = null;
        this.m_objSheetWindow = null;
        this.m_objSheet = null;
        this.m_objDoc = null;
        this.m_objApp = null;
    }

    #endregion

    //Event triggered once Label Set index changed
    private void cboLabelSet_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Starts the cascade: a new label set refills the fields, which refills the functions and
        // then the operator boxes.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.cboLabelSet_SelectedIndexChanged");
        try
        {
            PopulateFieldComboBox();
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.cboLabelSet_SelectedIndexChanged");
        }
        if (m_bIsLogging) 
            Logger.m_log.LogFunctionEnd("PlaceLabel.cboLabelSet_SelectedIndexChanged");
    }//End of Event- cboLabelSet_SelectedIndexChanged


    //Event triggered when field texbox index change
    private void cboField_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Refills the function list for the new field, and through it the operator and argument
        // boxes.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.cboField_SelectedIndexChanged");
        try
        {
            PopulateFunctionComboBox();
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.cboField_SelectedIndexChanged");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.cboField_SelectedIndexChanged");
    }//End of Event- cboField_SelectedIndexChanged

    //Event triggered when the function Combo Box index Changes
    private void cboFunction_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Resets the operator and argument boxes for the new function.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.cboFunction_SelectedIndexChanged");
        try
        {
            PopulateOperatorComboBox();
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.cboFunction_SelectedIndexChanged");
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.cboFunction_SelectedIndexChanged");
    }



    //Event triggered when the font combo box index changes
    private void cboFonts_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Writes the chosen font name to the active style. Because the guard flag stays false,
        // this also runs when UpdateStyleControls selects a font, writing back the name it just
        // read from that style.
        if (m_bIsLogging)
            Logger.m_log.LogFunctionStart("PlaceLabel.cboFonts_SelectedIndexChanged");
        TextStyle objTextStyle =  null;
        try
        {
            if (m_blnUpdatingFontCombo == true)
                return;

            objTextStyle = m_objDoc.TextStyles.ActiveStyle;
            objTextStyle.CharStyle.FontName = cboFonts.SelectedItem.ToString();
            m_objDoc.TextStyles.ActiveStyle = objTextStyle;
        }
        catch(Exception exception)
        {
            Logger.HandleRADError(exception, "Error in PlaceLabel.cboFonts_SelectedIndexChanged");
        }
        finally
        {   
            objTextStyle = null;
        }
        if (m_bIsLogging)
            Logger.m_log.LogFunctionEnd("PlaceLabel.cboFonts_SelectedIndexChanged");
    }//End of Event- cboFonts_SelectedIndexChanged


}//End of class PlaceLabel
}//End of namespace
