namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Enum used to specify raddocument library object type
    /// thereby reducing amount of COM calls
    /// </summary>
    public enum RADTypes
    {
        /// <summary>Symbol RAD Type</summary>
        Symbol,

        /// <summary>Text RAD Type</summary>
        TextBox,

        /// <summary>SmartWindow RAD Type</summary>
        SmartFrame2d,

        /// <summary>Rectangle RAD Type</summary>
        Rectangle2d,

        /// <summary>Curve RAD Type</summary>
        Curve2d,

        /// <summary>B-Spline Curve RAD Type</summary>
        BSplineCurve2d,

        /// <summary>Line RAD Type</summary>
        Line2d,

        /// <summary>Point RAD Type</summary>
        Point2d,

        /// <summary>Ellipse RAD Type</summary>
        Ellipse2d,

        /// <summary>Elliptical Arc RAD Type</summary>
        EllipticalArc2d,

        /// <summary>Group RAD Type</summary>
        Group,

        /// <summary>Line mathstring RAD Type</summary>
        LineString2d,

        /// <summary>Connector RAD Type</summary>
        Connector,

        /// <summary>Circle RAD Type</summary>
        Circle2d,

        /// <summary>Arc RAD Type</summary>
        Arc2d,

        /// <summary>SmartLabel RAD Type</summary>
        SmartLabel
    }
}
