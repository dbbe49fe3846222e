/*
 * Declares the nested enumerations that MSymbolLabel uses to record which placement or modify
 * command is running, the label's lock state, the action to apply, and the corner holding the
 * label text.
 */
#region Using Directives




using Valnovex.RAD2D;


using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.SmartLabel;
using Valnovex.RAD2D.Components.DynamicsHelper;
using Valnovex.RAD2D.Components.LocateHelper;

#endregion

namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// MSymbolLabel is the class used for creating Various Symbol Labels.
    /// </summary>
    public partial class MSymbolLabel : RADObject
    {
        //Commands state enumerators
        public enum iCommandState
        {
            /// <summary>
            /// CMD_NONE is the only negative value, so any value of zero or more names an actual
            /// command.
            /// </summary>
            CMD_NONE = -1,
            CMD_DRAGNDROP = 0,
            CMD_STAMP = 1,
            CMD_MODIFYMOVE = 2,
            CMD_MODIFYCOPY = 3,
            CMD_MODIFYROTATE = 4,
            CMD_MODIFYMIRROR = 5,
            CMD_SINGLECLICK = 6,
            /// <summary>
            /// The leader-line variants of drag-and-drop and stamp have their own values, 7 and 8,
            /// apart from plain drag-and-drop (0) and stamp (1).
            /// </summary>
            CMD_DRAGNDROP_LEADERLINE_PLACE = 7,
            CMD_DRAGNDROP_LEADERLINE_STAMP = 8,
            // A name the code uses that the members above don't name; it has a value of its own.
            CMD_ROUTE = 9
        }
        public enum iLockState
        {
            /// <summary>
            /// NO_LOCK is a third state, so a lock value cannot be treated as a simple true or
            /// false.
            /// </summary>
            IS_UNLOCKED = 0,
            IS_LOCKED = 1,
            NO_LOCK = 2

        }
        public enum iMode
        {
            //Calling refresh will refresh the label
            ACTION_REFRESH = 0,
            //Calling Disable will disable the label
            ACTION_DISABLE = 1,
            //Calling Enable will Enable the label
            ACTION_ENABLE = 2

        }
        //Label Content Quadrant enumerator
        internal enum iQuadrant
        {
            /// <summary>
            /// Upper corners are 0 and 1 and lower corners 2 and 3, with right corners odd; for
            /// example LOWER_RIGHT is 3.
            /// </summary>
            UPPER_LEFT = 0,
            UPPER_RIGHT = 1,
            LOWER_LEFT = 2,
            LOWER_RIGHT = 3
        } 
    }
}
