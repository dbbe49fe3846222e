/*
 * Holds the glue point's published identifier strings and type number, plus the orientation
 * choices used when connecting a dependent object.
 */
namespace Valnovex.RAD2D.Components.RadNetGluePnt
{
    /// <summary>
    /// Guids and enums for glue point
    /// </summary>
    public static class GluePointConstants
    {
        public const string GluePointInterface = "{532A661D-67A0-11D2-A359-08003636E802}";
        public const string GluePointClass = "{3660253E-6763-11D2-A359-08003636E802}";
        public const int igGluePoint2d = 912270654;
    }
    /// <summary>
    /// Constant to determine orientation property when making a connection to another drawing object
    /// </summary>
    public enum OrientationConstants
    {
        /// <summary>
        /// GluePoint converts these numbers one-for-one to and from the interop enum, so the values
        /// must stay the same on both sides.
        /// </summary>
        igRelative2Drawing = 1,
        igRelative2Symbol = 2,
        igRelative2Component = 4
    }
}
