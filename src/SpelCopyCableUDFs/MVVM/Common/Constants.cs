/*
 * Holds the fixed values the dialog shares: the business-object name passed to the factory, the
 * help file and topic that the Help command opens, and the rights levels compared with the user's
 * rights.
 */
namespace SpelCopyCableUDFs.MVVM.Common
{
    /// <summary>
    /// class to store the constants used in the UI.
    /// </summary>
    class Constants
    {
        /// <summary>
        /// Common BO name string.
        /// </summary>
        public const string COMMON_BO_OBJECT = "ICommon";
       
        /// <summary>
        /// Help topic number
        /// </summary>
        public const int HELP_TOPIC_ID = 482502;
        
        /// <summary>
        /// Help file name
        /// </summary>
        public const string OPTION_MANAGER_HELP_FILE = "SPELOptMgrHelp409.chm";

        /// <summary>
        /// User Rights enumeration.
        /// </summary>
        public enum UserRightsEnum
        {
            None=0,
            ReadOnly=1,
            /// <summary>
            /// CanApply and CommitClose require at least this level.
            /// </summary>
            Modify=2,
            FullControl=3,
        }
    }
}
