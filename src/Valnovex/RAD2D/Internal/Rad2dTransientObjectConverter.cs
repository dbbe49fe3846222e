/*
 * Turns a managed geometry wrapper back into its underlying COM geometry so it can be passed to
 * COM calls. The input's exact runtime type is compared against ten geometry classes in turn, and
 * the matching class's own accessor supplies the COM object. Because the comparison uses exact
 * types, a subclass of one of these classes matches nothing. An input of any other type yields
 * null rather than an exception. A null input throws NullReferenceException at the first GetType
 * call.
 */
using System;

using Exceptions = Valnovex.RAD2D.Exceptions;

namespace Valnovex.RAD2D.Internal
{
    /// <summary>
    /// Convert Transient Objects to managed objects of type Valnovex.RAD2D data structures
    /// This is an internal class for support purposes for CAS LIGHT verification
    /// </summary>
    public static class RAD2dTransientObjectConverter
    {
        /// <summary>
        /// The branches test disjoint exact types, so their order affects only how many comparisons
        /// run, not which branch is taken.
        /// </summary>
        public static object ConvertGeometryObjectToCOMGeometry(object oGeometry)
        {
            object geomUnMarshalled = null;
            if (oGeometry.GetType() == typeof(ArcGeometry2d))
            {
                geomUnMarshalled = ((ArcGeometry2d)oGeometry).GetInternalComRadArcGeometry2d();
            }
            else
            if (oGeometry.GetType() == typeof(BSplineCurveGeometry2d))
            {
                geomUnMarshalled = ((BSplineCurveGeometry2d)oGeometry).GetInternalComRadBSplineCurveGeometry2d();
            }
            else
                if (oGeometry.GetType() == typeof(CircleGeometry2d))
                {
                    geomUnMarshalled = ((CircleGeometry2d)oGeometry).GetInternalComRadCircleGeometry2d();
                }
                else if (oGeometry.GetType() == typeof(EllipseGeometry2d))
                {
                    geomUnMarshalled = ((EllipseGeometry2d)oGeometry).GetInternalComRadEllipseGeometry2d();
                }
                else if (oGeometry.GetType() == typeof(EllipticalArcGeometry2d))
                {
                    geomUnMarshalled = ((EllipticalArcGeometry2d)oGeometry).GetInternalComRadEllipticalArcGeometry2d();
                }
                else if (oGeometry.GetType() == typeof(LineGeometry2d))
                {
                    geomUnMarshalled = ((LineGeometry2d)oGeometry).GetInternalComRadLineGeometry2d();
                }
                else if (oGeometry.GetType() == typeof(LineStringGeometry2d))
                {
                    geomUnMarshalled = ((LineStringGeometry2d)oGeometry).GetInternalComRadLineStringGeometry2d();
                }
                else if (oGeometry.GetType() == typeof(RectangleGeometry2d))
                {
                    geomUnMarshalled = ((RectangleGeometry2d)oGeometry).GetInternalComRadRectangleGeometry2d();
                }
                else if (oGeometry.GetType() == typeof(ChamferGeometry2d))
                {
                    geomUnMarshalled = ((ChamferGeometry2d)oGeometry).GetInternalComRadChamferGeometry2d();
                }
                else if (oGeometry.GetType() == typeof(PointGeometry2d))
                {
                    geomUnMarshalled = ((PointGeometry2d)oGeometry).GetInternalComRadPointGeometry2d();
                }

            // Null here means the input's type was none of the ten listed.
            return geomUnMarshalled;
        }//end of function ConvertGeometryObjectToCOMGeometry
    }
}
