/*
 * A settable pair of error code and text exposed through IBOResult, with no checks and defaults of
 * zero and null.
 */
namespace Valnovex.Spel.ApplicationManager
{
    using Valnovex.BELTEVIK;
    using Valnovex.Spel.SpelItems;
    using Valnovex.Spel.BO.Common;

    /// <summary>
    /// Holds an error code and message of a business object operation.
    /// </summary>
    internal class BOResult : IBOResult
    {
        public int ErrorCode { get; set; }

        public string ErrorMessage { get; set; }
    }




}
