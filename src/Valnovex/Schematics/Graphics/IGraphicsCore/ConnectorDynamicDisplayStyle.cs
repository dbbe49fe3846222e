/*
 * Connector dynamic display styles valued 0 to 2; an unset value reads as SingleLine.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum ConnectorDynamicDisplayStyle
    {
        SingleLine,
        MultiVertex,
        BendLocator
    }
}
