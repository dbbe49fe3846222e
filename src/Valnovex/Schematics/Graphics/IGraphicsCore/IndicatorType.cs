/*
 * Eight members numbered 0 to 7 in order, so NoAccess is the default value.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum IndicatorType
    {
        NoAccess,
        Associate,
        IsAssociated,
        DisplayConnectPoint,
        Close,
        Move,
        NoDrop,
        Question
    }
}
