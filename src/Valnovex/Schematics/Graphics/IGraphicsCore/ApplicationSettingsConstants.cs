/*
 * Setting states; ApplicationSettingDisable and Disabled both equal SettingDisable (0), so all
 * three compare equal.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum ApplicationSettingsConstants
    {
        SettingDisable,
        SettingEnable,
        DoNotChange,
        Undefined,
        ApplicationSettingDisable = SettingDisable,
        Disabled = SettingDisable
    }
}
