/*
 * Runs the host command that opens the line style editor. The form only hosts igCommand1, and its
 * Initialize handler does the work: it finds the dialog bar and the add-in entry, then installs
 * the add-in, rebuilds the bar from saved settings, or toggles the bar's visibility. The resource
 * library must be loaded before the title is read, because the title is the key used to find an
 * existing bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.MacroControls.CmdCtrl;

namespace Valnovex.RAD2D.Components.LSAddin
{
	public class FLoadStyleEditor : Form
	{
		/// <summary>
		/// Resource string ID for the dialog bar title. LineStyleEditorAddin uses the same ID, so
		/// both look up the same bar by title.
		/// </summary>
		private const int IDS_STYLE_EDITOR = 100;
	  
		/// <summary>
		/// Host application, taken from igCommand1 each time Initialize fires.
		/// </summary>
		private Application m_oApp = null;

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Command control whose Initialize event drives this form. It is created and wired in
		/// InitializeComponent.
		/// </summary>
		public IgCommand igCommand1;

		public FLoadStyleEditor()
		{
			InitializeComponent();

		}

		private void FLoadStyleEditor_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Picks one of three paths. If the bar exists but the add-in is not installed, it installs
		/// the add-in. If no bar exists, it creates, installs or re-adds the add-in. If the bar
		/// already exists, it toggles the bar's visibility.
		/// </summary>
		private void igCommand1_Initialize(object sender, EventArgs e)
		{
			AddIn		 MLSLSAddin = null;
			string sFullyQualifiedAddInClassName = "Valnovex.RAD2D.Components.LSAddin.LineStyleEditorAddin";
			string sAssemblyName = "Spel.dll";
			string sCmdLineArgs  = "";
			DockingLocationConstants iInitiatingDockLocation = DockingLocationConstants.igDockOnTop;
			              
			DialogBar oDlgBar		= null;
			string sTitle			= "";
			bool bIsLoadedInitially	= false;
			bool bIsInstalled		= false;

			try
			{
				m_oApp = igCommand1.Application.RADApplication;

				//	Load the resource only first time
				Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.LoadResourceLibrary(m_oApp);

				//	Load the titles for the dialog bar from the resource
				sTitle = Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.GetResourceString(IDS_STYLE_EDITOR);

				//	Check to see if the style editor is already present
				oDlgBar = Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.DialogbarExists(m_oApp, sTitle, ref bIsLoadedInitially);

				// bIsInstalled reports whether the found add-in is installed. The result decides
				// whether the install branch below applies.
				MLSLSAddin = Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.AddinExists(m_oApp, sAssemblyName, sFullyQualifiedAddInClassName, ref bIsInstalled);

				try
				{
                    // Bar present but add-in not installed: give the add-in the application,
                    // install it and initialize its UI, then stop. If this throws, the error is
                    // logged and control falls to the toggle branch, since oDlgBar is still
                    // non-null.
                    if ((oDlgBar != null) && (MLSLSAddin != null) && (!bIsInstalled))
					{
                        dynamic oAddInObj = MLSLSAddin.ServerObject;
						if (null != oAddInObj)
						{
							oAddInObj.InitializeApplication(m_oApp);
							oAddInObj = null;
						}
                        MLSLSAddin.Install(null);
                        MLSLSAddin.UIInitialize(null);
						return;
					}
				}
				catch (Exception oEx)
				{
					ErrorLogger.Logger.HandleRADError(oEx, "Error in FLoadStyleEditor.igCommand1_Initialize initializing addin.");
				}


				if (oDlgBar == null)
				{
					try
					{
						// The indexer lookup may throw when no such add-in is registered, and that
						// case is treated as absent.
						MLSLSAddin = m_oApp.AddIns[sAssemblyName, sFullyQualifiedAddInClassName];
					}
					catch (Exception) 
					{
						MLSLSAddin = null;
					}
					

					if (igCommand1.CmdLineArgs != null)
					{
						sCmdLineArgs = igCommand1.CmdLineArgs;
						// Upper-casing makes the argument match regardless of case, so "float"
						// matches the "FLOAT" case.
						sCmdLineArgs = sCmdLineArgs.ToUpper();
					}


					// An empty or unknown argument reaches the default case, so running the
					// command with no argument docks the bar on the right rather than at the
					// DOCKONTOP start value.
					switch (sCmdLineArgs)
					{
						case "FLOAT":
							iInitiatingDockLocation = DockingLocationConstants.igFloat;
							break;

						case "DOCKONTOP":
							iInitiatingDockLocation = DockingLocationConstants.igDockOnTop;
						break;

						case "DOCKONBOTTOM":
							iInitiatingDockLocation = DockingLocationConstants.igDockOnBottom;
						break;

						case "DOCKONLEFT":
							iInitiatingDockLocation = DockingLocationConstants.igDockOnLeft;
						break;

						case "DOCKONRIGHT":
							iInitiatingDockLocation = DockingLocationConstants.igDockOnRight;
						break;

						default:
							iInitiatingDockLocation = DockingLocationConstants.igDockOnRight;
						break;
					}

					// Not registered: add it as a managed add-in. Registered but not installed:
					// install it. Installed: re-add the bar from saved settings.
					if (MLSLSAddin == null)
					{
						try
						{            
							MLSLSAddin = m_oApp.AddIns.AddManaged(sAssemblyName, sFullyQualifiedAddInClassName);
							if (MLSLSAddin != null)
							{
                                dynamic oAddInObj = MLSLSAddin.ServerObject;
                                // Members on the server object are resolved at run time through
                                // dynamic, so a missing member throws here and the catch below
                                // logs it.
                                oAddInObj.InitialDockingLocation = iInitiatingDockLocation;
								oAddInObj.InitializeApplication(m_oApp);

                                MLSLSAddin.Install(null);
                                MLSLSAddin.UIInitialize(null);
                            }
                        }
						catch (Exception oEx)
						{
							ErrorLogger.Logger.HandleRADError(oEx, "Error in FLoadStyleEditor.igCommand1_Initialize creating addin.");
						}
					}
					else
					{
						if (!MLSLSAddin.IsInstalled)
						{
							try
							{
                                dynamic oAddInObj = MLSLSAddin.ServerObject;
                                oAddInObj.InitialDockingLocation = iInitiatingDockLocation;
								oAddInObj.InitializeApplication(m_oApp);

                                 MLSLSAddin.Install(null);
                                 MLSLSAddin.UIInitialize(null);
							}
							catch (Exception oEx)
							{
								ErrorLogger.Logger.HandleRADError(oEx, "Error in FLoadStyleEditor.igCommand1_Initialize installing addin.");
							}
						}
						else
						{
							int  iDockingLocation		= 0;
							int iFloatThisPosX			= 0;
							int iFloatThisPosY			= 0;
							int iFloatThisHeight		= 0;
							int iFloatThisWidth			= 0;
						
							// Default values are fetched first. GetSavedRegistryValues then
							// assigns all six out parameters, and those are what
							// LineStyleEditorAdd receives.
							Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.GetDefaultPositionValues(ref bIsLoadedInitially, 
																										ref iDockingLocation, 
																										ref iFloatThisPosX, 
																										ref iFloatThisPosY, 
																										ref iFloatThisHeight, 
																										ref iFloatThisWidth);
							
							//	Get the saved DockingLocation and floating window dimensions, if they exist
							Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.GetSavedRegistryValues(m_oApp, 
																									ref bIsLoadedInitially, 
																									ref iDockingLocation, 
																									ref iFloatThisPosX, 
																									ref iFloatThisPosY, 
																									ref iFloatThisHeight, 
																									ref iFloatThisWidth);

							Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.LineStyleEditorAdd(m_oApp, 
																								sTitle, 
																								bIsLoadedInitially, 
																								iDockingLocation, 
																								iFloatThisPosX, 
																								iFloatThisPosY, 
																								iFloatThisHeight, 
																								iFloatThisWidth);
						}
					}
				}
				else
				{
					// The bar already exists, so the command flips its visibility.
					if (oDlgBar.Visible == true)
					{
						oDlgBar.Visible = false;
					}
					else
					{
						oDlgBar.Visible = true;
					}
					// Refreshes the menu check mark so it matches the visibility just set.
					if (MLSLSAddin != null)
					{
                        dynamic oAddInObj = null;
						try
						{
                            oAddInObj = MLSLSAddin.ServerObject;
							if (null != oAddInObj)
							{
								oAddInObj.CheckLineStyleCommandOnMenu();
							}
							oAddInObj = null;

						}
						catch (Exception oEx)
						{
							ErrorLogger.Logger.HandleRADError(oEx, "Error in FLoadStyleEditor.igCommand1_Initialize setting menu.");
						}
					}
				}
			}
			finally
			{
				// Runs on the early return and after any exception as well, so the command always
				// completes.
				igCommand1.Done = true;
			}
		}

		/// <summary>
		/// Releases designer components before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated setup: igCommand1 restores its ActiveX state from the form's
		/// resources, and its Initialize event is wired to the handler above.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLoadStyleEditor));
			this.igCommand1 = new IgCommand();
			((System.ComponentModel.ISupportInitialize)(this.igCommand1)).BeginInit();
			this.SuspendLayout();
			// 
			// igCommand1
			// 
			this.igCommand1.Enabled = true;
			this.igCommand1.Location = new System.Drawing.Point(19, 16);
			this.igCommand1.Name = "igCommand1";
			this.igCommand1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("igCommand1.OcxState")));
			this.igCommand1.Size = new System.Drawing.Size(28, 28);
			this.igCommand1.TabIndex = 0;
			this.igCommand1.Initialize += new System.EventHandler(this.igCommand1_Initialize);
			// 
			// FLoadStyleEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Controls.Add(this.igCommand1);
			this.Name = "FLoadStyleEditor";
			this.Text = "FLoadStyleEditor";
			this.Load += new System.EventHandler(this.FLoadStyleEditor_Load);
			((System.ComponentModel.ISupportInitialize)(this.igCommand1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
