/*
 * Values start at 1, so the default value 0 has no name here.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum PlacementType
    {
        LABEL_UNCONSTRAINED = 1,
        OptionalWalkInLabel = 2
    }
}
