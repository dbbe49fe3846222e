/*
 * Holds the property name raised when a hierarchy model's Root changes.
 */
namespace Valnovex.Schematics.Common.UI
{
    internal static class HierarchyModelPropertyNames
    {
        public const string Root = "Root";
    }
}
