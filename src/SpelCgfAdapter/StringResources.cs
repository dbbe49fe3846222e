/*
 * Ids of the main application's resource strings that the adapter shows (ResourcesCompNames
 * MAINAPP_RESOURCE).
 */
namespace SpelCgfAdapter
{
    public enum StringResources
    {
        ERR_GENERAL_ERROR = 1,
        ERR_CREATE_DOCUMENT = 2
    }
}
