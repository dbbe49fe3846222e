/*
 * Holds the state and helpers shared by every pop-up menu form. Static fields keep the
 * application, the loaded menu handle and a run flag. The wrappers clear that flag in
 * Command_Initialize and the forms set it after running a command, so only one menu is tracked at
 * a time. Forms must set RADApplication before calling GreyOutInactiveCommands or MacroDone,
 * because both read it.
 */
using System.Windows.Forms;

#pragma warning disable 0168


namespace Valnovex.RAD2D.Commands.PopMenus
{
    /// <summary>
    /// Utility methods.
    /// </summary>
    static internal class PopMenuUtils
    {

        /// <summary>
        /// Indices passed as the third argument of LoadMenu to pick a sub-menu; several names share
        /// a value, such as cdefPopUpMenu and cArcPopUpMenu.
        /// </summary>
        internal const int cdefPopUpMenu = 0;
        internal const int cArcPopUpMenu = 0;
        internal const int cCirclePopUpMenu = 1;
        internal const int cCurvePopUpMenu = 2;
        internal const int cElpArcPopUpMenu = 3;
        internal const int cEllipsePopUpMenu = 4;
        internal const int cLinePopUpMenu = 5;
        internal const int cPointPopUpMenu = 6;
        internal const int cRectanglePopUpMenu = 7;
        internal const int cSymbolPopUpMenu = 8;
        internal const int cComplexStringPopUpMenu = 9;
        internal const int cLineStringPopUpMenu = 10;

        internal const int cSheetTabMenu = 0;
        internal const int cSheetTabMenuBar = 9229;


        /// <summary>
        /// Menu bar identifiers passed as the first argument of LoadMenu.
        /// </summary>
        internal const int cGeometryMenuBar = 8002;
        internal const int cDimensionMenuBar = 8004;
        internal const int cTextMenuBar = 9112;
        internal const int cViewMenuBar = 8001;

        internal const int cSmartFrameMenuBar = 9113;

        internal const int cCmdNotToScale = 32783;


        /// <summary>
        /// Process-wide values shared by all menu forms and wrappers; each new activation
        /// overwrites them.
        /// </summary>
        private static bool m_gHaveRun = false;
        private static Application m_gApplication = null;
        private static int m_gMenu = 0;

        /// <summary>
        /// If true then the pop-up menu command has already run.
        /// </summary>
        /// <value></value>
        internal static bool HaveRun
        {
            set
            {
                m_gHaveRun = value;
            }
            get
            {
                return m_gHaveRun;
            }
        }

        
        /// <summary>
        /// Gets or sets the current application.
        /// </summary>
        /// <value></value>
        internal static Valnovex.RAD2D.Application RADApplication
        {
            get
            {
                return m_gApplication;
            }
            set
            {
                m_gApplication = value;
            }
        }

        /// <summary>
        /// Holds the value returned by LoadMenu; the forms treat 0 as nothing loaded.
        /// </summary>
        internal static int Menu
        {
            get
            {
                return m_gMenu;
            }
            set
            {
                m_gMenu = value;
            }
        }

        /// <summary>
        /// Disable any commands in the given popup menu that have an inactive command state.
        /// </summary>
        /// <param name="igPopUpMenu1"></param>
        internal static void GreyOutInactiveCommands(Valnovex.RAD2D.MacroControls.MenuCtrl.IgPopUpMenu igPopUpMenu1)
        {
            {
                // Walks positions 0 to count minus 1, reads each item's command ID and skips IDs
                // of 0. An ID the application reports inactive is greyed by ID, not by position,
                // and nothing is ever re-enabled here.
                int lItemCnt = igPopUpMenu1.GetMenuItemCount();
                for (int i = 0; i < lItemCnt; i++)
                {
                    int lCmd = igPopUpMenu1.GetMenuItemID(i);
                    if (lCmd != 0)
                    {
                        if (RADApplication.IsCommandActive(lCmd) == false)
                        {
                            igPopUpMenu1.EnableMenuItem(lCmd, Valnovex.RAD2D.MacroControls.MenuCtrl.IgMenuConstants.gscGrayed);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tell the command to stop.
        /// </summary>
        /// <param name="igCommand1"></param>
        internal static void MacroDone(Valnovex.RAD2D.MacroControls.CmdCtrl.IgCommand igCommand1)
        {
            //  Reset the synergy/macro interface to an interactive state.
            RADApplication.Interactive = true;

            //  Finished with the Macro.  Tell the Synergy command to unload it.
            igCommand1.Done = true;

        }

    }
}
