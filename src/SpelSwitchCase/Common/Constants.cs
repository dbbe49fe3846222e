/*
 * Holds the attribute, item-type and help-topic names shared by the model and view model, plus
 * TrueFalse, whose numeric values are the indexes written to and compared against the active flag.
 */
namespace SpelSwitchCase.Common
{
    internal class Constants
    {
        public const string SP_ID_NUMBER = "SP_ID";
        public const string CASE_NAME = "SP_CaseName";
        public const string CASE_DESCRIPTION = "Description";
        public const string IS_ACTIVE = "SP_IsActive";
        public const string OPERATING_CASE_BO_OBJECT = "OperatingCase";
        public const string EQUIPMENT_OPERATING_CASE_BO_OBJECT = "EquipmentOperatingCase";
        public const string DOCUMENT = "Document";
        public const int HELP_TOPIC_ID = 521339;
    }

    public enum TrueFalse
    {
        None = 0,
        False = 1,
        True = 2
    }
}
