/*
 * The outcome of a business-object call that reports its failure instead of throwing
 * (IBOCommon.TryPropertyChange): the COM error code, 0 on success, and its text.
 */
namespace Valnovex.Spel.BO.Common
{
    public interface IBOResult
    {
        int ErrorCode { get; }
        string ErrorMessage { get; }
    }
}
