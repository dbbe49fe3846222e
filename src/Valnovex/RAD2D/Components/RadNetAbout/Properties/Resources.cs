/*
 * The part's resources: AboutCntrl, the picture the About control shows on a form (32 by 32). Its
 * art is missing: a blank placeholder.
 */
namespace Valnovex.RAD2D.Components.RadNetAbout.Properties
{
    internal static class Resources
    {
        internal static System.Drawing.Bitmap AboutCntrl
        {
            get { return new System.Drawing.Bitmap(32, 32); }
        }
    }
}
