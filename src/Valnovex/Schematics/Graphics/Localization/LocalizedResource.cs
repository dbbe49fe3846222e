/*
 * Names of the three resource packages; each name is both the assembly that is loaded and the base
 * name of the resources read from it.
 */
namespace Valnovex.Schematics.Graphics.Localization
{
    internal static class LocalizedResource
    {
        public const string GRAPHICS_CORE_RESOURCE = "Valnovex.Schematics.Graphics.Resource";
        public const string COMMANDS_RESOURCE = "Valnovex.Schematics.Graphics.Commands";
        public const string COMMON_UI_RESOURCE = "Valnovex.Schematics.Common.UI.Resource";
    }
}
