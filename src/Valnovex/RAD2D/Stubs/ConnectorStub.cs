/*
 * Declares an empty internal class with no members, fields or behavior.
 */
namespace Valnovex.RAD2D.Stubs
{
    internal class ConnectorStub
    {
    }
}
