/*
 * Fills in the file types offered by save as. Dgn is the preselected default, Doc, Dwg, Dgn and
 * Gdw are added in that order, and the application's own extension is added last, before Done lets
 * the action continue.
 */
using ActionParameterFileExtension = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterFileExtension;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// parameter for action "SaveAsExtensions"
    /// </summary>
    /// <remarks>
    /// This should not be set as a Overridable method.
    /// </remarks>
    public class SaveAsExtensionsParameter : ActionParameterFileExtension
    {
        /// <summary>
        /// resolve the parameter
        /// </summary>
        public override void Resolve()
        {
            DefaultFileExtensionType = Valnovex.Schematics.Graphics.IGraphicsCore.SaveAsFileExtensionType.Dgn;

            FileExtensions.AddExtension(
                Valnovex.Schematics.Graphics.IGraphicsCore.SaveAsFileExtensionType.Doc,
                Valnovex.Schematics.Graphics.IGraphicsCore.SaveAsFileExtensionType.Dwg,
                Valnovex.Schematics.Graphics.IGraphicsCore.SaveAsFileExtensionType.Dgn, Valnovex.Schematics.Graphics.IGraphicsCore.SaveAsFileExtensionType.Gdw);
            FileExtensions.AddApplicationExtension();

            Done();
        }
    }
}
