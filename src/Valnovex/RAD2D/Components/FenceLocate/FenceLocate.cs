/*
 * Runs an interactive selection command on the active drawing sheet, in one of three modes.
 * Rectangle mode drags a box between mouse down and mouse up. Polygon mode collects vertices on
 * left-button releases and closes the fence on a right-button release. Chain mode follows
 * connected piping elements under the cursor, and a click commits them. In the two fence modes,
 * m_colSelectSet holds the running selection that Shift/Ctrl toggle against, and it is copied into
 * the application select set after each fence. Initialize must run before any mouse handler
 * because it creates the shared highlight lists, locate filter and dynamics display, and it
 * restores the per-user modes from the current-user registry; Terminate releases them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Valnovex.RAD2D.Components.ErrorLogger;
using Valnovex.RAD2D.Components.SPResource;
using Valnovex.RAD2D.Components.SessionManager;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.RAD2D.Components.Connector;

namespace Valnovex.RAD2D.Components.FenceLocate
{
	public partial class FenceLocate : UserControl
	{
		private const string strModuleName = "FenceLocate.CFenceLocate";
		/// <summary>
		/// Absolute per-axis tolerance used by PointsEqual to decide that two chain end points
		/// touch.
		/// </summary>
		private const double EXACT_TOLERANCE = 1.0E-06;
		private const int cTopAdjustment = 75;
		private const int cMoveOverAdjustment = 20;
		private bool m_bIsLogging;
		private string m_strCaption;
		private Application app;

		/// <summary>
		/// The application's active select set. It is the selection the user ends up with, and it
		/// is rebuilt from m_colSelectSet after every fence and every chain click.
		/// </summary>
		private SelectSet m_objSelectSet;
		/// <summary>
		/// True from the first polygon click until the closing right click. While it is set, mouse
		/// moves drag the last vertex and left releases add vertices.
		/// </summary>
		private bool m_bDuringFencePlacement;
		/// <summary>
		/// Flat x,y coordinate array of the fence being placed, with x at even and y at odd
		/// indices. The pair at m_nCount-2 and m_nCount-1 is always the point that follows the
		/// cursor.
		/// </summary>
		private double[] m_dPoints;
		/// <summary>
		/// Count of used entries in m_dPoints, including the cursor pair. It is always even and
		/// starts at 4, meaning the first point plus the cursor point.
		/// </summary>
		private int m_nCount;
		/// <summary>
		/// Display for the temporary rubber-band fence. DrawFence fills it, and ClearDynamics and
		/// the end of a fence empty it.
		/// </summary>
		private DynamicsDisplay2d m_objDynDisplay;
		private LineStringGeometry2d m_objFenceGeom;
		private RectangleGeometry2d m_objFenceRect;
		/// <summary>
		/// Mirrors igMouse1.FenceLocateMode and is passed as the inside-only argument of
		/// FenceLocate and FenceLocateEx.
		/// </summary>
		private bool m_bInsideOnly;
		/// <summary>
		/// Selects how MouseUp reads the locate tree: top-level children only (true), or leaves
		/// plus labels and connectors (false).
		/// </summary>
		private bool m_bTopDown;
		/// <summary>
		/// Set by mouse down when Control is held; consumed and reset to false by the fence
		/// branches of mouse up.
		/// </summary>
		private bool m_bCtrlDown;
		private bool m_bShiftDown;
		/// <summary>
		/// In fence modes, the accumulated selection that Shift/Ctrl toggle against. In chain mode,
		/// the chain currently found under the cursor.
		/// </summary>
		private Collection<DrawingObjectBase> m_colSelectSet;
		/// <summary>
		/// Persisted as FilterOn. It only decides whether the stored object-type filter is loaded
		/// and whether cmdFilter is enabled.
		/// </summary>
		private bool m_bFilterState = false;
		/// <summary>
		/// Chain mode flag. When it is set, MouseDown and MouseUp return at once, and MouseMove and
		/// MouseClick do the work.
		/// </summary>
		private bool m_bChain;
		/// <summary>
		/// Rectangle mode flag. When neither this nor m_bChain is set, the command is in polygon
		/// mode.
		/// </summary>
		private bool m_bRect;
		/// <summary>
		/// Set on left mouse down in rectangle mode; it lets MouseMove stretch the box and lets
		/// MouseUp run the locate.
		/// </summary>
		private bool m_bMouseDown;
		/// <summary>
		/// Becomes true on the first move after a rectangle mouse down. A release without a move
		/// therefore does not run a rectangle locate.
		/// </summary>
		private bool m_bMoveBetweenUpDown;
		/// <summary>
		/// Gallery index of the active mode, also stored as Mode; ibgMode_ButtonClicked compares it
		/// to ignore clicks on the mode that is already active.
		/// </summary>
		private long m_lCurrentMode;
		/// <summary>
		/// Locate radius in model units, derived from the pixel tolerance at activation by
		/// HandleLocateTolerance and used by every chain locate.
		/// </summary>
		private double m_dRadius;
		/// <summary>
		/// Highlight list that previews the chain under the cursor in chain mode.
		/// </summary>
		private HighlightList m_oHilite;
		/// <summary>
		/// Highlight list drawn in the selected-element colour. HighlightSelectSet refills it from
		/// the final select set.
		/// </summary>
		private HighlightList m_oHiliteAsSelected;
		/// <summary>
		/// Cached toolbar options, compared in Idle so bitmaps and sizes are rebuilt only after the
		/// user changes them.
		/// </summary>
		private bool m_bClassicIcons;
		private bool m_bBitmapSize;
		private bool m_bColorIcons;

		// Error object replacement
		private struct dummystruct
		{
			public int Number;
			public int dummy1;
		}
		private dummystruct Err;



        /// <summary>
        /// Receives the host command object and hands it to igCommand1, which raises the
        /// Initialize, Activate, Idle and Terminate events handled below.
        /// </summary>
        public void Command_Initialize(object BasicCmd)
        {
            igCommand1.Command = BasicCmd;
        }

        #region "COM Interface Methods"
        /// <summary>
        /// Always reports true to the host.
        /// </summary>
        public bool RibbonBar
        {
            get
            {
                // IManagedToolRibbonBar
                return true;
            }
        }
        #endregion

        private void UserControl2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The logging flag is read once here, so enabling logging later has no effect on this
        /// instance.
        /// </summary>
        public FenceLocate()
		{
			InitializeComponent();

			m_bIsLogging = Logger.m_log.IsLogging();

            igCommand1.Deactivate += new System.EventHandler(igCommand1_Deactivate);
			igCommand1.KeyDown += new MacroControls.CmdCtrl.KeyDownEventHandler(igCommand1_KeyDownEvent);
			igCommand1.KeyPress += new MacroControls.CmdCtrl.KeyPressEventHandler(igCommand1_KeyPress);
            igCommand1.Idle += new MacroControls.CmdCtrl.IdleEventHandler(igCommand1_Idle);
            igMouse1.MouseClick += new MacroControls.MouseCtrl.MouseClickEventHandler(igMouse1_MouseClickEvent);
            igMouse1.MouseDown += new MacroControls.MouseCtrl.MouseDownEventHandler(igMouse1_MouseDownEvent);
            KeyDown += new KeyEventHandler(AddText_KeyDown);
		}

		private void igCommand1_KeyDownEvent(object sender, Valnovex.RAD2D.MacroControls.CmdCtrl.KeyDownEventArgs e)
		{

		}

		private void igCommand1_KeyPress(object sender, Valnovex.RAD2D.MacroControls.CmdCtrl.KeyPressEventArgs e)
		{

		}



		/// <summary>
		/// Resolves the host application into the app field; any failure is swallowed, which leaves
		/// app null.
		/// </summary>
		private void ImInitialized(System.Object sender, System.EventArgs e)
		{
			//
			//Validate app object
			//
			try
			{
				WrapperApplication wrappedObj;
				wrappedObj = igCommand1.Application;
				this.app = wrappedObj.RADApplication;

			}
			catch (Exception)
			{
				//it means, MacroPlaza doesn't have right to left sequencing or comands are added in wrong sequence
			}
		}

		private void imTeriminating(System.Object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Setting Done ends the command; the check avoids setting it twice.
		/// </summary>
		private void EndButton_Click(System.Object sender, System.EventArgs e)
		{
			//
			//Unhook the event and fire if needed
			//
			if (!igCommand1.Done)
			{
				igCommand1.Done = true;
			}
		}

		private void keydown(short keyCode, short shift)
		{
		}


		private void radNetMouseCtrl1_MouseDownEvent(System.Object sender, MacroControls.MouseCtrl.MouseDownEventArgs e)
		{
			object oMouseHitStruct = e.graphic;
		}

		private void AddText_KeyDown(object sender, KeyEventArgs e)
		{
		}

		

		/// <summary>
		/// Index 0 selects inside-only locating and any other index selects overlap. The choice
		/// goes both to igMouse1 and to the FenceMode value (1 inside, 0 overlap) that
		/// igCommand1_Initialize reads back on the next start.
		/// </summary>
		private void ibgFenceMode_ButtonClicked(object eventSender, MacroControls.JControls._AlraraButtonGalleryEvents_ButtonClickedEvent eventArgs)
		{
			string sRegistryPath = null;
			if (eventArgs.nIndex == 0)
			{
				//Inside Fence
				m_bInsideOnly = true;
				igMouse1.FenceLocateMode = MacroControls.MouseCtrl.LocateFenceModeConstants.igLocateFenceInside;
			}
			else
			{
				//Overlap Fence
				m_bInsideOnly = false;
				igMouse1.FenceLocateMode = MacroControls.MouseCtrl.LocateFenceModeConstants.igLocateFenceOverlap;
			}
			// The same current-user key path, built from the application's ProgID and environment,
			// is rebuilt in every handler that stores a mode.
			sRegistryPath = "SOFTWARE\\Pelrenor\\Applications\\" + MFenceLocate.g_objRADApp.ProgID + "\\Environments\\" + MFenceLocate.g_objRADApp.Environment + "\\SmartSelect\\Modes";
			if (m_bInsideOnly)
			{
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "FenceMode", 1, true);
			}
			else
			{
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "FenceMode", 0, true);
			}
		}

		/// <summary>
		/// Index 0 selects top-down and any other index selects bottom-up. The flag controls how
		/// MouseUp walks the locate tree and is stored as LocateMode.
		/// </summary>
		private void ibgLocateMode_ButtonClicked(object eventSender, MacroControls.JControls._AlraraButtonGalleryEvents_ButtonClickedEvent eventArgs)
		{
			string sRegistryPath = null;
			if (eventArgs.nIndex == 0)
			{
				//TopDown
				m_bTopDown = true;
				igMouse1.LocateMethod = MacroControls.MouseCtrl.LocateMethodConstants.igLocateTopDownMethod;
			}
			else
			{
				//BottomUp
				m_bTopDown = false;
				igMouse1.LocateMethod = MacroControls.MouseCtrl.LocateMethodConstants.igLocateBottomUpMethod;
			}
			sRegistryPath = "SOFTWARE\\Pelrenor\\Applications\\" + MFenceLocate.g_objRADApp.ProgID + "\\Environments\\" + MFenceLocate.g_objRADApp.Environment + "\\SmartSelect\\Modes";
			if (m_bTopDown)
			{
				//LocateMode : 1-TopDown, 0-BottomUp
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "LocateMode", 1, true);
			}
			else
			{
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "LocateMode", 0, true);
			}
		}

		/// <summary>
		/// Replaces the selection with every other element of the sheet. Example: with elements A,
		/// B, C and D and a selection of {A, B}, the select set and m_colSelectSet both end up as
		/// {C, D}, highlighted as selected.
		/// </summary>
		private void cmdInvertSelect_ClickEvent(object eventSender, EventArgs eventArgs)
		{
			bool ResumeCalculate = false;
			// Document recalculation is switched off for the bulk select-set edits below and
			// switched back on at the end of the handler.
			MFenceLocate.g_objRADApp.ActiveDocument.CalculateOff();
			ResumeCalculate = true;
			//
			//only if SelectSet is valid object
			//
			if (m_objSelectSet != null)
			{
				//
				//clear the highlighting before invert selection and reset to the final set
				//
				ClearHighlight();
				ClearDynamics();
				m_oHilite.Clear();
				//This calls Clear and Populate
				m_oHiliteAsSelected.Clear();
				//
				//Add all item in the active sheet to symbol
				//
				m_objSelectSet.RemoveAll();
				m_objSelectSet.AddAll();
				//
				//Remove all tne items which are selected from current set
				//
				if (m_colSelectSet != null && m_colSelectSet.Count > 0)
				{
					m_objSelectSet.RemoveObjects(m_colSelectSet);
				}
				//
				//Empty the collection
				//
				m_colSelectSet = new Collection<DrawingObjectBase>();
				//Remove the old item from preselect collection
				if (m_objSelectSet.Count > 0)
				{
					foreach (DrawingObjectBase obj in m_objSelectSet)
					{
						m_colSelectSet.Add(obj);
					}
				}

				//
				//highlight the final set to show user the chosen items
				//
				HighlightSelectSet(m_objSelectSet, ref m_oHiliteAsSelected);
			}
			if (ResumeCalculate == true)
			{
				MFenceLocate.g_objRADApp.ActiveDocument.CalculateOn();
			}
		}

		/// <summary>
		/// Shows the object-type filter dialog modally. cmdFilter is drawn pressed while the dialog
		/// is open, and the dialog is disposed even if ShowDialog throws.
		/// </summary>
		private void cmdFilter_ClickEvent(object eventSender, EventArgs eventArgs)
		{
			FFilter fFilter = new FFilter();
			try
			{
				cmdFilter.IsDown = true;
				fFilter.ShowDialog();
				cmdFilter.IsDown = false;
			}
			catch(Exception e)
			{
				Logger.HandleRADError(e, "Error in cmdFilter_ClickEvent.");
			}
			finally
			{
				fFilter.Dispose();
			}
		}

		private void cmdFilterSwitch_ClickEvent(object eventSender, EventArgs eventArgs)
		{
			string sRegistryPath = null;
			// Flips the filter, enables or disables cmdFilter to match, and stores FilterOn as 1
			// or 0 so the next Initialize restores it.
			m_bFilterState = !m_bFilterState;
			SetFilterButtonState();
			sRegistryPath = "SOFTWARE\\Pelrenor\\Applications\\" + MFenceLocate.g_objRADApp.ProgID + "\\Environments\\" + MFenceLocate.g_objRADApp.Environment + "\\SmartSelect\\Modes";
			if (m_bFilterState)
			{
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "FilterOn", 1, true);
			}
			else
			{
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "FilterOn", 0, true);
			}
			if (m_bFilterState)
			{
				// A false return means no recognised type was stored, so the dialog's default set
				// of object types is used instead.
				if (!GetObjectTypesFromRegistry())
				{
					//
					//no values exist in registry or this equals FALSE and need to treat as default
					//so add the default Object Types
					//
					AddDefaultObjectTypes();
				}
			}
			else
			{
				// With the filter off, the locate filter is emptied and every object type can be
				// located.
				MFenceLocate.g_objLocateFilter.Clear();
			}
		}

		/// <summary>
		/// Runs each time the command becomes active. It drops any half-placed fence and modifier
		/// state, restores the status prompt of the current mode, and recomputes the locate radius,
		/// because that radius depends on the active window's current device-to-model mapping.
		/// </summary>
		private void igCommand1_Activate(Object eventSender, EventArgs eventArgs)
		{
			m_bCtrlDown = false;
			m_bShiftDown = false;
			m_bMouseDown = false;
			m_bMoveBetweenUpDown = false;
			m_bDuringFencePlacement = false;
			m_nCount = 0;
			m_dPoints = null;
			if (ibgMode.CurSel == MFenceLocate.INDX_RECTSHAPE_MODE)
				MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(137);
			else if (ibgMode.CurSel == MFenceLocate.INDX_POLYSHAPE_MODE)
				MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(101);
			else if (ibgMode.CurSel == MFenceLocate.INDX_CHAINSHAPE_MODE)
				MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(141);
			m_dRadius = HandleLocateTolerance(MFenceLocate.g_objRADApp);
		}

		private void igCommand1_Deactivate(object eventSender, EventArgs eventArgs)
		{

		}

		/// <summary>
		/// Polls the toolbar options while idle. Bitmaps are reloaded when the icon style or colour
		/// option changes, and the gallery is resized when the large-button option changes; both
		/// calls refresh the cached fields, so the work happens once per change.
		/// </summary>
		private void igCommand1_Idle(object eventSender, MacroControls.CmdCtrl.IdleEventArgs eventArgs)
		{
			if (MFenceLocate.g_objRADApp != null)
			{
				if (MFenceLocate.g_objRADApp.ToolBars.ClassicIcons != m_bClassicIcons || MFenceLocate.g_objRADApp.ToolBars.ColorButtons != m_bColorIcons)
				{
					SetBitmapsToGallery();
				}
				if (MFenceLocate.g_objRADApp.ToolBars.LargeButtons != m_bBitmapSize)
				{
					SetButtonGallerySize();
				}
			}
		}

		/// <summary>
		/// One-time setup. It resolves the application, loads resources, creates the highlight
		/// lists, fence geometries, dynamics display, locate filter and select set, and then
		/// restores FilterOn, Mode, FenceMode and LocateMode from the registry. Resources must be
		/// loaded before SetButtonGallerySize, because it loads bitmaps and tooltips through
		/// g_objResource.
		/// </summary>
		private void igCommand1_Initialize(Object eventSender, EventArgs eventArgs)
		{
			string sRegistryPath = null;
			int tempResult = 0;
			try
			{
				WrapperApplication wrappedObj;
				wrappedObj = igCommand1.Application;
				// g_objRADApp has to be set before SetResourceObject, which reads its ProgID to
				// locate the resources.
				MFenceLocate.g_objRADApp = wrappedObj.RADApplication;
				SetResourceObject();
				//
				//variable initializations
				//
				m_bFilterState = false;
				m_bCtrlDown = false;
				m_bShiftDown = false;
				m_bMouseDown = false;
				m_bMoveBetweenUpDown = false;
				m_colSelectSet = new Collection<DrawingObjectBase>();
				MFenceLocate.g_colValidObjectTypes = new Dictionary<String, long>();

				igMouse1.WantsWrappers(false);
				m_bDuringFencePlacement = false;

				m_oHilite = MFenceLocate.g_objRADApp.AddHighlightList(HighlightTypeConstants.igHighlightStandard);
				m_oHiliteAsSelected = MFenceLocate.g_objRADApp.AddHighlightList(HighlightTypeConstants.igHighlightSelected);
				// Without the selection highlight list the command cannot show results, so it ends
				// at once.
				if (m_oHiliteAsSelected == null)
				{
					igCommand1.Done = true;
					return;
				}
				m_oHiliteAsSelected.SetColor(true, MFenceLocate.g_objRADApp.OptionsColorSelectedElement);
				m_oHiliteAsSelected.SetWindow(MFenceLocate.g_objRADApp.ActiveWindow);
				m_oHilite.SetWindow(MFenceLocate.g_objRADApp.ActiveWindow);
				m_objFenceGeom = MFenceLocate.g_objRADApp.GeometryServices.CreateLineStringGeometry2d();
				m_objFenceRect = MFenceLocate.g_objRADApp.GeometryServices.CreateRectangleGeometry2d();
				m_objDynDisplay = MFenceLocate.g_objRADApp.AddDynamicsDisplay2d();
				MFenceLocate.g_objLocateFilter = MFenceLocate.g_objRADApp.CreateLocateFilter();
				// The command always starts with an empty selection.
				m_objSelectSet = MFenceLocate.g_objRADApp.ActiveSelectSet;
				m_objSelectSet.RemoveAll();

				//
				//set Bitmaps and Icons provided by the Platform
				//
				SetButtonGallerySize();
				//
				//set initial values in ibgMode
				//
				ibgLocateMode.CurSel = 0;
				// The three galleries start on their first buttons; the registry values read below
				// may move them.
				ibgFenceMode.CurSel = 0;
				ibgMode.CurSel = 0;
				cmdFilter.TranColor = Color.Magenta;
				toolTip1.SetToolTip(cmdFilter, MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_FILTERSELECT_TOOLTIP));
				toolTip1.SetToolTip(cmdFilterSwitch, MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_FILTERSELECTSWITCH_TOOLTIP));
				toolTip1.SetToolTip(cmdInvertSelect, MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_INVERTSELECT));

				//
				//Get last settings from registry
				//
				m_bFilterState = false;
				sRegistryPath = "SOFTWARE\\Pelrenor\\Applications\\" + MFenceLocate.g_objRADApp.ProgID + "\\Environments\\" + MFenceLocate.g_objRADApp.Environment + "\\SmartSelect\\Modes";
				// CreateSubKey creates the key when it is missing, so on a first run every
				// GetValue returns its default 0. That gives filter off, rectangle mode, overlap
				// fence (0 is not 1) and bottom-up locating.
				RegistryKey oRegistryModeKey = Registry.CurrentUser.CreateSubKey(sRegistryPath);
				if (oRegistryModeKey != null)
				{
					tempResult = 0;
					// The unboxing cast needs a DWORD value. A value stored with another type
					// throws, and the catch below logs it, so the settings that follow keep their
					// preset values.
					tempResult = (int)oRegistryModeKey.GetValue("FilterOn", 0, RegistryValueOptions.DoNotExpandEnvironmentNames);
					if (tempResult >= 0)

					{
						if (tempResult == 1)
						{
							m_bFilterState = true;
							cmdFilterSwitch.IsDown = true;
						}
						else
						{
							m_bFilterState = false;
							cmdFilterSwitch.IsDown = false;
						}
					}
					// Must follow the FilterOn read so that cmdFilter's enabled state matches
					// m_bFilterState.
					SetFilterButtonState();
					//
					//Mode
					//
					m_bRect = true;
					m_bChain = false;
					tempResult = 0;
					tempResult = (int)oRegistryModeKey.GetValue("Mode", 0, RegistryValueOptions.DoNotExpandEnvironmentNames);
					if (tempResult >= 0)
					{
						// Mode 2 selects chain mode with its fixed piping filter and both filter
						// buttons disabled. Modes 0 and 1 select rectangle or polygon mode. Any
						// other non-negative value leaves the rectangle preset above in place.
						m_lCurrentMode = tempResult;
						//Mode = 0 : Rectangle
						//Mode = 1 : Polygon
						//Mode = 2 : Chaining
						if (tempResult == 2)
						{
							ibgMode.CurSel = MFenceLocate.INDX_CHAINSHAPE_MODE;
							m_bChain = true;
							m_bRect = false;
							MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(141);
							ChainCmd_SetFilterSettings();
							cmdFilter.IsEnabled = false;
							cmdFilterSwitch.IsEnabled = false;
						}
						else if (tempResult == 0)
						{
							ibgMode.CurSel = MFenceLocate.INDX_RECTSHAPE_MODE;
							m_bRect = true;
							MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(137);
						}
						else if (tempResult == 1)
						{
							ibgMode.CurSel = MFenceLocate.INDX_POLYSHAPE_MODE;
							m_bRect = false;
							MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(101);
						}
					}
					//
					//Filter
					//

					if (m_bFilterState==true & !m_bChain)
					{
						if (!GetObjectTypesFromRegistry())
						{
							//
							//no values exist in registry or this equals FALSE and need to treat as default
							//so add the default Object Types
							//
							AddDefaultObjectTypes();
						}
					}
					else if(!m_bChain)
					{
						MFenceLocate.g_objLocateFilter.Clear();
					}
					//
					//FenceMode
					//
					m_bInsideOnly = true;
					tempResult = 0;
					// Only a stored value of 1 gives inside-only locating; a missing value or any
					// other non-negative value gives overlap.
					tempResult = (int)oRegistryModeKey.GetValue("FenceMode", 0, RegistryValueOptions.DoNotExpandEnvironmentNames);
					if (tempResult >= 0)
					{
						if (tempResult == 1)
						{
							//Inside Fence
							ibgFenceMode.CurSel = 0;
							m_bInsideOnly = true;
							igMouse1.FenceLocateMode = MacroControls.MouseCtrl.LocateFenceModeConstants.igLocateFenceInside;
						}
						else
						{
							//Overlap Fence
							ibgFenceMode.CurSel = 1;
							m_bInsideOnly = false;
							igMouse1.FenceLocateMode = MacroControls.MouseCtrl.LocateFenceModeConstants.igLocateFenceOverlap;
						}
					}
					//
					//LocateMode
					//
					m_bTopDown = true;
					tempResult = 0;
					// Only a stored value of 1 gives top-down locating; a missing value or any
					// other non-negative value gives bottom-up.
					tempResult = (int)oRegistryModeKey.GetValue("LocateMode", 0, RegistryValueOptions.DoNotExpandEnvironmentNames);
					if (tempResult >= 0)
					{
						if (tempResult == 1)
						{
							//TopDown
							ibgLocateMode.CurSel = 0;
							m_bTopDown = true;
							igMouse1.LocateMethod = MacroControls.MouseCtrl.LocateMethodConstants.igLocateTopDownMethod;
						}
						else
						{
							//BottomUp
							ibgLocateMode.CurSel = 1;
							m_bTopDown = false;
							igMouse1.LocateMethod = MacroControls.MouseCtrl.LocateMethodConstants.igLocateBottomUpMethod;
						}
					}
					oRegistryModeKey.Close();
				}
			}
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in PigCommand1_Initialize");
			}

			// Only the end of this function is logged; no matching start entry is written here.
			if (m_bIsLogging)
			{
				Logger.m_log.LogFunctionEnd("igCommand1_Initialize");
			}
		}

		/// <summary>
		/// Releases the shared state when the command ends. Highlights are cleared first, while the
		/// lists and application are still set, because ClearHighlight redraws through g_objRADApp.
		/// </summary>
		public void igCommand1_Terminate(Object eventSender, EventArgs eventArgs)
		{
			if (m_bIsLogging)
			{
				Logger.m_log.LogFunctionStart("SmartSelect igCommand1_Terminate", null, 1);
			}
			try
			{
				ClearHighlight();

				//
				//clear rad objects
				//
				if (MFenceLocate.g_colValidObjectTypes != null)
				{
					MFenceLocate.g_colValidObjectTypes.Clear();
				}
				m_oHilite = null;
				m_oHiliteAsSelected.Clear();
				MFenceLocate.g_objResource = null;
				m_objFenceGeom = null;
				m_objFenceRect = null;
				if (m_objDynDisplay != null)
				{
					m_objDynDisplay.Clear();
					m_objDynDisplay = null;
				}
				// The shared locate filter is emptied so that no later command inherits this
				// command's object-type restriction.
				MFenceLocate.g_objLocateFilter.Clear();
				m_colSelectSet.Clear();
				MFenceLocate.g_objRADApp.StatusBar = null;
				m_oHiliteAsSelected.Clear();
				// g_objRADApp is cleared last because the status-bar reset just above still goes
				// through it.
				MFenceLocate.g_objRADApp = null;
			}
			catch (Exception e)
			{
				Logger.HandleRADError(e, "Error in  SmartSelect igCommand1_Terminate");
			}
			if (m_bIsLogging)
			{
				Logger.m_log.LogFunctionEnd("SmartSelect igCommand1_Terminate");
			}
		}

		/// <summary>
		/// Handles left button down in the fence modes. In rectangle mode it records the anchor
		/// corner. In every fence mode it captures the Shift/Ctrl state for the following release;
		/// a plain press clears both the select set and m_colSelectSet so that the next fence
		/// starts a fresh selection.
		/// </summary>
		private void igMouse1_MouseDownEvent(Object eventSender, MacroControls.MouseCtrl.MouseDownEventArgs eventArgs)
		{
			int index = 0;
			//
			//assuming gallery is on mode
			//
			if (m_bChain)
			{
				return;
			}
			if (eventArgs.button == Keys.LButton)
			{
				//
				//change state to Mouse point has been down
				//
				if (m_bRect)
				{
					m_bMouseDown = true;
					m_bMoveBetweenUpDown = false;
					// The array is sized to 5 entries for 4 used ones: the anchor in [0],[1] and
					// the moving corner in [2],[3].
					m_nCount = 4;
					Array.Resize(ref m_dPoints, m_nCount + 1);

					//
					//get the coordinates of the mouse down
					//ignore the z value of the event,
					//as we are drawing in XY plane
					//
					m_dPoints[0] = eventArgs.x;
					m_dPoints[1] = eventArgs.y;

				}

				//
				//while the shift key is down,
				//all selected items are added to
				//the Select Set
				//

				if ((eventArgs.shift & Keys.Shift) == Keys.Shift)
				{
					// Shift is tested before Control, so when both are held only m_bShiftDown is
					// set. MouseUp treats either flag as toggle mode.
					m_bShiftDown = true;
				}
				//
				//while the control key is down,
				//the selected items are removed
				//from the Select Set
				//
				else if ((eventArgs.shift & Keys.Control) == Keys.Control)
				{
					m_bCtrlDown = true;
				}
				else
				{
					if (m_objSelectSet.Count > 0)
					{
						m_objSelectSet.RemoveAll();
					}
					//
					//Clear the Collection
					//
					if (m_colSelectSet.Count > 0)
					{
						// Items are removed from the end backwards, so the indices still to be
						// visited stay valid.
						for (index = (m_colSelectSet.Count - 1); index >= 0; index += -1)
						{
							m_colSelectSet.Remove(m_colSelectSet[index]);
						}
					}
					ClearHighlight();
				}
			}
		}

		/// <summary>
		/// Commits the chain found under the cursor (m_colSelectSet, built by ChainCmd_MouseMove)
		/// in chain mode. A right click ends the command. A plain left click replaces the selection
		/// with the chain, and Shift/Ctrl toggles it: chain elements already selected are removed,
		/// and the rest are added.
		/// </summary>
		public void igMouse1_MouseClickEvent(Object eventSender, MacroControls.MouseCtrl.MouseClickEventArgs eventArgs)
		{
			DrawingObjectBase oElement = null;
			int index = 0;
			if (!(m_bChain))
			{
				return;
			}
			// Recovers the select set if this event arrives before it has been set.
			if (m_objSelectSet == null)
			{
				m_objSelectSet = MFenceLocate.g_objRADApp.ActiveSelectSet;
			}


			Collection<DrawingObjectBase> colNewElementsToSelect = null;
			Collection<DrawingObjectBase> colElementsAlreadyPresent = null;

			if (eventArgs.button == Keys.RButton)
			{

				igCommand1.Done = true;
				return;
			}

			if (eventArgs.button == Keys.LButton)
			{
				//
				//In case of Single select, clear the old selection.
				//
				if ((eventArgs.shift & Keys.Shift) != Keys.Shift && (eventArgs.shift & Keys.Control) != Keys.Control)
				{
					m_oHiliteAsSelected.Clear();
					m_objSelectSet.RemoveAll();
				}
				else
				{
					//Shift key or Ctrl key is pressed down
					colNewElementsToSelect = new Collection<DrawingObjectBase>();
					colElementsAlreadyPresent = new Collection<DrawingObjectBase>();
					index = 1;
					if (m_colSelectSet != null && m_colSelectSet.Count > 0)
					{
						foreach (DrawingObjectBase obj in m_colSelectSet)
						{
							oElement = obj;
							// GetElementFromSelectSet also matches when a selected item's Parent
							// is the chain element, so for the three port types the returned
							// object can be that parent.
							oElement = GetElementFromSelectSet(oElement, m_objSelectSet);//two kinds of return value possibilities are the item if already present in the selectSet or null if not.
							if (oElement != null)
							{
								colNewElementsToSelect.Add(oElement);
								m_oHiliteAsSelected.Remove(oElement);
							}
							else
							{
								colElementsAlreadyPresent.Add(obj);
							}
							index++;
						}
					}
					// Example: selection {P1, E1} and Shift-click on chain {E1, P2}. E1 is removed
					// from the select set, m_colSelectSet becomes {P2}, and the steps below add
					// P2, giving {P1, P2}. When none of the chain is selected yet, m_colSelectSet
					// is left untouched and the whole chain is added.
					if (colNewElementsToSelect.Count > 0)
					{
						//
						//Empty the collection
						//
						if (m_colSelectSet != null)
						{
							for (index = (m_colSelectSet.Count - 1); index >= 0; index += -1)
							{
								m_colSelectSet.Remove(m_colSelectSet[index]);
							}
						}
						//
						//Remove Required Elements from the selected set
						//
						m_objSelectSet.RemoveObjects(colNewElementsToSelect);
						//
						//Add rest of the elements into the collection
						//
						if (colElementsAlreadyPresent != null && colElementsAlreadyPresent.Count > 0)
						{
							foreach (DrawingObjectBase obj in colElementsAlreadyPresent)
							{
								if (m_colSelectSet != null)
								{
									//
									//add element to the collection
									//
									m_colSelectSet.Add(obj);
								}
							}
						}
					}
					colElementsAlreadyPresent.Clear();
					colNewElementsToSelect.Clear();
				}
				if (!(m_colSelectSet == null))
				{
					if (m_colSelectSet.Count != 0)
					{
						//Add Collection to Select Set
						m_objSelectSet.AddObjects(m_colSelectSet);
						//
						//Add the objects to the Highlight List
						//
						if (m_colSelectSet != null && m_colSelectSet.Count > 0)
						{
							foreach (DrawingObjectBase obj in m_colSelectSet)
							{
								//
								//highlight items to be selected
								//
								m_oHiliteAsSelected.Add(obj);
							}
						}
						// After a toggle the chain collection is emptied, so a second click
						// without moving the mouse adds nothing. The next mouse move rebuilds it.
						if ((eventArgs.shift & Keys.Shift) == Keys.Shift || (eventArgs.shift & Keys.Control) == Keys.Control)
						{
							//
							//Empty the collection
							//
							for (index = (m_colSelectSet.Count - 1); index >= 0; index += -1)
							{
								m_colSelectSet.Remove(m_colSelectSet[index]);
							}
						}
					}
				}
				//
				//redraw the display lists
				//

				MFenceLocate.g_objRADApp.DrawDisplayLists();
			}
		}

		/// <summary>
		/// Routes mouse moves by mode. In rectangle mode, with the left button held after a press,
		/// it stretches the box. During polygon placement it moves the cursor vertex. In chain mode
		/// it rebuilds the chain under the cursor.
		/// </summary>
		private void igMouse1_MouseMoveEvent(Object eventSender, MacroControls.MouseCtrl.MouseMoveEventArgs eventArgs)
		{
			
			bool bIsRect = false;

			if (!(m_bChain))
			{
				//
				//process MouseMove only after the first Mouse Down
				//
				//And while the LButton is down
				if (m_bRect && m_bMouseDown && eventArgs.button == Keys.LButton)
				{
					m_bMoveBetweenUpDown = true;
					// With m_nCount 4, these writes go to [2] and [3], the corner opposite the
					// anchor.
					m_dPoints[m_nCount - 2] = eventArgs.x;
					m_dPoints[m_nCount - 1] = eventArgs.y;
					bIsRect = true;
					DrawFence(bIsRect, m_nCount, m_dPoints);
				}
				else if (m_bDuringFencePlacement && !m_bRect)
				{
					// The last pair always follows the cursor, so the outline drawn by DrawFence
					// shows the edge that the next click would fix.
					m_dPoints[m_nCount - 2] = eventArgs.x;
					m_dPoints[m_nCount - 1] = eventArgs.y;
					bIsRect = false;
					DrawFence(bIsRect, m_nCount, m_dPoints);
				}
			}
			else
			{
				ChainCmd_MouseMove((short)eventArgs.button, (short)eventArgs.shift, eventArgs.x, eventArgs.y, eventArgs.z, eventArgs.window, eventArgs.keyPointType, eventArgs.graphic);
			}
		}

		/// <summary>
		/// Switches between rectangle, polygon and chain modes. Leaving chain mode restores the
		/// fence filter and clears the chain selection. Entering chain mode installs the piping
		/// filter and disables the filter buttons. Any half-placed fence is dropped, and the new
		/// mode is stored as Mode (0, 1 or 2).
		/// </summary>
		private void ibgMode_ButtonClicked(Object sender, MacroControls.JControls._AlraraButtonGalleryEvents_ButtonClickedEvent eventArgs)
		{
			
			string sRegistryPath = null;
			//
			//do nothing if mode is clicked again
			//
			//
			//mode is different now, hence no need of any settings from previous mode
			//
			// A click on the mode that is already active returns here, without touching filters,
			// highlights or the registry.
			if (eventArgs.nIndex == m_lCurrentMode)
			{
				return;
			}
			m_bRect = false;
			if (m_bChain & eventArgs.nIndex != MFenceLocate.INDX_CHAINSHAPE_MODE)
			{
				if (m_colSelectSet != null)
				{
					m_colSelectSet.Clear();
				}
				m_oHilite.Clear();
				//This Calls Clear and Populate
				m_oHiliteAsSelected.Clear();
				//
				//Change Settings to user's last selected 3 filter values
				//
				MFenceLocate.g_objLocateFilter.Clear();
				// When the filter switch is on, the fence filter is reloaded from the stored object
				// types, or from the defaults.
				if (!m_bFilterState)
				{
					MFenceLocate.g_colValidObjectTypes = new Dictionary<String, long>();
				}
				else if (!GetObjectTypesFromRegistry())
				{
					AddDefaultObjectTypes();
				}
				if (m_objSelectSet != null)
				{
					m_objSelectSet.RemoveAll();
				}
				m_bChain = false;
			}
			else if (!m_bChain & eventArgs.nIndex == MFenceLocate.INDX_CHAINSHAPE_MODE && m_colSelectSet != null)
			{
				m_colSelectSet.Clear();
			}
			//
			//set status bar string to appropriate command
			if (eventArgs.nIndex == MFenceLocate.INDX_RECTSHAPE_MODE)
			{
				m_bRect = true;
				MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(137);
				cmdFilterSwitch.IsEnabled = true;
				SetFilterButtonState();
			}
			if (eventArgs.nIndex == MFenceLocate.INDX_POLYSHAPE_MODE)
			{
				MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(101);
				cmdFilterSwitch.IsEnabled = true;
				SetFilterButtonState();
			}
			if (eventArgs.nIndex == MFenceLocate.INDX_CHAINSHAPE_MODE)
			{
				m_bChain = true;
				MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(141);
				ChainCmd_SetFilterSettings();
				cmdFilter.IsEnabled = false;
				cmdFilterSwitch.IsEnabled = false;
				ClearHighlight();
			}
			// Placement state is reset for every mode change, so a polygon half drawn in the old
			// mode cannot continue in the new one.
			m_nCount = 0;
			m_bDuringFencePlacement = false;
			m_bMouseDown = false;
			m_bMoveBetweenUpDown = false;
			ClearDynamics();
			//
			//store the currently selected mode to registry
			//
			sRegistryPath = "SOFTWARE\\Pelrenor\\Applications\\" + MFenceLocate.g_objRADApp.ProgID + "\\Environments\\" + MFenceLocate.g_objRADApp.Environment + "\\SmartSelect\\Modes";
			if (eventArgs.nIndex == MFenceLocate.INDX_RECTSHAPE_MODE)
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "Mode", 0, true);
			else if (eventArgs.nIndex == MFenceLocate.INDX_POLYSHAPE_MODE)
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "Mode", 1, true);
			else if (eventArgs.nIndex == MFenceLocate.INDX_CHAINSHAPE_MODE)
				CRegistryUtilities.SetRegistryValueLong(Microsoft.Win32.Registry.CurrentUser, sRegistryPath, "Mode", 2, true);
			// Stored only after the switch has been applied, so a repeated click on the same index
			// is ignored by the test above.
			m_lCurrentMode = eventArgs.nIndex;
		}

		/// <summary>
		/// Redraws objHighLightList so that it shows exactly the elements of objSelectSet in the
		/// active window. A null set returns without clearing anything, and an empty set clears the
		/// list.
		/// </summary>
		private void HighlightSelectSet(SelectSet objSelectSet, ref HighlightList objHighLightList)
		{
			//
			//if the SelectSet is null or is empty, don't process
			//
			if (objSelectSet == null)
			{
				return;
			}
			int nCount = objSelectSet.Count;
			//
			//clear the highlightlist before adding the SelectSet elements
			//highlight and draw the display lists
			//
			objHighLightList.Clear();
			objHighLightList.SetWindow(MFenceLocate.g_objRADApp.ActiveWindow);
			for (int i = 0; i < nCount; i++)
			{
				objHighLightList.Add(objSelectSet[i]);
			}
			MFenceLocate.g_objRADApp.DrawDisplayLists();
		}

		/// <summary>
		/// Empties both highlight lists and redraws. Each part is skipped if its object is null, so
		/// it can run before Initialize completes and after Terminate has begun.
		/// </summary>
		private void ClearHighlight()
		{
			if (m_oHilite != null)
			{
				m_oHilite.Clear();
			}
			if (m_oHiliteAsSelected != null)
			{
				m_oHiliteAsSelected.Clear();
			}
			if (MFenceLocate.g_objRADApp != null)
			{
				MFenceLocate.g_objRADApp.DrawDisplayLists();
			}
		}

		/// <summary>
		/// Empties the rubber-band display and closes it with EndAdd, the same call DrawFence makes
		/// after adding geometry, and then redraws.
		/// </summary>
		private void ClearDynamics()
		{
			if (m_objDynDisplay != null)
			{
				m_objDynDisplay.Clear();
				m_objDynDisplay.EndAdd();
			}
			if (MFenceLocate.g_objRADApp != null)
			{
				MFenceLocate.g_objRADApp.DrawDisplayLists();
			}
		}

		/// <summary>
		/// Adds the dialog's 21 default object types, keyed by their number as a string.
		/// Dictionary.Add throws on a duplicate key, so the dictionary must be empty on entry; both
		/// callers call this right after GetObjectTypesFromRegistry returned false, which leaves it
		/// empty. A set of 21 or more entries is treated by MouseUp as no filter, and this method
		/// does not change g_objLocateFilter.
		/// </summary>
		private void AddDefaultObjectTypes()
		{
			if (MFenceLocate.g_colValidObjectTypes == null)
			{
				MFenceLocate.g_colValidObjectTypes = new Dictionary<String, long>();
			}
			if (MFenceLocate.g_colValidObjectTypes != null)
			{
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxElbow), (long)ObjectType.rcxElbow);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxvalveSoftware), (long)ObjectType.rcxvalveSoftware);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxUBeamSymbol), (long)ObjectType.rcxUBeamSymbol);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxRiser), (long)ObjectType.rcxRiser);
				//connectors
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(-773244111), -773244111L);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxInstrument), (long)ObjectType.rcxInstrument);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxUBeamRep), (long)ObjectType.rcxUBeamRep);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxFBeamRep), (long)ObjectType.rcxFBeamRep);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxPipe), (long)ObjectType.rcxPipe);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxPlate), (long)ObjectType.rcxPlate);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxBeam), (long)ObjectType.rcxBeam);
				//labels
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(2), 2L);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxUnion), (long)ObjectType.rcxUnion);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxTee), (long)ObjectType.rcxTee);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxvalveBody), (long)ObjectType.rcxvalveBody);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxWeldBody), (long)ObjectType.rcxWeldBody);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxReducer), (long)ObjectType.rcxReducer);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxSmartFrame), (long)ObjectType.rcxSmartFrame);
				//text
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(1), 1L);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxFBeamSymbol), (long)ObjectType.rcxFBeamSymbol);
				MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxWeldSymbol), (long)ObjectType.rcxWeldSymbol);
			}
		}

		/// <summary>
		/// Rebuilds g_colValidObjectTypes from the values under the application's SmartSelect key,
		/// where each value name is an object-type number and data 1 enables that type. It then
		/// copies the result into g_objLocateFilter. It returns true when at least one recognised
		/// type name was present, even if none of them was enabled.
		/// </summary>
		private bool GetObjectTypesFromRegistry()
		{
			bool bItemFound = false;
			string sAppPath = null;
			bItemFound = false;
			//
			//if Collection is not empty then empty the collection
			//
			if (MFenceLocate.g_colValidObjectTypes != null && MFenceLocate.g_colValidObjectTypes.Count > 0)
			{
				MFenceLocate.g_colValidObjectTypes.Clear();
			}
			MFenceLocate.g_colValidObjectTypes = null;
			MFenceLocate.g_colValidObjectTypes = new Dictionary<String, long>();
			//
			//set the app path and SheetPath, we need to read from the last settings
			//
			sAppPath = "SOFTWARE\\Pelrenor\\Applications\\" + MFenceLocate.g_objRADApp.ProgID + "\\Environments\\" + MFenceLocate.g_objRADApp.Environment;

			RegistryKey oRegistryBaseKey = null;
			RegistryKey oRegistrySheetKey = null;

			oRegistryBaseKey = Registry.CurrentUser.OpenSubKey(sAppPath);
			if (oRegistryBaseKey != null)
			{
				oRegistrySheetKey = oRegistryBaseKey.OpenSubKey("SmartSelect");
				if (oRegistrySheetKey != null)
				{
					//
					//open the registry and read any stored values
					//PickCustomize.dll will write to registry
					//DWORD value name = object type, data = 1
					try
					{
						string sObjType1 = null;
						ObjectType lObjType1;
						string sObjValue1 = null;
						long lValue1;
						foreach (string hkeyObj1 in oRegistrySheetKey.GetValueNames())
						{
							sObjType1 = hkeyObj1;
							if (string.Equals(sObjType1, "2640644608"))
							{
								Logger.m_log.LogFunctionEnd("SmartSelect xxxxxxx");
							}
							// Value names have to parse as integers. A name that does not parse
							// throws, the catch below logs it, and the loop stops with the types
							// read so far.
							lObjType1 = (ObjectType)Convert.ToInt64(sObjType1);
							sObjValue1 = oRegistrySheetKey.GetValue(hkeyObj1).ToString();
							// Data other than 1 still counts as found. Example: a stored pipe type
							// with data 0 sets bItemFound but adds nothing, so the method returns
							// true with pipes excluded.
							lValue1 = Convert.ToInt32(sObjValue1);
							switch ((int)lObjType1)
							{
								case (int)ObjectType.rcxElbow:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxElbow), (long)ObjectType.rcxElbow);
									}
									break;
								case (int)ObjectType.rcxvalveSoftware:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxvalveSoftware), (long)ObjectType.rcxvalveSoftware);
									}
									break;
								case (int)ObjectType.rcxUBeamSymbol:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxUBeamSymbol), (long)ObjectType.rcxUBeamSymbol);
									}
									break;
								case (int)ObjectType.rcxRiser:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxRiser), (long)ObjectType.rcxRiser);
									}
									break;
								case -773244111:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(-773244111), -773244111L);
									}
									break;
								case (int)ObjectType.rcxInstrument:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxInstrument), (long)ObjectType.rcxInstrument);
									}
									break;
								case (int)ObjectType.rcxUBeamRep:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxUBeamRep), (long)ObjectType.rcxUBeamRep);
									}
									break;
								case (int)ObjectType.rcxFBeamRep:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxFBeamRep), (long)ObjectType.rcxFBeamRep);
									}
									break;
								case (int)ObjectType.rcxPipe:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxPipe), (long)ObjectType.rcxPipe);
									}
									break;
								case (int)ObjectType.rcxPlate:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxPlate), (long)ObjectType.rcxPlate);
									}
									break;
								case (int)ObjectType.rcxBeam:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxBeam), (long)ObjectType.rcxBeam);
									}
									break;
								case 2:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(2), 2L);
									}
									break;
								case (int)ObjectType.rcxUnion:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxUnion), (long)ObjectType.rcxUnion);
									}
									break;
								case (int)ObjectType.rcxTee:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxTee), (long)ObjectType.rcxTee);
									}
									break;
								case (int)ObjectType.rcxvalveBody:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxvalveBody), (long)ObjectType.rcxvalveBody);
									}
									break;
								case (int)ObjectType.rcxWeldBody:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxWeldBody), (long)ObjectType.rcxWeldBody);
									}
									break;
								case (int)ObjectType.rcxReducer:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxReducer), (long)ObjectType.rcxReducer);
									}
									break;
								case (int)ObjectType.rcxSmartFrame:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxSmartFrame), (long)ObjectType.rcxSmartFrame);
									}
									break;
								case 1:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(1), 1L);
									}
									break;
								case (int)ObjectType.rcxFBeamSymbol:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxFBeamSymbol), (long)ObjectType.rcxFBeamSymbol);
									}
									break;
								case (int)ObjectType.rcxWeldSymbol:
									bItemFound = true;
									if (lValue1 == 1)
									{
										MFenceLocate.g_colValidObjectTypes.Add(Convert.ToString(ObjectType.rcxWeldSymbol), (long)ObjectType.rcxWeldSymbol);
									}
									break;
							}
						}
					}
					catch (Exception e)
					{
						Logger.HandleRADError(e, "Error in GetObjectTypesFromRegistry");
					}
				}
			}
			// The locate filter is replaced only when at least one type is enabled; an empty
			// result leaves the previous locate filter in place.
			if (MFenceLocate.g_colValidObjectTypes.Count > 0 && MFenceLocate.g_objLocateFilter != null)
			{
				MFenceLocate.g_objLocateFilter.Clear();
				if (MFenceLocate.g_colValidObjectTypes.Count < 21)
				{
					//
					//copy the new filter to the existing filter
					//
					foreach (KeyValuePair<String, long> item in MFenceLocate.g_colValidObjectTypes)
					{

						// Types 1 and 2 are both added as the same identifier string, and the
						// -773244111 type as another; every other type is added as its ObjectType
						// value.
						if ((int)item.Value == 1 || (int)item.Value == 2)
						{
							MFenceLocate.g_objLocateFilter.Add("{FFEB0F20-A902-11D3-B6D5-080036C1D103}");
						}
						else if (item.Value == -773244111)
						{
							MFenceLocate.g_objLocateFilter.Add("{F622270A-A1C6-11d3-B6CE-080036C1D103}");
						}
						else
						{
							MFenceLocate.g_objLocateFilter.Add((ObjectType)(int)item.Value);
						}
					}
				}
				else if (MFenceLocate.g_colValidObjectTypes.Count > 0)
				{
					MFenceLocate.g_colValidObjectTypes.Clear();
				}
			}
			//
			//clean up
			//
			if (oRegistrySheetKey != null)
			{
				oRegistrySheetKey.Close();
			}
			if (oRegistryBaseKey != null)
			{
				oRegistryBaseKey.Close();
			}
			return bItemFound;
		}

		/// <summary>
		/// cmdFilter is usable only while the filter switch is on.
		/// </summary>
		private void SetFilterButtonState()
		{
			cmdFilter.IsEnabled = m_bFilterState;
		}

		/// <summary>
		/// Replaces the locate filter with the fixed set of piping types that chain mode follows,
		/// creating the filter if needed. g_colValidObjectTypes is set to null; MouseUp returns in
		/// chain mode before reading it, and leaving chain mode through ibgMode_ButtonClicked
		/// rebuilds it.
		/// </summary>
		public void ChainCmd_SetFilterSettings()
		{
			MFenceLocate.g_colValidObjectTypes = null;
			if (MFenceLocate.g_objLocateFilter == null)
			{
				MFenceLocate.g_objLocateFilter = MFenceLocate.g_objRADApp.CreateLocateFilter();
			}
			else
			{
				MFenceLocate.g_objLocateFilter.Clear();
			}
			//
			//only for the chain command the elements validity are pipe nominal diameter >1,pipecomponent nd >1,elbow nd >1,
			//
			MFenceLocate.g_objLocateFilter.Add(ObjectType.rcxElbow);
			MFenceLocate.g_objLocateFilter.Add(ObjectType.rcxInstrument);
			MFenceLocate.g_objLocateFilter.Add(ObjectType.rcxRiser);
			MFenceLocate.g_objLocateFilter.Add(ObjectType.rcxPipe);
			MFenceLocate.g_objLocateFilter.Add(ObjectType.rcxPipingComponent);
			MFenceLocate.g_objLocateFilter.Add(ObjectType.rcxTee);
			MFenceLocate.g_objLocateFilter.Add(ObjectType.rcxvalveBody);
			//
			//enable the sheet
			//
			igMouse1.WantsWrappers(false);
			igMouse1.Enabled = true;
			igMouse1.EnabledMove = true;
		}

		/// <summary>
		/// Loads the 11 gallery and button bitmaps for the current toolbar options, masks them, and
		/// assigns them to the galleries and buttons together with their tooltips. It also
		/// refreshes the cached icon options that Idle compares against.
		/// </summary>
		public void SetBitmapsToGallery()
		{
			
			Image[] img = new Image[13];
			int nScreen = 0;
			int nStringID = 0;
			Color color = Color.Black;
			int iMaskColor = 0xFF00FF;
			int iSysBtnColor = color.ToArgb();

			m_bColorIcons = MFenceLocate.g_objRADApp.ToolBars.ColorButtons;
			m_bClassicIcons = MFenceLocate.g_objRADApp.ToolBars.ClassicIcons;
			ibgMode.ClassicIcons = m_bClassicIcons;
			ibgFenceMode.ClassicIcons = m_bClassicIcons;
			ibgLocateMode.ClassicIcons = m_bClassicIcons;
			//
			//get the sys color it will use the style object button height and width
			//
			color = SystemColors.ButtonFace;
			iSysBtnColor = color.ToArgb();

			// The first resource ID depends on three options. Small buttons give 108 (colour,
			// classic), 208 (colour), 308 (classic) or 408, and large buttons add 1000. Example:
			// large colour non-classic icons load IDs 1208 to 1218.
			if (!MFenceLocate.g_objRADApp.ToolBars.LargeButtons)
			{
				//
				//faceplate sets to 16*16
				//
				//
				//get starting string ID for buttongallery screen and change the string ID according to the size of the screen.
				//
				if (m_bColorIcons)
				{
					if (m_bClassicIcons)
					{
						nStringID = 108;
					}
					else
					{
						nStringID = 208;
					}
				}
				else if (m_bClassicIcons)
				{
					nStringID = 308;
				}
				else
				{
					nStringID = 408;
				}
			}
			else
			{
				//faceplate sets to 24*24
				//
				//get starting string ID for buttongallery screen and change the string ID according to the size of the screen.
				//
				if (m_bColorIcons)
				{
					if (m_bClassicIcons)
					{
						nStringID = 1108;
					}
					else
					{
						nStringID = 1208;
					}
				}
				else if (m_bClassicIcons)
				{
					nStringID = 1308;
				}
				else
				{
					nStringID = 1408;
				}
			}
			//
			//		loading bitmaps into images
			//
			for (nScreen = 0; nScreen <= (11 - 1); nScreen++)
			{
				img[nScreen] = MFenceLocate.g_objResource.GetBitmapByID(nStringID);
				nStringID = nStringID + 1;
			}
			//
			//converting the images to bitmaps for proper masking
			//
			Bitmap[] bmp = new Bitmap[11];
			for (nScreen = 0; nScreen <= (11 - 1); nScreen++)
			{
				bmp[nScreen] = new Bitmap(img[nScreen]);
				// Each image is copied into a new Bitmap so that ChangeBitmapColor can replace the
				// mask colour in place.
				CBitMap.ChangeBitmapColor(ref bmp[nScreen], ref iMaskColor, ref iSysBtnColor);
			}
			//
			//setting image at a particular index
			//
			ibgMode.SetAt(MFenceLocate.INDX_RECTSHAPE_MODE, bmp[MFenceLocate.B_INDX_RECTSHAPE_MODE], MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_RECTANGLE_TOOLTIP));
			ibgMode.SetAt(MFenceLocate.INDX_POLYSHAPE_MODE, bmp[MFenceLocate.B_INDX_POLYSHAPE_MODE], MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_POLYGON_TOOLTIP));
			ibgMode.SetAt(MFenceLocate.INDX_CHAINSHAPE_MODE, bmp[MFenceLocate.B_INDX_CHAINSHAPE_MODE], MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_CHAIN_TOOLTIP));
			ibgFenceMode.SetAt(MFenceLocate.INDX_INSIDEFENCE_MODE, bmp[MFenceLocate.B_INDX_INSIDEFENCE_MODE], MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_INSIDE_TOOLTIP));
			ibgFenceMode.SetAt(MFenceLocate.INDX_OVERLAPFENCE_MODE, bmp[MFenceLocate.B_INDX_OVERLAPFENCE_MODE], MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_OVERLAP_TOOLTIP));
			ibgLocateMode.SetAt(MFenceLocate.INDX_TOPDOWNLOCATE_MODE, bmp[MFenceLocate.B_INDX_TOPDOWNLOCATE_MODE], MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_TOPDOWN_TOOLTIP));
			ibgLocateMode.SetAt(MFenceLocate.INDX_BOTTOMUPLOCATE_MODE, bmp[MFenceLocate.B_INDX_BOTTOMUPLOCATE_MODE], MFenceLocate.g_objResource.GetString(MFenceLocate.IDS_BOTTOMUP_TOOLTIP));
			// cmdFilter shows either its disabled or its enabled picture, depending on the filter
			// switch at the time of loading.
			if (!m_bFilterState)
			{
				cmdFilter.Bitmap = bmp[MFenceLocate.B_INDX_DISABLEDFILTER];
			}
			else
			{
				cmdFilter.Bitmap = bmp[MFenceLocate.B_INDX_FILTERSELECT];
			}
			cmdFilterSwitch.Bitmap = bmp[MFenceLocate.B_INDX_FILTERTOGGLE];
			cmdInvertSelect.Bitmap = bmp[MFenceLocate.B_INDX_INVERT];

			for (nScreen = 0; nScreen <= (11 - 1); nScreen++)
			{
				img[nScreen] = null;
				bmp[nScreen] = null;
			}
		}

		/// <summary>
		/// Example: (1.0, 2.0) and (1.0000005, 2.0) are equal, because both differences are at most
		/// 1E-06, while (1.00001, 2.0) is not.
		/// </summary>
		private bool PointsEqual(double X1, double Y1, double X2, double Y2)
		{
			bool functionReturnValue = false;
			double dX = 0;
			double dY = 0;
			dX = System.Math.Abs(X1 - X2);
			dY = System.Math.Abs(Y1 - Y2);
			if ((dX <= EXACT_TOLERANCE) && (dY <= EXACT_TOLERANCE))
			{
				functionReturnValue = true;
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Rebuilds the chain preview on every mouse move in chain mode. It locates at the cursor
		/// within m_dRadius using the chain filter. Only when exactly one element is hit does
		/// AddToChain grow a chain from it; several hits or none leave the chain empty. The chain
		/// is then highlighted as the preview.
		/// </summary>
		public void ChainCmd_MouseMove(short Button, short Shift, double X, double Y, double z, Object Window, int KeyPointType, object Graphic)
		{
			LocateTree oTree = null;
			LocateNodes oMouseHitNodes = null;
			DrawingObjectBase oElement = null;
			m_oHilite.Clear();
			MFenceLocate.g_objRADApp.DrawDisplayLists();
			// A new collection on each move means the preview and the chain that a click commits
			// always belong to the current cursor position.
			m_colSelectSet = new Collection<DrawingObjectBase>();
			MFenceLocate.g_objRADApp.ActiveDocument.ActiveSheet.Locate(X, Y, m_dRadius, MFenceLocate.g_objLocateFilter, out oTree);
			if (oTree != null)
			{
				oMouseHitNodes = oTree.LeafNodes;
				if (oMouseHitNodes != null)
				{
					if (oMouseHitNodes.Count == 1)
					{
						oElement = (DrawingObjectBase)oMouseHitNodes[0];
						if (oElement != null)
						{
							AddToChain(ref oElement);
						}
					}
				}
			}
			if (m_colSelectSet != null && m_colSelectSet.Count > 0)
			{
				foreach (DrawingObjectBase obj in m_colSelectSet)
				{
					m_oHilite.Add(obj);
				}
			}
			MFenceLocate.g_objRADApp.DrawDisplayLists();
			oElement = null;
			oMouseHitNodes = null;
			oTree = null;
		}

		/// <summary>
		/// Extends the chain across one end point of oElement. It locates other elements near (dX,
		/// dY) and counts those with an end point equal to it within EXACT_TOLERANCE. Exactly one
		/// match is followed through AddToChain; a second match, as at a branch, stops the chain at
		/// this end.
		/// </summary>
		private void FindObjectsAtPoint(ref DrawingObjectBase oElement, ref double dX, ref double dY)
		{
			LocateTree oTree = null;
			LocateNodes oMouseHitNodes = null;
			DrawingObjectBase oCommonElement = null;
			double dX1 = 0;
			double dX2 = 0;
			double dY1 = 0;
			double dY2 = 0;
			bool blnMoreThanOneEndFound = false;
			MFenceLocate.g_objRADApp.ActiveDocument.ActiveSheet.Locate(dX, dY, m_dRadius, MFenceLocate.g_objLocateFilter, out oTree);
			if (oTree != null)
			{
				oMouseHitNodes = oTree.LeafNodes;
				if (oMouseHitNodes != null)
				{
					if (oMouseHitNodes.Count > 0)
					{
						foreach (DrawingObjectBase obj in oMouseHitNodes)
						{
							DrawingObjectBase oElement2 = obj;
							// Only the element being extended is skipped. An element that is
							// already in the chain can still match; AddToChain then ignores it,
							// but it still counts toward the branch test.
							if (!object.ReferenceEquals(oElement2, oElement))
							{
								//
								//Get the start and end points of
								//the passed object
								//
								DrawingObjectBase tempReferenceParam = oElement2;
								GetEndStartPoints(ref tempReferenceParam, ref dX2, ref dY2, ref dX1, ref dY1);
								if (PointsEqual(dX, dY, dX2, dY2) || PointsEqual(dX, dY, dX1, dY1))
								{
									//If its the 1 element found yet,
									//this is the connection of chain
									if (oCommonElement == null)
									{
										oCommonElement = oElement2;
									}
									else
									{
										// Two elements sharing this end point mean a branch, so
										// neither of them is followed.
										blnMoreThanOneEndFound = true;
										break;
									}
								}
							}
						}
					}
				}
			}

			if (!blnMoreThanOneEndFound && oCommonElement != null)
			{
				AddToChain(ref oCommonElement);
			}
			oCommonElement = null;
			oMouseHitNodes = null;
			oTree = null;
		}

		/// <summary>
		/// Creates the resource object for this component and points it at the application's
		/// install folder, getting the application from the session manager when it is not yet set.
		/// It then loads the string resources and the caption.
		/// </summary>
		private void SetResourceObject()
		{
			//
			//set resource object
			//
			if (MFenceLocate.g_objRADApp == null)
			{
				MFenceLocate.g_objRADApp = CSessionManager.GetRADApplication();
			}
			MFenceLocate.g_objResource = new SPRes();
			if (MFenceLocate.g_objResource != null)
			{
				MFenceLocate.g_objResource.AppPath = ApplicationPath(MFenceLocate.g_objRADApp.ProgID);
				MFenceLocate.g_objResource.SPCompName = "igrFenceLocate_";
			}
			//
			// set String Resource
			//
			MFenceLocate.GetResourceHandler(MFenceLocate.g_objRADApp);
			m_strCaption = MFenceLocate.GetResourceString(100);
		}

		/// <summary>
		/// Returns the folder of the executable stored as the default value of the RADEXE subkey
		/// under the application's machine-wide key, or an empty string when either key is missing
		/// or the value does not end in .exe. Both keys are closed by the finally blocks.
		/// </summary>
		private string ApplicationPath(string sAppProgID)
		{
			string path = "";
			string sRegistryPath = @"Software\Pelrenor\Applications";

			if (!sAppProgID.StartsWith(@"\"))
				sRegistryPath = sRegistryPath + @"\" + sAppProgID;
			else
				sRegistryPath = sRegistryPath + sAppProgID;
			RegistryKey key = null;
			try
			{
				key = Registry.LocalMachine.OpenSubKey(sRegistryPath);
				if (key != null)
				{
					RegistryKey radKey = null;
					try
					{
						radKey = key.OpenSubKey("RADEXE");
						if (radKey != null)
						{
							string radExePath = (string)radKey.GetValue("", "");
							if (radExePath.ToLower().EndsWith(".exe"))
							{
								// Example: a value of X\\debug\\app.exe is cut to X\\debug by the
								// last backslash, then at the first "debug", giving X\\. The
								// "debug" search is case-sensitive, while the .exe test is not.
								int index = radExePath.LastIndexOf('\\');
								path = radExePath.Substring(0, index);
								index = path.IndexOf("debug");
								if (index >= 0)
									path = path.Substring(0, index);
							}
						}
					}
					finally
					{
						if (radKey != null)
						{
							radKey.Close();
							radKey = null;
						}
					}
				}
			}
			finally
			{
				if (key != null)
				{
					key.Close();
					key = null;
				}
			}
			return path;
		}

		/// <summary>
		/// The end and start points of oElement, as its GetEndPoint and GetStartPoint give them. An
		/// element that has neither leaves the points as they were.
		/// </summary>
		private void GetEndStartPoints(ref DrawingObjectBase oElement, ref double dEndX, ref double dEndY, ref double dStartX, ref double dStartY)
		{
			try
			{
				((dynamic)oElement).GetEndPoint(out dEndX, out dEndY);
				((dynamic)oElement).GetStartPoint(out dStartX, out dStartY);
			}
			catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException)
			{
			}
		}

		/// <summary>
		/// Adds oElement to the chain and then follows both of its end points through
		/// FindObjectsAtPoint, which calls back into this method. The chain therefore grows
		/// depth-first until branches or free ends. The membership check stops the recursion when
		/// the walk comes back to an element already added. Example: pipe A, elbow B, pipe C in a
		/// row: A is added, its end at B adds B, and B's ends lead back to A (ignored) and on to C.
		/// </summary>
		private void AddToChain(ref DrawingObjectBase oElement)
		{
			double dX1 = 0;
			double dY1 = 0;
			double dX2 = 0;
			double dY2 = 0;
			bool blnAlreadyExist = false;
			for (int i = 0; i < m_colSelectSet.Count; i++)
			{
				if (object.ReferenceEquals(m_colSelectSet[i], oElement))
				{
					blnAlreadyExist = true;
					break;
				}
			}
			if (!blnAlreadyExist)
			{
				m_colSelectSet.Add(oElement);
				GetEndStartPoints(ref oElement, ref dX2, ref dY2, ref dX1, ref dY1);
				FindObjectsAtPoint(ref oElement, ref dX2, ref dY2);
				FindObjectsAtPoint(ref oElement, ref dX1, ref dY1);
			}
		}

		/// <summary>
		/// Applies the large- or small-button option. It sets the gallery bitmap sizes, makes the
		/// three buttons square at the gallery height, and moves the controls to the right of the
		/// mode gallery. It then reloads the bitmaps at the new size and repaints.
		/// </summary>
		public void SetButtonGallerySize()
		{
			
			m_bBitmapSize = MFenceLocate.g_objRADApp.ToolBars.LargeButtons;
			if (m_bBitmapSize)
			{
				//
				//faceplate style is 24*24
				//
				ibgMode.BitmapHeight = 24;
				ibgMode.BitmapWidth = 24;
				ibgFenceMode.BitmapHeight = 24;
				ibgFenceMode.BitmapWidth = 24;
				ibgLocateMode.BitmapHeight = 24;
				ibgLocateMode.BitmapWidth = 24;
				cmdInvertSelect.Height = ibgLocateMode.Height;
				cmdInvertSelect.Width = ibgLocateMode.Height;
				cmdFilter.Height = ibgLocateMode.Height;
				cmdFilter.Width = ibgLocateMode.Height;
				cmdFilterSwitch.Height = ibgLocateMode.Height;
				cmdFilterSwitch.Width = ibgLocateMode.Height;
				//
				//set the left to advance by bitmap size/control size +4
				//
				cmdInvertSelect.Left = INVERT_START + 20 * 4;
				cmdFilter.Left = FILTER_Start + 15 * 4;
				cmdFilterSwitch.Left = SWITCH_START + 15 * 4;
				ibgLocateMode.Left = LOCATEMODE_START + 10 * 4;
				ibgFenceMode.Left = FENCEMODE_START + 5 * 4;

			}
			else
			{
				//
				//faceplate style is 16*16
				//
				ibgMode.BitmapHeight = 16;
				ibgMode.BitmapWidth = 16;
				ibgFenceMode.BitmapHeight = 16;
				ibgFenceMode.BitmapWidth = 16;
				ibgLocateMode.BitmapHeight = 16;
				ibgLocateMode.BitmapWidth = 16;
				cmdInvertSelect.Height = ibgLocateMode.Height;
				cmdInvertSelect.Width = ibgLocateMode.Height;
				cmdFilter.Height = ibgLocateMode.Height;
				cmdFilter.Width = ibgLocateMode.Height;
				cmdFilterSwitch.Height = ibgLocateMode.Height;
				cmdFilterSwitch.Width = ibgLocateMode.Height;
				//
				//set the left to advance by bitmap size/control size
				//
				cmdInvertSelect.Left = INVERT_START;
				cmdFilter.Left = FILTER_Start;
				cmdFilterSwitch.Left = SWITCH_START;
				ibgLocateMode.Left = LOCATEMODE_START;
				ibgFenceMode.Left = FENCEMODE_START;
			}
			//
			//Now update the bitmaps which are there on buttons
			//with the new bitmaps of new size
			//
			SetBitmapsToGallery();
			Refresh();
		}



		/// <summary>
		/// Base Left positions for the small-button layout; the first five equal the Left values
		/// set for the matching controls in InitializeComponent.
		/// </summary>
		public static int FENCEMODE_START = 82;
		public static int LOCATEMODE_START = 130;
		public static int SWITCH_START = 213;
		public static int FILTER_Start = 245;
		public static int INVERT_START = 300;
		public static int WIDTH = 345;

		/// <summary>
		/// Converts the application's pixel tolerance into a model-space distance. It maps device
		/// points (0,0) and (tolerance,0) into the model and takes the X difference. Example: with
		/// a tolerance of 10 pixels and 0.5 model units per pixel, the radius is 5. With no active
		/// window it returns 0.
		/// </summary>
		private double HandleLocateTolerance(Application oApplication)
		{
			double x = 0;
			double y = 0;
			int iRadiusInPixel = 0;
			double dAppX = 0, dAppY = 0;
			double dAppRadiusX = 0, dAppRadiusY = 0;

			SheetWindow itfMyActiveWindow = null;
			itfMyActiveWindow = oApplication.ActiveWindow;
			if (itfMyActiveWindow == null)
			{
				x = 0;
			}
			else
			{
				//
				//calculate the searchradius from the tolerance setting
				//and the current zoom value.
				//
				itfMyActiveWindow.DeviceToModel(0, 0, out dAppX, out dAppY);
				iRadiusInPixel = oApplication.SmartSketchCursorToleranceZone;
				itfMyActiveWindow.DeviceToModel(iRadiusInPixel, 0, out dAppRadiusX, out dAppRadiusY);
				x = dAppRadiusX - dAppX;
			}
			itfMyActiveWindow = null;
			return x;
		}

		/// <summary>
		/// Returns the item of objCollection that is the same object as objElement, or null when
		/// the element or collection is null, empty, or does not contain it.
		/// </summary>
		private object GetElementFromCollection(ref DrawingObjectBase objElement, ref Collection<DrawingObjectBase> objCollection)
		{
			DrawingObjectBase objColElement = null;
			int i = 0;
			DrawingObjectBase objReturn = null;

			if (objElement == null)
			{
				return null;
			}
			if (objCollection == null)
			{
				return null;
			}
			if (objCollection.Count <= 0)
			{
				return null;
			}
			objReturn = null;
			for (i = 0; i < objCollection.Count; i++)
			{
				objColElement = objCollection[i];
				if (object.ReferenceEquals(objColElement, objElement))
				{
					objReturn = objColElement;
					break;
				}
			}
			return objReturn;
		}

		/// <summary>
		/// Draws the temporary fence. With bRect it draws the rectangle spanned by points [0],[1]
		/// and [2],[3]. Otherwise it draws the polyline of the first nCount coordinates, closed
		/// back to the first point once it has at least three points.
		/// </summary>
		private void DrawFence(bool bRect, int nCount, double[] dPoints)
		{
			int nCount1 = 0;
			double[] Points = null;
			int i = 0;
			//
			//reset the dynamic displays
			//
			m_objFenceGeom = null;
			m_objFenceRect = null;
			if (bRect)
			{
				m_objFenceRect = MFenceLocate.g_objRADApp.GeometryServices.CreateRectangleGeometry2d();
				// A rectangle less than 0.7E-06 wide or tall returns before the display is
				// cleared, so the last drawn box stays on screen.
				if (System.Math.Abs(dPoints[0] - dPoints[2]) < 0.7E-06 || System.Math.Abs(dPoints[1] - dPoints[3]) < 0.7E-06)
					return;
				m_objFenceRect.DefineBy2Points(dPoints[0], dPoints[1], dPoints[2], dPoints[3]);
				m_objDynDisplay.Clear();
				m_objDynDisplay.AddGeometry(m_objFenceRect, MFenceLocate.g_objRADApp.OptionsColorHandle, DynamicsLineWeightConstants.igDynamicsLineWeightThin, DynamicsLineStyleConstants.igDynamicsLineStyleSolid);
				m_objDynDisplay.EndAdd();
				MFenceLocate.g_objRADApp.DrawDisplayLists();
			}
			else
			{
				m_objFenceGeom = MFenceLocate.g_objRADApp.GeometryServices.CreateLineStringGeometry2d();
				//
				//create a fence from collection only, if the chain has more than two
				//points. else it will look cluttered
				//
				if (nCount >= 6)
				{
					//
					//allocate a new array of larger size for storing the additional points
					//
					nCount1 = nCount + 2;
					Array.Resize(ref Points, nCount1);
					for (i = 0; i < nCount; i++)
					{
						Points[i] = dPoints[i];
					}
					//
					//copy the first set of point in the third pair of the points,array
					//
					Points[nCount1 - 2] = Points[0];
					Points[nCount1 - 1] = Points[1];
				}
				else
				{
					nCount1 = nCount;
					Array.Resize(ref Points, nCount);
					for (i = 0; i < nCount; i++)
					{
						Points[i] = dPoints[i];
					}
				}
				// Each point takes two entries, so the point count is half the number of
				// coordinates.
				int nPtCount = (int)(nCount1 * 0.5);
				m_objFenceGeom.DefineByPoints(nPtCount, Points);
				m_objDynDisplay.Clear();
				m_objDynDisplay.AddGeometry(m_objFenceGeom, MFenceLocate.g_objRADApp.OptionsColorHandle, DynamicsLineWeightConstants.igDynamicsLineWeightThin, DynamicsLineStyleConstants.igDynamicsLineStyleSolid);
				m_objDynDisplay.EndAdd();
				MFenceLocate.g_objRADApp.DrawDisplayLists();
			}
		}

		/// <summary>
		/// Returns the select-set member that matches objElement, or null. Most types match only
		/// the same object. For the three types tested below, a member also matches when its Parent
		/// is objElement, and that parent is returned.
		/// </summary>
		private DrawingObjectBase GetElementFromSelectSet(DrawingObjectBase objElement, SelectSet objSelectSet)
		{
			DrawingObjectBase objReturn = null;
			bool bPortElement = false;

			bPortElement = false;
			if (objElement == null)
			{
				return null;
			}
			if (objSelectSet == null)
			{
				return null;
			}
			if (objSelectSet.Count <= 0)
			{
				return null;
			}
			if ((int)objElement.Type == (int)ObjectType.rcxReducer || (int)objElement.Type == (int)ObjectType.rcxBeam || (int)objElement.Type == -773244111)
			{
				bPortElement = true;
			}
			objReturn = null;
			if (objSelectSet != null && objSelectSet.Count > 0)
			{
				foreach (DrawingObjectBase obj in objSelectSet)
				{
					if (!bPortElement)
					{
						//
						//if not a port entity, compare the pointert reference for equality
						//
						if (object.ReferenceEquals(obj, objElement))
						{
							objReturn = obj;
							break;
						}
					}
					else
					{
						//
						//if port entity, search for item in the collection of parents of port
						//
						if (object.ReferenceEquals(obj.Parent, objElement))
						{
							objReturn = (DrawingObjectBase)obj.Parent;
							break;
						}
						else if (object.ReferenceEquals(obj, objElement))
						{
							objReturn = obj;
							break;
						}

					}
				}
			}
			return objReturn;
		}

		/// <summary>
		/// Returns true only when the element's Behaviors attribute set holds an attribute named by
		/// STR__IsLabel whose value is true. A missing set or attribute gives false. The explicit
		/// cast to SmartLabel throws for an element of another type.
		/// </summary>
		public static bool IsLabel(ref DrawingObjectBase objGraphic)
		{
			
			bool bItemFound = false;
			AttributeSet oAttributeSet = null;
			AttributeSets oAttributeSets = null;
			//
			//As we aren't sure which type of objects return for the labels, for the time being we check for an attribute
			//in the Behaviors attribute set called "isLabel", which is set to "true" for smart labels.
			//This function returns true only if the attribute is found in Behavior set and set to "true" else False. If
			//Behaviors attribute set or the attribute does not exist, it returns false, meaning it is probably not a label.
			//
			bItemFound = false;
			Valnovex.RAD2D.Components.SmartLabel.SmartLabel smrtLabel = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel)objGraphic;
			if (smrtLabel.IsAttributeSetPresent(MFenceLocate.STR__Behaviors))
			{
				oAttributeSets = smrtLabel.AttributeSets;
				oAttributeSet = oAttributeSets[MFenceLocate.STR__Behaviors];
				if (oAttributeSet != null && oAttributeSet.Count > 0)
				{
					foreach (Attribute temp in oAttributeSet)
					{
						if (temp.Name == MFenceLocate.STR__IsLabel && temp.GetValue<bool>())
						{
							bItemFound = true;
							return bItemFound;
						}
					}
				}
			}
			return bItemFound;
		}

		/// <summary>
		/// Flattens a label, smart frame or FBeam symbol into its drawing objects and appends them
		/// to objCol. Nested containers of those types are expanded recursively, beams contribute
		/// nothing, and any other element is appended as it is. Bottom-up locating uses the result
		/// to skip leaves that belong to a label.
		/// </summary>
		private void GetLabelDrawingObjects(ref DrawingObjectBase objElement, ref Collection<DrawingObjectBase> objCol)
		{
			if (objElement == null)
			{
				return;
			}
			if ((int)objElement.Type == (int)ObjectType.rcxBeam)
			{
				// we want to ignore the beam elements!
				return;
			}
			if ((int)objElement.Type == (int)ObjectType.rcxSmartFrame || (int)objElement.Type == (int)ObjectType.rcxFBeamSymbol || (int)objElement.Type == (int)ObjectType.rcxLabel)
			{
				DrawingObjects objDrawingObjects = null;
				if ((int)objElement.Type == (int)ObjectType.rcxFBeamSymbol)
				{
					Symbol2d objSymbol = (Symbol2d)objElement;
					objDrawingObjects = objSymbol.DrawingObjects;
				}
				else if ((int)objElement.Type == (int)ObjectType.rcxSmartFrame)
				{
					SmartFrame2d objSmartFrame = (SmartFrame2d)objElement;
					objDrawingObjects = objSmartFrame.DrawingObjects;
				}
				else if ((int)objElement.Type == (int)ObjectType.rcxLabel)
				{
					Valnovex.RAD2D.Components.SmartLabel.SmartLabel objLabel = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel)objElement;
					objDrawingObjects = objLabel.DrawingObjects;
				}

				if (objDrawingObjects != null)
				{
					foreach (DrawingObjectBase obj in objDrawingObjects)
					{
						DrawingObjectBase objChild = obj;
						if ((int)objChild.Type == (int)ObjectType.rcxBeam)
						{
							GetLabelDrawingObjects(ref objChild, ref objCol);
						}
						else if ((int)objChild.Type == (int)ObjectType.rcxSmartFrame)
						{
							GetLabelDrawingObjects(ref objChild, ref objCol);
						}
						else if ((int)objChild.Type == (int)ObjectType.rcxFBeamSymbol)
						{
							GetLabelDrawingObjects(ref objChild, ref objCol);
						}
						else if ((int)objChild.Type == (int)ObjectType.rcxLabel)
						{
							GetLabelDrawingObjects(ref objChild, ref objCol);
						}
						else
						{
							objCol.Add(objChild);
						}
					}
				}
			}
			else
			{
				objCol.Add(objElement);
			}
		}

		/// <summary>
		/// Finishes a fence. In rectangle mode, the release after a drag locates the box. In
		/// polygon mode, left releases add vertices and a right release closes and locates the
		/// polygon. The hits are filtered by the object-type dictionary and merged into
		/// m_colSelectSet (toggling under Shift/Ctrl), then copied into the select set and
		/// highlighted. A right release with no polygon in progress ends the command.
		/// </summary>
		private void igMouse1_MouseUpEvent(Object eventSender, MacroControls.MouseCtrl.MouseUpEventArgs eventArgs)
		{
			try
			{
				DrawingObjectBase oElement = null;
				
				object oColElement = null;
				LocateTree oTree = null;
				LocateNodes oMouseHitNodes = null;
				bool blnIsLabel = false;
				bool blnSelectSketch = false;
				bool blnSelectText = false;
				bool blnSelectLineString = false;
				bool blnItemFound = false;
				bool Rect = false;
				Collection<DrawingObjectBase> colElementsFound = new Collection<DrawingObjectBase>();
				Collection<DrawingObjectBase> colItemsToRemove = new Collection<DrawingObjectBase>();
				Collection<DrawingObjectBase> colElementsFoundNext = new Collection<DrawingObjectBase>();
				LineString2d oLineString = null;
				Valnovex.RAD2D.Components.Connector.Connector oConnector = null;
				Collection<DrawingObjectBase> colSmartFrameOrLabel = new Collection<DrawingObjectBase>();
				Collection<DrawingObjectBase> colSmartFrameOrLabelToAdd = new Collection<DrawingObjectBase>();
				int i = 0;
				int nColCount = 0;
				Err.Number = 0;
				Err.dummy1 = 0;

				if (m_bChain)
				{
					return;
				}
				
				blnSelectSketch = false;
				blnSelectText = false;
				blnSelectLineString = false;
				// Dictionary keys 1 and 2 switch the two label kinds on, and key -773244111
				// switches on the connector type; these flags are used only when a type filter is
				// active.
				if (MFenceLocate.g_colValidObjectTypes.ContainsKey(Convert.ToString(2)))
				{
					blnSelectSketch = true;
				}
				if (MFenceLocate.g_colValidObjectTypes.ContainsKey(Convert.ToString(1)))
				{
					blnSelectText = true;
				}
				if (MFenceLocate.g_colValidObjectTypes.ContainsKey(Convert.ToString(-773244111)))
				{
					blnSelectLineString = true;
				}
				//
				//on Rectangulation Fence Placement
				//
				if (m_bRect && m_bMouseDown && m_bMoveBetweenUpDown && eventArgs.button == Keys.LButton)
				{
					//
					//create the active fence object of rectangle shape
					//
					Rect = true;
					DrawFence(Rect, m_nCount, m_dPoints);
					//
					//call the Fence Locate method for AECC command
					//

					MFenceLocate.g_objRADApp.ActiveDocument.ActiveSheet.FenceLocate(m_dPoints[0], m_dPoints[1], m_dPoints[2], m_dPoints[3], m_bInsideOnly, MFenceLocate.g_objLocateFilter, out oTree);
					if (oTree == null)
					{
						throw new ArgumentNullException("LocateTree object returned from Sheet.FenceLocate method is null.");
					}
					// Top-down mode uses only the top-level children of the tree, so a grouped
					// element is selected as its whole group.
					if (m_bTopDown)
					{
						oMouseHitNodes = oTree.GetChildren(null);
						for (i = 0; i < oMouseHitNodes.Count; i++)
						{
							short tempForVar = (short)i;
							oElement = (DrawingObjectBase)oMouseHitNodes[tempForVar];
							// An empty dictionary, or one with 21 or more types, counts as no
							// filter, and every hit is kept.
							if (MFenceLocate.g_colValidObjectTypes.Count == 0 || MFenceLocate.g_colValidObjectTypes.Count >= 21)
							{
								colElementsFound.Add(oElement);
								//
								//set the variant to null, so its doesn't add to the
								//collection if its the last element
								//
								oElement = null;
							}
							//
							//check both labels and non labels for the selected element
							//
							else if ((int)oElement.Type == (int)ObjectType.rcxLabel)
							{
								blnIsLabel = IsLabel(ref oElement);
								if (blnSelectSketch)
								{
									if (blnIsLabel)
									{
										//if its a label and sketches need to be selected, add it
										colElementsFound.Add(oElement);
									}
								}
								if (blnSelectText && blnIsLabel == false)
								{
									//if its not a label, and sketches need to be seleceted, add it
									colElementsFound.Add(oElement);
								}
								//
								//if the element was added, set it to nothing else it will add it again!
								//
								oElement = null;
							}
							if (oElement != null)
							{
								colElementsFound.Add(oElement);
							}
						}
						// Under Shift or Ctrl each hit flips membership: present items leave,
						// absent items join. Example: selection {A, B} and a Shift fence that
						// finds {B, C} gives {A, C}. Without a modifier the hits are simply added
						// to the collection that MouseDown cleared.
						if (colElementsFound != null && colElementsFound.Count > 0)
						{
							foreach (DrawingObjectBase obj in colElementsFound)
							{
								//
								//If Shift/Ctrl is pressed down, remove or add to the collection
								//already present
								//
								if (m_bShiftDown || m_bCtrlDown)
								{
									if (m_colSelectSet.Count > 0)
									{
										//
										//if CTRL is down, check if element is already
										//in the collection, remove from collection
										//
										bool bItemPresent = m_colSelectSet.Contains(obj);
										if (bItemPresent == false)
										{
											//
											//Add item in the collection
											//
											m_colSelectSet.Add(obj);
										}
										else
										{
											//
											//Remove item from the collection
											//
											m_colSelectSet.Remove(obj);
										}
									}
									else
									{
										m_colSelectSet.Add(obj);
									}
								}
								else
								{
									//
									//add to the collection
									//
									m_colSelectSet.Add(obj);
								}
							}
						}
					}
					else
					{
						// First pass over the top-level nodes: labels and connectors are
						// collected, together with the drawing objects they are made of, so the
						// leaf pass can tell their parts apart.
						oMouseHitNodes = oTree.GetChildren(null);
						for (i = 0; i < oMouseHitNodes.Count; i++)
						{
							short tempForVar2 = (short)i;
							oElement = (DrawingObjectBase)oMouseHitNodes[tempForVar2];

							//
							//get the labels first, and delete the non labels which
							//have been selected. This will prevent reordering of elements
							//getting exposed at the same place
							//
							if ((int)oElement.Type == (int)ObjectType.rcxLabel)
							{
								if (colSmartFrameOrLabel != null)
								{
									colSmartFrameOrLabel.Add(oElement);
								}
								GetLabelDrawingObjects(ref oElement, ref colSmartFrameOrLabelToAdd);
							}
							else if ((int)oElement.Type == -773244111)
							{
								oConnector = (Valnovex.RAD2D.Components.Connector.Connector)oElement;
								if (colSmartFrameOrLabel != null)
								{
									colSmartFrameOrLabel.Add(oElement);
								}
								oLineString = oConnector.LineString;
								if (colSmartFrameOrLabelToAdd != null)
								{
									colSmartFrameOrLabelToAdd.Add((DrawingObjectBase)oLineString);
								}
							}
						}
						// Second pass over the leaves, which are the individual pieces inside
						// groups.
						oMouseHitNodes = oTree.LeafNodes;
						for (i = 0; i < oMouseHitNodes.Count; i++)
						{
							short tempForVar3 = (short)i;
							oElement = (DrawingObjectBase)oMouseHitNodes[tempForVar3];
							//
							//if no filter is specified
							//
							if (MFenceLocate.g_colValidObjectTypes.Count == 0 || MFenceLocate.g_colValidObjectTypes.Count >= 21)
							{
								blnItemFound = false;
								if (colSmartFrameOrLabelToAdd != null && colSmartFrameOrLabelToAdd.Count > 0)
								{
									blnItemFound = colSmartFrameOrLabelToAdd.Contains(oElement);
								}
								if (!blnItemFound)
								{
									colElementsFound.Add(oElement);
									if (Err.Number == 457)
									{
										colItemsToRemove.Add(oElement);
									}
									//
									//set the variant to null, so its not added later
									//
									oElement = null;
								}
								else
								{
									oElement = null;
								}
							}
							else if ((int)oElement.Type == (int)ObjectType.rcxLabel)
							{
								blnIsLabel = IsLabel(ref oElement);
								if (blnSelectSketch)
								{
									if (blnIsLabel)
									{
										colElementsFound.Add(oElement);
										if (Err.Number == 457)
										{
											colItemsToRemove.Add(oElement);
										}
									}
								}
								if (blnSelectText && blnIsLabel == false)
								{
									colElementsFound.Add(oElement);
									if (Err.Number == 457)
									{
										colItemsToRemove.Add(oElement);
									}
								}
								oElement = null;
							}
							else if ((int)oElement.Type == -773244111)
							{
								if (blnSelectLineString)
								{
									colElementsFound.Add(oElement);
									if (Err.Number == 457)
									{
										colItemsToRemove.Add(oElement);
									}
								}
								//
								//Set Element to nothing, so that it doesn't add twice later
								//
								oElement = null;
							}

							if (oElement != null)
							{
								colElementsFound.Add(oElement);
								if (Err.Number == 457)
								{
									colItemsToRemove.Add(oElement);
								}
							}
						}

						// The collected labels and connectors are added last. With no filter all
						// of them are added; otherwise each is added only when its kind is
						// enabled.
						if (MFenceLocate.g_colValidObjectTypes.Count == 0 || MFenceLocate.g_colValidObjectTypes.Count >= 21)
						{
							if (colSmartFrameOrLabel != null && colSmartFrameOrLabel.Count > 0)
							{
								foreach (DrawingObjectBase obj in colSmartFrameOrLabel)
								{
									colElementsFound.Add(obj);
									if (Err.Number == 457)
									{
										colItemsToRemove.Add(obj);
									}
								}
							}
						}
						else
						{
							if (colSmartFrameOrLabel != null && colSmartFrameOrLabel.Count > 0)
							{
								foreach (DrawingObjectBase obj in colSmartFrameOrLabel)
								{
									DrawingObjectBase objLoc = obj;
									if (blnSelectSketch && IsLabel(ref objLoc))
									{
										colElementsFound.Add(obj);
										if (Err.Number == 457)
										{
											colItemsToRemove.Add(obj);
										}
									}
									else if (blnSelectText && IsLabel(ref objLoc) == false)
									{
										colElementsFound.Add(obj);
										if (Err.Number == 457)
										{
											colItemsToRemove.Add(obj);
										}
									}
									else if (blnSelectLineString)
									{
										colElementsFound.Add(obj);
										if (Err.Number == 457)
										{
											colItemsToRemove.Add(obj);
										}
									}
								}
							}
						}
						// The same toggle merge as in top-down mode.
						if (colElementsFound != null && colElementsFound.Count > 0)
						{
							foreach (DrawingObjectBase obj in colElementsFound)
							{
								//
								//If Shift/Ctrl is pressed down, remove or add to the collection
								//already present
								//
								if (m_bShiftDown || m_bCtrlDown)
								{
									if (m_colSelectSet.Count > 0)
									{
										//
										//if CTRL is down, check if element is already
										//in the collection, remove from collection
										//
										bool bItemPresent = m_colSelectSet.Contains(obj);
										if (bItemPresent == false)
										{
											//
											//Add item in the collection
											//
											m_colSelectSet.Add(obj);
										}
										else
										{
											//
											//Remove item from the collection
											//
											m_colSelectSet.Remove(obj);
										}
									}
									else
									{
										m_colSelectSet.Add(obj);
									}
								}
								else
								{
									//
									//add to the collection
									//
									m_colSelectSet.Add(obj);
								}
								//
								//Set Collection Item to nothing for fresh addition
								//
								oColElement = null;
							}
						}
						//
						// This section was added to remove items from the collection which got added during the previous selection
						//
						if (colItemsToRemove != null && colItemsToRemove.Count > 0)
						{
							colElementsFoundNext.Clear();
						}
						nColCount = 1;
						if (colItemsToRemove != null && colItemsToRemove.Count > 0)
						{
							foreach (DrawingObjectBase obj in colItemsToRemove)
							{
								if (m_bShiftDown || m_bCtrlDown)
								{
									if (nColCount > 0)
									{
										DrawingObjectBase objtemp = obj;
										oColElement = GetElementFromSelectSet(objtemp, m_objSelectSet);
										if (oColElement == null)
										{
											colElementsFoundNext.Add(obj);
											nColCount++;
										}
									}
									else
									{
										colElementsFoundNext.Add(obj);
										nColCount++;
									}
								}
								else
								{
									colElementsFoundNext.Add(obj);
									nColCount++;
								}
							}
						}
					}

					//
					// This section was added to remove items from the collection which got added during the previous selection
					//
					m_objFenceGeom = null;
					if (m_objDynDisplay != null)
					{
						m_objDynDisplay.Clear();
					}
					// When the fence found anything or there is anything to show, the select set is
					// emptied and refilled from m_colSelectSet, so it matches the collection exactly.
					if (m_colSelectSet != null && m_colSelectSet.Count > 0 || colItemsToRemove != null && colItemsToRemove.Count > 0 || colElementsFound.Count > 0)
					{
						if (m_objSelectSet != null && m_objSelectSet.Count > 0)
						{
							m_objSelectSet.RemoveAll();
						}
						if (m_colSelectSet != null && m_colSelectSet.Count > 0)
						{
							foreach (DrawingObjectBase obj in m_colSelectSet)
							{
								if (m_objSelectSet != null)
								{
									m_objSelectSet.Add(obj);
								}
							}
						}
						if (colItemsToRemove != null && colItemsToRemove.Count > 0)
						{
							foreach (DrawingObjectBase obj in colItemsToRemove)
							{
								if (m_objSelectSet != null)
								{
									m_objSelectSet.Add(obj);
								}
							}
						}

					}
					// highlight the final set to show user the chosen items
					// always highlight the items in the Final Select Set only
					// (i.e whatever appears in the final set as a resulting set after user operations)
					HighlightSelectSet(m_objSelectSet, ref m_oHiliteAsSelected);
					//
					//reset all variables
					//assuming the current mode is also Rectangle
					//
					m_bDuringFencePlacement = false;
					m_bCtrlDown = false;
					m_bShiftDown = false;
					if (ibgMode.CurSel == MFenceLocate.INDX_RECTSHAPE_MODE)
						MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(137);
					else if (ibgMode.CurSel == MFenceLocate.INDX_POLYSHAPE_MODE)
						MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(101);
					else if (ibgMode.CurSel == MFenceLocate.INDX_CHAINSHAPE_MODE)
						MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(141);
					m_bMouseDown = false;
					m_bMoveBetweenUpDown = false;
				}
				//
				//Polygon shape fence loctae
				//
				else if (eventArgs.button == Keys.LButton && !m_bDuringFencePlacement && !m_bRect)
				{
					m_bDuringFencePlacement = true;
					m_nCount = 4;
					Array.Resize(ref m_dPoints, m_nCount + 1);
					//
					//get the coordinates of the mouse down
					//ignore the z value of the event,
					//as we are drawing in XY plane
					//
					m_dPoints[0] = eventArgs.x;
					m_dPoints[1] = eventArgs.y;
					if (m_bRect == false)
					{
						MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(102);
					}

				}
				else if (eventArgs.button == Keys.LButton && m_bDuringFencePlacement)
				{
					// The click fixes the cursor pair as a vertex and opens a new cursor pair.
					// Example: after A and a click at B, [2],[3] = B and m_nCount becomes 6, with
					// [4],[5] free for the cursor.
					m_dPoints[m_nCount - 2] = eventArgs.x;
					m_dPoints[m_nCount - 1] = eventArgs.y;
					m_nCount += 2;
					Array.Resize(ref m_dPoints, m_nCount);
				}
				else if (eventArgs.button == Keys.RButton && m_bDuringFencePlacement)
				{
					// Closing overwrites the cursor pair with the first vertex. Example: clicks A,
					// B, C and then a right click give A, B, C, A with m_nCount 8.
					m_dPoints[m_nCount - 2] = m_dPoints[0];
					m_dPoints[m_nCount - 1] = m_dPoints[1];
					//
					// draw the last fence element
					//
					Rect = false;
					DrawFence(Rect, m_nCount, m_dPoints);
					//
					//be sure to call the FenceLocateEx only if the count>6 or the while placement we have more than
					//5 mouse clicks including final point echoing with first point.
					//
					if (m_nCount >= 6)
					{
						//
						//Perform the SmartSelect on current chain
						//
						MFenceLocate.g_objRADApp.ActiveDocument.ActiveSheet.FenceLocateEx((int)(0.5 * m_nCount), m_dPoints, m_bInsideOnly, MFenceLocate.g_objLocateFilter, out oTree);
						if (oTree == null)
						{
							throw new ArgumentNullException("LocateTree object returned from Sheet.FenceLocateEx method is null.");
						}
						if (m_bTopDown)
						{
							oMouseHitNodes = oTree.GetChildren(null);
							if (oMouseHitNodes != null)
							{
								for (i = 0; i < oMouseHitNodes.Count; i++)
								{
									short tempForVar4 = (short)i;
									oElement = (DrawingObjectBase)oMouseHitNodes[tempForVar4];
									if (MFenceLocate.g_colValidObjectTypes.Count == 0 || MFenceLocate.g_colValidObjectTypes.Count >= 21)
									{
										colElementsFound.Add(oElement);
										//
										//set the variant to null, so its doesn't add to the
										//collection if its the last element
										//
										oElement = null;
									}
									//
									//check both labels and non labels
									//for the selected element
									//
									else if ((int)oElement.Type == (int)ObjectType.rcxLabel)
									{
										blnIsLabel = IsLabel(ref oElement);
										if (blnSelectSketch)
										{
											if (blnIsLabel)
											{
												//if its a label and sketches need to be selected, add it
												colElementsFound.Add(oElement);
											}
										}
										if (blnSelectText && blnIsLabel == false)
										{
											//if its not a label, and sketches need to be seleceted, add it
											colElementsFound.Add(oElement);
										}
										//
										//if the element was added, set it to nothing else it will add it again!
										//
										oElement = null;
									}
									if (oElement != null)
									{
										colElementsFound.Add(oElement);
									}
								}
							}
							if (colElementsFound != null && colElementsFound.Count > 0)
							{
								// Merge into the running selection, with the same toggle rules as
								// the rectangle branch.
								foreach (DrawingObjectBase obj in colElementsFound)
								{
									//
									//If Shift/Ctrl is pressed down, remove or add to the collection
									//already present
									//
									if (m_bShiftDown || m_bCtrlDown)
									{
										if (m_colSelectSet.Count > 0)
										{
											//
											//if CTRL is down, check if element is already
											//in the collection, remove from collection
											//
											bool bItemPresent = m_colSelectSet.Contains(obj);
											if (bItemPresent == false)
											{
												//
												//Add item in the collection
												//
												m_colSelectSet.Add(obj);
											}
											else
											{
												//
												//Remove item from the collection
												//
												m_colSelectSet.Remove(obj);
											}
										}
										else
										{
											m_colSelectSet.Add(obj);
										}
									}
									else
									{
										//
										//add to the collection
										//
										m_colSelectSet.Add(obj);
									}
									//
									//Set Opbject to nothing to avoid adding it again !!!
									//
									oColElement = null;
								}
							}
						}
						else
						{
							// Bottom-up polygon locating repeats the rectangle branch's three
							// passes: labels and connectors, then leaves, then the collected
							// parents.
							oMouseHitNodes = oTree.GetChildren(null);
							for (i = 0; i < oMouseHitNodes.Count; i++)
							{
								short tempForVar5 = (short)i;
								oElement = (DrawingObjectBase)oMouseHitNodes[tempForVar5];

								//
								//get the labels first, and delete the non labels which
								//have been selected. This will prevent reordering of elements
								//getting expoesed at the same place
								//
								if ((int)oElement.Type == (int)ObjectType.rcxLabel)
								{
									if (colSmartFrameOrLabel != null)
									{
										colSmartFrameOrLabel.Add(oElement);
									}
									GetLabelDrawingObjects(ref oElement, ref colSmartFrameOrLabelToAdd);
								}
								else if ((int)oElement.Type == -773244111)
								{
									oConnector = (Valnovex.RAD2D.Components.Connector.Connector)oElement;
									if (colSmartFrameOrLabel != null)
									{
										colSmartFrameOrLabel.Add(oElement);
									}
									oLineString = oConnector.LineString;
									if (colSmartFrameOrLabelToAdd != null)
									{
										colSmartFrameOrLabelToAdd.Add((DrawingObjectBase)oLineString);
									}
								}
							}
							oMouseHitNodes = oTree.LeafNodes;
							for (i = 0; i < oMouseHitNodes.Count; i++)
							{
								short tempForVar6 = (short)i;
								oElement = (DrawingObjectBase)oMouseHitNodes[tempForVar6];
								//
								//if no filter is specified
								//
								if (MFenceLocate.g_colValidObjectTypes.Count == 0 || MFenceLocate.g_colValidObjectTypes.Count >= 21)
								{
									blnItemFound = false;
									if (colSmartFrameOrLabelToAdd != null && colSmartFrameOrLabelToAdd.Count > 0)
									{
										blnItemFound = colSmartFrameOrLabelToAdd.Contains(oElement);
									}
									if (!blnItemFound)
									{
										colElementsFound.Add(oElement);
										if (Err.Number == 457)
										{
											colItemsToRemove.Add(oElement);
										}
										//
										//set the variant to null, so its not added later
										//
										oElement = null;
									}
									else
									{
										oElement = null;
									}
								}
								else if ((int)oElement.Type == (int)ObjectType.rcxLabel)
								{
									blnIsLabel = IsLabel(ref oElement);
									if (blnSelectSketch)
									{
										if (blnIsLabel)
										{
											colElementsFound.Add(oElement);
											if (Err.Number == 457)
											{
												colItemsToRemove.Add(oElement);
											}
										}
									}
									if (blnSelectText && blnIsLabel == false)
									{
										colElementsFound.Add(oElement);
										if (Err.Number == 457)
										{
											colItemsToRemove.Add(oElement);
										}
									}
									oElement = null;
								}
								else if ((int)oElement.Type == -773244111)
								{
									if (blnSelectLineString)
									{
										colElementsFound.Add(oElement);
										if (Err.Number == 457)
										{
											colItemsToRemove.Add(oElement);
										}
									}
									//
									//Set Element to nothing, so that it doesn't add twice later
									//
									oElement = null;
								}
								if (oElement != null)
								{
									colElementsFound.Add(oElement);
									if (Err.Number == 457)
									{
										colItemsToRemove.Add(oElement);
									}
								}
							}

							if (MFenceLocate.g_colValidObjectTypes.Count == 0 || MFenceLocate.g_colValidObjectTypes.Count >= 21)
							{
								if (colSmartFrameOrLabel != null && colSmartFrameOrLabel.Count > 0)
								{
									foreach (DrawingObjectBase obj in colSmartFrameOrLabel)
									{
										colElementsFound.Add(obj);
										if (Err.Number == 457)
										{
											colItemsToRemove.Add(obj);
										}
									}
								}
							}
							else
							{
								if (colSmartFrameOrLabel != null && colSmartFrameOrLabel.Count > 0)
								{
									foreach (DrawingObjectBase obj in colSmartFrameOrLabel)
									{
										DrawingObjectBase objLoc2 = obj;
										if (blnSelectSketch && IsLabel(ref objLoc2))
										{
											//if its a label and sketches need to be selected, add it
											colElementsFound.Add(obj);
											if (Err.Number == 457)
											{
												colItemsToRemove.Add(obj);
											}
										}
										else if (blnSelectText && IsLabel(ref objLoc2) == false)
										{
											//if its not a label, and sketches need to be seleceted, add it
											colElementsFound.Add(obj);
											if (Err.Number == 457)
											{
												colItemsToRemove.Add(obj);
											}
										}
										else if (blnSelectLineString)
										{
											colElementsFound.Add(obj);
											if (Err.Number == 457)
											{
												colItemsToRemove.Add(obj);
											}
										}
									}
								}
							}
							if (colElementsFound != null && colElementsFound.Count > 0)
							{
								foreach (DrawingObjectBase obj in colElementsFound)
								{
									//
									//If Shift/Ctrl is pressed down, remove or add to the collection
									//already present
									//
									if (m_bShiftDown || m_bCtrlDown)
									{
										if (m_colSelectSet.Count > 0)
										{
											//
											//if CTRL is down, check if element is already
											//in the collection, remove from collection
											//
											bool bItemPresent = m_colSelectSet.Contains(obj);
											if (bItemPresent == false)
											{
												//
												//Add item in the collection
												//
												m_colSelectSet.Add(obj);
											}
											else
											{
												//
												//Remove item from the collection
												//
												m_colSelectSet.Remove(obj);
											}
										}
										else
										{
											m_colSelectSet.Add(obj);
										}
									}
									else
									{
										//
										//add to the collection
										//
										m_colSelectSet.Add(obj);
									}
								}
							}
							//
							// This section was added to remove items from the collection which got added during the previous selection
							//
							if (colElementsFoundNext != null)
							{
								colElementsFoundNext.Clear();
							}
							nColCount = 1;
							if (colItemsToRemove != null && colItemsToRemove.Count > 0)
							{
								foreach (DrawingObjectBase obj in colItemsToRemove)
								{
									if (m_bShiftDown || m_bCtrlDown)
									{
										if (nColCount > 0)
										{
											DrawingObjectBase objLoc3 = obj;
											oColElement = GetElementFromSelectSet(objLoc3, m_objSelectSet);
											if (oColElement == null)
											{
												colElementsFoundNext.Add(obj);
												nColCount++;
											}
										}
										else
										{
											colElementsFoundNext.Add(obj);
											nColCount++;
										}
									}
									else
									{
										colElementsFoundNext.Add(obj);
										nColCount++;
									}
								}
							}
						}
						m_objFenceGeom = null;
						if (m_objDynDisplay != null)
						{
							m_objDynDisplay.Clear();
						}
						// The select set is rebuilt from the collection, as in the rectangle
						// branch.
						if (m_colSelectSet != null && m_colSelectSet.Count > 0 || colItemsToRemove != null && colItemsToRemove.Count > 0 || colElementsFound.Count > 0)
						{
							if (m_objSelectSet.Count > 0)
							{
								m_objSelectSet.RemoveAll();
							}
							if (m_colSelectSet != null && m_colSelectSet.Count > 0)
							{
								foreach (DrawingObjectBase obj in m_colSelectSet)
								{
									m_objSelectSet.Add(obj);
								}
							}
							if (colItemsToRemove != null && colItemsToRemove.Count > 0)
							{
								foreach (DrawingObjectBase obj in colItemsToRemove)
								{
									m_objSelectSet.Add(obj);
								}
							}
						}
						//
						// highlight the final set to show user the chosen items
						// always highlight the items in the Final Select Set only
						// (i.e whatever appears in the final set as a resulting set after user operations)
						//
						HighlightSelectSet(m_objSelectSet, ref m_oHiliteAsSelected);
					}
					//
					//reset all variables
					//set the status bar to original one
					m_bDuringFencePlacement = false;
					m_bCtrlDown = false;
					m_bShiftDown = false;
					if (m_bRect)
						MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(137);
					else
						MFenceLocate.g_objRADApp.StatusBar = MFenceLocate.g_objResource.GetString(101);
				}
				else if (eventArgs.button == Keys.RButton && !m_bDuringFencePlacement)
				{
					//
					//exit the command
					//
					igCommand1.Done = true;
				}
			}
			catch (Exception e)
			{
				// Any failure, including a null locate tree, is logged and the handler returns.
				// The placement and modifier flags keep the values they had when the failure
				// happened.
				Logger.HandleRADError(e, "Error in FenceLocate.igMouse1_MouseUpEvent.");
				return;
			}
		}
	}
}
