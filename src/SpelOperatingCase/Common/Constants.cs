/*
 * Holds the names and numbers shared across the plugin: business object type names, the help file
 * with its topic ids, the key of the record id attribute, and the TrueFalse enum whose integer
 * values are written to attribute indexes.
 */
namespace SpelOperatingCase.Common
{
    internal class Constants
    {
        public const string COMMON_BO_OBJECT = "ICommon";
        public const string OPERATING_CASE_BO_OBJECT = "OperatingCase";
        public const int HELP_TOPIC_ID_VIEW_CASES = 483271;
        public const int HELP_TOPIC_ID_EDIT_CASES = 566850;
        public const int HELP_TOPIC_ID_ADD_CASES = 566849;
        public const string OPTION_MANAGER_HELP_FILE = "SPELOptMgrHelp409.chm";
        public const string SP_ID_NUMBER = "SP_ID";

        /// <summary>
        /// The integer values matter: None is 0, False is 1 and True is 2, and an attribute index
        /// of 2 is what OperatingCaseModel reads as true.
        /// </summary>
        public enum TrueFalse
        {
            None,
            False,
            True,
        }

        public enum UserRightsEnum
        {
            None,
            ReadOnly,
            Modify,
            FullControl
        }
    }
}
