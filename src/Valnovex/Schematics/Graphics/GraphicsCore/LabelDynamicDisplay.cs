/*
 * Previews the placing of a label that attaches to a graphic under the cursor. On each cursor move
 * it checks whether the hovered graphic accepts this label. If it does, a shared orientation
 * object records the graphic and the cursor, and the label is moved to the computed point on that
 * graphic. When the graphic or its direction changes, the label is also rotated and mirrored to
 * follow it, and an associate marker is shown at the nearby location. Otherwise the orientation is
 * cleared and a no-access marker is shown at the cursor.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region



    using System;
    using Valnovex.RAD2D;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    #endregion

    internal class LabelDynamicDisplay : AbsDynamicDisplay
    {
        #region

        #endregion

        private const double DISTANCE_TOLERANCE = 0.0001;

        private LabelOrientationInfo _orientationInfo;

        /// <summary>
        /// Created on first use and kept for the life of this preview, so it remembers the graphic,
        /// offset direction and angle from the previous move.
        /// </summary>
        internal LabelOrientationInfo OrientationInfo
        {
            get
            {
                if (_orientationInfo == null)
                {
                    _orientationInfo = new LabelOrientationInfo(SymbolDefinition);
                }

                return _orientationInfo;
            }
        }

        internal LabelDynamicDisplay(IDynamicDisplayHelper dynamicDisplayHelper, ISymbolDefinition symbolDefinition)
            : base(dynamicDisplayHelper, symbolDefinition)
        {
            if (symbolDefinition.SymbolDefinitionType != SymbolDefinitionType.LabelDefinition)
            {
                throw new InvalidOperationException();
            }

            DynamicDisplayHelper.Init(symbolDefinition);
        }

        public override void Update(double x, double y, IGraphic hoveredGraphic)
        {
            // The label first follows the raw cursor; the allowed branch then moves it again to
            // the point on the graphic.
            DynamicDisplayHelper.Move(x, y, false);
            if (InAllowedStateFor(hoveredGraphic))
            {
                bool requiresReorientation = IsReorientationRequired(hoveredGraphic, x, y);
                if (requiresReorientation)
                {
                    DynamicDisplayHelper.Reset(x, y);
                }

                UpdateDynamicDisplayForPlacement(requiresReorientation);
            }
            else
            {
                // Passing null clears the remembered graphic, so the next allowed move is compared
                // against no graphic.
                OrientationInfo.Update(null, x, y);

                DynamicDisplayHelper.Reset(x, y);
                DynamicDisplayHelper.Add(x, y, IndicatorType.NoAccess);
            }
        }

        private bool IsReorientationRequired(IGraphic graphic, double x, double y)
        {
            // The previous graphic, direction and angle are captured before Update overwrites
            // them, because the comparison needs both the old and the new values.
            IGraphic oldGraphic = OrientationInfo.Graphic;
            Vector oldOffsetDirection = OrientationInfo.OffsetDirection;
            double oldAngle = OrientationInfo.Angle;

            OrientationInfo.Update(graphic, x, y);

            return OrientationInfo.IsReorientationRequired(oldGraphic, oldOffsetDirection, oldAngle);
        }

        private void UpdateDynamicDisplayForPlacement(bool requiresReorientation)
        {
            MoveLabel();

            if (requiresReorientation)
            {
                OrientLabel();
            }

            ShowAllowedSign();
        }

        private void ShowAllowedSign()
        {
            DynamicDisplayHelper.Add(OrientationInfo.NearbyLocation.X, OrientationInfo.NearbyLocation.Y, IndicatorType.Associate);
        }

        private void MoveLabel()
        {
            DynamicDisplayHelper.Move(OrientationInfo.LocationOnGraphic.X, OrientationInfo.LocationOnGraphic.Y, false);
        }

        private void OrientLabel()
        {
            if (OrientationInfo.Graphic is IGroup)
            {
                // Group boundaries can change each time the grop relatives immidiate children!
                // Hence rotation not supported when label is dropped on a group.
                return;
            }

            if (OrientationInfo.IsRotationAllowed())
            {
                RotateLabel();
            }
        }

        private void RotateLabel()
        {
            DynamicDisplayHelper.Rotate(OrientationInfo.Angle, OrientationInfo.LocationOnGraphic.X, OrientationInfo.LocationOnGraphic.Y);

            // Mirroring comes after the rotation and uses the same pivot on the graphic.
            if (OrientationInfo.NeedMirror)
            {
                DynamicDisplayHelper.Mirror(OrientationInfo.LocationOnGraphic.X, OrientationInfo.LocationOnGraphic.Y);
            }
        }

        public override bool InAllowedStateFor(IGraphics graphics)
        {
            if (graphics == null)
            {
                return false;
            }

            // A set is allowed only if every graphic in it is allowed, so an empty set is allowed.
            return this.DoesGraphicsMatchLabel(graphics);
        }

        public override bool InAllowedStateFor(IGraphic graphic)
        {
            if (graphic == null)
            {
                return false;
            }

            return this.DoesGraphicsMatchLabel(graphic);
        }

        private bool IsApplicationItemTypeSame(IGraphic graphic)
        {
            // This is reached only when the graphic has an application item type, so the left test
            // holds. The result is then a case-insensitive comparison with the definition's type;
            // for example, Pump and PUMP match.
            return (!string.IsNullOrEmpty(graphic.ApplicationItemType) || this.SymbolDefinition == null) &&
                    graphic.ApplicationItemType.Equals(this.SymbolDefinition.ApplicationItemType, StringComparison.OrdinalIgnoreCase);
        }

        private bool DoesGraphicsMatchLabel(IGraphics graphics)
        {
            foreach (IGraphic graphic in graphics)
            {
                if (!DoesGraphicsMatchLabel(graphic))
                {
                    return false;
                }
            }

            return true;
        }

        private bool DoesGraphicsMatchLabel(IGraphic graphic)
        {
            // A label is never placed on another label.
            if ((graphic is ILabel))
            {
                return false;
            }

            // If no application items match, it will indicate if the label can be 
            // placed on a graphic which is not a database object
            if (IsGraphicWithOutApplicationItemType(graphic))
            {
                return true;
            }

            return IsApplicationItemTypeSame(graphic);
        }

        private static bool IsGraphicWithOutApplicationItemType(IGraphic graphic)
        {
            return string.IsNullOrEmpty(graphic.ApplicationItemType);
        }
    }
}
