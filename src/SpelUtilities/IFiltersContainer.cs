/*
 * Callers add each FilterBase filter through AddFilter, one per call.
 */
namespace SpelUtilities
{
    /// <summary>
    /// An object that holds filters.
    /// </summary>
    public interface IFiltersContainer
    {
        void AddFilter(FilterBase filter);
    }
}
