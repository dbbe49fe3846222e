/*
 * Action taken when adding an existing key: throw, overwrite, or ignore.
 */
namespace SpelUtilities.Collections.Generic
{
    public enum DuplicateKeyBehaviour
    {
        RaiseException = 0,
        ReplaceValue = 1,
        DoNothing = 2
    }
}
