/*
 * Declares the relation kinds with fixed numeric values and the directions in which a relation can
 * be read.
 */
namespace Pelrenor.Items.MainItem.ItemsRelations
{
    public enum RelationType
    {
        ASSOC_NC = 2,
        GROUP = 1,
        SUBCLASS = 0
    }

    public enum RelationDirection
    {
        SourceToDest,
        DestToSource,
        Both
    }
}
