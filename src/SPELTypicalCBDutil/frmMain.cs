/*
 * Runs the tool's single window. On load it connects to the user's default plant, then lets the
 * user choose export or import and a zip path. It validates that path and calls the matching
 * transfer method on the SmartPlantManagerApp held in m_currentApp. Every caption and message
 * comes from m_resource, which LocalizeComponents sets up. Changing plant replaces m_currentApp
 * with a new connection, and closing the form closes that connection and releases its COM objects
 * along with the redirection loader. F1 and the Help button open the same help topic.
 */
namespace SPELTypicalCBDutil
{
    using System;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using AxInteropSpelOpenSiteRcw;
    using Valnovex.RAD2D.Interop.RADRedir;
    using Valnovex.BELTEVIK;
    using InteropSpelHtmlHelp;

    using SpelUtilities;

    using SPELTypicalCBDutil.CustomExceptions;

    /// <summary>
    /// Represents Main form.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Topic number that ShowHelp passes to the help viewer.
        /// </summary>
        private const int HELP_TOPIC = 349526;

        /// <summary>
        /// Points to the SmartPlant Manager Application object.
        /// </summary>
        private SmartPlantManagerApp m_currentApp;

        /// <summary>
        /// Rad redirection loader.
        /// </summary>
        private ICLoader m_radLoader;
        /// <summary>
        /// Contains error message.
        /// </summary>
        private string m_currentErrorMessage = string.Empty;

        /// <summary>
        /// Localized string source, used for every caption and message on the form, the loader's
        /// error included.
        /// </summary>
        private Resource m_resource = Resource.GetResource(ResourcesCompNames.SPELTypicalCBDutil);

        /// <summary>
        /// Initializes a new instance of the frmMain class.
        /// </summary>
        public frmMain()
        {
            // Setup errors are caught here so the constructor still returns. The message box shows
            // the stack trace, not the exception text.
            try
            {
                // The loader is started before the designer controls are built. Its field is
                // released again in CloseConnectionAndReleaseRes.
                CreateRadRedirr();
                InitializeComponent();
                LocalizeComponents();
                SetDefaults();
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.StackTrace, m_resource.GetString(StringEnum.APP_NAME),
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Creates application rad redirections loader.
        /// </summary>
        private void CreateRadRedirr()
        {
            m_radLoader = new CLoaderClass();
            string application = "spelect.Application";
            // A nonzero result means initialization failed. The user is told, and Application.Exit
            // is requested.
            int result = m_radLoader.InitializeApplication(application);
            if (result != 0)
            {
                MessageBox.Show(m_resource.GetString(StringEnum.APP_LOAD_GLOB_ERR),
                                m_resource.GetString(StringEnum.APP_NAME), 
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                Application.Exit();
            }
        }

        /// <summary>
        /// Sets default values on the form.
        /// </summary>
        private void SetDefaults()
        {
            // Both dialogs share one zip filter and one extension, so whichever dialog the browse
            // button opens offers only .zip files.
            opnFileDlg.Filter = saveFileDialog.Filter = "zip files (*.zip)|*.zip";
            opnFileDlg.DefaultExt = saveFileDialog.DefaultExt = "zip";
            opnFileDlg.InitialDirectory = saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        }

        /// <summary>
        /// Localizes components on the form
        /// </summary>
        private void LocalizeComponents()
        {
            m_resource = Resource.GetResource(ResourcesCompNames.SPELTypicalCBDutil);
            this.Text = m_resource.GetString(StringEnum.APP_NAME);
            rdbtnExport.Text = m_resource.GetString(StringEnum.RDBTN_EXPORT);
            rdbtnImport.Text = m_resource.GetString(StringEnum.RDBTN_IMPORT);
            lblFileName.Text = m_resource.GetString(StringEnum.LBL_FILENAME);
            btnChangePlant.Text = m_resource.GetString(StringEnum.CHANGE_PLANT_BTN_TEXT);
            btnClose.Text = m_resource.GetString(StringEnum.CLOSE_BTN_TEXT);
            btnRun.Text = m_resource.GetString(StringEnum.RUN_BTN_TEXT);
        }

        /// <summary>
        /// Handles onclick event and shows file open dialog if Import checked and save if Export.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param> 
        private void onBtnOpenFileDlgClick(object sender, EventArgs e)
        {
            // Import needs an existing archive, so it uses the open dialog. Export names the file
            // to write, so it uses the save dialog.
            if (rdbtnImport.Checked)
            {
                ShowDialogAndAssignFilePath(opnFileDlg);
                return;
            }

            ShowDialogAndAssignFilePath(saveFileDialog);
        }

        /// <summary>
        /// Shows the file dialog and assigns the selected file to the file name text box.
        /// </summary>
        /// <param name="dialog">The file dialog.</param>
        private void ShowDialogAndAssignFilePath(FileDialog dialog)
        {
            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtFileName.Text = dialog.FileName;
                // Cleared only after OK, so the next browse starts without the previous choice
                // filled in.
                dialog.FileName = string.Empty;
            }
        }

        /// <summary>
        /// Handles Form Load event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void onFrmMainLoad(object sender, EventArgs e)
        {
            try
            {
                // Any exception from connecting, including one from the plant picker, is shown as
                // an open-site error so the form still loads.
                ConnectToPlant();
            }
            catch
            {
                MessageBox.Show(m_resource.GetString(StringEnum.CONNECTION_TO_OPENSITE_ERR),
                                m_resource.GetString(StringEnum.APP_NAME),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Handles onclick event for change plant.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void onBtnChangePlantClick(object sender, EventArgs e)
        {
            // A reconnect happens only after a non-null selection. ConnectToPlant ignores the
            // returned info and reads the active plant from configuration again.
            var connectionInfo = ShowOpenPlant();
            if (connectionInfo != null)
            {
                ConnectToPlant();
                this.SetFormCaption();
            }
        }

        /// <summary>
        /// Sets form caption and assigns default input file name.
        /// </summary>
        private void SetFormCaption()
        {
            // An empty structure name, which Connect leaves after any failure, shows the default
            // name instead. For example, plant 'P1' gives the app name, a dash, then 'P1'.
            string plantName = string.IsNullOrEmpty(m_currentApp.PlantStructureName) ?
                        m_resource.GetString(StringEnum.DEFAULTFILENAME) : m_currentApp.PlantStructureName;
            this.Text = m_resource.GetString(StringEnum.APP_NAME) + Constants.DASH + plantName;
        }

        /// <summary>
        /// Shows OpenSite.
        /// </summary>
        /// <returns>Returns selected plant info.</returns>
        private ConnectionInfos ShowOpenPlant()
        {
            // The picker takes every argument by ref, so locals hold the mode, the null user name
            // and the flag.
            short BOTH_TYPE_CASCADED_MODE = 2;
            string userName = null;
            bool forceDefaultPlant = false;

            var connectionInfos = ucOpenPlant.ShowOpenPlant(ref BOTH_TYPE_CASCADED_MODE, ref userName, ref forceDefaultPlant);
            return connectionInfos;
        }

        /// <summary>
        /// Open connection
        /// </summary>
        private void ConnectToPlant()
        {
            // The earlier plant's connection is closed and its COM objects released first.
            if (m_currentApp != null)
            {
                ClosePlantConnection();
            }

            // A new app object is made on every call, so a failed reconnect leaves m_currentApp
            // not connected instead of keeping the earlier plant.
            m_currentApp = new SmartPlantManagerApp();
            m_currentApp.IsConnected = false; 
            try
            {
                // Connect sets IsConnected itself on success, so the assignment after it only
                // repeats that value.
                m_currentApp.Connect();
                m_currentApp.IsConnected = true;
            }
            catch (ArgumentException)
            {
                ReconnectAfterPicker();
            }
            catch (ConnectionException)
            {
                ReconnectAfterPicker();
            }

            this.SetFormCaption();
        }

        /// <summary>
        /// Shows the plant picker and connects again if a plant was selected.
        /// </summary>
        private void ReconnectAfterPicker()
        {
            if (ShowOpenPlant() != null)
            {
                try
                {
                    m_currentApp.Connect();
                    m_currentApp.IsConnected = true;
                }
                catch (ArgumentException)
                {
                }
                catch (ConnectionException)
                {
                }
            }
        }

        /// <summary>
        /// Handles onclick event and closes the Form.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param> 
        private void onBtnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Closes connection and releases resources.
        /// </summary>
        private void CloseConnectionAndReleaseRes()
        {
            try
            {
                ClosePlantConnection();
            }
            finally
            {
                Utils.ReleaseComObj(m_radLoader);
            }
        }

        /// <summary>
        /// Closes the current plant's connection and releases its COM objects.
        /// </summary>
        private void ClosePlantConnection()
        {
            try
            {
                // CloseConnection is called only when connected, and the finally still releases
                // the COM objects if it throws.
                if (m_currentApp.IsConnected)
                {
                    m_currentApp.DataPile.CloseConnection();
                }
            }
            finally
            {
                // ReleaseComObj skips null, which covers an app whose Connect failed before it
                // created these objects.
                Utils.ReleaseComObj(m_currentApp.DataPile);
                Utils.ReleaseComObj(m_currentApp.ConfigObj);
            }
        }

        /// <summary>
        /// Validates the input file name and stores the validation error message.
        /// </summary>
        private void ValidateInputFileName()
        {
            // Stored in a field so onRunBtnClick can read the result after this call.
            m_currentErrorMessage = GetTextValidationError(txtFileName.Text);
        }

        /// <summary>
        /// Returns validation error message or String.Empty if validation succeeded.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <returns>returns String.Empty or error message.</returns>
        private string GetTextValidationError(string fileName)
        {
            string errorMessage = string.Empty;

            // The checks run in order and the first failure wins: empty name, invalid path
            // characters, no .zip ending, then the export folder or the import file must exist.
            if (string.IsNullOrEmpty(fileName))
            {
                errorMessage = m_resource.GetString(StringEnum.VALIDATE_COMPL_NAME_ERR);
                return errorMessage;
            }

            if (fileName.IndexOfAny(Path.GetInvalidPathChars()) != -1)
            {
                errorMessage = m_resource.GetString(StringEnum.INVALID_PATH_ERR);
                return errorMessage;
            }

            // Only the spellings zip, ZIP and Zip pass. For example, 'a.zIp' is rejected with the
            // same message as an empty name.
            string mask = @"^.*\.(zip|ZIP|Zip)$";
            Regex regex = new Regex(mask);
            if (!regex.IsMatch(fileName))
            {
                errorMessage = m_resource.GetString(StringEnum.VALIDATE_COMPL_NAME_ERR);
                return errorMessage;
            }

            if (rdbtnExport.Checked)
            {
                // Export needs only the target folder to exist, since the zip is created or
                // replaced there.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    errorMessage = m_resource.GetString(StringEnum.DIR_NOT_EXIST);
                    return errorMessage;
                }
            }

            if (rdbtnImport.Checked)
            {
                // Import needs the archive itself to exist.
                if (!File.Exists(fileName))
                {
                    errorMessage = m_resource.GetString(StringEnum.ZIPFILE_NOT_EXIST);
                    return errorMessage;
                }
            }

            return errorMessage;
        }

        /// <summary>
        /// Handles onclick event and runs the application.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void onRunBtnClick(object sender, EventArgs e)
        {
            ValidateInputFileName();

            // A validation message stops the run before the wait cursor appears or any plant call
            // is made.
            if (!string.IsNullOrEmpty(m_currentErrorMessage))
            {
                MessageBox.Show(m_currentErrorMessage, m_resource.GetString(StringEnum.APP_NAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The finally restores the cursor on every path, including the early return when the
            // user declines the import.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                int result = 0;
                string message = string.Empty;
                if (rdbtnExport.Checked)
                {
                    result = m_currentApp.ExportBlobsToFiles(txtFileName.Text);
                    message = m_resource.GetString(StringEnum.OPERATION_SUCCESSFUL);
                }
                else
                {
                    // Import asks first because it writes the archive's drawings into the plant's
                    // matching items.
                    if (MessageBox.Show(m_resource.GetString(StringEnum.IMPORT_CONFIRM_MESSAGE),
                        m_resource.GetString(StringEnum.APP_NAME),
                         MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        return;
                    }

                    result = m_currentApp.ImportFilesToBlobs(txtFileName.Text);
                    message = m_resource.GetString(StringEnum.OPERATION_SUCCESSFUL);
                }
                
                // A zero count means the view had no items. The success message still follows the
                // warning.
                if (result == 0)
                {
                    MessageBox.Show(m_resource.GetString(StringEnum.NO_CBD_TYP_FOUND),
                                    m_resource.GetString(StringEnum.APP_NAME),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                MessageBox.Show(message, m_resource.GetString(StringEnum.APP_NAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (ConnectionException)
            {
                MessageBox.Show(m_resource.GetString(StringEnum.CONNECTION_ERR),
                                m_resource.GetString(StringEnum.APP_NAME),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message,
                            m_resource.GetString(StringEnum.APP_NAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles FormClosed event
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>  
        private void onFrmClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after any close, whether from the Close button, the Escape key through
            // CancelButton, or the window's close box.
            CloseConnectionAndReleaseRes();
        }

        /// <summary>
        /// Handles OnClick event for help button.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void onBtnHelpClick(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Takes care about showing help.
        /// </summary>
        private void ShowHelp()
        {
            try
            {
                // A new help object is made for each request, and any failure is shown in a
                // message box instead of being thrown.
                HtmlHelpClass help = new InteropSpelHtmlHelp.HtmlHelpClass();
                help.ShowTopic(HELP_TOPIC);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Handles onKeyUp operation to show help topic if F1 was pressed.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void onFrmMainKeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so F1 reaches this handler even while a child
            // control has focus.
            if (e.KeyCode == Keys.F1)
            {
                ShowHelp();
            }
        }

    }
}
