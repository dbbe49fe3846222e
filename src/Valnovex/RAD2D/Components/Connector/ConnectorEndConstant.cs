/*
 * Names which end of a connector is meant: igStart is 0, igEnd is 1.
 */
namespace Valnovex.RAD2D.Components.Connector
{
    using System.Runtime.CompilerServices;

    public enum ConnectorEndConstant
    {
        igStart,
        igEnd
    }
}
