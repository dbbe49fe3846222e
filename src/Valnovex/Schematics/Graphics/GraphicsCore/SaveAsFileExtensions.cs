/*
 * The file types the save-as dialog offers, in the order they were added. Each shows as its name
 * followed by its pattern, "Dgn (*.dgn)"; the dialog takes the extension back from the text after
 * the last dot. The application's own drawing extension comes from its configuration. A format
 * that holds one sheet only is saved a file a sheet.
 */
using System.Collections;
using System.Collections.Generic;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class SaveAsFileExtension
    {
        public SaveAsFileExtension(string name, string extension)
        {
            Name = name;
            Extension = extension;
        }

        public string Name { get; private set; }

        public string Extension { get; private set; }

        /// <summary>
        /// True for a format that holds one sheet only (".dwg"), so each sheet is saved to a file of
        /// its own.
        /// </summary>
        internal static bool IsSheetNameRequired(string extension)
        {
            return string.Equals(extension, "." + SaveAsFileExtensionType.Dwg, System.StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return string.Format("{0} (*.{1})", Name, Extension);
        }
    }

    internal class SaveAsFileExtensions : ISaveAsFileExtensions
    {
        private readonly List<SaveAsFileExtension> _extensions = new List<SaveAsFileExtension>();

        public void AddExtension(params SaveAsFileExtensionType[] extensionTypes)
        {
            foreach (SaveAsFileExtensionType extensionType in extensionTypes)
            {
                _extensions.Add(new SaveAsFileExtension(extensionType.ToString(), extensionType.ToString().ToLower()));
            }
        }

        public void AddApplicationExtension()
        {
            string extension = GraphicsSingleton.GetInstance().Application.ApplicationConfiguration.FileExtension;
            _extensions.Add(new SaveAsFileExtension(extension, extension));
        }

        public IEnumerator GetEnumerator()
        {
            return _extensions.GetEnumerator();
        }
    }
}
