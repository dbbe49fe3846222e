/*
 * Command categories for ICommandManager.AddCommand: ViewCommand is 0 and the default,
 * ModifyCommand is 1.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum GraphicCommandTypes
    {
        ViewCommand,
        ModifyCommand
    }
}
