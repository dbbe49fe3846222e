/*
 * Runs a save-as or save-copy-as command hosted by the igCommand1 control: its Initialize event
 * drives the whole save and its Terminate event tidies up afterwards. Initialization reads options
 * and the offered formats from the registry, optionally loads a plug-in that can inspect the
 * document and veto the save, then loops on the standard save dialog until the user picks an
 * acceptable name or cancels. The chosen filter index is mapped through two parallel collections
 * to a save mode and an extension. The document is then written with SaveCopyAs, SaveAsEx or
 * MSaveAs.SaveForeignAttachments. A floating dialog bar shows status during the save and is
 * deleted by a shared cleanup that runs both on success and in the catch block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SessionManager;
namespace Valnovex.RAD2D.Components.SaveAs
{
	/// <summary>
	/// The form exists to host igCommand1. Its fields hold the state for one run of the command,
	/// and the statics on MSaveAs are shared with that module.
	/// </summary>
	public class FSaveAs : System.Windows.Forms.Form
    {
		#region Member Variables
		/// <summary>
		/// True when the registry Behavior value is ORIGINAL in any case; then every non-native
		/// format goes straight through SaveAsEx and the smart-frame check is skipped.
		/// </summary>
		private bool m_bBehaviorIsOriginal;
		/// <summary>
		/// Version string from OldVersionString; passed to SaveCopyAs when the old-version filter
		/// is chosen, and shown in the same-file warning.
		/// </summary>
		private string m_strOldVersionString;
		private string m_strHelpFile;
		private int m_lHelpContext;
		/// <summary>
		/// Label from OldVersion, placed after the product name in the old-version filter entry.
		/// </summary>
		private string m_strOldVersion;
		/// <summary>
		/// Set only when WantsSaveAsPreviousVersion is the string "1"; only then is the old-version
		/// filter entry offered.
		/// </summary>
		private bool m_bWantsSaveAsPrevious;
		/// <summary>
		/// Set only when ShowDocumentInFileTypes is "1"; for a native document it adds the
		/// document's own format to the filter list.
		/// </summary>
		private bool m_bShowDocExtInFileTypes;
		/// <summary>
		/// Starts true and is replaced by the plug-in's DisplayMessageOnSaveFailure answer; when
		/// false, a vetoed save ends without a message.
		/// </summary>
		private bool m_bDisplayErrors = true;
		/// <summary>
		/// Forced true at the start of each run, then overwritten by ShowSaveAsStatus when that
		/// value exists; when false no status dialog bar is created.
		/// </summary>
		private bool m_bShowSaveAsStatus;
		/// <summary>
		/// When DefaultType is present, it replaces the document extension as the dialog's default
		/// extension.
		/// </summary>
		private string m_strDefaultType;		
		/// <summary>
		/// Maps each complete filter entry, used as the key, to an extension tag. The keys, in the
		/// order they were added, become the dialog filter, and adding a key twice makes Add throw.
		/// </summary>
		private Dictionary<string, string> m_colFileExtensionsForDisplay;
		/// <summary>
		/// Format labels kept in step with m_colFileExtensionsForDisplay: entry N here belongs to
		/// filter index N+1, and that is how the chosen index is turned back into a format.
		/// </summary>
		private ArrayList m_colFileExtensions;
		/// <summary>
		/// Plug-in locator from SaveAsInterfaceProgID in the form "assembly,type name"; null means
		/// no plug-in is loaded.
		/// </summary>
		private string m_strProgID;
		/// <summary>
		/// Optional plug-in that is called before and after the save and is asked, through
		/// PreprocessFile, whether to continue.
		/// </summary>
		private Valnovex.RAD2D.Components.RadNetSaveAsInf.CSaveAsInf m_objSaveAsInf;
		/// <summary>
		/// Save mode passed to the plug-in and to SaveAsEx; it starts at igSaveNothing and is
		/// chosen from the filter after the dialog closes.
		/// </summary>
		private SaveAsFilterType m_enuSaveToMode;
		/// <summary>
		/// Floating bar created on the first accepted dialog pass; it is hidden on retries and
		/// failures and deleted in cleanup.
		/// </summary>
		private DialogBar m_objDialogBar;
		/// <summary>
		/// Window that was active when PreprocessFile last reached the plug-in;
		/// igCommand1_Deactivate reactivates it and then disposes it.
		/// </summary>
		private SheetWindow m_objOrigWindow;
		/// <summary>
		/// Logging state read once at construction; every method checks this flag instead of asking
		/// the logger again.
		/// </summary>
		private bool m_bIsLogging;
        /// <summary>
        /// String resources for titles, messages and filter entries; created in
        /// igCommand1_Initialize and disposed in igCommand1_Terminate.
        /// </summary>
        private Valnovex.RAD2D.Components.SPResource.SPRes objResource;
		#endregion 
		#region API

        /// <summary>
        /// Used after the modal save dialog closes to bring the main application window back to the
        /// front.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int BringWindowToTop(IntPtr hwnd);
        [DllImport("ole32.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int CLSIDFromProgID([MarshalAs(UnmanagedType.LPWStr)]string lpszProgID, out Guid pclsid);

		#endregion 
		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Reads the logging flag once before the designer code runs; all handlers rely on this
		/// cached value.
		/// </summary>
		public FSaveAs():base()
		{
			//This call is required by the Component Designer.
			this.m_bIsLogging = Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging();

			InitializeComponent();
			this.FormClosing += new FormClosingEventHandler(FSaveAs_FormClosing);
		}
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on explicit disposal; during finalization
			// only the base class cleans up.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//NOTE: The following procedure is required by the Component Designer
		//It can be modified using the Component Designer.  
		//Do not modify it using the code editor.
		private System.Windows.Forms.SaveFileDialog SaveDlg;
		private System.Windows.Forms.OpenFileDialog OpenDlg;
		internal Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
		/// <summary>
		/// Creates the dialogs and the igCommand1 control, restores the control's saved state from
		/// the form's resources, and wires its Initialize and Terminate events, which start and
		/// finish the command.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSaveAs));
			this.SaveDlg = new System.Windows.Forms.SaveFileDialog();
			this.OpenDlg = new System.Windows.Forms.OpenFileDialog();
			this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
			((System.ComponentModel.ISupportInitialize)this.igCommand1).BeginInit();
			this.SuspendLayout();
			//
			//OpenDlg
			//
			this.OpenDlg.FileName = "openFileDialog1";
			//
			//igCommand1
			//
			this.igCommand1.Enabled = true;
			this.igCommand1.Location = new System.Drawing.Point(41, 71);
			this.igCommand1.Name = "igCommand1";
			this.igCommand1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand1.OcxState")));
			this.igCommand1.Size = new System.Drawing.Size(28, 28);
			this.igCommand1.TabIndex = 0;
			this.igCommand1.Terminate += new System.EventHandler(this.igCommand1_Terminate);
			this.igCommand1.Initialize += new System.EventHandler(this.igCommand1_Initialize);
			//
			//FSaveAs
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Controls.Add(this.igCommand1);
			this.Name = "FSaveAs";
			((System.ComponentModel.ISupportInitialize)this.igCommand1).EndInit();
			this.ResumeLayout(false);
		}
		#endregion 
        ~FSaveAs()
        {
            this.FormClosing+=new FormClosingEventHandler(FSaveAs_FormClosing);
        }

        /// <summary>
        /// On a user close, the close is cancelled so the form stays alive. The application is made
        /// interactive again and the command is marked done, which ends the command. Other close
        /// reasons pass through untouched.
        /// </summary>
        private void FSaveAs_FormClosing(object eventSender, System.Windows.Forms.FormClosingEventArgs eventArgs)
        {
            if (this.m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("FSaveAs.FSaveAs_FormClosing", this, 2);
                Logger.m_log.LogParameter("In", eventSender.ToString().ToCharArray());
                Logger.m_log.LogParameter("In", eventArgs.ToString().ToCharArray());
            }
            try
            {
                switch (eventArgs.CloseReason)
                {                    
                    case CloseReason.UserClosing:
                        this.igCommand1.Application.RADApplication.Interactive = true;
                        this.igCommand1.Done = true;
                        eventArgs.Cancel = true;
                        break;
                    default:
                        break;
                }
            }
            catch (Exception x)
            {                
                Logger.HandleRADError(x, "Error in FSaveAs.FSaveAs_FormClosing method");
            }
            
            if (m_bIsLogging) Logger.m_log.LogFunctionEnd("FSaveAs.FSaveAs_FormClosing") ;
        }
        /// <summary>
        /// Returns focus to the window stored by PreprocessFile and then disposes that reference.
        /// If no plug-in ever ran, the field is null and nothing happens.
        /// </summary>
        private void igCommand1_Deactivate(object eventSender, EventArgs eventArgs)
        {
            if (this.m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("FSaveAs.igCommand1_Deactivate", this, 2);
                Logger.m_log.LogParameter("In", eventSender.ToString().ToCharArray());
                Logger.m_log.LogParameter("In", eventArgs.ToString().ToCharArray());
            }

            try { 
            //If the dialog box is not cancelled, Activate the previous active window
            if (!(m_objOrigWindow == null)) {
                m_objOrigWindow.Activate();
                 
                ((IDisposable)m_objOrigWindow).Dispose();  
            } } catch (Exception x)
            {
                Logger.HandleRADError(x, "Error in FSaveAs.igCommand1_Deactivate method");
            }
            
            if (this.m_bIsLogging) Logger.m_log.LogFunctionEnd("FSaveAs.igCommand1_Deactivate");
        }
		/// <summary>
		/// Main body of the command. The order is: pick the mode, settle whether the document is
		/// native, read the registry, load the plug-in, set up the dialog, loop until an acceptable
		/// name is chosen, map the filter to a save call, then clean up. Each plug-in call can veto
		/// a save through PreprocessFile.
		/// </summary>
		private void igCommand1_Initialize(System.Object sender, System.EventArgs e)
        {
            if (this.m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("FSaveAs.igCommand1_Initialize", this, 2);
                Logger.m_log.LogParameter("In", sender.ToString().ToCharArray());
                Logger.m_log.LogParameter("In", e.ToString().ToCharArray());
            }
			bool bWantsDialogBar = false;
			string strFilters = null;
			string sName = null;
			string strArgum = null;
			MSaveAs.igSaveMode enuSaveMode;
			string strExt = null;
			int lLastSlash = 0;
			int lTotLength = 0;
			bool bSessionFile = false;
			string strProductName = null;			    
			double dWidth;
			double dHeight;
            int lDefaultSelected = 0;
            bool bSaveToNative = false;
            DialogBars oDialogs = null;
            // Created fresh on every run and disposed again in igCommand1_Terminate.
            objResource = new Valnovex.RAD2D.Components.SPResource.SPRes();
            try
            {
                //Get the save mode
                m_enuSaveToMode = SaveAsFilterType.igSaveNothing;
                // The collections must exist before GetSavedRegistryValues runs, because it fills
                // them.
                m_colFileExtensionsForDisplay = new Dictionary<string, string>();
                m_colFileExtensions = new ArrayList();
                // The shared MSaveAs list is recreated on every run and cleared again in cleanup.
                MSaveAs.m_strBrotherApps = new ArrayList();
                //TR# 97143 SAVECOPYAS is a Wireframe style command line argument
                //that was decided to be unavailable in 2D. Wireframe no longer throws an exception 
                //when calling CmdLineArgs so this code is needed where a null string was being 
                //previously returned.
                strArgum = igCommand1.CmdLineArgs;
                // SAVECOPYAS, in any case, selects save-copy-as; any other argument, or none at
                // all, means save-as.
                if (strArgum != null)
                {
                    if (strArgum.ToUpper() == "SAVECOPYAS")
                    {
                        enuSaveMode = MSaveAs.igSaveMode.igSaveCopyAs;
                    }
                    else
                    {
                        enuSaveMode = MSaveAs.igSaveMode.igSaveAs;
                    }
                }
                else
                {
                    enuSaveMode = MSaveAs.igSaveMode.igSaveAs;
                }

                //Set the referenced objects
                MSaveAs.m_objRADApp = igCommand1.Application.RADApplication;

                // Set SPres' directories.
                string AppPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                // The resource path is the application base folder joined with this assembly's
                // name, and SPCompName is set to SaveAs_.
                string ExeLocation = Assembly.GetExecutingAssembly().GetName().Name;
                objResource.AppPath = AppPath + ExeLocation;
                objResource.SPCompName = "SaveAs_";

                // The product name is the ProgID up to its first dot, so "App.Application" gives
                // "App". A ProgID with no dot makes Substring throw, and the outer catch then ends
                // the command.
                strProductName = MSaveAs.m_objRADApp.ProgID.Substring(0, (MSaveAs.m_objRADApp.ProgID.IndexOf(".")));
                // These defaults may be overwritten by GetSavedRegistryValues. m_bNative is
                // settled next, before the registry read, because the filter list built there
                // depends on it.
                m_bShowSaveAsStatus = true;
                MSaveAs.m_bNative = true;

                sName = MSaveAs.m_objRADApp.ActiveDocument.Name;
                // A name without a dot is a new, unsaved document and counts as native. Otherwise
                // the last four characters decide: for this product prefix only .SHA and .SYM
                // count as native.
                if (strProductName.ToUpper() == "SHAPE2DSERVER")
                {
                    if (sName.IndexOf(".") + 1 > 0)
                    {
                        if ((sName.Substring((sName.Length - 4)).ToUpper() == ".SHA") || (sName.Substring((sName.Length - 4)).ToUpper() == ".SYM"))
                        {
                            MSaveAs.m_bNative = true;
                        }
                        else
                        {
                            MSaveAs.m_bNative = false;
                        }
                    }
                    else
                    {
                        MSaveAs.m_bNative = true;	// NewDoc
                    }
                }
                else if (strProductName.ToUpper() == "SMARTSKETCH")
                {
                    if (sName.IndexOf(".") + 1 > 0)
                    {
                        if ((sName.Substring((sName.Length - 4)).ToUpper() == ".IGR") || (sName.Substring((sName.Length - 4)).ToUpper() == ".SYM"))
                        {
                            MSaveAs.m_bNative = true;
                        }
                        else
                        {
                            MSaveAs.m_bNative = false;
                        }
                    }
                    else
                    {
                        MSaveAs.m_bNative = true;  // NewDoc
                    }
                }
                // Needs m_objRADApp, m_bNative and the empty collections set above. If a key is
                // missing, it logs the error and stops early, and whatever it has read so far
                // stays in place.
                GetSavedRegistryValues();

                //Creates SaveAsInterface

                if (!(m_strProgID == null))
                {
                    string[] strCLSID = (m_strProgID.Split(','));
                    strCLSID[0] = strCLSID[0] + ".dll";
                    Assembly oAssembly = Assembly.LoadFrom(strCLSID[0]);
                    Type oType = oAssembly.GetType(strCLSID[1]);
                    m_objSaveAsInf = (Valnovex.RAD2D.Components.RadNetSaveAsInf.CSaveAsInf)Activator.CreateInstance(oType);
                    if (!(m_objSaveAsInf == null))
                    {
                        // The plug-in first decides whether failures are reported, then sees the
                        // document once before any dialog opens. The BeforeSaveAs call here pairs
                        // with AfterSaveAs in igCommand1_Terminate.
                        m_bDisplayErrors = m_objSaveAsInf.DisplayMessageOnSaveFailure();                        
                        m_objSaveAsInf.PreprocessFileToSave(MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument);
                        m_objSaveAsInf.BeforeSaveAs();

                    }
                }
                // A session file is one whose full path, compared in upper case, contains the
                // product name followed by a resource string, or one that ends in .SYM. Such
                // documents get a reduced filter list and may not be saved with the document
                // extension.
                if ((MSaveAs.m_objRADApp.ActiveDocument.FullName.ToUpper().IndexOf(strProductName.ToUpper() + objResource.GetString(1023)) + 1) > 0)
                {
                    bSessionFile = true;

                }
                else if (MSaveAs.m_objRADApp.ActiveDocument.FullName.Substring((MSaveAs.m_objRADApp.ActiveDocument.FullName.Length - 4)).ToUpper() == ".SYM")
                {
                    bSessionFile = true;
                }
                else
                {
                    bSessionFile = false;
                }
                // The dialog title differs between save-as and save-copy-as.
                if (enuSaveMode == MSaveAs.igSaveMode.igSaveAs)
                {
                    SaveDlg.Title = objResource.GetString(1005);
                }
                else
                {
                    SaveDlg.Title = objResource.GetString(1008);
                }

                //Set intial directory
                if (MSaveAs.m_objRADApp.ActiveDocument.FullName.IndexOf(".") + 1 <= 0)
                {
                    string initialDirectory = CSessionManager.FileOpenLastDirectory;
                    if (initialDirectory.Length != 0)
                    {
                        SaveDlg.InitialDirectory = initialDirectory;
                    }
                    if (initialDirectory == null || initialDirectory.Length == 0)
                    {
                        initialDirectory = MSaveAs.m_objRADApp.FLocDocuments;
                        if (initialDirectory.Length != 0)
                        {
                            SaveDlg.InitialDirectory = initialDirectory;
                        }
                    }
                    if (initialDirectory == null || initialDirectory.Length == 0)
                    {
                        initialDirectory = CRegistryUtilities.GetDrawingsPathFromRegistry(MSaveAs.m_objRADApp.ProgID);
                        if (initialDirectory.Length != 0)
                        {
                            SaveDlg.InitialDirectory = initialDirectory;
                        }
                    }
                }
                else
                { //Not a new doc
                    // Finds the folder by walking from backslash to backslash. For C:\Dwg\Plan.igr
                    // the first pass finds position 3 and leaves Dwg\Plan.igr; the second adds 4,
                    // for a total of 7, and leaves Plan.igr. The folder is therefore the first 7
                    // characters, C:\Dwg\.
                    sName = MSaveAs.m_objRADApp.ActiveDocument.FullName;
                    lTotLength = 0;
                    while (sName.IndexOf("\\") + 1 > 0)
                    {
                        lLastSlash = sName.IndexOf("\\") + 1;
                        lTotLength = lTotLength + lLastSlash;
                        sName = sName.Substring((sName.Length) - (sName.Length - lLastSlash));
                    }
                    SaveDlg.InitialDirectory = MSaveAs.m_objRADApp.ActiveDocument.FullName.Substring(0, (lTotLength));
                }
                //Set default extension
                if (m_strDefaultType == null)
                {
                    // Without a DefaultType value, the document extension read from the registry
                    // becomes the default extension.
                    SaveDlg.DefaultExt = MSaveAs.m_strDocExtension;
                }
                else
                {
                    SaveDlg.DefaultExt = m_strDefaultType;
                }
                // Restores the filter the user picked last time; it is assigned again after the
                // filter string is set below.
                SaveDlg.FilterIndex = CSessionManager.FileSaveFilterIndex;
                //Get Default file name
                sName = MSaveAs.m_objRADApp.ActiveDocument.Name;
                // Drops the last four characters when the name has a dot, so Plan.igr becomes Plan
                // and the dialog offers the bare name.
                if (sName.IndexOf(".") + 1 > 0)
                {
                    sName = sName.Substring(0, (sName.Length - 4));
                }
                SaveDlg.FileName = sName;
                //Build Filter String
                if (bSessionFile)
                {
                    // Session files get one product filter, plus the old-version entry at filter
                    // index 2 when it is wanted and the document is a .SYM or session file.
                    strFilters = strProductName + objResource.GetString(1013);
                    if (m_bWantsSaveAsPrevious)
                    {
                        sName = MSaveAs.m_objRADApp.ActiveDocument.FullName;
                        if (sName.IndexOf(".") + 1 > 0)
                        {
                            if (sName.Substring((sName.Length - 4)).ToUpper() == ".SYM" || MSaveAs.m_objRADApp.ActiveDocument.FullName.ToUpper().IndexOf(strProductName.ToUpper() + objResource.GetString(1023)) + 1 > 0)
                            {
                                strFilters = strFilters + "|" + strProductName + " " + m_strOldVersion + objResource.GetString(1011);
                            }
                        }
                    }
                }
                else
                {
                    // The old-version entry, when added, comes right after the registry formats,
                    // so its 1-based filter index is their count plus one; three formats put it at
                    // index 4. When the entry isn't added, no filter has this index, so the native
                    // old-version branch can't be picked.
                    lDefaultSelected = m_colFileExtensionsForDisplay.Count + 1;
                    bool bFirstTime = true;
                    // Each key is used whole as a filter entry. SaveFileDialog.Filter needs
                    // description and pattern pairs separated by '|', so each key must already
                    // hold both.
                    foreach (string s in m_colFileExtensionsForDisplay.Keys)
                    {
                        if (bFirstTime)
                        {
                            strFilters = s;
                            bFirstTime = false;
                        }
                        else
                        {
                            strFilters = (strFilters + "|" + s);
                        }
                    }
                    // The old-version entry is offered only for native documents.
                    if (m_bWantsSaveAsPrevious & MSaveAs.m_bNative)
                    {
                        strFilters = strFilters + "|" + strProductName + " " + m_strOldVersion + objResource.GetString(1007) + MSaveAs.m_strDocExtension + objResource.GetString(1015) + MSaveAs.m_strDocExtension;
                    }
                }
                //Add Filter
                SaveDlg.Filter = strFilters;
                SaveDlg.FilterIndex = CSessionManager.FileSaveFilterIndex;
                //Run SaveAsDlg
                // While again if not Cancel
                while (true)
                {
                    // Loops until a usable name is chosen. Input errors and an old-version save
                    // over the open file show a message and reopen the dialog; Cancel goes to the
                    // cleanup, which marks the command done.
                    if (SaveDlg.ShowDialog() == DialogResult.Cancel)
                    {
                        goto PreprocessingdoneSaveAs;
                    }
                    // Brings the main window back on top after the modal dialog closes.
                    BringWindowToTop((IntPtr)MSaveAs.m_objRADApp.HWnd);
                    //Check for input errors
                    if (!bSessionFile && (SaveDlg.FileName.Substring((SaveDlg.FileName.Length - 4)).ToUpper() == ".SYM"))
                    {
                        // A .SYM name is refused for an ordinary document. The name is cut before
                        // its last dot, so C:\Dwg\Plan.sym becomes C:\Dwg\Plan, and the loop
                        // reopens the dialog.
                        SaveDlg.FileName = SaveDlg.FileName.Substring(0, SaveDlg.FileName.LastIndexOf(".") + 1 - 1);
                        MessageBox.Show(strProductName + objResource.GetString(1014), objResource.GetString(1005), MessageBoxButtons.OK);
                    }
                    else if (bSessionFile && (SaveDlg.FileName.Substring((SaveDlg.FileName.Length - 4)).ToUpper() == MSaveAs.m_strDocExtension.ToUpper()))
                    {
                        //TR#69870
                        SaveDlg.FileName = SaveDlg.FileName.Substring(0, SaveDlg.FileName.LastIndexOf(".") + 1 - 1);
                        // The name was cut before its last dot, as in the .SYM case above,
                        // because a session document may not take the document extension; after
                        // the message the dialog reopens.
                        MessageBox.Show(objResource.GetString(1012), objResource.GetString(1005), MessageBoxButtons.OK);
                    }
                    else
                    {
                        if (enuSaveMode == MSaveAs.igSaveMode.igSaveAs)
                        {
                            strExt = null;
                            // The filter index is 1-based. This range check keeps an index past
                            // the registry formats, such as the old-version entry, from reading
                            // beyond m_colFileExtensions.
                            if (SaveDlg.FilterIndex > 0 && SaveDlg.FilterIndex <= m_colFileExtensions.Count)
                            {
                                strExt = (string)m_colFileExtensions[SaveDlg.FilterIndex - 1];
                            }
                            // PDF is recognised but not written: the user is told, and control
                            // jumps to the cleanup, skipping any save.
                            if (strExt != null && strExt.ToUpper() == "PDF")
                            {
                                m_enuSaveToMode = SaveAsFilterType.igSaveToPDF;
                                MessageBox.Show("Saving to .pdf not yet implemented", "Error", MessageBoxButtons.OK);
                                goto PreprocessingdoneSaveAs;
                            }
                        }
                        //If No Dialog bar, then install one
                        if (MSaveAs.m_objDialogBarControl == null && m_bShowSaveAsStatus)
                        {
                            // The status bar is installed once per run, on the first accepted
                            // pass, and only when ShowSaveAsStatus allows it. On later passes the
                            // existing bar is simply shown again.
                            try
                            {
                                oDialogs = MSaveAs.m_objRADApp.DialogBars;
                                dWidth = 250;
                                dHeight = 250;
                                int lDockingCode = 2;
                                int lControlDispId = 14;

                                if (!(oDialogs == null))
                                {
                                    bWantsDialogBar = true;
                                    // Creates a floating, undocked bar of 250 by 250 with the
                                    // product help file attached.
                                    m_objDialogBar = oDialogs.Add(objResource.GetString(1005), DockingFlagsConstants.igNotDockable, DockingLocationConstants.igFloat, DialogBarStyleConstants.igDialogBarStyleFloating, (int)dWidth, (int)dHeight, CRegistryUtilities.GetHelpFileNameFromRegistry(MSaveAs.m_objRADApp.ProgID), 0);
                                    if (!(m_objDialogBar == null))
                                    {
                                        if (bWantsDialogBar)
                                        {
                                            string strAppDir = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                                            // Loads the status control from RadNetStatusDlgBar.dll
                                            // in the application folder, attaches it to the
                                            // application and shows the first status text.
                                            MSaveAs.m_objDialogBarControl = m_objDialogBar.Controls.AddManaged(strAppDir + "RadNetStatusDlgBar.dll", "Valnovex.RAD2D.Components.RadNetStatusDlgBar.CStatusDlgBar", (short)lControlDispId, (short)lDockingCode);
                                            if (!(MSaveAs.m_objDialogBarControl == null))
                                            {
                                                if (bWantsDialogBar)
                                                {
                                                    MSaveAs.m_objDialogBarControl.ControlDispatch.AttachApplication(ref MSaveAs.m_objRADApp);
                                                    if (bWantsDialogBar)
                                                    {
                                                        MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1026));
                                                    }
                                                }
                                            }
                                            // The bar is shown even when the status control could
                                            // not be loaded.
                                            m_objDialogBar.Visible = true;
                                        }
                                    }
                                }
                            }
                            catch (Exception x)
                            {
                                // A failed install is only logged; the save still goes ahead,
                                // without status text.
                                Logger.HandleRADError(x, "Error in FSaveAs.Command1_initialize.Failed to instal the dialogbar.");
                            }
                        }
                        else if (!(m_objDialogBar == null))
                        {
                            m_objDialogBar.Visible = true;
                        }
                        // Native old-version save: the filter index equals lDefaultSelected, or it
                        // is index 2 for a session file.
                        bSaveToNative = (SaveDlg.FilterIndex == lDefaultSelected) || ((SaveDlg.FilterIndex == 2) && bSessionFile);
                        if (bSaveToNative)
                        {
                            m_enuSaveToMode = SaveAsFilterType.igSaveToNative;
                            // Writing the old version over the open document's own path, compared
                            // ignoring case, is refused. The bar is hidden and the dialog reopens.
                            // Save-copy-as mode skips this check.
                            if ((enuSaveMode == MSaveAs.igSaveMode.igSaveAs) && (SaveDlg.FileName.ToUpper() == MSaveAs.m_objRADApp.ActiveDocument.FullName.ToUpper()))
                            {
                                System.Windows.Forms.MessageBox.Show(MSaveAs.m_objRADApp.ActiveDocument.FullName + objResource.GetString(1010) + m_strOldVersionString + objResource.GetString(1016), objResource.GetString(1005), System.Windows.Forms.MessageBoxButtons.OK);
                                if (!(m_objDialogBar == null))
                                {
                                    m_objDialogBar.Visible = false;
                                }
                                continue;
                            }
                        }
                        // Any other accepted choice leaves the loop.
                        break;
                    }
                }
                // An old-version save writes a copy tagged with m_strOldVersionString, after the
                // plug-in agrees.
                if (bSaveToNative)
                {
                    if (PreprocessFile(MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                    {
                        if (!(MSaveAs.m_objDialogBarControl == null))
                        {
                            MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1017) + SaveDlg.FileName);
                        }
                        MSaveAs.m_objRADApp.ActiveDocument.SaveCopyAs(SaveDlg.FileName, m_strOldVersionString, true);
                    }
                    else if (m_bDisplayErrors)
                    {
                        // A plug-in veto shows a failure message only when the plug-in asked for
                        // messages; otherwise the command ends quietly through the cleanup.
                        System.Windows.Forms.MessageBox.Show(objResource.GetString(1015) + " " + SaveDlg.FileName, strProductName + " " + objResource.GetString(1018), System.Windows.Forms.MessageBoxButtons.OK);
                        if (!(m_objDialogBar == null))
                        {
                            m_objDialogBar.Visible = false;
                        }
                    }
                }
                else if (enuSaveMode == MSaveAs.igSaveMode.igSaveAs)
                {
                    // Remembers the chosen filter for the next run.
                    CSessionManager.FileSaveFilterIndex = SaveDlg.FilterIndex;
                    if (bSessionFile)
                    {
                        strExt = MSaveAs.m_strDocExtension.Substring((MSaveAs.m_strDocExtension.Length - 3));
                    }
                    else
                    {
                        strExt = (string)m_colFileExtensions[(SaveDlg.FilterIndex - 1)];
                    }
                    // Maps the upper-cased format label to a save mode and a three-letter
                    // extension. DWG and DXF 2000 use igSaveToNative. Any label not listed, such
                    // as the document's own, gives igSaveNothing and leaves strExt unchanged.
                    switch (strExt.ToUpper())
                    {
                        case "MICROSTATION V7":
                            m_enuSaveToMode = SaveAsFilterType.igSaveAsV7DGN;
                            strExt = "DGN";
                            break;
                        case "MICROSTATION V8":
                            m_enuSaveToMode = SaveAsFilterType.igSaveAsV8DGN;
                            strExt = "DGN";
                            break;
                        case "DWG 2010":
                            m_enuSaveToMode = SaveAsFilterType.igSaveToAutocadR16;
                            strExt = "DWG";
                            break;
                        case "DXF 2010":
                            m_enuSaveToMode = SaveAsFilterType.igSaveToAutocadR16;
                            strExt = "DXF";
                            break;
                        case "DWG 2007":
                            m_enuSaveToMode = SaveAsFilterType.igSaveToAutocadR15;
                            strExt = "DWG";
                            break;
                        case "DXF 2007":
                            m_enuSaveToMode = SaveAsFilterType.igSaveToAutocadR15;
                            strExt = "DXF";
                            break;
                        case "DWG 2004":
                            m_enuSaveToMode = SaveAsFilterType.igSaveToAutocadR14;
                            strExt = "DWG";
                            break;
                        case "DXF 2004":
                            m_enuSaveToMode = SaveAsFilterType.igSaveToAutocadR14;
                            strExt = "DXF";
                            break;
                        case "DWG 2000":
                            m_enuSaveToMode = SaveAsFilterType.igSaveToNative;
                            strExt = "DWG";
                            break;
                        case "DXF 2000":
                            m_enuSaveToMode = SaveAsFilterType.igSaveToNative;
                            strExt = "DXF";
                            break;
                        case "SYM":
                            m_enuSaveToMode = SaveAsFilterType.igSaveAsSymbol;
                            break;
                        default:
                            m_enuSaveToMode = SaveAsFilterType.igSaveNothing;
                            break;
                    }
                    // A label equal to the last three letters of the document extension is a plain
                    // native save. For example, label "igr" with extension ".igr" matches, the
                    // mode is reset to igSaveNothing, and SaveAsEx writes the file.
                    if (strExt.ToUpper() == MSaveAs.m_strDocExtension.Substring((MSaveAs.m_strDocExtension.Length - 3)).ToUpper())
                    {
                        m_enuSaveToMode = SaveAsFilterType.igSaveNothing;
                        if (PreprocessFile(MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                        {
                            if (!(MSaveAs.m_objDialogBarControl == null))
                            {
                                MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1017) + SaveDlg.FileName);
                            }
                            MSaveAs.m_objRADApp.ActiveDocument.SaveAsEx(SaveDlg.FileName, m_enuSaveToMode);
                        }
                        else
                        {
                            if (m_bDisplayErrors)
                            {
                                System.Windows.Forms.MessageBox.Show(objResource.GetString(1015) + " " + SaveDlg.FileName, strProductName + " " + objResource.GetString(1018), System.Windows.Forms.MessageBoxButtons.OK);
                                if (!(m_objDialogBar == null))
                                {
                                    m_objDialogBar.Visible = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With the ORIGINAL behavior, every foreign format is written directly by
                        // SaveAsEx.
                        if (m_bBehaviorIsOriginal)
                        {
                            if (PreprocessFile(MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                            {
                                if (!(MSaveAs.m_objDialogBarControl == null))
                                {
                                    MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1017) + SaveDlg.FileName);
                                }
                                MSaveAs.m_objRADApp.ActiveDocument.SaveAsEx(SaveDlg.FileName, m_enuSaveToMode);
                            }
                            else
                            {
                                if (m_bDisplayErrors)
                                {
                                    System.Windows.Forms.MessageBox.Show(objResource.GetString(1015) + " " + SaveDlg.FileName, strProductName + " " + objResource.GetString(1018), System.Windows.Forms.MessageBoxButtons.OK);
                                    if (!(m_objDialogBar == null))
                                    {
                                        m_objDialogBar.Visible = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Otherwise a sheet without smart frames is also written directly.
                            // With smart frames, DGN, DWG and DXF go through
                            // MSaveAs.SaveForeignAttachments, and other formats go through
                            // SaveAsEx.
                            if (MSaveAs.m_objRADApp.ActiveDocument.ActiveSheet.SmartFrames2d.Count <= 0)
                            {
                                if (PreprocessFile(MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                                {
                                    if (!(MSaveAs.m_objDialogBarControl == null))
                                    {
                                        MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1017) + SaveDlg.FileName);
                                    }
                                    MSaveAs.m_objRADApp.ActiveDocument.SaveAsEx(SaveDlg.FileName, m_enuSaveToMode);
                                }
                                else
                                {
                                    if (m_bDisplayErrors)
                                    {
                                        System.Windows.Forms.MessageBox.Show(objResource.GetString(1015) + " " + SaveDlg.FileName, strProductName + " " + objResource.GetString(1018), System.Windows.Forms.MessageBoxButtons.OK);
                                        if (!(m_objDialogBar == null))
                                        {
                                            m_objDialogBar.Visible = false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (strExt.Length > 0 && (strExt.ToUpper() == "DGN" | strExt.ToUpper() == "DWG" | strExt.ToUpper() == "DXF" | strExt.ToUpper() == MSaveAs.m_strDocExtension.ToUpper()))
                                {
                                    // strExt is appended as it stands when the chosen name
                                    // contains no dot.
                                    if (SaveDlg.FileName.IndexOf(".") + 1 == 0)
                                    {
                                        SaveDlg.FileName = SaveDlg.FileName + strExt;
                                    }
                                    if (PreprocessFile(MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                                    {
                                        // When SaveForeignAttachments reports failure, the user
                                        // sees a message with %s% replaced by the file name, and
                                        // the bar is hidden. The command then ends normally
                                        // through the cleanup.
                                        if (!MSaveAs.SaveForeignAttachments(ref MSaveAs.m_objRADApp, SaveDlg.FileName, ref strExt, SaveDlg.FileName, ref m_enuSaveToMode))
                                        {
                                            //TR Id:69557 -> added error message because the way we are doing this just doesn't support meta files
                                            //well that I can tell.  so we are going to want to tell the user instead.
                                            //TR11878 Changed this so the Command terminates cleanly.
                                            string sTemp = objResource.GetString(1025);
                                            sTemp = sTemp.Replace("%s%", SaveDlg.FileName);
                                            MessageBox.Show(sTemp, objResource.GetString(1005), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            if (!(m_objDialogBar == null))
                                            {
                                                m_objDialogBar.Visible = false;
                                            }
                                        }
                                    }
                                    else if (m_bDisplayErrors)
                                    {
                                        System.Windows.Forms.MessageBox.Show(objResource.GetString(1015) + " " + SaveDlg.FileName, strProductName + " " + objResource.GetString(1018), System.Windows.Forms.MessageBoxButtons.OK);
                                        if (!(m_objDialogBar == null))
                                        {
                                            m_objDialogBar.Visible = false;
                                        }
                                    }
                                }
                                else
                                {
                                    if (PreprocessFile(MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                                    {
                                        if (!(MSaveAs.m_objDialogBarControl == null))
                                        {
                                            MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1017) + SaveDlg.FileName);
                                        }
                                        MSaveAs.m_objRADApp.ActiveDocument.SaveAsEx(SaveDlg.FileName, m_enuSaveToMode);
                                    }
                                    else
                                    {
                                        if (m_bDisplayErrors)
                                        {
                                            System.Windows.Forms.MessageBox.Show(objResource.GetString(1015) + " " + SaveDlg.FileName, strProductName + " " + objResource.GetString(1018), System.Windows.Forms.MessageBoxButtons.OK);
                                            if (!(m_objDialogBar == null))
                                            {
                                                m_objDialogBar.Visible = false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    //make copy
                    if (PreprocessFile(MSaveAs.m_objRADApp, MSaveAs.m_objRADApp.ActiveDocument))
                    {
                        if (!(MSaveAs.m_objDialogBarControl == null))
                        {
                            MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1017) + SaveDlg.FileName);
                        }
                        // Save-copy-as: no filter mapping ran, so the plug-in was asked with mode
                        // igSaveNothing, and the copy is written with no version string.
                        MSaveAs.m_objRADApp.ActiveDocument.SaveCopyAs(SaveDlg.FileName, null, true);
                    }
                    else
                    {
                        if (m_bDisplayErrors)
                        {
                            System.Windows.Forms.MessageBox.Show(objResource.GetString(1015) + " " + SaveDlg.FileName, strProductName + " " + objResource.GetString(1018), System.Windows.Forms.MessageBoxButtons.OK);
                            if (!(m_objDialogBar == null))
                            {
                                m_objDialogBar.Visible = false;
                            }
                        }
                    }
                }
            // Shared cleanup for a completed save, a cancel and the PDF jump. It clears the per-run
            // lists, shows a final status, deletes the bar, calls MSaveAs.DeleteSavingMasterDocKey
            // and marks the command done. The catch block below repeats the same steps.
            PreprocessingdoneSaveAs:
                //Clean up
                m_colFileExtensionsForDisplay = null;
                m_colFileExtensions = null;
                MSaveAs.m_strBrotherApps = null;
                if (!(MSaveAs.m_objDialogBarControl == null))
                {
                    MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1018));
                }
                // The static control reference is cleared so the next run installs a new bar.
                MSaveAs.m_objDialogBarControl = null;
                if (!(m_objDialogBar == null))
                {
                    m_objDialogBar.Delete();
                }
                oDialogs = null;
                m_objDialogBar = null;
                MSaveAs.DeleteSavingMasterDocKey();
                this.igCommand1.Done = true;
            }
            catch (Exception x)
            {
                // Any failure in the steps above is logged and reported with the chosen file name.
                // The same cleanup as on success then runs and the command is marked done.
                Logger.HandleRADError(x, "Error in FSaveAS.igCommand1_initialize");
                string sTemp = objResource.GetString(1025);
                sTemp = sTemp.Replace("%s%", SaveDlg.FileName);
                MessageBox.Show(sTemp, objResource.GetString(1005), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                MSaveAs.DeleteSavingMasterDocKey();
                m_colFileExtensionsForDisplay = null;
                m_colFileExtensions = null;
                MSaveAs.m_strBrotherApps = null;
                if (!(MSaveAs.m_objDialogBarControl == null))
                {
                    MSaveAs.m_objDialogBarControl.ControlDispatch.SetStatus(objResource.GetString(1018));
                }
                MSaveAs.m_objDialogBarControl = null;
                oDialogs = null;
                if (!(m_objDialogBar == null))
                {
                    m_objDialogBar.Delete();
                }
                m_objDialogBar = null;
                this.igCommand1.Done = true;
            }
            if (m_bIsLogging) Logger.m_log.LogFunctionEnd("FSaveAs.igCommand1_Initialize method.");
        }
		/// <summary>
		/// Runs when the command ends. It clears the status bar, gives the plug-in its AfterSaveAs
		/// call, then drops the plug-in, application and resource references set up in
		/// igCommand1_Initialize.
		/// </summary>
		private void igCommand1_Terminate(object eventSender, System.EventArgs eventArgs)
        {
            if (this.m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("FSaveAs.igCommand1_Terminate", this, 2);
                Logger.m_log.LogParameter("In", eventSender.ToString().ToCharArray());
                Logger.m_log.LogParameter("In", eventArgs.ToString().ToCharArray());
            }
            try
            {
                MSaveAs.m_objRADApp.StatusBar = "";
                if (!(m_objSaveAsInf == null))
                {
                    m_objSaveAsInf.AfterSaveAs();
                }

                m_objSaveAsInf = null;
                MSaveAs.m_objRADApp = null;
                ((IDisposable)objResource).Dispose();
            }
            catch (Exception x)
            {
                Logger.HandleRADError(x, "FSaveAs.igCommand1_Terminate failed");
            }

            if (m_bIsLogging) Logger.m_log.LogFunctionEnd("FSaveAs.igCommand1_Terminate method.");
        }
		/// <summary>
		/// Adds DGN, DWG and DXF entries to both format collections, driven by bit masks under the
		/// application's ExportOptions key in HKCU. If the key is missing, the entries are V8 DGN,
		/// DWG 2010 and DXF 2010.
		/// </summary>
		private void GetFilterForDgnDwg()
        {
            if (this.m_bIsLogging) Logger.m_log.LogFunctionStart("FSaveAs.GetFilterForDgnDwg", this, 0);
          
            string strSubItem = null;
            try{
                strSubItem = "SOFTWARE\\Pelrenor\\Applications\\" + MSaveAs.m_objRADApp.ProgID + "\\Environments\\Sketch\\ExportOptions";
                Microsoft.Win32.RegistryKey objRegSubItem = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(strSubItem);
                if (objRegSubItem == null)
                {
                    m_colFileExtensionsForDisplay.Add(objResource.GetString(1029), ".V8dgn");
                    m_colFileExtensions.Add("Microstation V8");
                    m_colFileExtensionsForDisplay.Add(objResource.GetString(1030), ".2010dwg");
                    m_colFileExtensions.Add("dwg 2010");
                    m_colFileExtensionsForDisplay.Add(objResource.GetString(1034), ".2010dxf");
                    m_colFileExtensions.Add("dxf 2010");
                }
                else
                {
                    // DGN mask: bit 2 adds V8 and bit 1 adds V7. A missing value gives V8 only,
                    // and a value of 0 adds none. The (int) cast needs a DWORD value; anything
                    // else throws, and the catch keeps only what was already added.
                    int lOptions = (int)objRegSubItem.GetValue("MicroStation", -1);
                    if (lOptions == -1)
                    {
                        m_colFileExtensionsForDisplay.Add(objResource.GetString(1029), ".V8dgn");
                        m_colFileExtensions.Add("Microstation V8");
                    }
                    else
                    {
                        if ((lOptions & 2) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1029), ".V8dgn");
                            m_colFileExtensions.Add("Microstation V8");
                        }
                        if ((lOptions & 1) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1002), ".V7dgn");
                            m_colFileExtensions.Add("Microstation V7");
                        }
                    }
                    // DWG/DXF mask: 32 is 2010, 16 is 2007, 8 is 2004 and 4 is 2000, with all DWG
                    // entries listed before all DXF entries. For example, 40 (32 + 8) gives dwg
                    // 2010, dwg 2004, dxf 2010, dxf 2004, in that order.
                    int lOptions2 = (int)objRegSubItem.GetValue("AutoCAD", -1);
                    if (lOptions2 == -1)
                    {
                        m_colFileExtensionsForDisplay.Add(objResource.GetString(1030), ".2010dwg");
                        m_colFileExtensions.Add("dwg 2010");
                        m_colFileExtensionsForDisplay.Add(objResource.GetString(1034), ".2010dxf");
                        m_colFileExtensions.Add("dxf 2010");
                    }
                    else
                    {
                        if ((lOptions2 & 32) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1030), ".2010dwg");
                            m_colFileExtensions.Add("dwg 2010");
                        }
                        if ((lOptions2 & 16) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1031), ".2007dwg");
                            m_colFileExtensions.Add("dwg 2007");
                        }
                        if ((lOptions2 & 8) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1032), ".2004dwg");
                            m_colFileExtensions.Add("dwg 2004");
                        }
                        if ((lOptions2 & 4) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1033), ".2000dwg");
                            m_colFileExtensions.Add("dwg 2000");
                        }
                        if ((lOptions2 & 32) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1034), ".2010dxf");
                            m_colFileExtensions.Add("dxf 2010");
                        }
                        if ((lOptions2 & 16) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1035), ".2007dxf");
                            m_colFileExtensions.Add("dxf 2007");
                        }
                        if ((lOptions2 & 8) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1036), ".2004dxf");
                            m_colFileExtensions.Add("dxf 2004");
                        }
                        if ((lOptions2 & 4) > 0)
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1037), ".2000dxf");
                            m_colFileExtensions.Add("dxf 2000");
                        }
                    }
                    objRegSubItem.Close();
                }
            }
            catch (Exception x)
            {
                Logger.HandleRADError(x, "Failed at FSaveAs.GetFilterForDgnDwg method ");
            }
            if (m_bIsLogging) Logger.m_log.LogFunctionEnd("FSaveAs.GetFilterForDgnDwg method.");
		}
		/// <summary>
		/// Reads the SaveAsBehavior key and its FileExtensions and BrotherApps subkeys from HKLM
		/// into fields and MSaveAs statics, building the filter list on the way. A missing key
		/// throws into the local catch, which logs and stops, so later keys are not read and
		/// earlier settings stay.
		/// </summary>
		private void GetSavedRegistryValues()
        {
            if (this.m_bIsLogging) Logger.m_log.LogFunctionStart("FSaveAs.GetSavedRegistryValues", this, 0);
      
            string strSubItem = null;
            string valueString = null;
            string valueString2 = null;
            string strFullValue = null;
            
            try{
            strSubItem = "SOFTWARE\\Pelrenor\\Applications\\" + MSaveAs.m_objRADApp.ProgID + "\\Environments\\Sketch\\SaveAsBehavior";
            Microsoft.Win32.RegistryKey objRegSubItem = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strSubItem);
            if (objRegSubItem == null)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("FSaveAs.GetSavedRegistryValues: Unable to retrieve the registry key. Could not call method GetValueNames.");
            }
            string[] names_srv = objRegSubItem.GetValueNames();
            int subkey_count = 0;

            // Walks every value name; names not listed are ignored, and flags count as set only
            // when their value is exactly "1". A cast to string throws if a value isn't a string,
            // and that ends the whole read.
            for (subkey_count = 0; subkey_count < objRegSubItem.ValueCount; subkey_count++)
            {
                switch (names_srv[subkey_count])
                {
                    case ("Behavior"):
                        valueString = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        // Behavior is compared ignoring case; any other text selects the
                        // non-original path.
                        if (valueString.ToUpper() == "ORIGINAL")
                        {
                            m_bBehaviorIsOriginal = true;
                        }
                        else
                        {
                            m_bBehaviorIsOriginal = false;
                        }
                        break;
                    case ("OldVersionString"):
                        m_strOldVersionString = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        break;
                    case ("ProcessDetailViews"):
                        valueString2 = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        if (valueString2 == "1")
                        {
                            MSaveAs.m_bProcessDetailViews = true;
                        }
                        else
                        {
                            MSaveAs.m_bProcessDetailViews = false;
                        }
                        break;
                    case ("DocumentExtension"):
                        MSaveAs.m_strDocExtension = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        break;
                    case ("HelpContext"):
                        strFullValue = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        // HelpContext must be numeric; Convert.ToInt32 throws on any other text,
                        // and the read stops there.
                        m_lHelpContext = System.Convert.ToInt32(strFullValue);
                        break;
                    case ("OldVersion"):
                        m_strOldVersion = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        break;
                    case ("ObjectType"):
                        MSaveAs.m_strObjectType = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        break;
                    case ("WantsSaveAsPreviousVersion"):
                        valueString2 = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        if (valueString2 == "1")
                        {
                            m_bWantsSaveAsPrevious = true;
                        }
                        else
                        {
                            m_bWantsSaveAsPrevious = false;
                        }
                        break;
                    case ("ShowDocumentInFileTypes"):
                        valueString2 = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        if (valueString2 == "1")
                        {
                            m_bShowDocExtInFileTypes = true;
                        }
                        else
                        {
                            m_bShowDocExtInFileTypes = false;
                        }
                        break;
                    case ("DefaultType"):
                        m_strDefaultType = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        break;
                    case ("SaveAsInterfaceProgID"):
                        m_strProgID = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        break;
                    case ("ShowSaveAsStatus"):
                        valueString2 = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                        if (valueString2 == "1")
                        {
                            m_bShowSaveAsStatus = true;
                        }
                        else
                        {
                            m_bShowSaveAsStatus = false;
                        }
                        break;
                }
            }

            objRegSubItem.Close();

            // Second pass: each value under FileExtensions adds filter entries in the order the
            // values are returned, and that order becomes the dialog's filter order.
            strSubItem = "SOFTWARE\\Pelrenor\\Applications\\" + MSaveAs.m_objRADApp.ProgID + "\\Environments\\Sketch\\SaveAsBehavior\\FileExtensions";
            objRegSubItem = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strSubItem);


            if (objRegSubItem == null)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("FSaveAs.GetSaveRegistryValues: Unable to retrieve the registry key. Could not call method GetValueNames.");
            }
            names_srv = objRegSubItem.GetValueNames();
            int natShort = 0;
            int dwgFound = 0;
            for (subkey_count = 0; subkey_count < objRegSubItem.ValueCount; subkey_count++)
            {
                valueString = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                // The document's own extension, compared ignoring case, adds the native entry when
                // ShowDocumentInFileTypes is on and the document is native. For a non-native
                // document it adds the igr entry under one product prefix and the sha entry under
                // the other.
                if (valueString.ToUpper() == MSaveAs.m_strDocExtension.ToUpper())
                {
                    natShort = MSaveAs.m_objRADApp.ProgID.IndexOf('.');
                    valueString2 = MSaveAs.m_objRADApp.ProgID.Substring(0, natShort);
                    if (m_bShowDocExtInFileTypes & MSaveAs.m_bNative)
                    {
                        m_colFileExtensionsForDisplay.Add(valueString2 + objResource.GetString(1006) + MSaveAs.m_strDocExtension + objResource.GetString(1015) + MSaveAs.m_strDocExtension, MSaveAs.m_strDocExtension);
                        m_colFileExtensions.Add(MSaveAs.m_strDocExtension.TrimStart('.'));
                    }
                    else if (!MSaveAs.m_bNative)
                    {
                        if (valueString2.ToUpper() == "SHAPE2DSERVER")
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1027), objResource.GetString(1027));
                            m_colFileExtensions.Add("igr");
                        }
                        else if (valueString2.ToUpper() == "SMARTSKETCH")
                        {
                            m_colFileExtensionsForDisplay.Add(objResource.GetString(1028), objResource.GetString(1028));
                            m_colFileExtensions.Add("sha");
                        }
                    }
                }
                else if (valueString == ".dgn" | valueString == ".dxf" | valueString == ".dwg")
                {
                    // The three exchange extensions, matched case-sensitively, share one filter
                    // group. dwgFound makes GetFilterForDgnDwg run only once; a second run would
                    // try to add the same keys again.
                    if (dwgFound == 0)
                    {
                        GetFilterForDgnDwg();
                        dwgFound = 1;
                    }
                }
                else if (valueString == ".pdf")
                {
                    // PDF is listed here but refused later in igCommand1_Initialize.
                    m_colFileExtensionsForDisplay.Add(objResource.GetString(1024), ".pdf");
                    m_colFileExtensions.Add("pdf");
                }
            }
            objRegSubItem.Close();
            // Non-empty BrotherApps values are collected into MSaveAs.m_strBrotherApps, which
            // igCommand1_Initialize creates beforehand and clears in cleanup.
            strSubItem = "SOFTWARE\\Pelrenor\\Applications\\" + MSaveAs.m_objRADApp.ProgID + "\\Environments\\Sketch\\SaveAsBehavior\\BrotherApps";
            objRegSubItem = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strSubItem);


            if (objRegSubItem == null)
            {
                throw new Valnovex.RAD2D.Exceptions.Rad2dExpectedObjectIsNullException("FSaveAs.GetSaveRegistryValues: Unable to retrieve the registry key. Could not call method GetValueNames.");
            }
            names_srv = objRegSubItem.GetValueNames();


            for (subkey_count = 0; subkey_count < objRegSubItem.ValueCount; subkey_count++)
            {
                valueString = (string)objRegSubItem.GetValue(names_srv[subkey_count]);
                if (valueString.Length > 0)
                {
                    MSaveAs.m_strBrotherApps.Add(valueString);
                }
            }
            objRegSubItem.Close();


            // Read last, so a missing key above leaves m_strHelpFile unset.
            m_strHelpFile = CRegistryUtilities.GetHelpFileNameFromRegistry(MSaveAs.m_objRADApp.ProgID);

            }
            catch(Exception x)
            {
                Logger.HandleRADError(x, "Error in getting FSaveAs.GetSavedRegistryValues value.");
            }   
            
            if (this.m_bIsLogging) Logger.m_log.LogFunctionEnd("FSaveAs.GetSavedRegistryValues");
        }
		/// <summary>
		/// Asks the plug-in whether the save may go on; with no plug-in the answer is true.
		/// Otherwise the active window is stored for igCommand1_Deactivate, the plug-in is told
		/// m_enuSaveToMode, sees the document again and answers through ContinueSaveAs. ret is
		/// already true, so an exception thrown before ContinueSaveAs returns lets the save
		/// proceed.
		/// </summary>
		private bool PreprocessFile(Valnovex.RAD2D.Application objApp, Valnovex.RAD2D.Document objDoc)
        {
            if (this.m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("FSaveAs.PreprocessFile", this, 2);
                Logger.m_log.LogParameter("In", (object)objApp);
                Logger.m_log.LogParameter("In", (object)objDoc);
            }
            bool ret = false;
            try
            {
                ret = true;
                if (!(m_objSaveAsInf == null) & (!(objApp == null)) & (!(objDoc == null)))
                {
                    m_objOrigWindow = MSaveAs.m_objRADApp.ActiveWindow;
                    // The mode is passed before the document. In save-copy-as mode, or for a plain
                    // native save, it is still igSaveNothing at this point.
                    m_objSaveAsInf.SaveAsMode((int)(m_enuSaveToMode));
                    m_objSaveAsInf.PreprocessFileToSave(objApp, objDoc);
                    ret = m_objSaveAsInf.ContinueSaveAs();
                }
            }
            catch (Exception x)
            {
                Logger.HandleRADError(x, "Error in getting FSaveAs.PreprocessFile value.");
            }

            if (this.m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("FSaveAs.PreprocessFile");
                Logger.m_log.LogParameter("Out", "System.Boolean", ret.ToString());
            }
			return ret;
		}

    }
}
