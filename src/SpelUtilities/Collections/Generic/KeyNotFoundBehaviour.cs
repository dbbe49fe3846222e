/*
 * Action taken on a missing key: throw, or return the default value.
 */
namespace SpelUtilities.Collections.Generic
{
    public enum KeyNotFoundBehaviour
    {
        RaiseException = 0,
        ReturnDefaultValue = 1
    }
}
