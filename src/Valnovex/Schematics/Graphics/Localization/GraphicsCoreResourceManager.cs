/*
 * Serves texts, bitmaps, icons and a default font from the graphics resource package. The manager
 * is opened once by the static constructor. The font is built on first request from two of the
 * package's texts and then reused.
 */
using System.Drawing;

namespace Valnovex.Schematics.Graphics.Localization
{
    /// <summary>
    /// Provides access to the UI strings stored in the resource.
    /// </summary>
    public static class GraphicsCoreResourceManager
    {
        /// <summary>
        /// The .resx file which holds the localized strings.
        /// </summary>
        /// <summary>
        /// Names of the package's texts that are looked up by name; text 0 is the font family.
        /// </summary>
        public static class ResourceKeys
        {
            public const string DEFAULT_FONT_NAME = "0";
            public const string ApplicationItemNullMessage = "ApplicationItemNullMessage";
            public const string FileNotFoundMessage = "FileNotFoundMessage";
            public const string SymbolDefinitionNullMessage = "SymbolDefinitionNullMessage";
        }

        private static System.Resources.ResourceManager s_resourceManager;

        private static volatile Font _font;

        private static readonly object s_fontLock = new object();

        /// <summary>
        /// Initializes static members of the <see cref="GraphicsCoreResourceManager"/> class.
        /// </summary>
        static GraphicsCoreResourceManager()
        {
            s_resourceManager = ResourceManager.InitResourceManager(LocalizedResource.GRAPHICS_CORE_RESOURCE);
        }

        public static Font DefaultFont
        {
            get
            {
                // The first access builds the font from text 0, the family name, and text 1, the
                // size in points, parsed with the fixed "." format. Later accesses return the same
                // instance.
                if (_font == null)
                {
                    lock (s_fontLock)
                    {
                        if (_font == null)
                        {
                            // When the package is missing, text 1 comes back as "1", so the size is 1.
                            // When the text cannot be parsed, a FormatException leaves the getter and
                            // _font stays null, so the next access tries again.
                            var size = Converter.ToFloat(GetString(1));
                            _font = new Font(GetString(0), size);
                        }
                    }
                }

                return _font;
            }
        }

        /// <summary>
        /// Gets the value of a string from the resource.
        /// </summary>
        /// <param name="resourceId">
        /// The id of the resource command.
        /// </param>
        /// <returns>
        /// The value of the string from the resource, or the id as text if the
        /// resource or the string is not available.
        /// </returns>
        public static string GetString(int resourceId)
        {
            return ResourceManager.GetString(s_resourceManager, resourceId);
        }

        public static string GetString(string resourceName)
        {
            return ResourceManager.GetString(s_resourceManager, resourceName);
        }

        public static Image GetBitmapByName(string imageName)
        {
            return ResourceManager.GetBitmapByName(s_resourceManager, imageName);
        }

        public static Icon GetIconByName(string iconName)
        {
            return ResourceManager.GetIconByName(s_resourceManager, iconName);
        }
    }
}
