/*
 * Numbers of the ETAPNET resource component's strings that the retrieve reads: the caption of its
 * error messages and the refusal of a file exported from another project; and of the task
 * strings of the g_strComponentName component that the task builders read.
 */
namespace SpelUtilities
{
    public static class ETAPNETKeys
    {
        public const int ERROR2_2 = 2002;
        public const int ERROR2_3 = 2003;
    }

    public enum eTaskResources
    {
        g_nresItemFailedVersioning = 1139
    }
}
