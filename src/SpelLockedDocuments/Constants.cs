/*
 * Holds the names and identifiers the dialog hands to the business layer and the help system.
 * These are the BO name opened for retrieving and saving items, the lock attribute name, and the
 * help file and topic shown by F1 or the Help button. The lock attribute name serves both as the
 * retrieval filter and as the attribute each document reads and clears.
 */
using Valnovex.BELTEVIK;
using System.Windows.Controls;
using System.CodeDom.Compiler;

namespace SpelLockedDocuments
{
    /// <summary>
    /// Constants used throught Locked Documents
    /// </summary>
    class Constants
    {
        /// <summary>
        /// Specifies the name of the SPELCommon BO object. 
        /// </summary>
        public const string COMMON_BO_OBJECT = "ICommon";

        /// <summary>
        /// Specifies the help topic id of the Locked Documents dialog box.
        /// </summary>
        public const int HELP_TOPIC_ID = 476344;

        /// <summary>
        /// Specifies the file name of the Options Manager help. 
        /// The help is invoked when the Help button is clicked.
        /// </summary>
        public const string OPTION_MANAGER_HELP_FILE = "SPELOptMgrHelp409.chm";

        /// <summary>
        /// Specifies the name of the attribute used to bring the data regarding a locked document.
        /// </summary>
        public const string SP_LOCKED_BY = "SP_LockedBy";


        /// <summary>
        /// Defines user access rights for Options manager UI screens.
        /// </summary>
        public enum UserRightsEnum
        {
            /// <summary>
            /// The members are ordered from no access to full access, so their numeric values
            /// follow declaration order, 0 through 3.
            /// </summary>
            None,
            ReadOnly,
            Modify,
            FullControl
        }
    }
}
