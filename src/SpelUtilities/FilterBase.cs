/*
 * Common base for filter nodes that write themselves into navigation XML under a named parent.
 */
namespace SpelUtilities
{
    public abstract class FilterBase
    {
        protected internal abstract void AddToNavigation(NavigationXML navigationXml, string parentName);
    }
}
