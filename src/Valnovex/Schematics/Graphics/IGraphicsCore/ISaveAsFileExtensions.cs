/*
 * A non-generic enumerable; AddExtension accepts any number of SaveAsFileExtensionType values as
 * params.
 */
using System.Collections;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ISaveAsFileExtensions : IEnumerable
    {
        void AddExtension(params SaveAsFileExtensionType[] extensionTypes);
        void AddApplicationExtension();
    }
}
