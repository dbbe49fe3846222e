/*
 * Shows a drawing's point styles, linear patterns, linear styles and fill styles as a two-level
 * tree in a dockable Windows Forms panel, and edits them through the host application's object
 * model. Setting RADApplication subscribes to host events and builds the tree; those events then
 * rebuild or patch it as documents activate or close and as styles are added. Every selection
 * change goes through UpdateForm, which enables toolbar buttons and context menu items for the
 * chosen node and redraws the preview. Style nodes are keyed by a two-letter category prefix plus
 * the style name, and the create, copy, delete, rename and property paths all use that key. Nearly
 * every handler swallows exceptions, so a failure leaves the panel as it was instead of surfacing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.SPResource;
using Valnovex.RAD2D.Logging;
using System.Drawing.Imaging;

namespace Valnovex.RAD2D.Components.LSControl
{
    using Font = System.Drawing.Font;

    public partial class LSEditControl : UserControl
    {
        #region -- RC that don't work yet --
        public int IDS_CREATE_NEW_LS = 140;
        #endregion //-- RC that don't work yet --
        /// <summary>
        /// Toolbar settings last applied to the button images, together with m_bColorIcons; InIdle
        /// compares them with the host's current settings to decide whether UpdateBitmaps must run
        /// again.
        /// </summary>
        private bool m_bClassicIcons = true;
        private bool m_bButtonSize = true;
        /// <summary>
        /// When false, LoadTVW lists only styles held in the document itself, judged by IsInternal
        /// for points and lines and by IsEditable for fills; the toolbar toggle and LSControl_Load
        /// set it.
        /// </summary>
        private bool m_bResourceStylesIncluded = true;
        /// <summary>
        /// Resource string identifiers passed to GetResourceString or
        /// MStyleEditUtils.GetResourceString for localized captions and messages.
        /// </summary>
        private const int IDS_STYLE_EDITOR = 100;
        private const int IDS_NONE = 120;
        private const int IDS_POINT_STYLES = 129;
        private const int IDS_LINEAR_PATTERNS = 130;
        private const int IDS_LINEAR_STYLES = 131;
        private const int IDS_FILL_STYLES = 174;
        private const int IDS_IN_USE_CANT_DELETE = 108;

        private const string HATCHPATTERNSTYLES = "HatchPatternStyles";
        /// <summary>
        /// Names of scratch styles that BeforeDocumentClose removes from the closing document;
        /// StyleAdded also ignores the linear style and linear pattern ones, so adding them never
        /// rebuilds the tree.
        /// </summary>
        private const string TEMPLINEARSTYLENAME = "RADStyleEditorTempLinearStyle";
        private const string TEMPLINEARPATTERNNAME = "RADStyleEditorTempLinearPattern";
        private const string TEMPFILLSTYLENAME = "RADStyleEditorTempFillStyle";

        /// <summary>
        /// Linear style name that StyleAdded skips, so adding it leaves the tree untouched.
        /// </summary>
        private const string RADWORKINGSTYLE = "{WORKINGSTYLE}";

        public RADAutomationLog m_log;
        private object m_oDialgoBarControl;
        private Application m_oRADApplication;
        private SPRes m_oSPRes = null;
        private ApplicationEvents m_objEvents;
        /// <summary>
        /// Document captured at initialization and on DocumentActivated; StyleAdded reacts only to
        /// styles added to this document, while most other methods read the host's ActiveDocument
        /// directly.
        /// </summary>
        private Document m_oActiveDocument = null;
        private String m_strCaption;
        private Boolean m_bColorIcons = false;
        private long m_lngPreferredHeight;
        private long m_lngPreferredWidth;
        private long m_lngPreferredLeft;
        private long m_lngPreferredTop;
        private Boolean m_bStackable;
        /// <summary>
        /// Control size at the last layout pass; ResizeLayout and the Resize handler grow the tree
        /// and move the preview by the difference from these values.
        /// </summary>
        private int m_nFormHeight;
        private int m_nFormWidth;
        private int m_nPreviewPixelsX;
        private int m_nPreviewPixelsY;
        /// <summary>
        /// Fonts and sorter created in LSControl_Load; the bold font marks styles held in the
        /// document, and the sorter is attached to the tree only while LoadTVW sorts it.
        /// </summary>
        private Font m_oTreeViewFont;
        private Font m_oTreeViewFontBold;
        private LSTreeviewSorter m_TreeViewNodeSorter;

        #region "Dialog Bar Methods"
        /// <summary>
        /// Handle the Application Exit Event
        /// </summary>
        private void m_oApplicationEvents_ApplicationExit()
        {
            // Release everything global
            ClearGlobals();
        }
        /// <summary>
        /// Handle the Before Document Close Event
        /// </summary>
        /// <param name="Document"></param>
        /// <param name="Cancel"></param>
        private void m_oApplicationEvents_BeforeDocumentClose(Document Document, bool ToBeSaved,
            out System.Boolean Cancel)
        {
            // The close is never cancelled; an out parameter must be assigned on every path, so it
            // is set before anything in the try can throw.
            Cancel = false;
            try
            {
                // If the document is getting close is the active document
                if (Document == m_oRADApplication.ActiveDocument)
                {
                    // Remove the temporary styles
                    try
                    {
                        // Each scratch style is removed in its own try so that a missing one does
                        // not stop the others; this first removal ignores every exception, the
                        // next two ignore only Rad2dStyleNotFound, and any other failure jumps to
                        // the outer catch and skips the rest of the cleanup.
                        m_oRADApplication.ActiveDocument.LinearPatterns.Remove(TEMPLINEARPATTERNNAME);
                    }
                    catch (Exception)
                    {
                    }
                    try
                    {
                        m_oRADApplication.ActiveDocument.LinearStyles.Remove(TEMPLINEARSTYLENAME);
                    }
                    catch (Rad2dStyleNotFound)
                    {
                    }
                    try
                    {
                        m_oRADApplication.ActiveDocument.FillStyles.Remove(TEMPFILLSTYLENAME);
                    }
                    catch (Rad2dStyleNotFound)
                    {
                    }
                    // The active document is being closed
                    // Release the treeview and current document
                    LSTreeView.Nodes.Clear();
                    // SaveDialogBarValuesToRegistry has no catch, so if it throws, the outer catch
                    // skips UpdateForm and leaves m_oActiveDocument set. Otherwise UpdateForm runs
                    // on the cleared tree, finds no selection and disables every button and menu
                    // item.
                    SaveDialogBarValuesToRegistry();
                    // Update the form
                    UpdateForm();
                    // Release the current document
                    m_oActiveDocument = null;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handle the Document Activate Event
        /// </summary>
        /// <param name="DocumentActivated"></param>
        private void m_oApplicationEvents_DocumentActivated(Document DocumentActivated)
        {
            // The tree is loaded from the document passed by the event rather than from
            // ActiveDocument, and m_oActiveDocument is switched only afterwards; StyleAdded
            // compares incoming documents against that field. If loading throws, the previous
            // document stays captured.
            try
            {
                // Load the treeview
                LoadTVW(DocumentActivated);
                //Update the form
                UpdateForm();
                // Release the old active document
                m_oActiveDocument = null;
                // Capture the active document
                m_oActiveDocument = DocumentActivated;
            }
            catch
            {
            }

        }       

        /// <summary>
        /// Runs on every idle pass, so it only compares the cached toolbar flags and rebuilds
        /// images when the classic-icon or color setting differs; UpdateBitmaps stores the new
        /// flags, so the rebuild happens once per change. The null check covers the period after
        /// ApplicationExit has cleared the application.
        /// </summary>
        private void m_oApplicationEvents_InIdle(Object application)
        {
            try
            {
                if (m_oRADApplication != null)
                {
                    ToolBars TB = m_oRADApplication.ToolBars;
                    if ((TB.ClassicIcons != m_bClassicIcons) ||
                        (TB.ColorButtons != m_bColorIcons))
                    {
                        UpdateBitmaps();
                    }
                    TB = null;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handle the Run Macro Terminated event -- used for timimg problem with PointStyleGraphics
        /// </summary>
        /// <param name="ProgID"></param>
        private void m_oApplicationEvents_RunMacroTerminated(System.String ProgID)
        {
            try
            {
                // Program identifier prefix of the define-point-style managed macro; IndexOf
                // returning 0 means the terminated macro's identifier starts with this text, and
                // any other macro is ignored.
                string sInProc = "%NET%Spel.dll%Valnovex.RAD2D.Components.LSAddin.CDefinePointStyle%";
                if (ProgID.IndexOf(sInProc) == 0)
                {
                    // We only want to update the preview - don't need to update treeview here
                    UpdatePreview();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Patches the tree when the host reports a new style in m_oActiveDocument. A category with
        /// no children counts as not loaded and is left alone, and scratch and working linear
        /// styles are ignored. Otherwise a node already listed under that name is drawn bold, and a
        /// missing one triggers a full LoadTVW.
        /// </summary>
        private void m_oApplicationEvents_StyleAdded(Document oDocument, string StyleName, ObjectType styleType)
        {
            TreeNode nodFound = null;
            bool bLookFurther = false;
            if (oDocument == m_oActiveDocument)
            {
                if (styleType == ObjectType.igLinearStyle)
                {
                    TreeNode nod = LSTreeView.Nodes["LinearStyles"];
                    // Both the working-style name and the scratch linear style name are excluded
                    // here, so the editor's own temporary styles never cause a reload.
                    if ((nod.Nodes.Count > 0) && (string.Compare(RADWORKINGSTYLE, StyleName) != 0) &&
                            (string.Compare(TEMPLINEARSTYLENAME, StyleName) != 0))
                    {
                         // The string indexer of TreeNodeCollection searches only the direct
                         // children by key and returns null when none matches, and that null is
                         // what chooses between reload and restyle below.
                         nodFound = nod.Nodes["LS" + StyleName];
                         bLookFurther = true;
                    }
                }
                else if (styleType == ObjectType.igLinearPattern)
                {
                    TreeNode nod = LSTreeView.Nodes["LinearPatterns"];
                    if ((nod.Nodes.Count > 0) && (string.Compare(TEMPLINEARPATTERNNAME, StyleName) != 0))
                    {
                        nodFound = nod.Nodes["LP" + StyleName];
                        bLookFurther = true;
                    }
                }
                else if (styleType == ObjectType.igPointStyle)
                {
                    TreeNode nod = LSTreeView.Nodes["PointStyles"];
                    // Point and fill styles have no excluded names; any add to a loaded category
                    // of these two kinds is handled.
                    if (nod.Nodes.Count > 0)
                    {
                         nodFound = nod.Nodes["PS" + StyleName];
                        bLookFurther = true;
                    }
                }
                else if (styleType == ObjectType.igFillStyle)
                {
                    TreeNode nod = LSTreeView.Nodes["FillStyles"];
                    if (nod.Nodes.Count > 0)
                    {
                         nodFound = nod.Nodes["FS" + StyleName];
                        bLookFurther = true;
                    }
                }

                try
                {
                    if (bLookFurther == true)
                    {
                        if (nodFound == null)
                        {
                            // A reload rebuilds every category, restores the selection by key and
                            // sorts the tree, so the new node appears in order.
                            LoadTVW();
                        }
                        else
                        {
                            // The node is already listed, so it only switches to the bold font
                            // that LoadTVW uses for styles held in the document.
                            nodFound.NodeFont = m_oTreeViewFontBold;       
                        }
                        // UpdateForm reads the selected style's flags again and redraws the
                        // preview.
                        UpdateForm();
                    }
                }
                catch
                {
                }

            }
        }
        /// <summary>
        /// Any change to the active document's style resources rebuilds the whole tree; unlike
        /// StyleAdded, this compares against the host's ActiveDocument and not m_oActiveDocument.
        /// </summary>
        private void m_oApplicationEvents_StyleResourceChanged(Document oDocument)
        {
            if (oDocument == m_oRADApplication.ActiveDocument)
            {
                try
                {
                    LoadTVW();
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Writes visibility, docking location and size under a per-user key built from the host's
        /// ProgID, creating the key when it does not exist. Exceptions are not caught here and
        /// reach the caller; the finally only closes the key.
        /// </summary>
        private void SaveDialogBarValuesToRegistry()
        {
            // The root opened here is HKEY_CURRENT_USER.
            Microsoft.Win32.RegistryKey objHKLM = Microsoft.Win32.Registry.CurrentUser;
            string sAppProgID = m_oRADApplication.ProgID;
            string sKey = "";
            
            Microsoft.Win32.RegistryKey objKey = null;
            try
            {
                //Used the format from FastViewController (Cmd to toggle FastView visibility)
                sKey = "SOFTWARE\\Pelrenor\\Applications\\" +
                    sAppProgID + "\\Environments\\Sketch\\" + "LineStyleEditor";

                // The key is opened writable so SetValue works; CreateSubKey covers the case where
                // it is absent.
                objKey = objHKLM.OpenSubKey(sKey, true);
                if (objKey == null)
                {
                    objKey = objHKLM.CreateSubKey(sKey);
                }

                // If no dialog bar matches the localized editor name, the key is still created but
                // no value is written.
                DialogBar oDB = GetLineStyleEditorDialogBar();
                if (oDB != null)
                {
                    objKey.SetValue("LineStyleEditorVisible", oDB.Visible.ToString());
                    // The docking location is stored as the integer value of the enum, written as
                    // a string like the other values.
                    objKey.SetValue("LineStyleEditorLocation", ((int)oDB.DockedLocation).ToString());
                    // Size.Height and Height report the same number, as do Size.Width and Width,
                    // so both branches store the control's current height and width.
                    switch (oDB.DockedLocation)
                    {
                        case DockingLocationConstants.igFloat:
                            objKey.SetValue("LineStyleEditorHeight", this.Size.Height.ToString());
                            objKey.SetValue("LineStyleEditorWidth", this.Size.Width.ToString());
                            break;
                        default:
                            objKey.SetValue("LineStyleEditorHeight", this.Height.ToString());
                            objKey.SetValue("LineStyleEditorWidth", this.Width.ToString());
                            break;
                    }
                }

            }
            finally
            {
                if (objKey != null)
                {
                    objKey.Close();
                }
            }
        }


        /// <summary>
        /// Returns the folder of the host executable recorded in the machine-wide applications
        /// registry entry for the given ProgID. It returns an empty string when the entry, its
        /// RADEXE subkey or the default value is missing, or when the value does not end in .exe. A
        /// ProgID that already starts with a backslash is appended as it is, so the path never gets
        /// a doubled separator.
        /// </summary>
        private string ApplicationPath(string sAppProgID)
        {
            string szTmpString = "";
            string sReg = @"Software\Pelrenor\Applications";
            if (!sAppProgID.StartsWith("\\"))
            {
                sReg = sReg + "\\" + sAppProgID;
            }
            else
            {
                sReg = sReg + sAppProgID;
            }

            Microsoft.Win32.RegistryKey regRouter = null;
            try
            {
                regRouter = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sReg);
                if (regRouter != null)
                {
                    Microsoft.Win32.RegistryKey regKey = null;
                    try
                    {
                        regKey = regRouter.OpenSubKey("RADEXE");
                        if (regKey != null)
                        {
                            string szPath = (string)regKey.GetValue("");
                            if (!String.IsNullOrEmpty(szPath))
                            {
                                if (szPath.ToLower().EndsWith(".exe"))
                                {
                                    // Everything before the last backslash is kept, then the
                                    // string is cut at the first lowercase "debug", so
                                    // X:\tools\debug\app.exe becomes X:\tools\debug and then
                                    // X:\tools\ ; the .exe test ignores case but this search does
                                    // not.
                                    int iPos = szPath.LastIndexOf("\\");
                                    szTmpString = szPath.Substring(0, iPos);
                                    iPos = szTmpString.IndexOf("debug");
                                    if (iPos >= 0)
                                    {
                                        szTmpString = szTmpString.Substring(0, iPos);
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Both keys are closed in finally blocks, the inner one first, even when
                        // GetValue or the string cast throws.
                        if (regKey != null)
                        {
                            regKey.Close();
                            regKey = null;
                        }
                    }
                }
            }
            finally
            {
                if (regRouter != null)
                {
                    regRouter.Close();
                    regRouter = null;
                }
            }
            return szTmpString;
        }
        #endregion //Dialog Bar Methods

        /// <summary>
        /// Copies the host's toolbar preferences into the cached flags and picks one of four image
        /// lists from the color and classic-icon flags. Images are then assigned by position: the
        /// k-th toolbar item that is not a separator gets image k, so tsAddButton gets 0,
        /// tsCopyButton 1 and tsResourceIncludedButton 7, and the item order in the designer must
        /// match the image list order. Any failure, such as a list with too few images, is
        /// swallowed and leaves the remaining buttons as they were.
        /// </summary>
        private void UpdateBitmaps()
        {
            ImageList imgPalette = null;
            try
            {
                m_bClassicIcons = m_oRADApplication.ToolBars.ClassicIcons;
                m_bColorIcons = m_oRADApplication.ToolBars.ColorButtons;
                m_bButtonSize = m_oRADApplication.ToolBars.LargeButtons;
                //Select the appropriate ImageList
                if (m_bColorIcons == true)
                {
                    if (m_bClassicIcons == true)
                    {
                        imgPalette = imageListCLargeColor;
                    }
                    else
                    {
                        imgPalette = imageListHLargeColor;
                    }
                }
                else
                {
                    if (m_bClassicIcons == true)
                    {
                        imgPalette = imageListCLargeMono;
                    }
                    else
                    {
                        imgPalette = imageListHLargeMono;
                    }
                }

                // Set the ImageList Ojects to the Tool Buttons
                int i = 0;  // the index for the button image
                foreach (ToolStripItem obTool in this.toolStrip1.Items)
                {
                    String strName = obTool.Name;
                    // Separators are recognized only by a name that starts with
                    // toolStripSeparator, and they do not consume an image index.
                    if (strName.IndexOf("toolStripSeparator") != 0)
                    {
                        Image img = imgPalette.Images[i];
                        obTool.Image = img;
                        obTool.Height = 24;
                        obTool.Width = 24;
                        i = i + 1;
                    }
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Must run after m_oRADApplication is set, which the RADApplication setter ensures. The
        /// resource handler is created first because GetResourceString depends on it; then the host
        /// events are subscribed. Each call adds another set of handlers, so the setter should run
        /// once per control.
        /// </summary>
        private void UserControl_Initialize()
        {
            // Initialize the resource string handler
            m_oSPRes = MStyleEditUtils.GetResourceHandler(m_oRADApplication);

            // Localize the form controls
            MStyleEditUtils.LocalizeFormControl(this.Controls);

            // Set up the globals
            MStyleEditUtils.StringNone = GetResourceString(IDS_NONE);
            // Uses the same resource ID that GetLineStyleEditorDialogBar compares with dialog bar
            // names.
            m_strCaption = GetResourceString(IDS_STYLE_EDITOR);

            m_objEvents = m_oRADApplication.EventObject;
            m_objEvents.ApplicationExit +=
                new ApplicationEvents.ApplicationExitEventHandler(m_oApplicationEvents_ApplicationExit);
            m_objEvents.BeforeDocumentClose +=
                new ApplicationEvents.BeforeDocumentCloseEventHandler(m_oApplicationEvents_BeforeDocumentClose);
            m_objEvents.DocumentActivated +=
                new ApplicationEvents.DocumentActivatedEventHandler(m_oApplicationEvents_DocumentActivated);
            m_objEvents.InIdle +=
                new ApplicationEvents.InIdleEventHandler(m_oApplicationEvents_InIdle);
            m_objEvents.RunMacroTerminated +=
                new ApplicationEvents.RunMacroTerminatedEventHandler(m_oApplicationEvents_RunMacroTerminated);
            m_objEvents.StyleAdded += 
                new ApplicationEvents.StyleAddedEventHandler(m_oApplicationEvents_StyleAdded);
            m_objEvents.StyleResourcesChanged +=
                new ApplicationEvents.StyleResourcesChangedEventHandler(m_oApplicationEvents_StyleResourceChanged);

            // StyleAdded compares against this document from the start, before any
            // DocumentActivated event arrives; UpdateBitmaps then sets the first button images.
            m_oActiveDocument = m_oRADApplication.ActiveDocument;
            UpdateBitmaps();
        }

        /// <summary>
        /// Sets every toolbar button and context menu item from the selected node, then redraws the
        /// preview. The context menu is indexed by position: 0 Add, 1 Copy, 2 Import, 3 Delete, 4
        /// Rename, 5 Properties, as laid out in the designer. With no selection everything is
        /// disabled; with a category node only Add is enabled. For a point, pattern or linear
        /// style, Copy, Delete and Rename need a style held in the document, and Import needs one
        /// that is not.
        /// </summary>
        private void UpdateForm()		
        {
            LinearPattern oLP = null;
            LinearStyle oLS = null;
            PointStyle oPS = null;
            FillStyle oFS = null;
            ToolStripItemCollection objMenu = this.contextMenuStrip1.Items;
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                if (nod1 == null)
                {
                    tsAddButton.Enabled = false;
                    tsCopyButton.Enabled = false;
                    tsImportButton.Enabled = false;
                    tsDeleteButton.Enabled = false;
                    tsPropertiesButton.Enabled = false;
                    tsPlacePSGraphicsButton.Enabled = false;
                    tsDefinePSGraphicsButton.Enabled = false;
                    // The foreach casts each item to ToolStripMenuItem, so every context menu
                    // entry must be a menu item; a separator added there would throw, and the
                    // exception would be swallowed.
                    foreach (ToolStripMenuItem obj in objMenu)
                    {
                        obj.Enabled = false;
                    }
                }
                else
                {
                    if (nod1.Parent == null)
                    {
                        tsAddButton.Enabled = true;
                        tsCopyButton.Enabled = false;
                        tsImportButton.Enabled = false;
                        tsDeleteButton.Enabled = false;
                        tsPropertiesButton.Enabled = false;
                        tsPlacePSGraphicsButton.Enabled = false;
                        tsDefinePSGraphicsButton.Enabled = false;
                        foreach (ToolStripMenuItem ii in objMenu)
                        {
                            ii.Enabled = false;
                        }
                        this.contextMenuStrip1.Items[0].Enabled = true;
                    }
                    else
                    {
                        switch (nod1.Parent.Name)
                        {
                            case "LinearPatterns":
                                // The style is looked up by the node's display text; if the lookup
                                // fails, the catch skips every later assignment and UpdatePreview,
                                // leaving the previous states in place.
                                oLP = m_oRADApplication.ActiveDocument.LinearPatterns[nod1.Text];
                                tsAddButton.Enabled = true;
                                tsCopyButton.Enabled = oLP.IsInternal;
                                tsImportButton.Enabled = (!oLP.IsInternal);
                                tsDeleteButton.Enabled = oLP.IsInternal;
                                tsPropertiesButton.Enabled = true;
                                tsPlacePSGraphicsButton.Enabled = false;
                                tsDefinePSGraphicsButton.Enabled = false;

                                objMenu[0].Enabled = true;
                                objMenu[1].Enabled = oLP.IsInternal;
                                objMenu[2].Enabled = (!oLP.IsInternal);
                                objMenu[3].Enabled = oLP.IsInternal;
                                objMenu[4].Enabled = oLP.IsInternal;
                                objMenu[5].Enabled = true;
                                break;

                            case "LinearStyles":
                                oLS = m_oRADApplication.ActiveDocument.LinearStyles[nod1.Text];
                                tsAddButton.Enabled = true;
                                tsCopyButton.Enabled = oLS.IsInternal;
                                tsImportButton.Enabled = (!oLS.IsInternal);
                                tsDeleteButton.Enabled = oLS.IsInternal;
                                tsPropertiesButton.Enabled = true;
                                tsPlacePSGraphicsButton.Enabled = false;
                                tsDefinePSGraphicsButton.Enabled = false;

                                objMenu[0].Enabled = true;
                                objMenu[1].Enabled = oLS.IsInternal;
                                objMenu[2].Enabled = (!oLS.IsInternal);
                                objMenu[3].Enabled = oLS.IsInternal;
                                objMenu[4].Enabled = oLS.IsInternal;
                                objMenu[5].Enabled = true;
                                break;

                            case "PointStyles":
                                oPS = m_oRADApplication.ActiveDocument.PointStyles[nod1.Text];
                                tsAddButton.Enabled = true;
                                tsCopyButton.Enabled = oPS.IsInternal;
                                tsImportButton.Enabled = (!oPS.IsInternal);
                                tsDeleteButton.Enabled = oPS.IsInternal;
                                tsPropertiesButton.Enabled = true;
                                // The point style graphics commands are offered only for point
                                // styles held in the document.
                                tsPlacePSGraphicsButton.Enabled = oPS.IsInternal;
                                tsDefinePSGraphicsButton.Enabled = oPS.IsInternal;

                                objMenu[0].Enabled = true;
                                objMenu[1].Enabled = oPS.IsInternal;
                                objMenu[2].Enabled = (!oPS.IsInternal);
                                objMenu[3].Enabled = oPS.IsInternal;
                                objMenu[4].Enabled = oPS.IsInternal;
                                objMenu[5].Enabled = true;
                                break;

                            case "FillStyles":
                                // Fill styles use IsEditable in place of IsInternal. Add and
                                // Import are always off for them, the toolbar Copy stays enabled,
                                // and the menu Copy follows IsEditable.
                                oFS = m_oRADApplication.ActiveDocument.FillStyles[nod1.Text];
                                tsAddButton.Enabled = false;
                                tsCopyButton.Enabled = true;
                                tsImportButton.Enabled = false;
                                tsDeleteButton.Enabled = oFS.IsEditable;
                                tsPropertiesButton.Enabled = true;
                                tsPlacePSGraphicsButton.Enabled = false;
                                tsDefinePSGraphicsButton.Enabled = false;

                                objMenu[0].Enabled = false;
                                objMenu[1].Enabled = oFS.IsEditable;
                                objMenu[2].Enabled = false;
                                objMenu[3].Enabled = oFS.IsEditable;
                                objMenu[4].Enabled = oFS.IsEditable;
                                objMenu[5].Enabled = true;
                                break;
                        }
                    }
                }

                // Reached only when every lookup above succeeded.
                UpdatePreview();
            }
            catch
            {
            }

        }

        /// <summary>
        /// After this, most handlers throw on the null application and swallow the exception;
        /// InIdle checks for null explicitly.
        /// </summary>
        private void ClearGlobals()
        {
            //Release everything
            m_oRADApplication = null;
        }

        private void ClearPreview()
        {
        }

        /// <summary>
        /// Update the preview based on the style selected in the tree view
        /// </summary>
        private void UpdatePreview()		
        {
            // The preview is rendered at the picture box's current pixel size, so a resize must
            // call this again, as ResizeLayout does. Nothing here catches exceptions; UpdateForm
            // and most other callers do.
            TreeNode nod1 = LSTreeView.SelectedNode;
            int nPixelsX = 0;
            int nPixelsY = 0;

            nPixelsX = picPreview.Width;
            nPixelsY = picPreview.Height;

            // With nothing selected, the last image stays in place.
            if (nod1 == null)
            {
                //don't have a selection to perform update for.
                return;
            }

            if (nod1.Parent == null)
            {
                // Category nodes and fill styles show an empty preview.
                picPreview.Image = null;
            }
            else
            {
                switch (nod1.Parent.Name)
                {
                    case "LinearStyles":
                    picPreview.Image = 
                                    m_oRADApplication.ActiveDocument.LinearStyles[nod1.Text].GetPreview(nPixelsX, nPixelsY);                           
                        break;
                    case "LinearPatterns":
                        picPreview.Image = 
                                    m_oRADApplication.ActiveDocument.LinearPatterns[nod1.Text].GetPreview(nPixelsX, nPixelsY);
                        break;
                    case "PointStyles":
                         picPreview.Image = 
                                    m_oRADApplication.ActiveDocument.PointStyles[nod1.Text].GetPreview(nPixelsX, nPixelsY);                          
                        break;
                    case "FillStyles":
                        picPreview.Image = null;
                        break;
                }

            }
            picPreview.Refresh();

        }

        // repaint the object in the document window
        private void RepaintDocWindows()
        {
            // Only windows whose Type is RADDocSheetStructWindow are cast to SheetWindow and
            // repainted; other window types are skipped, and any failure stops the loop silently.
            try
            {
                foreach (RADObject obj in m_oRADApplication.ActiveDocument.Windows)
                {
                    if (obj.Type == ObjectType.igSheetWindow)
                    {
                        SheetWindow oDocWin = (SheetWindow)obj;
                        oDocWin.Repaint();
                    }
                }
            }
            catch
            {

            }
        }
        #region -- PlacePSGraphics --
        /// <summary>
        /// Runs the place-graphics managed macro from Spel.dll with the selected point style's
        /// display text as its argument. Failures from the registry lookup or the macro reach the
        /// toolbar handler, which ignores them.
        /// </summary>
        private void PlacePSGraphics(TreeNode nod1)
        {
            //Launch CPlacePointStyleGraphics
            try
            {
                // get the Spel.dll's ProgId - name may have changed
                string sDllIdle = ApplicationPath(m_oRADApplication.ProgID);
                string sFile = "Spel.dll";
                m_oRADApplication.RunManagedMacro(sFile, 
                                            "Valnovex.RAD2D.Components.LSAddin.CPlacePointStyleGraphics", nod1.Text);
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region -- DefinePSGraphics --
        /// <summary>
        /// Starts the define-graphics macro for the selected point style; when it ends,
        /// RunMacroTerminated recognizes its identifier and redraws the preview.
        /// </summary>
        private void DefinePSGraphics(TreeNode nod1)
        {
            //Launch CDefinePointStyle with the argument of which style in the treeview 
            //is currently active
            try
            {
                string sFile = "Spel.dll";
                m_oRADApplication.RunManagedMacro(sFile, "Valnovex.RAD2D.Components.LSAddin.CDefinePointStyle", nod1.Text);
            }
            catch
            {
                throw;
            }
        }

        #endregion

        public LSEditControl()
        {
            InitializeComponent();
        }

 
        public void SetDialogBarControl(object oDBCtl)
        {
            m_oDialgoBarControl = oDBCtl;
        }

        /// <summary>
        /// Setting the application is the control's start-up step: it sets up resources, events and
        /// images, then fills the tree. Assigning it a second time subscribes the events again.
        /// </summary>
        public RAD2D.Application RADApplication
        {	// We're getting a handle from cross-application
            get { return m_oRADApplication; }
            set
            {
                m_oRADApplication = value;
                // Initialize the controller
                UserControl_Initialize();
                // Initialize the treeview
                LoadTVW();                
            }
        }

        /// <summary>
        /// Works only after UserControl_Initialize has created m_oSPRes; before that the call
        /// throws a NullReferenceException.
        /// </summary>
        public string GetResourceString(int iResourceID)
        {
            return m_oSPRes.GetString(iResourceID);
        }

        /// <summary>
        /// Rebuilds the four category nodes from oDoc, or from the active document when none is
        /// given, and keeps the selection across the rebuild. Styles appear as children keyed PS,
        /// LP, LS or FS plus the name, and those held in the document are drawn bold. Any exception
        /// is swallowed, which can leave the tree only partly filled.
        /// </summary>
        public void LoadTVW(Document oDoc = null)
        {
            string sSelectedNode = null;
            bool bPointStyleExpand = true;
            bool bLinearPatternExpand = true;
            bool bLinearStyleExpand = true;
            bool bFillStyleExpand = true;

            Document oDocLocal = null;
            TreeNode nodSelected = null;
            try
            {
                //Save current state -------------------------------
                if (LSTreeView.Nodes.Count > 2)
                {
                    if (LSTreeView.SelectedNode != null)
                    {
                        sSelectedNode = LSTreeView.SelectedNode.Name;
                    }
                    bPointStyleExpand = LSTreeView.Nodes["PointStyles"].IsExpanded;
                    bLinearPatternExpand = LSTreeView.Nodes["LinearPatterns"].IsExpanded;
                    bLinearStyleExpand = LSTreeView.Nodes["LinearStyles"].IsExpanded;
                    bFillStyleExpand = LSTreeView.Nodes["FillStyles"].IsExpanded;
                }

                LSTreeView.Nodes.Clear();
                ClearPreview();
                // This exception goes straight to the catch below and leaves an empty tree.
                if (m_oRADApplication == null)
                {
                    throw new Exception("Must have application");
                }

                //Get the document
                if (oDoc == null)
                {
                    oDocLocal = m_oRADApplication.ActiveDocument;
                }
                else
                {
                    oDocLocal = oDoc;
                }

                // When the host runs as an embedded control with no documents open, the tree stays
                // empty.
                if (m_oRADApplication.RunningAsRADControl == true)
                {
                    if (m_oRADApplication.Documents.Count == 0)
                    {
                        return;
                    }
                }

                //Load the point styles
                TreeNode nod = null;
                // Category nodes use the same string for key and text, so code that reads a
                // parent's Name or Text gets the same category string.
                nod = LSTreeView.Nodes.Add("PointStyles", "PointStyles");
                foreach (PointStyle oPS in oDocLocal.PointStyles)
                {
                    // With resource styles hidden, only styles held in the document are listed;
                    // every category applies the same filter.
                    if ((m_bResourceStylesIncluded == true) ||
                        (oPS.IsInternal == true))
                    {
                        TreeNode nod1 = nod.Nodes.Add("PS" + oPS.StyleName, oPS.StyleName);
                        if (oPS.IsInternal == true)
                        {
                            nod1.NodeFont = m_oTreeViewFontBold;
                        }
                        // Matching on the saved key rather than on the node object lets the
                        // selection survive the rebuild, and also a rename that updated the key
                        // before reloading.
                        if (string.Compare(nod1.Name, sSelectedNode) == 0)
                        {
                            nodSelected = nod1;
                        }
                    }
                }
                if (bPointStyleExpand == false)
                {
                    nod.Collapse();
                }
                nod = null;

                //Load the Linear Patterns
                nod = LSTreeView.Nodes.Add("LinearPatterns", "LinearPatterns");
                foreach (LinearPattern oLN in oDocLocal.LinearPatterns)
                {
                    if ((m_bResourceStylesIncluded == true) ||
                        (oLN.IsInternal == true))
                    {
                        TreeNode nod1 = nod.Nodes.Add("LP" + oLN.StyleName, oLN.StyleName);
                        if (oLN.IsInternal == true)
                        {
                            nod1.NodeFont = m_oTreeViewFontBold;
                        }
                        if (string.Compare(nod1.Name, sSelectedNode) == 0)
                        {
                            nodSelected = nod1;
                        }
                    }
                }
                if (bLinearPatternExpand == false)
                {
                    nod.Collapse();
                }
                nod = null;

                //Load the Linear Styles
                nod = LSTreeView.Nodes.Add("LinearStyles", "LinearStyles");
                foreach (LinearStyle oLS in oDocLocal.LinearStyles)
                {
                    // The host's internal space style is never listed, whatever the filter says.
                    if (string.Compare(oLS.StyleName, "__F_r_e_e_Space") != 0)
                    {
                        // Don't oload the internal RAD Space (load means name may not be valid in tree control)
                        if ((m_bResourceStylesIncluded == true) ||
                            (oLS.IsInternal == true))
                        {
                            TreeNode nod1 = nod.Nodes.Add("LS" + oLS.StyleName, oLS.StyleName);
                            if (oLS.IsInternal == true)
                            {
                                nod1.NodeFont = m_oTreeViewFontBold;
                            }
                            if (string.Compare(nod1.Name, sSelectedNode) == 0)
                            {
                                nodSelected = nod1;
                            }
                        }
                    }
                }
                if (bLinearStyleExpand == false)
                {
                    nod.Collapse();
                }
                nod = null;

                //Load the Fill Styles
                nod = LSTreeView.Nodes.Add("FillStyles", "FillStyles");
                foreach (FillStyle oFS in oDocLocal.FillStyles)
                {
                    if ((m_bResourceStylesIncluded == true) ||
                        (oFS.IsEditable == true))
                    {
                        // Fill styles are keyed by Name rather than StyleName and filtered by
                        // IsEditable.
                        TreeNode nod1 = nod.Nodes.Add("FS" + oFS.Name, oFS.Name);
                        if (oFS.IsEditable == true)
                        {
                            nod1.NodeFont = m_oTreeViewFontBold;
                        }
                        if (string.Compare(nod1.Name, sSelectedNode) == 0)
                        {
                            nodSelected = nod1;
                        }
                    }
                }
                if (bFillStyleExpand == false)
                {
                    nod.Collapse();
                }
 
                // Restore the selected node if it's still in there -------------------------
                if (nodSelected != null)
                {
                    // Restoring the selection raises AfterSelect, which runs UpdateForm.
                    LSTreeView.SelectedNode = nodSelected;
                    nodSelected.EnsureVisible();
                }

                // The sorter is attached only for this Sort and then removed, so nodes inserted
                // later are not reordered automatically. If LSControl_Load has not run yet, the
                // sorter is null and Sort falls back to the tree view's default text order.
                LSTreeView.TreeViewNodeSorter = m_TreeViewNodeSorter;
                LSTreeView.Sort();
                LSTreeView.TreeViewNodeSorter = null;


                oDocLocal = null;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Finds this panel's dialog bar by comparing each bar's Name with the localized editor
        /// caption. Returns null when the application is gone, no bar matches or enumeration
        /// throws. The comparison is case-sensitive, so the name must match the resource string
        /// exactly.
        /// </summary>
        public DialogBar GetLineStyleEditorDialogBar()
        {
            DialogBar oDB = null;
            try
            {
                if (m_oRADApplication != null)
                {
                    string sDBName = MStyleEditUtils.GetResourceString(IDS_STYLE_EDITOR);
                    foreach (DialogBar oTempDB in m_oRADApplication.DialogBars)
                    {
                        if (string.Compare(oTempDB.Name, sDBName) == 0)
                        {
                            oDB = oTempDB;
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return oDB;
        }

        #region "LS Form Events"
        /// <summary>
        /// The toolbar handlers pass the selected node, which may be null, and swallow every
        /// exception thrown by the action.
        /// </summary>
        private void tsPlacePSGraphicsButton_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                PlacePSGraphics(nod1);
            }
            catch
            {              
            }
        }

        private void tsAddButton_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                CommonEditAdd(nod1);
            }
            catch
            {
            }
        }

        private void tsCopyButton_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                CommonEditCopy(nod1);
            }
            catch
            {
            }
        }

        private void tsImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                ImportStyle(nod1);
            }
            catch
            {

            }
        }

        private void tsDefinePSGraphicsButton_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                DefinePSGraphics(nod1);
            }
            catch
            {
            }
        }

        private void tsDeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                CommonEditDelete(nod1);
            }
            catch
            {          
            }
        }

        /// <summary>
        /// CheckOnClick toggles Checked before Click is raised, so Checked already holds the new
        /// state here; the tree is then rebuilt with the new filter.
        /// </summary>
        private void tsResourceIncludedButton_Click(object sender, EventArgs e)
        {
            ToolStripButton tsResourceIncludedButton = (ToolStripButton)sender;
            if (tsResourceIncludedButton.Checked == true)
            {
                m_bResourceStylesIncluded = true;
            }
            else
            {
                m_bResourceStylesIncluded = false;
            }
            LoadTVW();
        }

        /// <summary>
        /// Focus returns to the panel after the modal property dialog closes; exceptions from
        /// DisplayPropertyForm are not caught here.
        /// </summary>
        private void tsPropertiesButton_Click(object sender, EventArgs e)
        {
            DisplayPropertyForm();
            this.Focus();
        }
        #endregion //"LS Form Evnets"

        #region "LS Treeview events"
        /// <summary>
        /// Every selection change, including the one LoadTVW makes when it restores a node,
        /// refreshes the buttons and the preview.
        /// </summary>
        private void LSTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                UpdateForm();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-clicking a style opens the same property dialog as the Properties button; a
        /// category node or no selection does nothing.
        /// </summary>
        private void LSTreeView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                if (nod1 == null)
                {
                    return;
                }
                if (nod1.Parent == null)
                {
                    return;
                }
                switch (nod1.Parent.Name)
                {
                    case "LinearStyles":
                        CommonEditLinearStyleProps(nod1.Text);
                        break;
                    case "LinearPatterns":
                        CommonEditLinearPatternProps(nod1.Text);
                        break;
                    case "PointStyles":
                        CommonEditPointStyleProps(nod1.Text);
                        break;
                    case "FillStyles":
                        CommonEditFillStyleProps(nod1.Text);
                        break;
                }
                this.Focus();

            }
            catch
            {
            }
        }

        /// <summary>
        /// Allows label editing only for style nodes held in the document, and cancels it for
        /// category nodes and resource styles. The check uses the selected node, which
        /// NodeMouseClick sets to the right-clicked one. A failed lookup is written to the console,
        /// and the edit is not cancelled.
        /// </summary>
        private void LSTreeView_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            try
            {
                TreeNode nod1 = LSTreeView.SelectedNode;
                if (nod1.Parent == null)
                {
                    e.CancelEdit = true;
                }
                else
                {
                    switch (nod1.Parent.Name)
                    {
                        case "LinearStyles":
                            if (m_oRADApplication.ActiveDocument.LinearStyles[nod1.Text].IsInternal == false)
                            {
                                e.CancelEdit = true;
                            }
                            break;
                        case "LinearPatterns":
                            if (m_oRADApplication.ActiveDocument.LinearPatterns[nod1.Text].IsInternal == false)
                            {
                                e.CancelEdit = true;
                            }
                            break;
                        case "PointStyles":
                            if (m_oRADApplication.ActiveDocument.PointStyles[nod1.Text].IsInternal == false)
                            {
                                e.CancelEdit = true;
                            }
                            break;
                        case "FillStyles":
                            if (m_oRADApplication.ActiveDocument.FillStyles[nod1.Text].IsEditable == false)
                            {
                                e.CancelEdit = true;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("LSTreeView_BeforeLabelEdit " + ex.Message);
            }

        }

        /// <summary>
        /// Applies a rename: the host style is renamed first, then the node key is changed to the
        /// prefix plus the new label, and the tree is rebuilt. Because LoadTVW reselects by key,
        /// updating the key before reloading keeps the renamed style selected. A null label, which
        /// the tree view passes when editing ends without a change, and an empty label leave
        /// everything as it was.
        /// </summary>
        private void LSTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            String sNewName = e.Label;
            TreeNode nod1 = LSTreeView.SelectedNode;
            try
            {
                if (nod1.Parent == null)
                {
                    e.CancelEdit = true;
                }
                else
                {
                    if ((e.Label == null) || (e.Label.Length == 0))
                    {
                        // do nothing
                    }
                    else
                    {
                        switch (nod1.Parent.Name)
                        {
                            case "LinearStyles":
                                m_oRADApplication.ActiveDocument.LinearStyles[nod1.Text].Rename(e.Label);
                                nod1.Name = "LS" + e.Label;
                                break;
                            case "LinearPatterns":
                                m_oRADApplication.ActiveDocument.LinearPatterns[nod1.Text].Rename(e.Label);
                                nod1.Name = "LP" + e.Label;
                                break;
                            case "PointStyles":
                                m_oRADApplication.ActiveDocument.PointStyles[nod1.Text].Rename(e.Label);
                                nod1.Name = "PS" + e.Label;
                                break;
                            case "FillStyles":
                                // Fill styles are renamed by assigning Name rather than by a
                                // Rename call.
                                m_oRADApplication.ActiveDocument.FillStyles[nod1.Text].Name = e.Label;
                                nod1.Name = "FS" + e.Label;
                                break;
                        }
                        LoadTVW();
                        UpdateForm();
                    }
                }
            }
            catch (Exception ex)
            {
                // When a rename throws, the message goes to the console and the edit is cancelled,
                // so the tree view keeps the old label.
                Console.WriteLine("LSTreeView_AfterLabelEdit " + ex.Message);
                e.CancelEdit = true;
            }

        }
        
        #endregion LS Treeview events

        /// <summary>
        /// Right clicks select the clicked node, so the context menu attached to the control acts
        /// on that node.
        /// </summary>
        private void LSTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            { 
                LSTreeView.SelectedNode = e.Node;
            }
        }
        /// <summary>
        /// Sizes the panel for the host: width goes back to the stored width, height comes from y,
        /// then the tree grows and the preview and its label move down by the height change. Since
        /// Width is first set to m_nFormWidth, the width change is zero unless the control adjusts
        /// the width it is given. For example, a height going from 350 to 450 makes the tree 100
        /// pixels taller and moves the preview down 100.
        /// </summary>
        public void ResizeLayout(ref int x, ref int y)
        {
            this.Width = m_nFormWidth;
            this.Height = y;

            int nWidthIncrease = this.Width - m_nFormWidth;
            int nHeightIncrease = this.Height - m_nFormHeight;

            
            // The new size becomes the baseline for the next resize.
            m_nFormWidth = this.Width;
            m_nFormHeight = this.Height;
            this.LSTreeView.Width = this.LSTreeView.Width + nWidthIncrease;
            this.LSTreeView.Height = this.LSTreeView.Height + nHeightIncrease;
            this.picPreview.Width = this.picPreview.Width + nWidthIncrease;
            this.picPreview.Top = this.picPreview.Top + nHeightIncrease;
            this.lblStyle.Top = this.lblStyle.Top + nHeightIncrease;

            UpdatePreview();
        }

        #region "Context Menu Handler"
        /// <summary>
        /// Menu items are matched by their designer Name; Rename starts label editing, which runs
        /// BeforeLabelEdit and then AfterLabelEdit.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ToolStripItem item = e.ClickedItem;
                if (string.Compare(item.Name, "popupAdd") == 0)
                {
                    TreeNode nod1 = LSTreeView.SelectedNode;
                    CommonEditAdd(nod1);
                }
                else
                {
                    if (string.Compare(item.Name, "popupCopy") == 0)
                    {
                        TreeNode nod1 = LSTreeView.SelectedNode;
                        CommonEditCopy(nod1);
                    }
                    else
                    {
                        if (string.Compare(item.Name, "popupImport") == 0)
                        {
                            TreeNode nod1 = LSTreeView.SelectedNode;
                            ImportStyle(nod1);
                        }
                        else
                        {
                            if (string.Compare(item.Name, "popupDelete") == 0)
                            {
                                TreeNode nod1 = LSTreeView.SelectedNode;
                                CommonEditDelete(nod1);
                            }
                            else
                            {
                                if (string.Compare(item.Name, "popupRename") == 0)
                                {
                                    TreeNode nod1 = LSTreeView.SelectedNode;
                                    nod1.BeginEdit();
                                }
                                else
                                {
                                    if (string.Compare(item.Name, "popupProperties") == 0)
                                    {
                                        TreeNode nod1 = LSTreeView.SelectedNode;
                                        StyleProperties(nod1);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// The modal dialog is disposed by the using block; only OK redraws the preview and
        /// repaints the document windows.
        /// </summary>
        private void CommonEditLinearStyleProps(String sStyleName)
        {
            using (frmLSProps frm2 = new frmLSProps(sStyleName, m_oRADApplication))
            {
                DialogResult result = frm2.ShowDialog();
                if (result == DialogResult.OK)
                {
                    UpdatePreview();
                    RepaintDocWindows();
                }
            }
        }

        private void CommonEditLinearPatternProps(String sStyleName)
        {
            using (frmLPProps frm3 = new frmLPProps(sStyleName, m_oRADApplication))
            {
                DialogResult result = frm3.ShowDialog();
                if (result == DialogResult.OK)
                {
                    UpdatePreview();
                    RepaintDocWindows();
                }
            }
        }

        /// <summary>
        /// Unlike the other property dialogs, the result is ignored and nothing is refreshed here;
        /// the form is disposed explicitly after it closes.
        /// </summary>
        private void CommonEditPointStyleProps(String sStyleName)
        {
            frmPSProps frm4 = new frmPSProps(sStyleName, m_oRADApplication);
            frm4.ShowDialog();
            // don't perform update until info is changed
            frm4.Dispose();
        }

        /// <summary>
        /// Only the preview is redrawn; the document windows are not repainted for fill styles.
        /// </summary>
        private void CommonEditFillStyleProps(String sStyleName)
        {
            using (frmFSProps frm5 = new frmFSProps(sStyleName, m_oRADApplication))
            {
                DialogResult result = frm5.ShowDialog();
                if (result == DialogResult.OK)
                {
                    UpdatePreview();
                }
            }
        }
        /// <summary>
        /// Same dispatch as DisplayPropertyForm, used by the context menu, with all errors
        /// swallowed.
        /// </summary>
        private void StyleProperties(TreeNode nod1)
        {
            try
            {
                if (nod1.Parent != null)
                {
                    switch (nod1.Parent.Name)
                    {
                        case "LinearStyles":
                            CommonEditLinearStyleProps(nod1.Text);
                            break;
                        case "LinearPatterns":
                            CommonEditLinearPatternProps(nod1.Text);
                            break;
                        case "PointStyles":
                            CommonEditPointStyleProps(nod1.Text);
                            break;
                        case "FillStyles":
                            CommonEditFillStyleProps(nod1.Text);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Imports the named style into the active document; fill styles are accepted but do
        /// nothing. Errors are swallowed, and the tree is not reloaded here. A null node throws
        /// before the try, and the callers catch it.
        /// </summary>
        private void ImportStyle(TreeNode nod1)
        {
            if (nod1.Parent == null)
            {
                return;
            }
            string sStyleToImport = nod1.Text;
            Document oDoc = m_oRADApplication.ActiveDocument;
            try
            {
                switch (nod1.Parent.Name)
                {
                    case "FillStyles":
                        //Provided for future use
                        break;
                    case "LinearStyles":
                        oDoc.LinearStyles.Import(sStyleToImport, false);
                        break;
                    case "LinearPatterns":
                        oDoc.LinearPatterns.Import(sStyleToImport, false);
                        break;
                    case "PointStyles":
                        oDoc.PointStyles.Import(sStyleToImport);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates a new style in the category of the selected node. When a style node is selected,
        /// the clicked style serves as the base; when a category node is selected, the none string
        /// does. frmNew supplies the new name, and after creation the new style's property dialog
        /// opens.
        /// </summary>
        private void CommonEditAdd(TreeNode nod1)
        {
            Document oDoc = m_oRADApplication.ActiveDocument;
            string sClickedToken = null;
            string sLocName = null;
            LinearStyle oLS = null;
            LinearPattern oLP = null;
            FillStyle oFS = null;
            string sProposedStyleName = null;
            Circle2d c2d = null;

            if (nod1 == null)
            {
                return;
            }
            // Category node: the none marker means starting from nothing, and the category's text
            // serves as its name, since both are the same string.
            if (nod1.Parent == null)
            {
                sClickedToken = MStyleEditUtils.StringNone;
                sLocName = nod1.Text;
            }
            else
            {
                sClickedToken = nod1.Text;
                sLocName = nod1.Parent.Name;
            }

            frmNew FrmNew = new frmNew();
            Valnovex.RAD2D.Stroke oStroke1 = null;
            Valnovex.RAD2D.Stroke oStroke2 = null;

            try
            {
                // DoModalAdd returns the chosen name through the ref parameter; any result other
                // than OK creates nothing.
                DialogResult oResult = FrmNew.DoModalAdd(RADApplication, sLocName, sClickedToken, ref sProposedStyleName);
                if (oResult == DialogResult.OK)
                {
                    switch (sLocName)
                    {
                        case "LinearStyles":
                            // String equality compares values, so a style whose name equals the
                            // none string is treated as having no base.
                            if (sClickedToken == MStyleEditUtils.StringNone)
                            {
                                oLS = oDoc.LinearStyles.Add(sProposedStyleName, "");
                                oLS.Width = .00035; // just for fun
                            }
                            else
                            {
                                oLS = oDoc.LinearStyles.Add(sProposedStyleName, sClickedToken);
                            }
                            LSTreeView.SelectedNode = LSTreeView.Nodes["LinearStyles"].Nodes["LS" + sProposedStyleName];
                            CommonEditLinearStyleProps(sProposedStyleName);
                            break;
                        case "LinearPatterns":
                            if (sClickedToken == MStyleEditUtils.StringNone)
                            {
                                // A pattern made from nothing gets two strokes of 0.001 and a
                                // first-dash fraction of one half; the Strokes collection is
                                // disposed by the using block and the strokes in the finally
                                // block.
                                oLP = oDoc.LinearPatterns.Add(sProposedStyleName, null);
                                Strokes oStrokes = oLP.Strokes;
                                using (oStrokes)
                                {
                                    oStroke1 = oStrokes.Add(.001);
                                    oStroke2 = oStrokes.Add(.001);
                                }
                                oLP.FractionFirstDash = 0.5; // just for fun too
                                oLP.BreakOnDirectionChange = true;
                            }
                            else
                            {
                                oLP = oDoc.LinearPatterns.Add(sProposedStyleName, sClickedToken);
                            }
                            LSTreeView.SelectedNode = LSTreeView.Nodes["LinearPatterns"].Nodes["LP" + sProposedStyleName];
                            CommonEditLinearPatternProps(sProposedStyleName);
                            break;
                        case "PointStyles":
                            // A point style needs a graphic, so a temporary circle of radius 0.005
                            // at the origin is drawn on the active sheet with calculation off,
                            // used as the style's graphic and deleted again before calculation
                            // resumes. Calculation resumes even if a step throws.
                            m_oRADApplication.ActiveDocument.CalculateOff();
                            try
                            {
                                c2d = m_oRADApplication.ActiveDocument.ActiveSheet.Circles2d.AddByCenterRadius(0, 0, .005);
                                oDoc.PointStyles.Add(sProposedStyleName, c2d);
                                c2d.Delete();
                            }
                            finally
                            {
                                m_oRADApplication.ActiveDocument.CalculateOn();
                            }
                            LSTreeView.SelectedNode = LSTreeView.Nodes["PointStyles"].Nodes["PS" + sProposedStyleName];
                            CommonEditPointStyleProps(sProposedStyleName);
                            break;
                        case "FillStyles":
                            if (sClickedToken == MStyleEditUtils.StringNone)
                            {
                                oFS = oDoc.FillStyles.Add(sProposedStyleName, "");
                                oFS.PatternName = sClickedToken;
                            }
                            else
                            {
                                oFS = oDoc.FillStyles.Add(sProposedStyleName, "");
                                oFS.FillColor = System.Drawing.Color.Black; // just for fun
                            }
                            LSTreeView.SelectedNode = LSTreeView.Nodes["FillStyles"].Nodes["FS" + sProposedStyleName];
                            CommonEditFillStyleProps(sProposedStyleName);
                            break;
                    }
                }
            } 
            catch (Exception)
            { 
            }
            finally
            {
                // dependencies in here
                if (oStroke1 != null)
                {
                    // The strokes are non-null only on the new-pattern path; the form is disposed
                    // on every path.
                    oStroke1.Dispose();
                }
                if (oStroke2 != null)
                {
                    oStroke2.Dispose();
                }
                FrmNew.Dispose();
            }
        }
        /// <summary>
        /// Delete common edit cases
        /// </summary>
        /// <param name="nod1"></param>
        private void CommonEditDelete(TreeNode nod1)
        {
            // nod1 is read before the try, so a null node throws to the caller, whose catch
            // ignores it.
            string sStyleName = nod1.Text;
            try
            {
                if (nod1.Parent != null)
                {
                    switch (nod1.Parent.Name)
                    {
                        case "LinearStyles":
                            LinearStyles oLSs = m_oRADApplication.ActiveDocument.LinearStyles;
                            // A style still in use is kept, and a warning built from its name plus
                            // the localized message is shown; otherwise the style is removed.
                            if (oLSs[sStyleName].IsStyleUsed)
                            {
                                MessageBox.Show(this, (sStyleName + MStyleEditUtils.GetResourceString(IDS_IN_USE_CANT_DELETE)),
                                    MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                oLSs.Remove(sStyleName);
                            }
                            break;
                        case "LinearPatterns":
                            LinearPatterns oLPs = m_oRADApplication.ActiveDocument.LinearPatterns;
                            if (oLPs[sStyleName].IsStyleUsed)
                            {
                                MessageBox.Show(this, (sStyleName + MStyleEditUtils.GetResourceString(IDS_IN_USE_CANT_DELETE)),
                                  MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR),
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                oLPs.Remove(sStyleName);
                            }
                            break;
                        case "PointStyles":
                            PointStyles oPSs = m_oRADApplication.ActiveDocument.PointStyles;
                            if (oPSs[sStyleName].IsStyleUsed)
                            {
                                MessageBox.Show(this, (sStyleName + MStyleEditUtils.GetResourceString(IDS_IN_USE_CANT_DELETE)),
                                  MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR),
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                oPSs.Remove(sStyleName);
                            }
                            break;
                        case "FillStyles":
                            FillStyles oFSs = m_oRADApplication.ActiveDocument.FillStyles;
                            // For fill styles the removal runs first; if the name still resolves
                            // to an editable style afterwards, the in-use message is shown, and
                            // otherwise the name is also removed from the hatch pattern styles.
                            oFSs.Remove(sStyleName);                            
                            FillStyle oFS = oFSs[sStyleName];
                            if ((oFS != null) && (oFS.IsEditable))
                            {
                                MessageBox.Show(this, (sStyleName + MStyleEditUtils.GetResourceString(IDS_IN_USE_CANT_DELETE)),
                                  MStyleEditUtils.GetResourceString(MStyleEditUtils.IDS_STYLE_EDITOR),
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                // delete out of hatched pattern styles anyway
                                HatchPatternStyles oHPStyles = m_oRADApplication.ActiveDocument.HatchPatternStyles;
                                oHPStyles.Remove(sStyleName);
                            }

                            break;
                    }
                    // The rebuild drops the deleted node, and the selection is restored only when
                    // its key still exists, so after a delete nothing is selected and UpdateForm
                    // disables the style actions.
                    LoadTVW();
                    UpdateForm();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles Copy events for List Styles, Line Styles, Fill Styles and Point Styles
        /// </summary>
        /// <param name="nod1"></param>
        private void CommonEditCopy(TreeNode nod1)
        {
            // Copies the selected style under a name that frmNew.DoModalCopy returns, then opens
            // the new style's property dialog. Exceptions are not caught here; the toolbar and
            // menu handlers swallow them.
            Document oDoc = m_oRADApplication.ActiveDocument;
            if (nod1 == null)
            {
                return;
            }
            if (nod1.Parent == null)
            {
                return;
            }
            string sCurrentStyleName = nod1.Text;
            // The parent's Text is the category key, equal to its Name as set in LoadTVW.
            string sDestStyleName = nod1.Parent.Text;

            string sNewStyleName = null;  // fill may with proposed style name

            using (frmNew frm1 = new frmNew(m_oRADApplication))
            {
                DialogResult result = frm1.DoModalCopy(m_oRADApplication, sDestStyleName, sCurrentStyleName, ref sNewStyleName);
                if (result == DialogResult.OK)
                {
                    switch (sDestStyleName)
                    {
                        case "LinearStyles":
                            LinearStyle oLS = oDoc.LinearStyles.Add(sNewStyleName, sCurrentStyleName);
                            // The copy is made by adding a style based on the source and then
                            // calling DisconnectBaseStyle on the result; linear patterns below
                            // follow the same steps.
                            oLS.DisconnectBaseStyle();
                            LSTreeView.SelectedNode = LSTreeView.Nodes["LinearStyles"].Nodes["LS" + sNewStyleName];
                            CommonEditLinearStyleProps(sNewStyleName);
                            break;
                        case "LinearPatterns":
                            LinearPattern oLP = oDoc.LinearPatterns.Add(sNewStyleName, sCurrentStyleName);
                            oLP.DisconnectBaseStyle();
                            LSTreeView.SelectedNode = LSTreeView.Nodes["LinearPatterns"].Nodes["LP" + sNewStyleName];
                            CommonEditLinearPatternProps(sNewStyleName);
                            break;
                        case "PointStyles":
                            // The point style copy reuses the source's Graphic object as the new
                            // style's graphic.
                            object oPSGraphic = m_oRADApplication.ActiveDocument.PointStyles[sCurrentStyleName].Graphic;
                            m_oRADApplication.ActiveDocument.PointStyles.Add(sNewStyleName, oPSGraphic);
                            LSTreeView.SelectedNode = LSTreeView.Nodes["PointStyles"].Nodes["PS" + sNewStyleName];
                            CommonEditPointStyleProps(sNewStyleName);
                            break;
                        case "FillStyles":
                            // Fill styles are created empty and then filled from the source by
                            // MStyleEditUtils.CopyFillStyle.
                            FillStyle oNewFS = oDoc.FillStyles.Add(sNewStyleName, "");
                            MStyleEditUtils.CopyFillStyle(oNewFS, m_oRADApplication.ActiveDocument.FillStyles[sCurrentStyleName]);
                            LSTreeView.SelectedNode = LSTreeView.Nodes["FillStyles"].Nodes["FS" + sNewStyleName];
                            CommonEditFillStyleProps(sNewStyleName);
                            break;
                    }
                }
            }
        }

        #endregion "Context Menu Handler"

        #region "LSControl_Load and Event Handlers"
        /// <summary>
        /// Runs when the control loads. It turns the resource filter on, checks the matching
        /// toolbar button, records the starting size as the resize baseline, and creates the bold
        /// font and the node sorter. LoadTVW and StyleAdded use that font; if the tree is filled
        /// before this runs, NodeFont is null and nodes use the tree's normal font.
        /// </summary>
        private void LSControl_Load(object sender, EventArgs e)
        {
            ToolStripButton button = null;
            // Set up reset vars
            m_lngPreferredLeft = 100;
            m_lngPreferredTop = 100;
            m_bResourceStylesIncluded = true;

            // The string indexer returns null when no item has that name, hence the check.
            button = ((ToolStripButton)this.toolStrip1.Items["tsResourceIncludedButton"]);
            if (button != null)
            {               
                button.Checked = m_bResourceStylesIncluded;
            }

            m_nFormHeight = this.Height;
            m_nFormWidth = this.Width;
            
            //Initialize the treeview sorter
            m_oTreeViewFont = LSTreeView.Font;
            m_oTreeViewFontBold = new Font(m_oTreeViewFont, FontStyle.Bold);
            m_TreeViewNodeSorter = new LSTreeviewSorter();

            UpdateForm();
        }
        
        /// <summary>
        /// Ignores sizes below 2500 in either dimension without moving the baseline, so the next
        /// accepted resize applies the whole change. Otherwise the tree grows by the difference
        /// from the stored size: a width going from 2800 to 3000 widens it by 200. Unlike
        /// ResizeLayout, this does not move the preview.
        /// </summary>
        private void LSEditControl_Resize(object sender, EventArgs e)
        {
            const int MIN_USER_CONTROL_HEIGHT = 2500;
            const int MIN_USER_CONTROL_WIDTH = 2500;
            if (this.Height < MIN_USER_CONTROL_HEIGHT)
            {
                return;
            }
            if (this.Width < MIN_USER_CONTROL_WIDTH)
            {
                return;
            }

            int nWidthIncrease = this.Width - m_nFormWidth;
            int nHeightIncrease = this.Height - m_nFormHeight;

            m_nFormWidth = this.Width;
            m_nFormHeight = this.Height;
            this.LSTreeView.Width = this.LSTreeView.Width + nWidthIncrease;
            this.LSTreeView.Height = this.LSTreeView.Height + nHeightIncrease;
        }
        
        #endregion //-- LSControl_Load() --

        /// <summary>
        /// Called by the Properties button: opens the property dialog for the selected style node
        /// and ignores category nodes and no selection. Unlike StyleProperties, it catches nothing.
        /// </summary>
        private void DisplayPropertyForm()
        {
             TreeNode nod1 = LSTreeView.SelectedNode;
             if (nod1 == null)
             {
                 return;
             }
             if (nod1.Parent == null)
             {
                 return;
             }
             switch (nod1.Parent.Name)
             {
                 case "LinearStyles":
                     CommonEditLinearStyleProps(nod1.Text);
                     break;
                 case "LinearPatterns":
                     CommonEditLinearPatternProps(nod1.Text);
                     break;
                 case "PointStyles":
                     CommonEditPointStyleProps(nod1.Text);
                     break;
                 case "FillStyles":
                     CommonEditFillStyleProps(nod1.Text);
                    break;
             }
        }

    }
}
