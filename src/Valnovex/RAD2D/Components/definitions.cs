/*
 * Two integer-coded enums: symbol output, kept or converted to a group with optional ungrouping,
 * and command state, where CMD_NONE (-1) marks no active command.
 */
namespace Valnovex.RAD2D.Components
{
    public enum iSymOutput
    {
        LEAVE_AS_SYMBOL = 0,
        CONVERT_TO_GROUP = 1,
        CONVERT_AND_UNGROUP = 2
    };

    public enum iCommandState
    {
        CMD_NONE = -1,
        CMD_DRAGNDROP = 0,
        CMD_STAMP = 1,
        CMD_MODIFYMOVE = 2,
        CMD_MODIFYCOPY = 3,
        CMD_MODIFYROTATE = 4,
        CMD_MODIFYMIRROR = 5,
        CMD_SINGLECLICK = 6,
        CMD_DRAGNDROP_LEADERLINE_PLACE = 7,
        CMD_DRAGNDROP_LEADERLINE_STAMP = 8
    };
}
