/*
 * Exposes three public constants, two brace-wrapped GUID strings and one signed integer, readable
 * without creating an instance.
 */
namespace Valnovex.RAD2D.Components.Connector
{
    public static class ConnectorClassConstants
    {
        public const string ConnectorClass = "{D1E93B31-1A68-11d1-A222-080036C1C902}";
        public const string ConnectorInterface = "{1299D4B2-7027-11d3-9B0C-00104BCC357D}";
        public const int igConnector2d = -773244111;
    }
}
