/*
 * Enumerations for a symbol wizard's output mode and command state.
 */
namespace Valnovex.RAD2D.Components
{
    /// <summary>
    /// This specifies the output mode of the wizard.
    /// </summary>
    public enum iSymOutput
    {
        LEAVE_AS_SYMBOL,
        CONVERT_TO_GROUP,
        CONVERT_AND_UNGROUP
    }
    public enum iCommandState
    {
        /// <summary>
        /// Later members count up from CMD_STAMP = 1, so CMD_MODIFYMOVE is 2 and the last member is
        /// 8.
        /// </summary>
        CMD_NONE = -1,
        CMD_DRAGNDROP = 0,
        CMD_STAMP = 1,
        CMD_MODIFYMOVE,
        CMD_MODIFYCOPY,
        CMD_MODIFYROTATE,
        CMD_MODIFYMIRROR,
        CMD_SINGLECLICK,
        CMD_DRAGNDROP_LEADERLINE_PLACE,
        CMD_DRAGNDROP_LEADERLINE_STAMP,
    }

}
