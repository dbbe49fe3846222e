namespace Valnovex.RAD2D.Stubs
{
    /// <summary>
    /// Just here so C# Intellisense can see the member names
    /// that are documented in this file.
    /// </summary>
    internal class MenuControlsStub
    {
    }
}
