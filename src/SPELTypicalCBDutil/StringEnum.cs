/*
 * The ids of this program's strings in its resources (SPELTypicalCBDutil.resources, read by
 * SpelUtilities.Resource).
 */
namespace SPELTypicalCBDutil
{
    /// <summary>
    /// Each constant is a distinct id, numbered from 1 to 18 in declaration order with no gaps or
    /// repeats, so a new string should take 19 to keep its own entry.
    /// </summary>
    internal static class StringEnum
    {
        public const int APP_NAME = 1;
        public const int APP_LOAD_GLOB_ERR = 2;
        public const int RDBTN_EXPORT = 3;
        public const int RDBTN_IMPORT = 4;
        public const int LBL_FILENAME = 5;
        public const int CHANGE_PLANT_BTN_TEXT = 6;
        public const int CLOSE_BTN_TEXT = 7;
        public const int RUN_BTN_TEXT = 8;
        public const int CONNECTION_TO_OPENSITE_ERR = 9;
        public const int DEFAULTFILENAME = 10;
        public const int VALIDATE_COMPL_NAME_ERR = 11;
        public const int INVALID_PATH_ERR = 12;
        public const int DIR_NOT_EXIST = 13;
        public const int ZIPFILE_NOT_EXIST = 14;
        public const int OPERATION_SUCCESSFUL = 15;
        public const int IMPORT_CONFIRM_MESSAGE = 16;
        public const int NO_CBD_TYP_FOUND = 17;
        /// <summary>
        /// CONNECTION_ERR holds the highest id, 18, separate from CONNECTION_TO_OPENSITE_ERR at 9.
        /// </summary>
        public const int CONNECTION_ERR = 18;
    }
}
