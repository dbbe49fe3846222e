/*
 * Bundles the drawing object to be dimensioned, a point on it, and a flag saying whether that
 * point is taken as a key point.
 */
namespace Valnovex.RAD2D
{
    /// <summary>
    /// Defines an object view that is dimensioned. This object is used to Create a Dimension.
    /// </summary>
    /// <seealso cref="Dimension.CreateDimension"/>
    public struct DimensionedObject
    {
        /// <summary>
        /// View for Dimensioning.
        /// </summary>
        public DrawingObjectBase oObject;
        /// <summary>
        /// Point to Dimension from view.
        /// </summary>
        public Coord2d point;
        /// <summary>
        /// Whether point should be a key-point of the view for Dimensioning, Or its a
        /// geometric point of the view.
        /// </summary>
        public bool keyPoint;

        /// <summary>
        /// Inits the struct.
        /// </summary>
        /// <param name="Object">View to Dimension.</param>
        /// <param name="x1">X coordinate of point in from View.</param>
        /// <param name="y1">Y coordinate of point in From View.</param>
        /// <param name="keyPoint1">Whether (x1,y1) should be converted to a key-point or should be geometric point.</param>
        public DimensionedObject(DrawingObjectBase Object, double x1, double y1, bool keyPoint1)
        {
            oObject = Object;
            // Setting both fields of point counts as assigning the whole field, which a struct
            // constructor must do before it returns.
            point.x = x1;
            point.y = y1;
            keyPoint = keyPoint1;
        }

        public override string ToString()
        {
            // Prints keyPoint, then the coordinates in Coord2d's "x y" form, then the object's
            // OIDRoadmap, for example "True 1.5 2 " followed by the roadmap. oObject must be
            // non-null when this is called.
            return keyPoint + " " + point + " " + oObject.OIDRoadmap;
        }
    }
}
