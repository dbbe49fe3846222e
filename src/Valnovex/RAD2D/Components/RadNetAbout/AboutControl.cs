using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.ErrorLogger;

namespace Valnovex.RAD2D.Components.RadNetAbout
{
    using Font = System.Drawing.Font;

    /// <summary>
    /// visual aboutboc along with various features to display and configure the behavior.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(AboutControl), "About.ICO")]
    public class AboutControl : UserControl
    {
        #region Constants and Definitions

        //tag5299
        // Registry strings
        private const string gREGKEYSYSINFOLOC = "SOFTWARE\\Microsoft\\Shared Tools Location";
        /// <summary>
        /// StartSysInfo falls back to this value under the location key only when the PATH lookup
        /// fails. It treats the value as a directory and appends MSINFO32.EXE only after
        /// File.Exists confirms the program is there.
        /// </summary>
        private const string gREGVALSYSINFOLOC = "MSINFO";
        /// <summary>
        /// StartSysInfo looks this key up first. Its PATH value is used as the complete program
        /// path and started without an existence check, so a stale entry shows up as a logged
        /// Process.Start exception.
        /// </summary>
        private const string gREGKEYSYSINFO = "SOFTWARE\\Microsoft\\Shared Tools\\MSINFO";
        private const string gREGVALSYSINFO = "PATH";

        private const int erAPPUNAVAILABLE = 1049;
        private const string igCopyRightStr = "©";

        //Help ids for button help
        private const int HIGH_PIRATE = 34609;
        /// <summary>
        /// HIGH_PIRATE is the default topic of ShowAntiPiracyHelp and TECH_SUPPORT that of
        /// ShowTechSupportHelpTopic. Both go to ShowContextHelp, which hands them to the help
        /// viewer as string topic ids, so they must match topic ids mapped in the help file.
        /// </summary>
        private const int TECH_SUPPORT = 34610;

        //tag7859 - help file updates
        private static string HelpFilePath = null;
        #endregion

        #region Public Variables

        /// <summary>
        /// Signature of AboutButtonPressed. The args object is built from the integer button code
        /// the dialog reports, and the sender is this control rather than the dialog.
        /// </summary>
        public delegate void AboutButtonPressedEventHandler(object Sender, AboutButtonPressedEventArgs e);

        /// <summary>
        /// Resource string ids that InitDialog passes to SPRes.GetString, one per caption.
        /// InternationalizeForm uses 700, 1307 and 1312 to 1315 as literal numbers equal to
        /// igCopyRightYear, igCopyRightCompany and the third-party members, so changing a value
        /// here does not change those calls.
        /// </summary>
        public enum igrAboutLabelRscIDs 
        {
            igApplicationName = 1299,
            igVersionNumber = 1301,
            igCopyRight = 1300,
            igCopyRightYear = 700,
            igCopyRightCompany = 1307,
            igAllrightsReserved = 1311,
            igLicensedBy = 1303,
            igProductID = 1318,
            igOkButton = 1305,
            igAntiPiracyButton = 1316,
            igSupportButton = 1317,
            igThirdParty1 = 1312,
            igThirdPartyCompany = 1313,
            igThirdParty2 = 1314,
            igThirdParty3 = 1315,
            igDisclaimer = 1304
        };

        #endregion

        #region Private Variable declaration
        /// <summary>
        /// Captured once per instance when the field initializer runs, so turning logging on or off
        /// later does not affect an existing control. Every member checks this flag before writing
        /// its start, parameter and end records.
        /// </summary>
        private readonly bool m_bIsLogging = Logger.m_log.IsLogging();
        /// <summary>
        /// The dialog that all properties forward to. It is not replaced after construction, so
        /// text, colours and images set on the control stay in place between Show calls on the same
        /// instance.
        /// </summary>
        private frmAbout objForm;
        /// <summary>
        /// Show copies this flag and m_blnSupportButton onto the Visible property of the dialog
        /// buttons just before ShowDialog. Both start false and become true when the control's Load
        /// event fires.
        /// </summary>
        private bool m_blnAntiPiracyButton;
        private bool m_blnSupportButton;
        private bool m_bUseLargeThirdPartyLabel;
        /// <summary>
        /// Bare help file name as last given to AboutBoxHelpFile. It is compared against new
        /// assignments so that assigning the same name again skips the registry lookup.
        /// </summary>
        private string m_strHelpFile;
        /// <summary>
        /// Instance handle passed to SPRes objects through SetAppInstanceHandle. InitDialog and
        /// SetBitmapFromRscFile always pass it, InternationalizeForm only for a non-empty component
        /// name, and LoadVersionFromRegistry not at all. It stays zero when the constructor could
        /// not obtain it.
        /// </summary>
        private Int32 m_hInstance;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Events

        /// <summary>
        /// Raised once for each button code the dialog reports. Clicks are forwarded only after
        /// AboutControl_Load has attached objForm_ButtonPressed to the dialog.
        /// </summary>
        public event AboutButtonPressedEventHandler AboutButtonPressed;
        #endregion

        #region Properties

        /// <summary>
        /// Replaces the handle read in the constructor. It takes effect on the next SPRes object
        /// created by InitDialog, InternationalizeForm or SetBitmapFromRscFile, so it must be set
        /// before those calls.
        /// </summary>
        public int SetAppInstanceHandle
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.SetAppInstanceHandle", null, 1);
                    Logger.m_log.LogParameter("In", "System.Int32", value.ToString());
                }

                try
                {
                    this.m_hInstance = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.SetAppInstanceHandle");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.SetAppInstanceHandle");
                }
            }
        }

        /// <summary>
        /// Sets the dialog's window title. InitDialog does not touch it, so the title keeps the
        /// dialog's own text until this is assigned.
        /// </summary>
        public string TitleBarCaption
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.TitleBarCaption", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.TitleBarCaption");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.TitleBarCaption");
                }
            }
        }

        /// <summary>
        /// Written by InitDialog from igVersionNumber and again by LoadVersionFromRegistry after it
        /// reads the service pack and hotfix values, so whichever call runs later decides the
        /// label.
        /// </summary>
        public string VersionNumber
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.VersionNumber", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // Version Number
                    this.objForm.lblVersionNo.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.VersionNumber");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.VersionNumber");
                }
            }
        }

        /// <summary>
        /// InitDialog assigns the form "caption © year, company". InternationalizeForm reads the
        /// label back and appends another "© year, company" segment to the current text rather than
        /// replacing it.
        /// </summary>
        public string CopyRight
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.CopyRight", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // Copy Right
                    this.objForm.lblCopyRight.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.CopyRight");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.CopyRight");
                }
            }
        }

        public string AllrightsReserved
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.AllrightsReserved", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    // All Rights Reserved
                    this.objForm.lblAllrightsReserved.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.AllrightsReserved");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.AllrightsReserved");
                }
            }
        }

        /// <summary>
        /// Fills the dialog's third-party text box. InitDialog and InternationalizeForm build the
        /// value by joining resource strings with char 10 followed by char 13.
        /// </summary>
        public string ThirdParty1
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ThirdParty1", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.txtThirdParty.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ThirdParty1");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.ThirdParty1");
                }
            }
        }

        /// <summary>
        /// Caption shown beside the licensed user details. InitDialog sets it from igLicensedBy.
        /// </summary>
        public string LicensedBy
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.LicensedBy", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.lblLicenseCaption.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.LicensedBy");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.LicensedBy");
                }
            }
        }

        /// <summary>
        /// Set by LoadUserInfoFromRegistry from the Name value of the given key.
        /// </summary>
        public string UserName
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.UserName", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.lblUserName.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.UserName");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.UserName");
                }
            }
        }

        /// <summary>
        /// Set by LoadUserInfoFromRegistry from the Company value of the given key.
        /// </summary>
        public string Company
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.Company", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.lblCompany.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.Company");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.Company");
                }
            }
        }

        /// <summary>
        /// InitDialog stores the igProductID caption here. LoadUserInfoFromRegistry then appends a
        /// space and the id to whatever the label holds at that moment, so each further call adds
        /// another id.
        /// </summary>
        public string ProductID
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ProductID", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.lblProductID.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ProductID");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.ProductID");
                }
            }
        }

        /// <summary>
        /// Set from igApplicationName by InitDialog. InternationalizeForm changes only this label's
        /// font, to 12 point bold.
        /// </summary>
        public string Applicationname
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.Applicationname", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.lblApplicationName.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.Applicationname");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.Applicationname");
                }
            }
        }

        /// <summary>
        /// Caption of the dialog's OK button, set from igOkButton by InitDialog.
        /// </summary>
        public string OkButton
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.OkButton", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.btnOK.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.OkButton");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.OkButton");
                }
            }
        }

        /// <summary>
        /// Sets the caption only. Whether the button is visible is decided by ShowAntiPiracyButton
        /// when Show runs.
        /// </summary>
        public string AntiPiracyButton
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.AntiPiracyButton", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.btnAntiPiracy.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.AntiPiracyButton");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.AntiPiracyButton");
                }
            }
        }

        /// <summary>
        /// Sets the caption only. Whether the button is visible is decided by ShowSupportButton
        /// when Show runs.
        /// </summary>
        public string SupportButton
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.SupportButton", null, 1);
                    Logger.m_log.LogParameter("In", "System.String", value);
                }

                try
                {
                    this.objForm.btnSupport.Text = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.SupportButton");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.SupportButton");
                }
            }
        }

        /// <summary>
        /// The colour setters write to the same dialog labels as the matching text properties, so
        /// colour and text can be set in either order.
        /// </summary>
        public Color VersionNumberForeColor
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.VersionNumberForeColor", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.lblVersionNo.ForeColor = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.VersionNumberForeColor");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.VersionNumberForeColor");
                }
            }
        }

        public Color CopyRightForeColor
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.CopyRightForeColor", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.lblCopyRight.ForeColor = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.CopyRightForeColor");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.CopyRightForeColor");
                }
            }
        }

        public Color AllrightsReservedForeColor
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.AllrightsReservedForeColor", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.lblAllrightsReserved.ForeColor = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.AllrightsReservedForeColor");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.AllrightsReservedForeColor");
                }
            }
        }

        public Color ThirdParty1ForeColor
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ThirdParty1ForeColor", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ThirdParty1ForeColor");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.ThirdParty1ForeColor");
                }
            }
        }

        public Color LicensedByForeColor
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.LicensedByForeColor", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.lblLicenseCaption.ForeColor = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.LicensedByForeColor");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.LicensedByForeColor");
                }
            }
        }

        public Color UserNameForeColor
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.UserNameForeColor", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.lblUserName.ForeColor = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.UserNameForeColor");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.UserNameForeColor");
                }
            }
        }

        public Color CompanyForeColor
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.CompanyForeColor", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.lblCompany.ForeColor = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.CompanyForeColor");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.CompanyForeColor");
                }
            }
        }

        public Color ProductIDForeColor
        {
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ProductIDForeColor", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.lblProductID.ForeColor = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ProductIDForeColor");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.ProductIDForeColor");
                }
            }
        }

        /// <summary>
        /// Reads and writes the dialog's picture box image and returns null if the dialog cannot be
        /// reached. SetBitmapFromRscFile writes the same picture box, so whichever runs last
        /// decides the image.
        /// </summary>
        public Image FormBitmap
        {
            get
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.FormBitmap", null, 1);
                }

                Image rtnValue = null;
                try
                {
                    rtnValue = this.objForm.imgBitmap.Image;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.FormBitmap");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.FormBitmap");
                }
                return rtnValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.FormBitmap", null, 1);
                }

                try
                {
                    this.objForm.imgBitmap.Image = value;
                    // A null image only clears the picture; the window icon keeps its previous
                    // value.
                    if (value != null)
                    {
                        // The icon is built from a copy, so changing the resolution to 72 dpi
                        // leaves the image shown in the picture box as it was. GetHicon turns the
                        // copy into an icon handle for the dialog's title bar.
                        Bitmap bmap = new Bitmap(value);
                        // Set High DPI in the bitmap
                        bmap.SetResolution(72, 72);
                        Icon iconFomImage = Icon.FromHandle(bmap.GetHicon());
                        objForm.Icon = iconFomImage;
                    }
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.FormBitmap");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.FormBitmap");
                }
            }
        }

        /// <summary>
        /// The control keeps no font of its own. Reading returns the dialog's font, and writing
        /// changes the dialog's font, which also reaches any dialog controls that have not set
        /// their own font.
        /// </summary>
        public override Font Font
        {
            get
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.Font", null, 1);
                }

                Font rtnValue = null;
                try
                {
                    rtnValue = this.objForm.Font;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.Font");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogParameter("Out", rtnValue.ToString());
                    Logger.m_log.LogFunctionEnd("AboutControl.Font");
                }

                return rtnValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.Font", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.Font = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.Font");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.Font");
                }
            }
        }

        /// <summary>
        /// The setter changes only the third-party text box, so the other dialog labels keep the
        /// form font.
        /// </summary>
        public Font ThirdPartyFont
        {
            get
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ThirdPartyFont", null, 1);
                }

                Font rtnValue = null;
                try
                {
                    this.Font = this.objForm.txtThirdParty.Font;
                    rtnValue = this.Font;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ThirdPartyFont");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogParameter("Out", rtnValue.ToString());
                    Logger.m_log.LogFunctionEnd("AboutControl.ThirdPartyFont");
                }
                return rtnValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ThirdPartyFont", null, 1);
                    Logger.m_log.LogParameter("In", value.ToString());
                }

                try
                {
                    this.objForm.txtThirdParty.Font = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ThirdPartyFont");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.ThirdPartyFont");
                }
            }
        }

        /// <summary>
        /// The value is only stored; the dialog button is shown or hidden when Show runs. Load sets
        /// the flag to true, so a value assigned before the control loads is overwritten.
        /// </summary>
        public bool ShowSupportButton
        {
            get
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ShowSupportButton", null, 1);
                }

                bool rtnValue = false;
                try
                {
                    rtnValue = this.m_blnSupportButton;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ShowSupportButton");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogParameter("Out", "System.Boolean", rtnValue.ToString());
                    Logger.m_log.LogFunctionEnd("AboutControl.ShowSupportButton");
                }
                return rtnValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ShowSupportButton", null, 1);
                    Logger.m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    this.m_blnSupportButton = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ShowSupportButton");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.ShowSupportButton");
                }
            }
        }

        /// <summary>
        /// Behaves like ShowSupportButton for the anti-piracy button: it is stored here, applied in
        /// Show, and forced to true by Load.
        /// </summary>
        public bool ShowAntiPiracyButton
        {
            get
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ShowAntiPiracyButton", null, 1);
                }

                bool rtnValue = false;
                try
                {
                    rtnValue = this.m_blnAntiPiracyButton;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ShowAntiPiracyButton");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogParameter("Out", "System.Boolean", rtnValue.ToString());
                    Logger.m_log.LogFunctionEnd("AboutControl.ShowAntiPiracyButton");
                }
                return rtnValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.ShowAntiPiracyButton", null, 1);
                    Logger.m_log.LogParameter("In", "System.Boolean", value.ToString());
                }

                try
                {
                    this.m_blnAntiPiracyButton = value;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.ShowAntiPiracyButton");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.ShowAntiPiracyButton");
                }
            }
        }

        public string AboutBoxHelpFile
        {
            get
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.AboutBoxHelpFile", null, 1);
                }

                string rtnValue = null;
                try
                {
                    rtnValue = this.m_strHelpFile;
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.AboutBoxHelpFile");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogParameter("Out", "System.String", rtnValue);
                    Logger.m_log.LogFunctionEnd("AboutControl.AboutBoxHelpFile");
                }
                return rtnValue;
            }
            set
            {
                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionStart("AboutControl.AboutBoxHelpFile", null, 1);
                }

                try
                {
                    // Null, empty or unchanged names are ignored, so assigning the same name twice
                    // does not repeat the registry lookup.
                    if (!String.IsNullOrEmpty(value) && value != this.m_strHelpFile)
                    {
                        this.m_strHelpFile = value;
                        // HelpFilePath is stored before the existence check, so ShowContextHelp
                        // uses it whether or not the file exists. Only the dialog's help provider,
                        // which serves F1 help inside the dialog, is pointed at existing files.
                        HelpFilePath = GetHelpFileFullPath(this.m_strHelpFile);
                        if (System.IO.File.Exists(HelpFilePath))
                        {
                            objForm.helpProvider1.HelpNamespace = HelpFilePath;
                        }
                    }
                }
                catch (Exception error)
                {
                    Logger.HandleRADError(error, "Error in AboutControl.AboutBoxHelpFile");
                }

                if (m_bIsLogging)
                {
                    Logger.m_log.LogFunctionEnd("AboutControl.AboutBoxHelpFile");
                }
            }
        }

        /// <summary>
        /// For eHelp we need to get the complete path of the help file using the registry
        /// </summary>
        /// <param name="m_strHelpFile">Chm help file only, with no path</param>
        private string GetHelpFileFullPath(string m_strHelpFile)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.GetHelpFileFullPath", null, 2);
                Logger.m_log.LogParameter("In", "System.String", m_strHelpFile);
            }

            String returnData = null;
            try
            {
                string strFullPath = null;
                Microsoft.Win32.RegistryKey localMachineKey = Microsoft.Win32.Registry.LocalMachine;
                // CreateSubKey opens the key, or creates it when it is absent. The value named
                // after the help file is read as the directory the file was installed into.
                Microsoft.Win32.RegistryKey objHelpKey = localMachineKey.CreateSubKey("Software\\Microsoft\\Windows\\Html Help", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                if (objHelpKey != null)
                {
                    object valueKey = null;
                    valueKey = objHelpKey.GetValue(m_strHelpFile);
                    if (valueKey != null)
                    {
                        strFullPath = valueKey.ToString();
                    }
                    // Example: file a.chm with the value D:\Docs gives D:\Docs\a.chm. With no such
                    // value the result is just a backslash followed by the file name.
                    returnData = strFullPath + @"\" + m_strHelpFile;
                    objHelpKey.Close();
                }
            }
            catch (Exception error)
            {
                // On any exception null is returned; File.Exists(null) in AboutBoxHelpFile then
                // returns false.
                Logger.HandleRADError(error, "Error in AboutControl.GetHelpFileFullPath");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", "System.String", returnData);
                Logger.m_log.LogFunctionEnd("AboutControl.GetHelpFileFullPath");
            }
            return returnData;
        }

        /// <summary>
        /// Sets the language of the AboutBox. 
        /// </summary>
        public void InternationalizeForm(string CompResourceName)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.InternationalizeForm", null, 1);
                Logger.m_log.LogParameter("In", "System.String", CompResourceName);
            }

            SPResource.SPRes oResources = null;

            try
            {
                // The font is applied even when CompResourceName is empty and before any resource
                // is loaded.
                objForm.lblApplicationName.Font = new Font("Microsoft Sans Serif", 12.0F,
                                 FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                oResources = new SPResource.SPRes();

                string sAppPath = null;
                sAppPath = GetResourceAppPath();
                // A null name throws on Length and the exception is logged. An empty name leaves
                // every string untouched.
                if (CompResourceName.Length > 0)
                {
                    oResources.AppPath = sAppPath;
                    oResources.SetAppInstanceHandle = m_hInstance;
                    oResources.SPCompName = CompResourceName;
                    // Read the strings
                    CopyRight = objForm.lblCopyRight.Text + "©" + " " + oResources.GetString(700) + ", " +
                                oResources.GetString(1307);
                    // This third-party text has no disclaimer line, unlike InitDialog's. Ids 1312
                    // and 1313 are joined by " © ", and 1314 and 1315 follow after char 10 and
                    // char 13.
                    ThirdParty1 = oResources.GetString(1312) + " © " + oResources.GetString(1313) +
                                  Convert.ToChar(10) + Convert.ToChar(13) + oResources.GetString(1314) +
                                  Convert.ToChar(10) + Convert.ToChar(13) + oResources.GetString(1315);
                }
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.InternationalizeForm");
            }
            finally
            {
                if (oResources != null)
                {
                    // SPRes is disposed in finally, so the resource object is released on both the
                    // success path and the error path; the other SPRes users follow the same
                    // pattern.
                    oResources.Dispose();
                }
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.InternationalizeForm");
            }
        }

        //tag5299

        private string GetResourceAppPath()
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.GetResourceAppPath", null, 1);
            }

            string returnData = null;
            try
            {
                var codeBase = Assembly.GetExecutingAssembly().CodeBase;
                var uri = new Uri(codeBase);
                var path = uri.LocalPath;
                string RadNetAboutPath = System.IO.Path.GetDirectoryName(path);
                returnData = RadNetAboutPath;
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.GetResourceAppPath");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", "System.String", returnData);
                Logger.m_log.LogFunctionEnd("AboutControl.GetResourceAppPath");
            }
            return returnData;
        }

        public void Show()
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.Show", null, 1);
            }

            try
            {
                // Visibility is applied here rather than in the property setters, so the flags can
                // change at any time before this call.
                objForm.btnAntiPiracy.Visible = this.m_blnAntiPiracyButton;
                objForm.btnSupport.Visible = m_blnSupportButton;
                // ShowDialog blocks, so Show returns only after the dialog is closed. The dialog
                // object is kept for later Show calls.
                objForm.ShowDialog();
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.Show");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.Show");
            }
        }

        public void SetBitmapFromRscFile(string compName, string bitmapName = "AboutBitmap")
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.SetBitmapFromRscFile", null, 2);
                Logger.m_log.LogParameter("In", "System.String", compName);
                Logger.m_log.LogParameter("In", "System.String", bitmapName);
            }

            SPResource.SPRes oResources = null;
            try
            {
                oResources = new SPResource.SPRes();
                // Only the instance handle and component name are set on this SPRes object before
                // the bitmap lookup.
                oResources.SetAppInstanceHandle = m_hInstance;
                oResources.SPCompName = compName;
                // The bitmap is fetched twice. The first result goes to the picture box, and a 72
                // dpi copy of the second becomes the window icon, as in the FormBitmap setter.
                objForm.imgBitmap.Image = oResources.GetBitmapByName(bitmapName);
                Bitmap bmap = new Bitmap(oResources.GetBitmapByName(bitmapName));
                // Set High DPI in the bitmap
                bmap.SetResolution(72, 72);
                Icon iconFomImage = Icon.FromHandle(bmap.GetHicon());
                objForm.Icon = iconFomImage;
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.SetBitmapFromRscFile");
            }
            finally
            {
                if (oResources != null)
                {
                    oResources.Dispose();
                }
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.SetBitmapFromRscFile");
            }
        }

        #endregion

        #region Event Functions
        /// <summary>
        /// Bridges the dialog's ButtonPressed event to AboutButtonPressed. With no subscribers
        /// nothing happens, and an exception thrown by a subscriber is logged here instead of
        /// propagating into the dialog's handler.
        /// </summary>
        private void objForm_ButtonPressed(int buttonType)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.objForm_ButtonPressed", null, 1);
                Logger.m_log.LogParameter("In", "System.Int32", buttonType.ToString());
            }

            try
            {
                if (AboutButtonPressed != null)
                {
                    AboutButtonPressed(this, new AboutButtonPressedEventArgs(buttonType));
                }
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.objForm_ButtonPressed");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.objForm_ButtonPressed");
            }
        }

        #endregion

        #region Constructors and Destructors

        public AboutControl()
        {
            // The dialog comes first: the control's Font is the dialog's, and InitializeComponent
            // scales by it. InitializeComponent sets the fixed size and attaches the Load and
            // Resize handlers, so it must run before anything relies on those.
            objForm = new frmAbout();
            InitializeComponent();

            try
            {
                // GetHINSTANCE returns the base address of the module that defines this control.
                // On a 64-bit process ToInt32 throws OverflowException when that address does not
                // fit in 32 bits, which lands in the empty catch.
                m_hInstance = Marshal.GetHINSTANCE(this.GetType().Module).ToInt32();
            }
            catch
            {
                //if it fails we are leaving it zero
            }
            objForm = new frmAbout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Gives the control a fixed 32 by 32 size with the AboutCntrl resource as an unscaled
        /// background image, so on a form it appears as an icon. The Load handler sets the button
        /// defaults and the Resize handler keeps that size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.AboutCntrl;
            this.BackgroundImageLayout = ImageLayout.None;
            this.DoubleBuffered = true;
            this.Name = "AboutControl";
            this.Size = new Size(32, 32);
            this.Load += new EventHandler(this.AboutControl_Load);
            this.Resize += new EventHandler(this.AboutControl_Resize);
            this.ResumeLayout(false);
        }
 
        // ***********************************************************
        // Function Name      : AboutControl_Load/Initialize
        // Description        : Handles the initialize event of the object
        // ***********************************************************  
        private void AboutControl_Load(object sender, EventArgs e)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.AboutControl_Load", null, 1);
            }

            try
            {
                // Both buttons default to visible. Because this runs on Load, it overwrites any
                // ShowSupportButton or ShowAntiPiracyButton values assigned earlier, such as those
                // set by the host form's designer code before the control loads.
                this.m_blnSupportButton = true;
                this.m_blnAntiPiracyButton = true;
                m_bUseLargeThirdPartyLabel = true;
                // The dialog's ButtonPressed handler is attached only here, so clicks are not
                // forwarded until Load has run. Each further Load event attaches the handler
                // again.
                objForm.ButtonPressed += objForm_ButtonPressed;
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.AboutControl_Load");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.AboutControl_Load");
            }
        }

        /// <summary>
        /// Used to show Anti Piracy Help
        /// </summary>
        public void ShowAntiPiracyHelp(int HelpID = HIGH_PIRATE)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.ShowAntiPiracyHelp", null, 1);
                Logger.m_log.LogParameter("In", "System.Int32", HelpID.ToString());
            }

            try
            {
                // The id reaches the help viewer unchanged as a topic id; any integer is accepted.
                ShowContextHelp(HelpID);
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.ShowAntiPiracyHelp");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.ShowAntiPiracyHelp");
            }
        }

        /// <summary>
        /// Shows the context help.
        /// </summary>
        /// <param name="HelpID">The help ID.</param>
        private void ShowContextHelp(int HelpID)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.ShowContextHelp", null, 1);
                Logger.m_log.LogParameter("In", "System.Int32", HelpID.ToString());
            }

            try
            {
                // With HelpNavigator.TopicId, Help.ShowHelp takes the id as a string parameter.
                // The path comes from the static HelpFilePath, which is null until
                // AboutBoxHelpFile has been set with a new name on some instance.
                Object topic = HelpID.ToString();
                //Tag5245. Help Svc Pack Udpate.
                Help.ShowHelp(objForm, HelpFileFullPath, HelpNavigator.TopicId, topic);
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.ShowContextHelp");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.ShowContextHelp");
            }
        }

        /// <summary>
        /// Backed by a static field, so every AboutControl in the process shares one help path. The
        /// instance that last assigned a new help file name decides the path that all instances
        /// use.
        /// </summary>
        private static string HelpFileFullPath
        {
            get { return HelpFilePath; }
        }
        /// <summary>
        /// User technical support help file.
        /// </summary>
        /// <param name="sURL"></param>
        public void ShowTechSupportHelp(string sURL = @"customer_support.htm")
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.ShowTechSupportHelp", null, 1);
                Logger.m_log.LogParameter("In", "System.String", sURL);
            }

            try
            {
                // The default page name carries no directory. Resolving it is left to the dialog's
                // browser control.
                objForm.ctlDisplayBrowser1.OpenLink(sURL);
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.ShowTechSupportHelp");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.ShowTechSupportHelp");
            }
        }

        public void ShowTechSupportHelpTopic(int HelpID = TECH_SUPPORT)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.ShowTechSupportHelpTopic", null, 1);
                Logger.m_log.LogParameter("In", "System.Int32", HelpID.ToString());
            }

            try
            {
                // Same path as ShowAntiPiracyHelp, with TECH_SUPPORT as the default topic.
                ShowContextHelp(HelpID);
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.ShowTechSupportHelpTopic");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.ShowTechSupportHelpTopic");
            }
        }

        /// <summary>
        /// Resets the box.
        /// </summary>
        public void ResetBox()
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.ResetBox", null, 0);
            }

            try
            {
                // Only repaints the dialog; captions, colours and images set earlier are kept.
                objForm.Refresh();
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.ResetBox");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.ResetBox");
            }
        }

        /// <summary>
        /// Sets the support link.
        /// </summary>
        /// <param name="Link">The link.</param>
        public void SetSupportLink(ref string Link)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.SetSupportLink", null, 1);
                Logger.m_log.LogParameter("In", "System.String", Link);
            }

            try
            {
                // Link is passed by reference but is not changed here.
                objForm.ctlDisplayBrowser1.OpenLink(Link);
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.SetSupportLink");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.SetSupportLink");
            }
        }

        /// <summary>
        /// Starts the system info command
        /// </summary>
        public void StartSysInfo()
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.StartSysInfo", null, 0);
            }

            try
            {
                string strSysInfoPath = null;
                // Try to get system info program path.
                // If it fails, then use the system default from the registry.

                bool bFound = GetKeyValueEx(Microsoft.Win32.Registry.LocalMachine, gREGKEYSYSINFO, gREGVALSYSINFO, ref strSysInfoPath);
                // The fallback runs only when the PATH lookup failed, and it must both succeed and
                // point at an existing MSINFO32.EXE. The file name is appended only after that
                // check, so a failed check leaves bFound false.
                if (!bFound &&
                    GetKeyValueEx(Microsoft.Win32.Registry.LocalMachine, gREGKEYSYSINFOLOC, gREGVALSYSINFOLOC, ref strSysInfoPath) &&
                    System.IO.File.Exists(strSysInfoPath + @"\MSINFO32.EXE"))
                {
                    strSysInfoPath += @"\MSINFO32.EXE";
                    bFound = true;
                }

                // When neither key yields a path, nothing is started and no message is shown.
                if (bFound)
                {
                    Process oProcess = new Process();
                    ProcessStartInfo siInfo = new ProcessStartInfo(strSysInfoPath);
                    siInfo.WindowStyle = ProcessWindowStyle.Normal;
                    oProcess.StartInfo = siInfo;
                    // The process is started and left running; it is not waited on.
                    oProcess.Start();
                }
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.StartSysInfo");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.StartSysInfo");
            }
        }

        private bool GetKeyValueEx(Microsoft.Win32.RegistryKey RegKey, string KeyName, string SubKeyRef, ref string KeyVal)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.GetKeyValueEx", null, 5);
                Logger.m_log.LogParameter("In", RegKey.ToString());
                Logger.m_log.LogParameter("In", "System.String", KeyName);
                Logger.m_log.LogParameter("In", "System.String", SubKeyRef);
            }

            bool returnData = false;
            try
            {
                // CreateSubKey creates a missing key rather than reporting it, so success depends
                // on the value lookup that follows.
                Microsoft.Win32.RegistryKey objKeyValue = RegKey.CreateSubKey(KeyName, Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                if (objKeyValue != null)
                {
                    // GetValueKind throws IOException when the value is absent. That exception is
                    // caught, so the method returns false and KeyVal is unchanged.
                    Microsoft.Win32.RegistryValueKind valueKind = objKeyValue.GetValueKind(SubKeyRef);
                    string valueString = objKeyValue.GetValue(SubKeyRef).ToString();
                    // For ExpandString, GetValue has already expanded environment variables, so
                    // KeyVal holds the expanded text. Kinds other than string, expandable string
                    // and DWORD leave KeyVal untouched, yet the method still returns true.
                    switch (valueKind)
                    {
                        case Microsoft.Win32.RegistryValueKind.String:
                        case Microsoft.Win32.RegistryValueKind.ExpandString:
                            KeyVal = valueString;
                            break;
                        case Microsoft.Win32.RegistryValueKind.DWord:
                            KeyVal = String.Format("%u,", valueString);
                            break;
                    }
                    returnData = true;
                    objKeyValue.Close();
                }
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.GetKeyValueEx");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogParameter("Out", "System.String", KeyVal);
                Logger.m_log.LogParameter("Out", "System.Boolean", returnData.ToString());
                Logger.m_log.LogFunctionEnd("AboutControl.GetKeyValueEx");
            }
            return returnData;
        }

        public void InitDialog(string compName)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.InitDialog", null, 1);
                Logger.m_log.LogParameter("In", "System.String", compName);
            }

            SPResource.SPRes oResources = null;
            try
            {
                // An empty component name leaves every caption as the dialog defines it. A null
                // name throws on Length and the exception is logged.
                if (compName.Length > 0)
                {
                    oResources = new SPResource.SPRes();
                    //Tag 5299. Put the help file in the same directory where radnetabout.dll is
                    // Forcibly set the Application Path by finding out where this dll has been
                    // installed and then find where the help file should be. All dependents
                    // will have this dll and thus Help files will be available. This implies
                    // that Help files need to be installed in the same location where this
                    // dll is installed.
                    string sAppPath = null;
                    sAppPath = GetResourceAppPath();
                    oResources.AppPath = sAppPath;
                    //Tag5299 - End


                    oResources.SetAppInstanceHandle = m_hInstance;
                    // Captions are assigned one by one through the properties. If a GetString call
                    // throws, the captions assigned before it stay set and the later ones keep
                    // their previous text.
                    oResources.SPCompName = compName;
                    // Read the strings
                    Applicationname = oResources.GetString((int)igrAboutLabelRscIDs.igApplicationName);
                    VersionNumber = oResources.GetString((int)igrAboutLabelRscIDs.igVersionNumber);
                    // Example: caption C, year Y and company Z give "C © Y, Z", which
                    // InternationalizeForm may later extend.
                    CopyRight = oResources.GetString((int)igrAboutLabelRscIDs.igCopyRight) + " © " +
                                oResources.GetString((int)igrAboutLabelRscIDs.igCopyRightYear) + ", " +
                                oResources.GetString((int)igrAboutLabelRscIDs.igCopyRightCompany);
                    AllrightsReserved = oResources.GetString((int)igrAboutLabelRscIDs.igAllrightsReserved);
                    LicensedBy = oResources.GetString((int)igrAboutLabelRscIDs.igLicensedBy);
                    ProductID = oResources.GetString((int)igrAboutLabelRscIDs.igProductID);
                    OkButton = oResources.GetString((int)igrAboutLabelRscIDs.igOkButton);
                    AntiPiracyButton = oResources.GetString((int)igrAboutLabelRscIDs.igAntiPiracyButton);
                    SupportButton = oResources.GetString((int)igrAboutLabelRscIDs.igSupportButton);
                    // The third-party text is four resource strings plus the disclaimer. The first
                    // two are joined by " © ", and each later part follows char 10 and char 13.
                    ThirdParty1 = oResources.GetString((int)igrAboutLabelRscIDs.igThirdParty1) + " © " +
                                  oResources.GetString((int)igrAboutLabelRscIDs.igThirdPartyCompany) +
                                  Convert.ToChar(10) + Convert.ToChar(13) +
                                  oResources.GetString((int)igrAboutLabelRscIDs.igThirdParty2) +
                                  Convert.ToChar(10) + Convert.ToChar(13) +
                                  oResources.GetString((int)igrAboutLabelRscIDs.igThirdParty3) +
                                  Convert.ToChar(10) + Convert.ToChar(13) +
                                  oResources.GetString((int)igrAboutLabelRscIDs.igDisclaimer);
                }
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.InitDialog");
            }
            finally
            {
                if (oResources != null)
                {
                    oResources.Dispose();
                }
            }
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.InitDialog");
            }
        }

        public void LoadUserInfoFromRegistry(string KeyName)
        {
            // The function reads the component related user configuration into the form

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.LoadUserInfoFromRegistry", null, 1);
                Logger.m_log.LogParameter("In", "System.String", KeyName);
            }

            try
            {
                string strTemp = null;
                Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
                // The key is opened under HKEY_LOCAL_MACHINE, and CreateSubKey creates it when
                // absent. In that case the Name lookup below finds nothing.
                Microsoft.Win32.RegistryKey readKeyName = localMachine.CreateSubKey(KeyName, Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                if (readKeyName != null)
                {
                    // A missing Name or Company value makes ToString throw. The exception is
                    // logged and the product id is not appended.
                    UserName = readKeyName.GetValue("Name").ToString();
                    Company = readKeyName.GetValue("Company").ToString();

                    object valueKey = null;
                    // IDNumber is preferred, and SerialNumber is read only when IDNumber is
                    // absent; a missing SerialNumber throws the same way. Example: label "Product
                    // ID:" with IDNumber 1234 becomes "Product ID: 1234".
                    valueKey = readKeyName.GetValue("IDNumber");
                    if (valueKey != null)
                    {
                        strTemp = valueKey.ToString();
                        ProductID = objForm.lblProductID.Text + " " + strTemp;
                    }
                    else
                    {
                        strTemp = readKeyName.GetValue("SerialNumber").ToString();
                        ProductID = objForm.lblProductID.Text + " " + strTemp;
                    }
                    readKeyName.Close();
                }
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.LoadUserInfoFromRegistry");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.LoadUserInfoFromRegistry");
            }
        }

        public void LoadVersionFromRegistry(string strKeyName)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.LoadVersionFromRegistry", null, 1);
                Logger.m_log.LogParameter("In", "System.String", strKeyName);
            }

            SPResource.SPRes oResources = null;
            try
            {
                string strInfo = null;
                string strHotfix = null;
                string versionInfo = null;
                object valueKey = null;
                oResources = new SPResource.SPRes();

                string sAppPath = null;
                sAppPath = GetResourceAppPath();
                oResources.AppPath = sAppPath;
                // Ids 1320 and 1321 are read from the AboutBox component beside this dll. No
                // instance handle is set on this SPRes object.
                oResources.SPCompName = "AboutBox";

                //if registry version key exists, try to find Service Pack, and Hotfix key values
                Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
                // CreateSubKey creates the version key if it is absent, so the branch below runs
                // for any key name the process can open or create.
                Microsoft.Win32.RegistryKey readKeyName = localMachine.CreateSubKey(strKeyName, Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree);
                if (readKeyName != null)
                {
                    VersionNumber = "";
                    versionInfo = objForm.lblVersionNo.Text;
                    // Get the Service Pack Value
                    valueKey = readKeyName.GetValue("ServicePackNumber");
                    if (valueKey != null)
                    {
                        strInfo = valueKey.ToString();
                        // ServicePackNumber must parse as an integer above zero. A non-numeric
                        // value throws FormatException in Convert.ToInt32, which is logged, and
                        // the version label stays empty.
                        if (strInfo != null && !String.IsNullOrEmpty(strInfo) && Convert.ToInt32(strInfo) > 0)
                        {
                            // When the label text has a ')' after its first character, it is cut
                            // at IndexOf(')') - 1, then the space, string 1320, number and ')' are
                            // added. Otherwise the same part without ')' is appended.
                            if (objForm.lblVersionNo.Text.IndexOf(')') > 0)
                            {
                                versionInfo = objForm.lblVersionNo.Text.Substring(0, objForm.lblVersionNo.Text.IndexOf(')') - 1) + " " + oResources.GetString(1320) + " " + strInfo + ")";
                            }
                            else
                            {
                                versionInfo = objForm.lblVersionNo.Text + " " + oResources.GetString(1320) + " " + strInfo;
                            }
                        }
                    }
                    //Get the Hotfix value
                    valueKey = null;
                    valueKey = readKeyName.GetValue("HotFixNumber");
                    if (valueKey != null)
                    {
                        strHotfix = valueKey.ToString();
                        // Same integer rule as the service pack. The hotfix part, using string
                        // 1321, is added to versionInfo, which may already carry the service-pack
                        // part, with the same ')' handling.
                        if (strHotfix != null && !String.IsNullOrEmpty(strHotfix) && Convert.ToInt32(strHotfix) > 0)
                        {
                            if (versionInfo.IndexOf(')') > 0)
                            {
                                //If a Hotfix value and a Service Pack value exist, format with comma delimited
                                versionInfo = versionInfo.Substring(0, versionInfo.IndexOf(')') - 1) + " " + oResources.GetString(1321) + " " + strHotfix + ")";
                            }
                            else if (versionInfo == null)
                            {
                                if (objForm.lblVersionNo.Text.IndexOf(')') > 0)
                                {
                                    versionInfo = objForm.lblVersionNo.Text.Substring(0, objForm.lblVersionNo.Text.IndexOf(')') - 1) + " " + oResources.GetString(1321) + " " + strHotfix + ")";
                                }
                                else
                                {
                                    versionInfo = objForm.lblVersionNo.Text + " " + oResources.GetString(1321) + " " + strHotfix;
                                }
                            }
                            else
                            {
                                versionInfo = versionInfo + " " + oResources.GetString(1321) + " " + strHotfix;
                            }
                        }
                    }
                    // When neither part produced any text, the key's default value becomes the
                    // whole version text.
                    if (string.IsNullOrEmpty(versionInfo))
                    {
                        //if we have no version info - use the unnamed key's value only.
                        valueKey = null;
                        valueKey = readKeyName.GetValue(null);
                        if (valueKey != null)
                        {
                            versionInfo = valueKey.ToString();
                        }
                    }
                    readKeyName.Close();
                }
                // A null versionInfo becomes empty, so the label is always assigned when the try
                // block completes.
                if (versionInfo == null)
                {
                    versionInfo = "";
                }
                VersionNumber = versionInfo;
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.LoadVersionFromRegistry");
            }
            finally
            {
                if (oResources != null)
                {
                    oResources.Dispose();
                }
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.LoadVersionFromRegistry");
            }
        }

        private void AboutControl_Resize(object sender, EventArgs e)
        {
            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionStart("AboutControl.AboutControl_Resize", null, 1);
            }

            try
            {
                // Pins the control to 32 by 32. Setting Size raises Resize again, but the second
                // pass sets the same size, so no further change follows.
                this.Size = new Size(32, 32);
            }
            catch (Exception error)
            {
                Logger.HandleRADError(error, "Error in AboutControl.AboutControl_Resize");
            }

            if (m_bIsLogging)
            {
                Logger.m_log.LogFunctionEnd("AboutControl.AboutControl_Resize");
            }
        }
    }
}
