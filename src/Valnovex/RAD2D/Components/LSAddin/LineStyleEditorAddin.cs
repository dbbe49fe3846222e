/*
 * Add-in object driven by the host through Install, UIInitialize, UIUnInitialize and UnInstall.
 * Install creates the titled dialog bar and hosts the LSEditControl in it. UIInitialize reads the
 * saved visibility, dock position and size, re-adds the bar, and syncs the menu check mark.
 * UIUnInitialize deletes the bar, and UnInstall clears references. m_myApp is set by
 * InitializeApplication or by each host call and cleared at teardown; CheckLineStyleCommandOnMenu
 * does nothing while it is null. m_sDialogBarTitle is only set in Install, so the later title
 * lookups rely on Install having run first.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Valnovex.RAD2D.Components.LSAddin;
using Valnovex.RAD2D.Components;

namespace Valnovex.RAD2D.Components.LSAddin
{
	public class LineStyleEditorAddin
	{
		/// <summary>
		/// Same resource ID as FLoadStyleEditor, so both resolve the same bar title.
		/// </summary>
		private const int IDS_STYLE_EDITOR		= (100);

		private string			m_sName;
		private string			m_sDescription;
		private bool			m_bInstalled;	
		/// <summary>
		/// Stores the docking location as an int. It backs InitialDockingLocation and is
		/// overwritten with the saved value in UIInitialize.
		/// </summary>
		private int	m_iLineStyleEditorLocation;
		/// <summary>
		/// This field and the next three hold the floating position and size, filled from saved
		/// settings in UIInitialize.
		/// </summary>
		private int			m_iLineStyleEditorFloatingX;
		private int			m_iLineStyleEditorFloatingY;
		private int			m_iLineStyleEditorHeight;
		private int			m_iLineStyleEditorWidth;
		private bool			m_bLineStyleEditorVisible;

		private bool			m_bIsLogging;
		/// <summary>
		/// Defaults to true until a caller sets it.
		/// </summary>
		private bool			m_bIsAutomaticallyInstalledOnStartUp = true;
	
		private Application				m_myApp;
		private ApplicationEvents		m_objEvents;
		private DialogBar				m_oDlgBar;
		
		/// <summary>
		/// Empty until Install reads it from resources. Every dialog bar lookup in this class uses
		/// it as the key.
		/// </summary>
		private string				m_sDialogBarTitle = "";

        public LineStyleEditorAddin()
		{
			m_sName					= "LSAddin";
			m_sDescription			= "LineStyleEditor Addin";
			m_bInstalled			= false;

			m_bIsLogging = ErrorLogger.Logger.m_log.IsLogging();
		}
		
		public string Name
		{
			get
			{
				return m_sName;
			}
		}

		public string Description
		{
			get
			{
				return m_sDescription;
			}
		}


		public bool IsAutomaticallyInstalledOnStartUp
		{
			get
			{
				return m_bIsAutomaticallyInstalledOnStartUp;
			}
			set
			{
				m_bIsAutomaticallyInstalledOnStartUp = value;
			}
		}

		public bool IsInstalled
		{
			get
			{
				return m_bInstalled;
			}
			set
			{
				m_bInstalled = value;
			}
		}

		/// <summary>
		/// Converts between the enum and the stored int by casting, so any int value round-trips
		/// unchanged.
		/// </summary>
		public DockingLocationConstants InitialDockingLocation
		{
			get
			{
				return (DockingLocationConstants)m_iLineStyleEditorLocation;
			}
			set
			{
				m_iLineStyleEditorLocation = (int)value;
			}
		}

		/// <summary>
		/// Lets FLoadStyleEditor supply the application through dynamic dispatch before calling
		/// Install.
		/// </summary>
		public void InitializeApplication(	Application oApp)
		{
			m_myApp = oApp;
		}

		/// <summary>
		/// Creates the bar, sizes the hosted control from the active window, and hands the control
		/// the application object. IsInstalled becomes true only if every step up to the end
		/// succeeds.
		/// </summary>
		public void Install(WrapperApplication oApp, Document oDoc)
		{
			
			long lheight = 0;
			long lwidth	= 0;
			m_myApp = oApp.RADApplication;
            
			//	Load the resource only first time
			MStyleEditorAddin.LoadResourceLibrary(m_myApp);

			m_sDialogBarTitle = MStyleEditorAddin.GetResourceString(IDS_STYLE_EDITOR);
			
			//	Create the style editor dialog bar
			m_oDlgBar = Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.CreateLineStyleDialogbar(m_myApp, m_sDialogBarTitle, true);
			// The window's bottom-left device point (0, UsableHeight) is mapped to model space and
			// back to device space. The height is 75% of the resulting Y and the width is fixed at
			// 266; for example, iDevY 800 gives a height of 600. With no active window, or after
			// an exception, both stay 0.
			try
			{
				SheetWindow swActWin = m_myApp.ActiveWindow;
				double dModPoint = 0.0;
				double dModPoint7 = 0.0;
				int iDevX = 0;
				int iDevY = 0;
				if (swActWin != null)
				{
					swActWin.WindowToModel(0, swActWin.UsableHeight, out dModPoint, out dModPoint7);
					swActWin.ModelToDevice(dModPoint, dModPoint7, out iDevX, out iDevY);
					lheight= (long)(.75 * (double)iDevY);
					lwidth = 266;
				}
			}
			catch(Exception oEx)
			{
				ErrorLogger.Logger.HandleRADError(oEx, "Error in Valnovex.RAD2D.Components.LSAddin.Install");
			}


			// The sizes are narrowed to short. In the default unchecked context, a value above
			// 32767 keeps only its low 16 bits.
			DialogbarControl oDlgBarControl = m_oDlgBar.Controls.AddManaged("Spel.dll", "Valnovex.RAD2D.Components.LSControl.LSEditControl", (short)lwidth, (short)lheight);

			//Set the reference to the RADApplication object so that 
			//it can be properly QI'ed from the unmanaged code

			object cPLTDispatch = oDlgBarControl.ControlDispatch;
			// Reflection looks up a RADApplication property on the control's dispatch object. If
			// the control exposes none, the assignment is skipped without error.
			Type cPLTDispatchType = cPLTDispatch.GetType();

			object[] args = new object[] { oApp.RADApplication };
            PropertyInfo PropInfoRADApp = cPLTDispatchType.GetProperty("RADApplication");
                                    
            if (PropInfoRADApp != null)
			{
                PropInfoRADApp.SetValue(cPLTDispatch, m_myApp, null);
			}


			IsInstalled = true;
		}

		/// <summary>
		/// The bar is re-added only when the add-in is installed, but the menu check mark is
		/// refreshed either way.
		/// </summary>
		public void UIInitialize(WrapperApplication oApp, Document oDoc)
        {
            m_myApp = oApp.RADApplication;
            if (IsInstalled)
            {
                //	Get the saved DockingLocation and floating window dimensions, if they exist
                Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.GetSavedRegistryValues(m_myApp, ref m_bLineStyleEditorVisible,
                                                                                                ref m_iLineStyleEditorLocation,
                                                                                                ref m_iLineStyleEditorFloatingX,
                                                                                                ref m_iLineStyleEditorFloatingY,
                                                                                                ref m_iLineStyleEditorHeight,
                                                                                                ref m_iLineStyleEditorWidth);

                Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.LineStyleEditorAdd(m_myApp,
                                                                                    m_sDialogBarTitle,
                                                                                    (m_bLineStyleEditorVisible),                                                                                    
                                                                                    m_iLineStyleEditorLocation,
                                                                                    m_iLineStyleEditorFloatingX,
                                                                                    m_iLineStyleEditorFloatingY,
                                                                                    m_iLineStyleEditorHeight,
                                                                                    m_iLineStyleEditorWidth);
            }
            CheckLineStyleCommandOnMenu();
		}

		/// <summary>
		/// Finds the bar by title and deletes it. Any exception is logged so teardown continues.
		/// </summary>
		public void UIUnInitialize(WrapperApplication oApp, Document oDoc, bool bFromApp)
		{
			DialogBar	oDlgBar = null;

			bool bLoaded = false;

			try
			{
				m_myApp			= oApp.RADApplication;

				//	Check to see if the style editor is already present
				oDlgBar = Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.DialogbarExists(m_myApp, m_sDialogBarTitle, ref bLoaded);
				if (oDlgBar != null)
				{
					oDlgBar.Delete();
					oDlgBar = null;
				}
			}
            catch (Exception oEx)
			{
				ErrorLogger.Logger.HandleRADError(oEx, "Error in Valnovex.RAD2D.Components.LSAddin.UIUnInitialize");
			}


			// Runs while m_myApp is still set. Once it is cleared, later check-mark refreshes do
			// nothing until a host call sets it again.
			CheckLineStyleCommandOnMenu();
            m_myApp = null;
		}

        /// <summary>
        /// Only drops references and the installed flag. The dialog bar is removed in
        /// UIUnInitialize, not here.
        /// </summary>
        public void UnInstall(object oApp, object oDoc)
        {
         
            m_myApp = null;
            m_objEvents = null;
            IsInstalled = false;
        }        
	

		/// <summary>
		/// Depth-first: it first recurses into every submenu, then checks or unchecks the first
		/// item at this level whose Command equals iCmdID. Every level that holds the command is
		/// updated, submenus before their parents.
		/// </summary>
		private void RecurseMenus(Menus oMenus, int iCmdID, bool bEnable, Application oApp)
		{
			Menu	oMenu		= null;

			if (oMenus != null)
			{
				foreach (Menu m in oMenus)
				{

						if (m.Menus != null)
						{
							if (m.Menus.Count > 0)
							{								
								RecurseMenus(m.Menus, iCmdID, bEnable, oApp);
							}
						}

				}				

				foreach (Menu m in oMenus)
				{
					if (iCmdID == m.Command)
					{
						oMenu = m;
						break;
					}
				}


				if (oMenu != null)
				{
					if (oApp != null)
						oApp.SetCommandCheck(oMenu.Command, bEnable);
				}
			}	
		
			oMenu		= null;
		}

		/// <summary>
		/// Finds the first command whose Argument starts with the given argument string; iCnt stays
		/// -1 if none matches. That command's menu entries are then checked or unchecked to match
		/// the bar's state.
		/// </summary>
		public void CheckLineStyleCommandOnMenu()
		{
			int		iCnt			= 0;
			bool	bEnable			= false;
			string sCommandArgument = "%NET%Spel.dll%Valnovex.RAD2D.Components.LSAddin.CLoadStyleEditor%";

			iCnt = -1;

			if (m_myApp != null)
			{

				//Find the command to Check
				//in respective menu section based on the command Sequence
				foreach( Command mCmd in m_myApp.Commands)
				{
					// A result of 0 means the argument begins with the string. A match later in
					// the argument is ignored.
					int iSretval = mCmd.Argument.IndexOf( sCommandArgument );
					if ( iSretval == 0 )
					{
						iCnt = mCmd.CmdID;
						break;
					}
				}

				if ( -1 != iCnt)
				{
					bEnable = DialogBarVisible( m_myApp, m_sDialogBarTitle);
					RecurseMenus(m_myApp.Menus, iCnt, bEnable, m_myApp);
				}
			}
		}

		/// <summary>
		/// Returns the loaded flag reported by DialogbarExists, or false if the lookup throws.
		/// </summary>
		private bool DialogBarVisible(Application oApp, string sTitle)
		{
			bool				bLoaded = false;

			try
			{
				Valnovex.RAD2D.Components.LSAddin.MStyleEditorAddin.DialogbarExists(oApp, m_sDialogBarTitle, ref bLoaded);
			}
            catch (Exception oEx)
			{
				ErrorLogger.Logger.HandleRADError(oEx, "Error in Valnovex.RAD2D.Components.LSAddin.DialogBarVisible");
			}

			return bLoaded;
		}
	}
}
