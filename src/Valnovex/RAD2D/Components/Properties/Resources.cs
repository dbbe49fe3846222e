/*
 * Gives typed access to bitmap images embedded in this assembly under the resource name
 * "Valnovex.RAD2D.Components.Properties.Resources". Every image property reads through the ResourceManager property,
 * which builds one manager on first use and keeps it in a static field for all later reads. Each
 * lookup passes the shared Culture value, so setting Culture changes which variant every later
 * read returns. No call order is required, because the manager is created on demand.
 */
namespace Valnovex.RAD2D.Components.Properties
{
    [System.Diagnostics.DebuggerNonUserCode, System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources
    {
        /// <summary>
        /// Null until the ResourceManager getter first runs, then holds the single manager that all
        /// image reads share.
        /// </summary>
        private static System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default, and a null culture makes the manager resolve images against the
        /// thread's current UI culture.
        /// </summary>
        private static System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Has nothing to set up because every member is static.
        /// </summary>
        internal Resources()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            // Changes only reads made after it; a bitmap already returned keeps the culture it was
            // fetched with.
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap bmp101
        {
            // GetObject returns object, so the cast yields null when no resource has this name and
            // throws InvalidCastException when the stored value is not a Bitmap.
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp101", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp102
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp102", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp103
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp103", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp104
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp104", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp105
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp105", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp106
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp106", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp107
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp107", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp108
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp108", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp109
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp109", resourceCulture); }
        }

        /// <summary>
        /// Follows the same pattern as the group above: the string key must match the property name
        /// exactly, or the getter returns null.
        /// </summary>
        internal static System.Drawing.Bitmap bmp201
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp201", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp202
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp202", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp203
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp203", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp204
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp204", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp205
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp205", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp206
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp206", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp207
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp207", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp208
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp208", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp209
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp209", resourceCulture); }
        }

        internal static System.Drawing.Bitmap bmp210
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bmp210", resourceCulture); }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The check and the assignment are separate steps, so the manager is created only
                // on a read that finds the field empty.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name is not checked here; if it does not match an embedded
                    // resource, the exception surfaces at the first GetObject call.
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Valnovex.RAD2D.Components.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                // Returns the cached manager, so reads after the first skip construction.
                return resourceMan;
            }
        }
    }
}
