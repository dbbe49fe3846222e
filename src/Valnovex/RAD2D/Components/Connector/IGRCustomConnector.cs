namespace Valnovex.RAD2D.Components.Connector
{
}
