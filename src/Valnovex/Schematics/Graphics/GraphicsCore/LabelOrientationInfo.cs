/*
 * Works out where a label sits against a drawing item and how it is turned. Update sets the item
 * and a nearby point. The NearbyLocation setter then snaps that point onto the item as
 * LocationOnGraphic and, where rotation is allowed, takes the angle from the item. The Angle
 * setter in turn decides NeedMirror, and OffsetPosition moves the snapped point by the symbol
 * definition's offset distance. Clearing the item resets every value to its defaults.
 */
using System;
using IGraphic = Valnovex.Schematics.Graphics.IGraphicsCore.IGraphic;
using IGroup = Valnovex.Schematics.Graphics.IGraphicsCore.IGroup;
using ISymbol = Valnovex.Schematics.Graphics.IGraphicsCore.ISymbol;
using ISymbolDefinition = Valnovex.Schematics.Graphics.IGraphicsCore.ISymbolDefinition;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    internal class LabelOrientationInfo : Valnovex.Schematics.Graphics.IGraphicsCore.ILabelOrientationInfo
    {
        /// <summary>
        /// Used both for angle comparison in IsReorientationRequired and for the near-vertical test
        /// in IsMirrorRequired. The angles are in radians, as the comparisons with Math.PI show.
        /// </summary>
        private const double DISTANCE_TOLERANCE = 0.0001;
        private IGraphic _graphic;

        internal IGraphic Graphic
        {
            get { return _graphic; }
            set
            {
                _graphic = value;
                // Set default values if _graphic is null since all calculated values will be invalid
                if (_graphic == null)
                {
                    SetDefaultValues();
                }
            }
        }

        internal ISymbolDefinition SymbolDefinition { get; set; }

        public Valnovex.Schematics.Graphics.IGraphicsCore.IPosition LocationOnGraphic { get; set; }

        /// <summary>
        /// When an item is set and it is not a group, the snapped point is shifted by Offset along
        /// OffsetDirection. Otherwise the snapped point is returned unchanged, so groups never get
        /// an offset.
        /// </summary>
        public Valnovex.Schematics.Graphics.IGraphicsCore.IPosition OffsetPosition
        {
            get
            {
                if (IsOffsetAllowed())
                {
                    double offsetPointX;
                    double offsetPointY;
                    RadDynamicDisplayHelper.OffsetPoint(this.LocationOnGraphic.X, this.LocationOnGraphic.Y,
                                                        Offset, OffsetDirection,
                                                        out offsetPointX, out offsetPointY);
                    return new Position(offsetPointX, offsetPointY);
                }
                return this.LocationOnGraphic;
            }
        }

        public double Angle
        {
            get { return _angle; }
            // Each assignment recomputes NeedMirror, so a value set directly on NeedMirror is
            // overwritten by the next angle change.
            set
            {
                _angle = value;
                NeedMirror = IsMirrorRequired();
            }
        }

        public bool NeedMirror { get; set; }

        internal double Offset { get; private set; }

        internal Valnovex.RAD2D.Vector OffsetDirection { get; private set; }

        internal Position NearbyLocation
        {
            get { return _nearbyLocation; }
            private set
            {
                _nearbyLocation = value;
                if (this.Graphic != null)
                {
                    // Order matters here. LocationOnGraphic is computed first because
                    // IsRotationAllowed and GetAngle both read it to find the reference geometry,
                    // and OffsetDirection is recomputed on every move.
                    LocationOnGraphic = GetLocation();
                    OffsetDirection = IsOffsetAllowed() ? GetOffsetDirection() : null;
                    if (IsRotationAllowed())
                    {
                        Angle = GetAngle();
                    }
                    else
                    {
                        // Items that cannot rotate get angle 0, which also makes NeedMirror false.
                        Angle = 0d;
                    }
                }
            }
        }

        /// <summary>
        /// A missing item or a group never rotates, and a symbol always does. Any other item
        /// rotates only when the reference geometry at LocationOnGraphic is a line string or a
        /// composite curve.
        /// </summary>
        internal bool IsRotationAllowed()
        {
            if ((this.Graphic == null) || (Graphic is IGroup))
            {
                return false;
            }

            if (this.Graphic is ISymbol)
            {
                return true;
            }

            Valnovex.RAD2D.GeometryBaseEx geometryBaseEx = null;
            try
            {
                geometryBaseEx = GetReferenceGeometry();
                if (geometryBaseEx == null)
                {
                    return false;
                }
                return ((geometryBaseEx.Type == Valnovex.RAD2D.ObjectType.igLineStringGeometry2d)
                        || (geometryBaseEx.Type == Valnovex.RAD2D.ObjectType.igComplexString2d));
            }
            finally
            {
                // The geometry is released on every path, including the early false return.
                RadServices.Dispose(geometryBaseEx);
            }
        }

        /// <summary>
        /// Offset is read once here, so a null definition throws before any other state is set.
        /// Assigning a null item then runs SetDefaultValues to initialize the remaining values.
        /// </summary>
        internal LabelOrientationInfo(ISymbolDefinition labelSymbolDefinition)
        {
            SymbolDefinition = labelSymbolDefinition;
            Offset = GetOffset(SymbolDefinition);
            this.Graphic = null;
        }

        /// <summary>
        /// A null item resets everything to defaults and the nearby point is ignored. Otherwise the
        /// item must be assigned first, because the NearbyLocation setter only computes values
        /// while Graphic is set.
        /// </summary>
        internal void Update(IGraphic graphic, double nearbyX, double nearbyY)
        {
            Graphic = graphic;
            if (this.Graphic != null)
            {
                NearbyLocation = new Position(nearbyX, nearbyY);
            }
        }

        /// <summary>
        /// Expects Graphic to be set, since its GID is read directly. Returns true when the item
        /// changed (GIDs compared ignoring case), when either direction is missing, when the
        /// directions differ by AreSamePoints, or when the angles differ by more than the
        /// tolerance. For example, 1.5700 against 1.57005 differs by only 0.00005, so the angle
        /// alone forces nothing.
        /// </summary>
        internal bool IsReorientationRequired(IGraphic lastGraphic, Valnovex.RAD2D.Vector lastOffsetDirection, double lastAngle)
        {
            if (lastGraphic == null || !lastGraphic.GID.Equals(this.Graphic.GID, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            if (lastOffsetDirection == null || OffsetDirection == null)
            {
                return true;
            }

            if (
                !RadDynamicDisplayHelper.AreSamePoints(lastOffsetDirection.dx, lastOffsetDirection.dy,
                                                       OffsetDirection.dx, OffsetDirection.dy))
            {
                return true;
            }

            if (Math.Abs(lastAngle - this.Angle) > DISTANCE_TOLERANCE)
            {
                return true;
            }

            return false;
        }

        private bool IsOffsetAllowed()
        {
            if (this.Graphic == null)
            {
                return false;
            }

            return !(this.Graphic is IGroup);
        }

        /// <summary>
        /// Called only while Graphic is null, so the NearbyLocation setter below computes nothing.
        /// Setting Angle to 0 already yields NeedMirror false.
        /// </summary>
        private void SetDefaultValues()
        {
            this.Angle = 0d;
            this.NeedMirror = false;
            this.OffsetDirection = null;
            this.LocationOnGraphic = Position.Default;
            this.NearbyLocation = Position.Default;
        }

        private Position GetLocation()
        {
            if (this.Graphic == null)
            {
                return Position.Default;
            }

            if (this.Graphic is IGroup || this.Graphic is ISymbol)
            {
                // No point on these graphics needs to be calculated AS they always come as per reference point.
                return new Position(this._nearbyLocation.X, this._nearbyLocation.Y);
            }

            double pointX = 0;
            double pointY = 0;
            // Any other item has the nearby point snapped to its closest point.
            GraphicServices.GetClosestPoint(this.Graphic, this._nearbyLocation.X, this._nearbyLocation.Y,
                                            out pointX, out pointY);
            return new Position(pointX, pointY);
        }

        private Valnovex.RAD2D.Vector GetOffsetDirection()
        {
            Valnovex.RAD2D.Vector offsetDirection = null;
            Valnovex.RAD2D.Vector result = null;
            try
            {
                offsetDirection = GraphicServices.GetNormal(NearbyLocation.X, NearbyLocation.Y, this.Graphic);
                if (offsetDirection == null)
                {
                    return null;
                }

                // The normal is kept when the nearby point lies on its side and reversed
                // otherwise, so the result always points toward the nearby point.
                result = IsPositionTowardsNormal(this.NearbyLocation.X, this.NearbyLocation.Y, this.Graphic)
                    ? offsetDirection.Duplicate()
                    : offsetDirection.MultByScalar(-1);
                return result;
            }
            finally
            {
                if (!ReferenceEquals(result, offsetDirection))
                {
                    RadServices.Dispose(offsetDirection);
                }
            }
        }

        /// <summary>
        /// A null definition throws. An OffsetDistance that cannot be parsed is logged and gives 0,
        /// so the label sits on the item itself.
        /// </summary>
        private static double GetOffset(ISymbolDefinition labelSymbolDefn)
        {
            if (labelSymbolDefn == null)
            {
                throw new ArgumentNullException("labelSymbolDefn");
            }

            try
            {
                double offsetDistance = Localization.Converter.ToDouble(labelSymbolDefn.OffsetDistance);
                return offsetDistance;
            }
            catch (FormatException exception)
            {

                Valnovex.BELTEVIK.BELTEVIKErrLog.ErrLog.logError(exception, true, true);
            }
            return 0d;
        }

        private double GetAngle()
        {
            if (this.Graphic == null)
            {
                return 0d;
            }

            if (!IsRotationAllowed())
            {
                return 0d;
            }

            if (this.Graphic is ISymbol)
            {
                return GetSymbolAngle(this.Graphic);
            }

            Valnovex.RAD2D.GeometryBaseEx geometryBase = null;
            Valnovex.RAD2D.Vector tangent = null;
            try
            {
                geometryBase = GetReferenceGeometry();
                // A point geometry has no tangent, so its angle stays 0.
                if (geometryBase is Valnovex.RAD2D.PointGeometry2d)
                {
                    return 0d;
                }
                double parameter = 0;
                // The parameter receives the curve position nearest LocationOnGraphic, and the
                // tangent there gives the label's angle. A segment rising at 45 degrees, for
                // example, gives about 0.785.
                geometryBase.MinDistanceFromPoint(this.LocationOnGraphic.X, this.LocationOnGraphic.Y, ref parameter);
                tangent = geometryBase.GetTangent(parameter);
                return tangent.Angle;
            }
            finally
            {
                RadServices.Dispose(tangent);
                RadServices.Dispose(geometryBase);
            }
        }

        private double GetSymbolAngle(IGraphic graphic)
        {
            if (!(graphic is ISymbol))
            {
                throw new InvalidOperationException();

            }
            if (graphic is Graphic)
            {
                // The visual graphic's Angle is read late-bound through dynamic. A symbol that is
                // not a Graphic gets 0.
                return ((dynamic)(graphic as Graphic).VisualGraphic).Angle;
            }
            return 0;
        }

        /// <summary>
        /// Near ±π/2, within the tolerance, the sign decides: −π/2 mirrors and +π/2 does not.
        /// Otherwise any absolute angle above π/2 mirrors. For example, 2.5 radians gives true and
        /// 1.0 gives false.
        /// </summary>
        private bool IsMirrorRequired()
        {
            if (Math.Abs(Math.Abs(this.Angle) - Math.PI / 2) <= DISTANCE_TOLERANCE)
            {
                return this.Angle < 0;
            }
            return Math.Abs(this.Angle) > Math.PI / 2;
        }

        private Valnovex.RAD2D.GeometryBaseEx GetReferenceGeometry()
        {
            return GraphicServices.GetReferenceGeometry(this.Graphic, this.LocationOnGraphic.X,
                                                        this.LocationOnGraphic.Y);
        }

        /// <summary>
        /// A point lying on the item counts as on the normal's side. Otherwise an angle below π/2
        /// means the same side: with normal (0,1), a point 2 units above gives angle 0 and true,
        /// and a point 2 units below gives π and false.
        /// </summary>
        private static bool IsPositionTowardsNormal(double x, double y, IGraphic graphic)
        {
            double closestPointX;
            double closestPointY;
            GraphicServices.GetClosestPoint(graphic, x, y, out closestPointX, out closestPointY);
            if (RadDynamicDisplayHelper.AreSamePoints(x, y, closestPointX, closestPointY))
            {
                return true;
            }
            return (GetAngleOfPositionFromNormal(x, y, graphic) < Math.PI / 2);
        }

        private static double GetAngleOfPositionFromNormal(double x, double y, IGraphic graphic)
        {
            Valnovex.RAD2D.Vector normal = null;
            Valnovex.RAD2D.Vector direction = null;
            double closestX;
            double closestY;
            GraphicServices.GetClosestPoint(graphic, x, y, out closestX, out closestY);
            try
            {
                normal = GraphicServices.GetNormal(x, y, graphic);
                if (normal == null)
                {
                    // With no normal the result is −1, which IsPositionTowardsNormal reads as being on
                    // the normal's side.
                    return -1.0;
                }
                direction = normal.Duplicate();
                // The duplicate vector is redefined as the offset from the closest point and
                // normalized, and the arccosine of its dot product with the normal gives an angle
                // between 0 and π.
                direction.DefineByComponents(x - closestX, y - closestY, 0d);
                direction.Normalize();
                double cosTheta = normal.DotProduct(direction);
                return Math.Acos(cosTheta);
            }
            finally
            {
                RadServices.Dispose(direction);
                RadServices.Dispose(normal);
            }
        }

        #region fields

        /// <summary>
        /// Written through the NearbyLocation setter. GetLocation reads this field directly.
        /// </summary>
        private Position _nearbyLocation;
        private double _angle;

        #endregion
    }
}
