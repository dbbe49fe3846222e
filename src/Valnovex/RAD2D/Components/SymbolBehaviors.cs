/*
 * Sets the default value of each symbol behaviour setting and declares two enums: eCommandState
 * tells which command is running during placement, drag-and-drop or double click, and eSymOutput
 * tells what a placed symbol becomes. The default rotate step is built from Constants.GPI, so it
 * depends on that class in the same namespace.
 */
using System;

namespace Valnovex.RAD2D.Components
{
    static internal class SymbolBehaviorsConstants
    {
        public const bool SYM_IS_LABEL_DEFAULT = false;
        /// <summary>
        /// Both operands are consts, so the value is fixed at compile time: 3.14159265358979 / 2.0
        /// = 1.570796326794895 radians, a quarter turn, and four steps make a full turn.
        /// </summary>
        public const double SYM_ROTATE_STEP_DEFAULT = (Constants.GPI / 2.0); // 90 degrees
        public const bool SYM_CAN_MIRROR_DEFAULT = true;
        public const bool SYM_GLUE_TO_TARGET_DEFAULT = false;
        public const bool SYM_ALIGN_PARALLEL_DEFAULT = false;
        public const bool SYM_LEADER_LINE_DEFAULT = false;
        public const bool SYM_GRAPHICS_FIT_TO_TEXT_DEFAULT = false;
        /// <summary>
        /// This is a plain int 0, equal to eSymOutput.LEAVE_AS_SYMBOL, and it must be cast to
        /// compare with the enum.
        /// </summary>
        public const int SYM_OUTPUT_DEFAULT = 0;     //Leave Symbol As Symbol
        public const bool SYM_HAS_ROTATE_HANDLES_DEFAULT = true;
        public const bool SYM_HAS_MIRROR_HANDLES_DEFAULT = true;
        public const bool SYM_HAS_SCALE_HANDLES_DEFAULT = true;
        public const string SYM_DESCRIPTION_DEFAULT = "";
        public const string SYM_POSTDROPCOMMAND_DEFAULT = "";
        public const string SYM_KEY_DEFAULT = "";
        public const bool SYM_DOUBLECLICKLABEL_DEFAULT = false;
        public const int SYM_DOUBLECLICKLABELPOSITION_DEFAULT = 2;  //Offset to midpoint left
        public const bool SYM_ALIGN_PARALLEL_OVERRIDE_DEFAULT = false;
        public const bool SYM_GLUE_TO_TARGET_OVERRIDE_DEFAULT = false;
        public const bool SYM_DISPLAYDYNAMICS_DEFAULT = true;
        public const bool SYM_HASREFLECTION_DEFAULT = false;
        public const bool SYM_SPLITELEMENTONDROP_DEFAULT = false;

    }
    /// <summary>
    /// Defines a custom enum for command states for use in StampCmd, Drag-N-Drop and Double Click
    /// </summary>
    internal enum eCommandState
    {
        /// <summary>
        /// NONE is -1, so default(eCommandState) is 0, which is CMD_DRAGNDROP rather than CMD_NONE.
        /// </summary>
        CMD_NONE = -1,      //No Action,just going through the motions
        CMD_DRAGNDROP = 0,  //Conditions for Drag-N-Drop happened, need to stamp and process graphics
        CMD_STAMP = 1,      //Stamp command is processing,just stamp and process graphics
        CMD_MODIFYMOVE = 2, //Command is Modify-Move, performs slightly different logic  
        CMD_MODIFYCOPY = 3, //Command is Modify-Copy, performs slightly different logic
        CMD_MODIFYROTATE = 4,   //Command is Modify-Rotate, performs slightly different logic
        CMD_MODIFYMIRROR = 5,   //Command is Modify-Mirror, performs slightly different logic
        CMD_SINGLECLICK = 6,    //Return True to keep Symbol Command running
        CMD_DRAGNDROP_LEADERLINE_PLACE = 7, //Command is Drag-N-Drop Place Leader Line, performs slightly different logic
        CMD_DRAGNDROP_LEADERLINE_STAMP = 8  //Command is Drag-N-Drop Stamp Leader Line, performs slightly different logic
    }
    /// <summary>
    /// Enum for eSymOutput, refer to Symbol Behaviors SDF documentation for more information
    /// </summary>
    public enum  eSymOutput
    {
        /// <summary>
        /// Only the first value is given; CONVERT_TO_GROUP gets 1 and CONVERT_AND_UNGROUP gets 2,
        /// so reordering the members changes their values. The enum is public, so code outside this
        /// assembly can see it.
        /// </summary>
        LEAVE_AS_SYMBOL = 0,
        CONVERT_TO_GROUP,
        CONVERT_AND_UNGROUP,
        // Below: names 057 uses for outputs the members above don't name; each has a value of its own.
        eOutputAttributes = 3,
        eOutputAll = 4
    }
}
