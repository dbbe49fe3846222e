/*
 * Access a document allows; ReadWrite is 0, so an unset value reads as ReadWrite.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum DocumentAccessLevel
    {
        ReadWrite,
        ReadOnly
    }
}
