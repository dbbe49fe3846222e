/*
 * The kinds of entry that wrappers pass as the third argument of RADAutomationLog.LogFunctionStart
 * (which takes it as an object and writes it with the entry): what sort of member is entered, or
 * how much detail the entry carries. Each enum holds the names its callers use.
 */
namespace Valnovex.RAD2D
{
    public enum FunctionGroups
    {
        PUBLICPROPERTY,
        PUBLICMETHOD,
        PRIVATEMETHOD,
        PRIVATEPROPERTY,
    }

    public enum FunctionType
    {
        Property,
        Indexer,
    }

    public enum eLogCommentType
    {
        eNone,
        eSource,
    }

    public enum LOGGINGLEVEL
    {
        LOG_FUNCTION_ENTRY_PARAMETERS,
        LOG_FUNCTION_INTERFACE_PARAMETERS,
    }
}

namespace Valnovex.RAD2D.LogLevels
{
    public enum enumLOGLEVELS
    {
        FULL_DETAILS_LOGGING,
    }
}
