/*
 * Five kinds numbered 0 to 4; pdf is a second name for PDF and shares its value 0.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum SaveAsFileExtensionType
    {
        PDF,
        Dgn,
        Doc,
        Dwg,
        Gdw,
        pdf = PDF
    }
}
