/*
 * Abstract base for save parameters that carry the available file extensions and an optional
 * default extension type. The extension set is created once in the constructor and cannot be
 * replaced from outside the class. DefaultFileExtensionType stays null until a caller sets it.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public abstract class ActionParameterFileExtension : BaseActionParameter
    {
        public ISaveAsFileExtensions FileExtensions
        {
            get;
            private set;
        }

        public SaveAsFileExtensionType? DefaultFileExtensionType
        {
            get;
            set;
        }

        protected ActionParameterFileExtension()
        {
            ParameterID = ParameterNames.ActionParameterFileExtension;
            FileExtensions = new SaveAsFileExtensions();
            DefaultFileExtensionType = null;
        }

        public override void Initialize()
        {
        }
    }
}
