/*
 * A hidden form hosts a command control and a mouse control that together place labels. Initialize
 * loads the resource library and caches the active application, document and sheet. It then finds
 * the dialog bar whose name matches a resource string, takes that bar's control, sizes it from the
 * control's dispatch, shows it and passes the application to it. A left-button MouseUp asks the
 * dispatch for text, border, shadow and size, and adds a text box at the click point with those
 * values. Terminate deletes the control and bar and drops every reference, so mouse handling
 * depends on Initialize having run first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SPResource;

namespace Valnovex.RAD2D.Components.PlaceLabelCmd
{
	public class frmPlaceLabelCmd : System.Windows.Forms.Form
	{
		#region Variable Declarations

        /// <summary>
        /// This is a resource id passed to SPRes.GetString; the string it returns is the dialog bar
        /// name searched for in Initialize.
        /// </summary>
        private const int IDS_TITLE_BLOCK_FIELD = 43;

		private Application m_objApp;
		private Document m_objDoc;
		private Sheet m_objSheet;

		private DialogbarControl m_objPlaceLabelDlgBarControl;
		private DialogBar m_objPlaceLabelDlgBar;
		/// <summary>
		/// Declared dynamic, so calls on it are bound at run time. A missing method, or a call made
		/// while this field is null, throws inside the callers' try blocks and is logged there.
		/// </summary>
		private dynamic m_objPlaceLabelDispatch;

		private SPRes m_objSPResource;

		private bool m_bIsLogging;

		#endregion

		public frmPlaceLabelCmd()
		{
			InitializeComponent();
            
            m_bIsLogging = ErrorLogger.Logger.m_log.IsLogging();
		}

		private void igCommand1_Activate(object sender, System.EventArgs e)
		{
		}

		private void igCommand1_Deactivate(object sender, System.EventArgs e)
		{
		}

        private void igCommand1_Initialize(object sender, System.EventArgs e)
		{
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("frmPlaceLabelCmd.igCommand1_Initialize", null, (int)ErrorLogger.Logger.LOGGING_LEVEL.VERBOSE);
            }

            try
			{
                // The resource library must be loaded first, because the bar search below reads
                // its name from m_objSPResource.
                LoadResourceLibrary();  

                igMouse1.WantsWrappers(false);

				m_objApp = this.igCommand1.Application.RADApplication;
				m_objDoc = m_objApp.ActiveDocument;
				m_objSheet = m_objDoc.ActiveSheet;
				
				// Use the DialogBars collection to iterate thru DialogBars
				foreach (DialogBar bar in m_objApp.DialogBars)
				{
                    // The resource string is fetched again for every bar compared.
                    if (bar.Name == m_objSPResource.GetString(IDS_TITLE_BLOCK_FIELD))
					{
						m_objPlaceLabelDlgBar  = bar;
						foreach (DialogbarControl dlgBarCtl in bar.Controls)
						{
							// Only the first control of the matching bar is used. The break below
							// leaves only this inner loop.
							m_objPlaceLabelDlgBarControl = dlgBarCtl;
							// There would be just one DialogbarControl in teh dilaogbar collection
							// that is the utility element

							//then get the dispatch of utiltity control.
							m_objPlaceLabelDispatch = m_objPlaceLabelDlgBarControl.ControlDispatch;
							// The control's size comes from the ribbon's own width and height
							// methods, so the bar fits whatever the ribbon reports.
							m_objPlaceLabelDlgBarControl.Width =  m_objPlaceLabelDispatch.GetRibbonBarWidth();
							m_objPlaceLabelDlgBarControl.Height =  m_objPlaceLabelDispatch.GetRibbonBarHeight();

							// ok we are all set. Show the ribbon
							m_objPlaceLabelDlgBar.Visible = true;
							break;
						}
						// This second break leaves the outer bar loop once a control has been
						// taken. A matching bar with no controls lets the search continue to later
						// bars.
						if (m_objPlaceLabelDlgBarControl != null)
						{
							break;
						}
					}
				}

				// This check is reached when no bar matched or no matching bar had a control. The
				// exception is caught below and logged, SetApp is skipped, and later MouseUp calls
				// fail on the null dispatch and are logged.
				if (m_objPlaceLabelDlgBarControl == null)
				{
					throw (new ArgumentNullException("Error in igCommand1 Initialize : Could not find placeLabelRibbonBar"));
				}

				//send the application object to the ribbon so that ribob has full access
				//have to do all this in case we have multiple RAD apps running at the same
				//time - and so that I do not have to slap the system pointer each time I need
				//to do a operation in the dll
				if (m_objPlaceLabelDispatch != null)
				{
					m_objPlaceLabelDispatch.SetApp(m_objApp);
				}
			}
			catch(Exception exc)
			{
                ErrorLogger.Logger.HandleRADError(exc, "Error in frmPlaceLabelCmd.igCommand1_Initialize");
			}

            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("frmPlaceLabelCmd.igCommand1_Initialize");
            }
		}

        private void LoadResourceLibrary()
        {
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("frmPlaceLabelCmd.LoadResourceLibrary", null, (int)ErrorLogger.Logger.LOGGING_LEVEL.VERBOSE);
            }

            try
            {
                // AppPath and SPCompName are set here and used by the later GetString lookups.
                m_objSPResource = new SPRes();

                // The engine's folder, where its resource components are (as the other commands read it).
                m_objSPResource.AppPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                m_objSPResource.SPCompName = "igrPlaceLabel_";
            }
            catch (Exception exc)
            {
                ErrorLogger.Logger.HandleRADError(exc, "Error in frmPlaceLabelCmd.LoadResourceLibrary");
            }

            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("frmPlaceLabelCmd.LoadResourceLibrary");
            }
        }

		private void igCommand1_Terminate(object sender, System.EventArgs e)
		{
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("frmPlaceLabelCmd.igCommand1_Terminate", null, (int)ErrorLogger.Logger.LOGGING_LEVEL.VERBOSE);
            }

            try
			{
				// The release order is the dispatch reference, then the bar control, then the bar
				// itself. The null checks let this tolerate an Initialize that failed partway.
				m_objPlaceLabelDispatch = null;
				if (m_objPlaceLabelDlgBarControl != null)
				{
					m_objPlaceLabelDlgBarControl.Delete();
					m_objPlaceLabelDlgBarControl = null;
				}

				if (m_objPlaceLabelDlgBar != null)
				{
					m_objPlaceLabelDlgBar.Delete();
					m_objPlaceLabelDlgBar = null;
				}

                if (m_objApp != null)
                {
                    m_objApp.StatusBar = null;
                }

				m_objSheet = null;
				m_objDoc = null;
				m_objApp = null;
			}
            catch (Exception exc)
            {
                ErrorLogger.Logger.HandleRADError(exc, "Error in frmPlaceLabelCmd.igCommand1_Terminate");
            }  

            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("frmPlaceLabelCmd.igCommand1_Terminate");
            }
		}

		private void igMouse1_MouseDown(object sender, Valnovex.RAD2D.MacroControls.MouseCtrl.MouseDownEventArgs e)
		{
		}

		private void igMouse1_MouseMove(object sender, Valnovex.RAD2D.MacroControls.MouseCtrl.MouseMoveEventArgs e)
		{
			try
			{
				// This handler only returns early when no application is cached and does nothing
				// else.
				if (m_objApp == null)
				{
					return;
				}
			}
			catch
			{
			}
		}

		private void igMouse1_MouseUp(object sender, Valnovex.RAD2D.MacroControls.MouseCtrl.MouseUpEventArgs e)
		{
            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionStart("frmPlaceLabelCmd.igMouse1_MouseUp", null, (int)ErrorLogger.Logger.LOGGING_LEVEL.VERBOSE);
            }

            try
			{
				TextBox objTextBox = null;
                
                double dblTextWidth = 0.0;
                double dblTextHeight = 0.0;

                bool bHasBorder = false;
                bool bHasShadow = false;
               
				string strTitleFieldXMLText = null;

				// Only the left button places a label; other buttons leave the sheet unchanged.
				if (e.button == Keys.LButton)
				{
					// The XML text is built before the box is added, so a failure in the dispatch
					// throws before anything is placed on the sheet.
					strTitleFieldXMLText = m_objPlaceLabelDispatch.ConstructXMLTextString();
					// The box is anchored at the click's x, y and z coordinates from the mouse
					// control.
					objTextBox = this.m_objSheet.TextBoxes.Add(e.x, e.y,e.z);

                    var bEditMode = objTextBox.Edit;                                                                  
                    
                    // Both flags are passed by reference; if the dispatch leaves them unset they
                    // stay false, giving a box with no border or shadow.
                    m_objPlaceLabelDispatch.GetBorderInfo(ref bHasBorder, ref bHasShadow);
                    
                    dblTextWidth = m_objPlaceLabelDispatch.GetTextWidth();
                    dblTextHeight = m_objPlaceLabelDispatch.GetTextHeight();
                    
                    // The text is cleared first and both locks are set to fixed, so the box takes
                    // the ribbon's width and height. The width is set before the XML text and the
                    // height after it.
                    objTextBox.Text = "";

					objTextBox.WidthLock = TextBoxLockConstants.igTextBoxLockExactly;
					objTextBox.HeightLock = TextBoxLockConstants.igTextBoxLockExactly;
					objTextBox.BorderType = TextBorderTypeConstants.igTextBorderRectangle;

					objTextBox.Border = bHasBorder;
					objTextBox.Shadow = bHasShadow;

                    objTextBox.Width = dblTextWidth;
                    objTextBox.Text = strTitleFieldXMLText;
                    objTextBox.Height = dblTextHeight;
				}
			}
            catch (Exception exc)
            {
                ErrorLogger.Logger.HandleRADError(exc, "Error in frmPlaceLabelCmd.igMouse1_MouseUp");
            }

            if (m_bIsLogging)
            {
                ErrorLogger.Logger.m_log.LogFunctionEnd("frmPlaceLabelCmd.igMouse1_MouseUp");
            }
		}

		#region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        public Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1;
        private Valnovex.RAD2D.MacroControls.MouseCtrl.IgMouse igMouse1;

		/// <summary>
		/// Disposes the designer's container when disposing is true, then the base form, which also
		/// releases the two controls in Controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates both controls, restores their saved state from resources and attaches the event
		/// handlers above. Until this runs, no Initialize, Terminate or mouse event reaches this
		/// form.
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPlaceLabelCmd));
            this.igCommand1 = new Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand();
            this.igMouse1 = new Valnovex.RAD2D.MacroControls.MouseCtrl.IgMouse();
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.igMouse1)).BeginInit();
            this.SuspendLayout();
            // 
            // igCommand1
            // 
            this.igCommand1.Enabled = true;
            this.igCommand1.Location = new System.Drawing.Point(65, 32);
            this.igCommand1.Name = "igCommand1";
            this.igCommand1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand1.OcxState")));
            this.igCommand1.Size = new System.Drawing.Size(28, 28);
            this.igCommand1.TabIndex = 0;
            this.igCommand1.Activate += new System.EventHandler(this.igCommand1_Activate);
            this.igCommand1.Deactivate += new System.EventHandler(this.igCommand1_Deactivate);
            this.igCommand1.Terminate += new System.EventHandler(this.igCommand1_Terminate);
            this.igCommand1.Initialize += new System.EventHandler(this.igCommand1_Initialize);
            // 
            // igMouse1
            // 
            this.igMouse1.Location = new System.Drawing.Point(110, 32);
            this.igMouse1.Name = "igMouse1";
            this.igMouse1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igMouse1.OcxState")));
            this.igMouse1.Size = new System.Drawing.Size(28, 28);
            this.igMouse1.TabIndex = 1;
            this.igMouse1.MouseDown += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseDownEventHandler(this.igMouse1_MouseDown);
            this.igMouse1.MouseUp += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseUpEventHandler(this.igMouse1_MouseUp);
            this.igMouse1.MouseMove += new Valnovex.RAD2D.MacroControls.MouseCtrl.MouseMoveEventHandler(this.igMouse1_MouseMove);
            // 
            // frmPlaceLabelCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Controls.Add(this.igMouse1);
            this.Controls.Add(this.igCommand1);
            this.Name = "frmPlaceLabelCmd";
            this.Text = "frmPlaceLabelCmd";
            ((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.igMouse1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
