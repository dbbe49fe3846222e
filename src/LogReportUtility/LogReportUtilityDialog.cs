/*
 * Edits each application's logging settings, kept under a LogService key in HKEY_LOCAL_MACHINE,
 * either through this form or from command-line arguments that the constructor parses and can save
 * without showing anything. The constructor fills the combo box from registry subkeys, applies
 * command-line values over registry values, then either shows the form or saves and sets
 * DialogResult for Main. Loading code copies fields into controls while m_loading is true, and
 * event handlers copy user changes back into fields and set m_bDirty. SaveValuesToRegistry writes
 * the fields for m_selectedApp when the user clicks OK or Apply, on a silent run, or on switching
 * applications with Auto-Apply checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LogReportUtility
{
   public partial class LogReportUtilityDialog : Form
   {
      //constants for command line args
      private const String sArgApp = "-a";
      private const String sArgRpL = "-r";
      private const String sArgSil = "-s";
      private const String sArgPth = "-p";
      private const String sArgHlp = "-?";
      private const String sArgMem = "-m";
      /// <summary>
      /// Each option has a dash form and a slash form, and ProcessCommandLine compares whole
      /// arguments with ==, so matching is case-sensitive and "-A" or "/S" are skipped as
      /// unrecognized.
      /// </summary>
      private const String sArgAppSlash = "/a";
      private const String sArgRpLSlash = "/r";
      private const String sArgSilSlash = "/s";
      private const String sArgPthSlash = "/p";
      private const String sArgHlpSlash = "/?";
      private const String sArgMemSlash = "/m";
      /// <summary>
      /// Full key path starting with the hive name, the form Registry.GetValue and
      /// Registry.SetValue take; OpenSubKey and DeleteSubKey below use the same path without the
      /// hive prefix. The application name and sLogKey are appended to reach one application's
      /// settings.
      /// </summary>
      private const String sFirstPartKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Pelrenor\\Applications\\";
      private const String sLogKey = "\\LogService";
      /// <summary>
      /// Value names under the LogService key: ReportLevel and ReportMemory are stored as DWORDs
      /// and LogPath as a string, which is left out when logs go to the user temp directory.
      /// </summary>
      private const String sReportLevel = "ReportLevel";
      private const String sLogPath = "LogPath";
      private const String sReportMemory = "ReportMemory";

      //private data members
      private Int64 m_lReportLevel;
      private Int64 m_lCurrentIndex;
      /// <summary>
      /// Set when the user or the command line changes a setting; OK, Apply and Auto-Apply write to
      /// the registry only while it is true, a silent run saves regardless, and every save clears
      /// it.
      /// </summary>
      private Boolean m_bDirty;
      /// <summary>
      /// Empty means log to the user temp directory; otherwise it holds the directory shown in
      /// textBoxLogPath.
      /// </summary>
      private String m_logFilePath = "";
      private String m_selectedApp;
      /// <summary>
      /// Starts true, so memory information is logged unless the registry holds ReportMemory 0 or
      /// -m is given.
      /// </summary>
      private Boolean m_bMemoryLogging = true;
      /// <summary>
      /// Set only when -s and -a both appear; the constructor then saves and returns without
      /// showing the form.
      /// </summary>
      private Boolean m_bSilent;
      private Boolean m_bShowHelp;
      /// <summary>
      /// True once the selected application's values have been read from the registry; it keeps the
      /// constructor from reloading and overwriting values just taken from the command line, and
      /// the combo box handler clears it before loading another application.
      /// </summary>
      private Boolean m_bAlreadyLoaded;
      /// <summary>
      /// While true, SetDirty and the combo box handler ignore change events raised by code setting
      /// controls; it starts true so events raised during construction are ignored.
      /// </summary>
      private Boolean m_loading = true;

      /// <summary>
      /// Shows the usage text in a message box; the constructor calls it for -?, /? or any argument
      /// error and then cancels.
      /// </summary>
      private void HelpMessage()
      {
         String sFirst     = "LogReportUtility  -a <Application Name> -r <Report Level> -s -p <Directory Path>\n\n";
         String sSecond    = "-a  <Application Name>\tThe application name to be set.\n";
         String sThird     = "-r  <Report Level>\t\tThe report level to be set. \n\n";
         String sFourth    = "\t\t\tReport Level Possible Values\n";
         String sFifth     = "\t\t\t\tNoLogging\n";
         String sSixth     = "\t\t\t\tError\n";
         String sSeventh   = "\t\t\t\tWarning\n";
         String sEight     = "\t\t\t\tInformation\n";
         String sNinth     = "\t\t\t\tTrace\n\n";
         String sTenth     = "-s\t\t\tSilent mode.\n-m\t\t\tTurn off memory information.\n";
         String sEleven    = "-p  <Directory Path>\t\tThe Directory to place the log files.\n";
         String sTwelfth   = "\nLogReportUtility  -a Shape2dServer -r Error -s -p c:\\MyLogFiles\\ ";
         MessageBox.Show(sFirst+sSecond+sThird+sFourth+sFifth+sSixth+sSeventh+sEight+sNinth+sTenth+sEleven+sTwelfth, "Log Report Utility Help");
      }


      /// <summary>
      /// Maps an already lower-cased name or its digit to the level the radio buttons use, -1 for
      /// No Logging up to 3 for Trace, and returns -2 for anything else. Example: "Warning"
      /// lower-cased to "warning" gives 1, while "5" or "warn" gives -2, which the caller treats as
      /// an error.
      /// </summary>
      private Int64  GetReportLevel(String sReportlevel)
      {
         Int64 lReportlevel = -2;
         if ((sReportlevel == "nologging") || (sReportlevel == "-1")) 
         {
            lReportlevel = -1;
         }
         else if ((sReportlevel == "error") || (sReportlevel == "0"))
         {
            lReportlevel = 0;
         }
         else if ((sReportlevel == "warning") || (sReportlevel == "1"))
         {
           lReportlevel = 1;
         }
         else if ((sReportlevel == "information") || (sReportlevel == "2"))
         {
            lReportlevel = 2;
         }
         else if ((sReportlevel == "trace") || (sReportlevel == "3"))
         {
           lReportlevel = 3;
         }
         
         return lReportlevel;
      }


      /// <summary>
      /// Directory.Exists returns false for an empty or malformed string and for a directory it
      /// cannot access, and resolves a relative path against the current directory, so this accepts
      /// only directories present at call time.
      /// </summary>
      private Boolean IsPathValid(String pathString)
      {
         Boolean bPathIsOk = false;

         bPathIsOk = System.IO.Directory.Exists(pathString);

         return bPathIsOk;
      }


      /// <summary>
      /// Parses the arguments left to right and applies them only if all are valid. Options that
      /// take a value consume two entries, flags one, and unrecognized entries are skipped one at a
      /// time. Any error stops the loop, requests help and leaves the selection and settings
      /// untouched. Example: "-a Foo -r Trace -s" selects the first listed application whose name
      /// starts with Foo, sets level 3 and, because an application was given, marks the run silent.
      /// </summary>
      private void ProcessCommandLine(String[] args)
      {
         Boolean bError             = false;
         Int32 iCurrentArg          = 0;
         Int32 iArgCount            = 0;
         Int32 iSelectedAppIndex    = -1;

         Boolean bMemory            = false;
         Boolean bApp               = false;
         Boolean bReportL           = false;
         Boolean bPath              = false;
         Boolean bSilent            = false;
         String  sReportL           = "";
         String  sPath              = "";
         // -2 means no -r value was accepted, the same code GetReportLevel returns for an unknown
         // level.
         Int64   lReportL           = -2;

         iArgCount = args.Length;

         while ((iCurrentArg < iArgCount) && (!bError))
         {
            if ((args[iCurrentArg] == sArgApp) || (args[iCurrentArg] == sArgAppSlash))
            {
               if (iCurrentArg + 1 < iArgCount)
               {
                  // FindString matches a case-insensitive prefix and returns the first matching
                  // item's index or -1, so an abbreviated application name is accepted.
                  iSelectedAppIndex = this.comboBoxApplications.FindString(args[iCurrentArg + 1]);
                  if (-1 == iSelectedAppIndex)
                  {
                     bError = true;
                  }
                  else
                  {
                     // A second -a, -r or -p is an error even when its value is valid, while -?,
                     // -s and -m may repeat without effect.
                     if (!bApp)
                     {
                        bApp = true;
                        iCurrentArg = iCurrentArg + 2;
                     }
                     else
                     {
                        bError = true;
                     }
                  }
               }
               else
               {
                  bError = true;
               }
            }
            else if ((args[iCurrentArg] == sArgRpL) || (args[iCurrentArg] == sArgRpLSlash))
            {
               if (iCurrentArg + 1 < iArgCount)
               {
                  sReportL = args[iCurrentArg + 1].ToLower();                
                  lReportL = GetReportLevel(sReportL);
                  if (-2 == lReportL)
                  {
                     bError = true;
                  }
                  else
                  {
                     if (!bReportL)
                     {
                        bReportL = true;
                        iCurrentArg = iCurrentArg + 2;
                     }
                     else
                     {
                        bError = true;
                     }
                  }
               }
               else
               {
                  bError = true;
               }
            }
            else if ((args[iCurrentArg] == sArgPth) || (args[iCurrentArg] == sArgPthSlash))
            {
               if (iCurrentArg + 1 < iArgCount)
               {
                  // The directory must already exist when the command runs; a missing one is an
                  // error and is not created.
                  if (!IsPathValid(args[iCurrentArg + 1]))
                  {
                     bError = true;
                  }
                  else
                  {   
                     if (!bPath)
                     {
                        sPath = args[iCurrentArg + 1];
                        bPath = true;
                        iCurrentArg = iCurrentArg + 2;
                     }
                     else
                     {
                        bError = true;
                     }
                  }
                  
               }
               else
               {
                  bError = true;
               }
            }
            else if ((args[iCurrentArg] == sArgHlp) || (args[iCurrentArg] == sArgHlpSlash))
            {
               m_bShowHelp = true;
               iCurrentArg = iCurrentArg + 1;
            }
            else if ((args[iCurrentArg] == sArgSil) || (args[iCurrentArg] == sArgSilSlash))
            {
               bSilent = true;
               iCurrentArg = iCurrentArg + 1;
            }
            else if ((args[iCurrentArg] == sArgMem) || (args[iCurrentArg] == sArgMemSlash))
            {
               bMemory = true;
               iCurrentArg = iCurrentArg + 1;
            }
            else
            {              
               iCurrentArg = iCurrentArg + 1;
            }
         }

         if (bError)
         {
            // show help if there are spurious command line arguments
            m_bShowHelp = true;
            return;
         }

         // The application is loaded before the other values are applied, so -r, -p and -m
         // override what LoadTheForm reads from the registry instead of being overwritten by it.
         if (iSelectedAppIndex > -1)
         {
            this.comboBoxApplications.SelectedIndex = iSelectedAppIndex;
            m_selectedApp = this.comboBoxApplications.Text;

            LoadTheForm(); // loads report level and log location
         }
         
         if (lReportL != -2)
         {
            m_lReportLevel = lReportL; ;
            SetReportLevel();
            m_bDirty = true;
         }

         // Without -p the path is cleared even if the registry held one, so SetLogPathControls
         // checks Use Temp and the next save writes no LogPath value.
         if (sPath.Length > 0)
         {
            m_logFilePath = sPath;
            m_bDirty = true;
         }
         else
         {
            m_logFilePath = "";
         }
         SetLogPathControls();

         // -m can only turn memory logging off; without it the value loaded from the registry, or
         // the default true, remains.
         if (bMemory)
         {
            m_bMemoryLogging = false; // crafty trick to make be able to turn memory report off 
         }
         SetMiscControls();

         // Silent mode needs an application; without -a the -s flag is ignored and the form is
         // shown.
         if ((bSilent) && (m_selectedApp.Length > 0) )
         {
            m_bSilent = true;
         }
      }

      /// <summary>
      /// Runs the whole non-interactive path inside the constructor. Main runs the message loop
      /// only while DialogResult is still None, so setting it here to Cancel or OK ends the program
      /// without the form appearing.
      /// </summary>
      public LogReportUtilityDialog(String[] args)
      {
         int applicationCount = 0;
         // Kept hidden until the end of the interactive branch so a silent or help run never shows
         // the window.
         this.Visible         = false;
         InitializeComponent();

         // Default since these are utility logging options reports memory by default
         m_bMemoryLogging     = true;
         m_logFilePath        = "";
         m_selectedApp        = "";

         // The combo box must be filled before ProcessCommandLine, which looks up the -a value
         // among its items.
         applicationCount = LoadApplicationCombobox();

         if (args.Length > 0)
         {
            m_loading = true;
            ProcessCommandLine(args);
            if (m_bShowHelp)
            {
                HelpMessage();
                DialogResult = DialogResult.Cancel; // change from normal behavior and return cancel so that registry isnt changed
                Close();
                return;
            }
         }

         if (!m_bSilent)
         {
            if (applicationCount == 0)
            {
                MessageBox.Show("There are no RAD Applications registered on this machine.", "Log Report Utility Help");
                DialogResult = DialogResult.Cancel; // change from normal behavior and return cancel so that registry isnt changed
                Close();
                return;
            }
            // Skipped when -a already loaded an application, so command-line values are kept;
            // otherwise the first application in the list is loaded.
            if (!m_bAlreadyLoaded)
            {
                LoadTheForm();
                // The form opens with Apply disabled and nothing pending, whatever the load itself
                // changed.
                buttonApply.Enabled = false;
                m_bDirty = false;
            }
            checkBoxAutoApply.Checked = true; // default value for now
            m_loading = false; // since true is no good in functions we call in this routine
            this.Visible = true;
         }
         else
         {
             // different behavior, if silent load them close
            if (applicationCount == 0)
            {
                DialogResult = DialogResult.Cancel; // change from normal behavior and return cancel so that registry isnt changed
                return;
            }
            // The silent save writes the parsed and loaded values whether or not m_bDirty is set.
            SaveValuesToRegistry();
            DialogResult = DialogResult.OK;
         }
      }


      /// <summary>
      /// Adds subkeys whose name contains ".application" in any letter case, keeping their original
      /// spelling, and returns how many were added; a missing Applications key gives 0.
      /// </summary>
      private Int32  LoadApplicationCombobox()
      {
         Int32 iCount = 0;

         RegistryKey ApplicationKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Pelrenor\\Applications");
         if (ApplicationKey != null)
         {
            // Read the application names and automatically look for .Application
            String[] arrKeyNames = ApplicationKey.GetSubKeyNames();
            foreach (String sName in arrKeyNames)
            {
               String sLongName = sName.ToLower();
               Int32 iPos = sLongName.IndexOf(".application");
               if (iPos != -1)
               {
                  this.comboBoxApplications.Items.Add(sName);
                  iCount++;
               }

            }
            ApplicationKey.Close();
         }
         return iCount;
      }

      /// <summary>
      /// Selects either the first application or the first one whose name starts with
      /// m_selectedApp, then loads its settings into the controls; with an empty list it does
      /// nothing. Setting SelectedIndex raises TextChanged, which the combo box handler ignores
      /// while m_loading is true.
      /// </summary>
      private void  LoadTheForm()
      {
         Int32 iCount = this.comboBoxApplications.Items.Count;

         if (iCount > 0)
         {
            if (m_selectedApp.Length == 0)
            {
               this.comboBoxApplications.SelectedIndex = 0;
               m_lCurrentIndex      = this.comboBoxApplications.SelectedIndex;
               m_selectedApp        = this.comboBoxApplications.Text;
            }
            else
            {
               this.comboBoxApplications.SelectedIndex = this.comboBoxApplications.FindString(m_selectedApp);
               m_lCurrentIndex      = this.comboBoxApplications.SelectedIndex;
               m_selectedApp        = this.comboBoxApplications.Text;               
            }
             
            LoadAndSetControls();
            SetMiscControls();
         }
      }


      /// <summary>
      /// Reads the three values for m_selectedApp and pushes them into the controls, only when they
      /// are not already loaded. Registry.GetValue returns null when the key is missing and the
      /// supplied default when only the value is missing, so an application never configured shows
      /// No Logging, the temp directory and memory logging on.
      /// </summary>
      private void  LoadAndSetControls()
      {
         Int32 iShowMem = 1; // default works in case of failure
         m_loading = true;

         if ((!m_bAlreadyLoaded) && (m_selectedApp.Length > 0))
         {
            String sKeyPath = sFirstPartKey + m_selectedApp + sLogKey;
            if (Registry.GetValue(sKeyPath, sReportLevel, -1) != null)
            {
               // A DWORD comes back as Int32, so the -1 saved for No Logging reads back as -1.
               m_lReportLevel = Convert.ToInt32(Registry.GetValue(sKeyPath, sReportLevel, -1));
            }
            else
            {
               m_lReportLevel = -1;
            }
            SetReportLevel();

            // Convert.ToString turns the null from a missing key into an empty string, which means
            // the temp directory.
            m_logFilePath  = Convert.ToString(Registry.GetValue(sKeyPath, sLogPath, "")); 
            SetLogPathControls(); // folder drive

            if (Registry.GetValue(sKeyPath, sReportMemory, 1) != null)
            {
               iShowMem = Convert.ToInt32(Registry.GetValue(sKeyPath, sReportMemory, 1));
            }
            if (iShowMem == 0)
            {
               m_bMemoryLogging = false;
            }
            else
            {
               m_bMemoryLogging = true;
            }
            SetMiscControls();
            m_bAlreadyLoaded = true;
          }
         m_loading = false;
      }


      /// <summary>
      /// Checks the radio button for m_lReportLevel; a value outside -1 to 3 leaves the current
      /// selection as it is. Checking a button raises its CheckedChanged handler, which writes the
      /// level back and calls SetDirty.
      /// </summary>
      private void SetReportLevel()
      {
         switch (m_lReportLevel)
         {
            case -1:
               radioButtonNoLog.Checked = true;
               break;
            case 0:
               radioButtonError.Checked = true;
               break;
            case 1:
               radioButtonWarning.Checked =true;
               break;
            case 2:
               radioButtonInfo.Checked = true;
               break;
            case 3:
               radioButtonTrace.Checked = true;
               break;
         }

      }

      /// <summary>
      /// Copies m_logFilePath into the path controls: a path enables the directory controls and
      /// clears Use Temp, an empty one disables them and checks Use Temp. The Checked change raises
      /// checkBoxUseTemp_CheckedChanged, which clears the text box when Use Temp becomes checked.
      /// </summary>
      private void SetLogPathControls()
      {
         if (m_logFilePath.Length > 0)
         {
            labelDirectory.Enabled        = true;
            this.textBoxLogPath.Enabled   = true;
            this.buttonBrowse.Enabled     = true;
            // Setting the text raises textBoxLogPath_TextChanged; a stored path that no longer
            // exists is put back unchanged because m_logFilePath already holds it.
            this.textBoxLogPath.Text      = m_logFilePath;
            this.checkBoxUseTemp.Checked  = false; 
         }
         else
         {
            labelDirectory.Enabled        = false;
            this.textBoxLogPath.Enabled   = false;
            this.buttonBrowse.Enabled     = false;
            m_logFilePath                 = "";
            this.checkBoxUseTemp.Checked  = true;
         }         
      }


      private void SetMiscControls()
      {     
         this.checkBoxMemory.Checked = m_bMemoryLogging;
      }

      /// <summary>
      /// Only toggles whether the directory controls can be used; clearing the path and marking the
      /// form dirty happen in checkBoxUseTemp_CheckedChanged.
      /// </summary>
      private void checkBoxUseTemp_CheckStateChanged(object sender, EventArgs e)
      {
         if (checkBoxUseTemp.CheckState == CheckState.Checked)
         {
            labelDirectory.Enabled        = false;
            this.buttonBrowse.Enabled     = false;
            this.textBoxLogPath.Enabled   = false;  
         }
         else
         {
            labelDirectory.Enabled        = true;
            this.buttonBrowse.Enabled     = true;
            this.textBoxLogPath.Enabled   = true;  
         }      
         
      }


      /// <summary>
      /// Recreates the LogService key for m_selectedApp from the current fields and controls.
      /// Deleting the key first removes a LogPath left by an earlier save, because LogPath is
      /// written only when a directory is chosen. Example: switching from C:\Logs to Use Temp
      /// deletes the key and writes only ReportLevel and ReportMemory. DeleteSubKey throws if
      /// LogService has subkeys of its own.
      /// </summary>
      private void SaveValuesToRegistry()
      {
         Int32 iMemValue = 0;

         if (m_selectedApp.Length > 0)
         {
            // Registry.SetValue recreates the deleted key on the first write and stores the Int64
            // level as a 32-bit DWORD, which the levels -1 to 3 fit.
            String sKeyPath = sFirstPartKey + m_selectedApp + sLogKey;
            // Opened only to test whether the key exists before deleting it.
            RegistryKey LogServiceKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Pelrenor\\Applications\\" + m_selectedApp + sLogKey);
            if (LogServiceKey != null)
            { 
               LogServiceKey.Close();
               Registry.LocalMachine.DeleteSubKey("SOFTWARE\\Pelrenor\\Applications\\" + m_selectedApp + sLogKey);
            }
            // the report level is always written
            Registry.SetValue(sKeyPath, sReportLevel, m_lReportLevel, RegistryValueKind.DWord);
                 
            m_logFilePath = "";
            // The field is refreshed from the controls: with Use Temp checked it stays empty and
            // no LogPath is written.
            if (!checkBoxUseTemp.Checked)
            {
               m_logFilePath = this.textBoxLogPath.Text;
            }
            
            if (m_logFilePath.Length > 0)
            {
               Registry.SetValue(sKeyPath, sLogPath, m_logFilePath, RegistryValueKind.String);
            }
            if (m_bMemoryLogging)
            {
               iMemValue = 1;
            }
            Registry.SetValue(sKeyPath, sReportMemory, iMemValue, RegistryValueKind.DWord);

            m_bDirty = false;
         }
      }

      /// <summary>
      /// Marks unsaved changes and enables Apply, except while code is loading values into
      /// controls.
      /// </summary>
      private void SetDirty()
      {
         if (!m_loading)
         {
            this.m_bDirty = true;
            this.buttonApply.Enabled = true;
         }
      }

      /// <summary>
      /// Each radio handler stores its level, -1 through 3, and marks the form dirty;
      /// SetReportLevel also reaches these handlers when it checks a button.
      /// </summary>
      private void radioButtonNoLog_CheckedChanged(object sender, EventArgs e)
      {
         this.m_lReportLevel = -1;
         SetDirty();
      }

      private void radioButtonError_CheckedChanged(object sender, EventArgs e)
      {
         this.m_lReportLevel = 0;
         SetDirty();
      }

      private void radioButtonWarning_CheckedChanged(object sender, EventArgs e)
      {
         this.m_lReportLevel = 1;
         SetDirty();
      }

      private void radioButtonInfo_CheckedChanged(object sender, EventArgs e)
      {
         this.m_lReportLevel = 2;
         SetDirty();
      }

      private void radioButtonTrace_CheckedChanged(object sender, EventArgs e)
      {
         this.m_lReportLevel = 3;
         SetDirty();
      }


      /// <summary>
      /// Saves only when changes are pending; buttonOk also carries DialogResult.OK from the
      /// designer.
      /// </summary>
      private void buttonOk_Click(object sender, EventArgs e)
      {
         if (m_bDirty)
         {
            SaveValuesToRegistry();
         }
         Close();
      }

  

      /// <summary>
      /// Closes without writing; anything already saved by Apply or Auto-Apply stays in the
      /// registry.
      /// </summary>
      private void buttonCancel_Click(object sender, EventArgs e)
      {   
         Close();
      }

 
      private void buttonApply_Click(object sender, EventArgs e)
      {
           if (m_bDirty)
           {
              SaveValuesToRegistry();
           }
           buttonApply.Enabled = false;
      }

      /// <summary>
      /// Runs when another application is chosen. Pending changes are saved while m_selectedApp
      /// still names the old application, so they land under its key; with Auto-Apply unchecked
      /// nothing is written for it. Clearing m_bAlreadyLoaded lets LoadAndSetControls read the new
      /// application's values.
      /// </summary>
      private void comboBoxApplications_TextChanged(object sender, EventArgs e)
      {
         if (!m_loading)
         {
            if (m_selectedApp == null) 
            {
               return;
            }
            if ((m_bDirty) && (this.checkBoxAutoApply.Checked))
            {
               SaveValuesToRegistry();
            }
            m_lCurrentIndex   = this.comboBoxApplications.SelectedIndex;
            m_selectedApp = this.comboBoxApplications.Text;
            m_bAlreadyLoaded = false;
            LoadAndSetControls();
            buttonApply.Enabled = false;
         }
      }

      /// <summary>
      /// Each change is checked with Directory.Exists, and text that is not an existing directory
      /// is replaced by m_logFilePath, so typing a path one key at a time is undone unless each
      /// prefix exists. SaveValuesToRegistry reads this text box directly rather than
      /// m_logFilePath.
      /// </summary>
      private void textBoxLogPath_TextChanged(object sender, EventArgs e)
      {
         if (!IsPathValid(textBoxLogPath.Text))
         {
            textBoxLogPath.Text = m_logFilePath; // revert to old
         }
         SetDirty();
      }

      /// <summary>
      /// Starts the browser at the current path or the user temp path; a chosen folder goes into
      /// the text box, which passes the existence check in textBoxLogPath_TextChanged and marks the
      /// form dirty.
      /// </summary>
      private void buttonBrowse_Click(object sender, EventArgs e)
      {
         folderBrowserDlg.Description = "Select the root directory to place log files.";
         folderBrowserDlg.ShowNewFolderButton = true;
         if (this.textBoxLogPath.Text.Length > 0)
         {
            this.folderBrowserDlg.SelectedPath = this.textBoxLogPath.Text;
         }
         else
         {
            this.folderBrowserDlg.SelectedPath = System.IO.Path.GetTempPath();
         }

         DialogResult result = this.folderBrowserDlg.ShowDialog(this);

         if (DialogResult.OK == result)
         {
            this.textBoxLogPath.Text = this.folderBrowserDlg.SelectedPath;
         }
      }

      /// <summary>
      /// Marks dirty only when the text box holds a path: checking Use Temp clears that path,
      /// unchecking keeps it. Toggling with an empty text box does not enable Apply.
      /// </summary>
      private void checkBoxUseTemp_CheckedChanged(object sender, EventArgs e)
      {
         if (this.textBoxLogPath.Text.Length > 0)
         {
            if (this.checkBoxUseTemp.Checked)
            {
               this.textBoxLogPath.Text = ""; // revert to temp directory
            }
            SetDirty();
         }      
      }

      /// <summary>
      /// Copies the checkbox into m_bMemoryLogging, which SaveValuesToRegistry writes as 1 or 0.
      /// </summary>
      private void checkBoxMemory_CheckedChanged(object sender, EventArgs e)
      {
         m_bMemoryLogging = this.checkBoxMemory.Checked;
         SetDirty();
      }

   }
}
