/*
 * Gives a vertex status from 1 to 3; since no member is 0, a default-initialized value matches
 * none.
 */
namespace Valnovex.RAD2D.Components.Connector
{
    using System.Runtime.CompilerServices;

    public enum ConnectorVertexStatusConstant
    {
        igComputed = 2,
        igConnected = 1,
        igFixed = 3
    }
}
