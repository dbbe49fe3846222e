/*
 * Saves, restores and switches the drawing engine's snapping aids: the nine constraint-display
 * hints that together make up smart-sketch, and grid snap on the active sheet window's backdrop.
 * Preserve copies the current engine values into private fields, and RestorePreserved writes those
 * fields back, so Preserve has to run first for a restore to return the earlier state. The
 * SmartSketchEnabled and GridSnapEnabled setters turn a tri-state setting into a bool and push it
 * to the engine at once. Every engine access goes through GetRadApplication, which throws rather
 * than return null. Grid snap is read and written through a backdrop object that is released in a
 * finally block.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.RAD2D;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class RadApplicationSettings : AbsApplicationSettings
    {

        /// <summary>
        /// Snapshot of the engine's constraint-display flags taken by Preserve; all are false until
        /// Preserve runs, so restoring before that turns every hint off.
        /// </summary>
        private bool _constraintShowCenterPoint;
        private bool _constraintShowEndPoint;
        private bool _constraintShowHorzVertical;
        private bool _constraintShowIntersection;
        private bool _constraintShowMidPoint;
        private bool _constraintShowParallel;
        private bool _constraintShowPerpendicular;
        private bool _constraintShowPointOnElement;
        private bool _constraintShowTangent;

        /// <summary>
        /// Snapshot of the active window's grid snap taken by Preserve; it stays false when no
        /// sheet window was active at that moment.
        /// </summary>
        private bool _ConstraintGripSnapTo;

        private ApplicationSettingsConstants _smartSketchEnabled;
        /// <summary>
        /// Setting this switches all nine smart-sketch hints together; only SettingEnable turns
        /// them on.
        /// </summary>
        public override ApplicationSettingsConstants SmartSketchEnabled
        {
            get { return _smartSketchEnabled; }
            set
            {
                try
                {
                    // The field is stored before the engine call, so if that call throws the
                    // getter still reports the new value even though the exception is rethrown.
                    this._smartSketchEnabled = value;
                    SetSmartSketchSettings(ConvertApplicationConstantsTo(_smartSketchEnabled));
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }

        private ApplicationSettingsConstants _gridSnapEnabled;
        /// <summary>
        /// Setting this writes grid snap on the active window's backdrop, and nothing changes there
        /// when no window is active.
        /// </summary>
        public override ApplicationSettingsConstants GridSnapEnabled
        {
            get { return this._gridSnapEnabled; }
            set
            {
                // Same order as SmartSketchEnabled: the stored value changes even if SetGridSnap
                // throws.
                this._gridSnapEnabled = value;
                SetGridSnap(ConvertApplicationConstantsTo(_gridSnapEnabled));
            }
        }

        /// <summary>
        /// Reads all nine hint flags and the grid snap state so that RestorePreserved can put them
        /// back after SmartSketchEnabled or GridSnapEnabled has overwritten them.
        /// </summary>
        public override void Preserve()
        {
            try
            {
                Application radApplication = GetRadApplication();
                this._constraintShowCenterPoint = radApplication.ConstraintShowCenterPoint;
                this._constraintShowEndPoint = radApplication.ConstraintShowEndPoint;
                this._constraintShowHorzVertical = radApplication.ConstraintShowHorzVertical;
                this._constraintShowIntersection = radApplication.ConstraintShowIntersection;
                this._constraintShowMidPoint = radApplication.ConstraintShowMidPoint;
                this._constraintShowParallel = radApplication.ConstraintShowParallel;
                this._constraintShowPerpendicular = radApplication.ConstraintShowPerpendicular;
                this._constraintShowPointOnElement = radApplication.ConstraintShowPointOnElement;
                this._constraintShowTangent = radApplication.ConstraintShowTangent;

                this._ConstraintGripSnapTo = GetSheetWindowGridSnap();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Writes the values captured by Preserve back to the engine, each hint flag separately, so
        /// a mixed on/off set of hints comes back exactly as it was captured.
        /// </summary>
        public override void RestorePreserved()
        {
            try
            {
                Application radApplication = GetRadApplication();
                if (radApplication == null)
                {
                    InvalidOperationException exception = new InvalidOperationException("radApplication is Null");
                    Logger.Log(MessageType.ERROR, exception.Message, 1);
                    throw exception;
                }
                radApplication.ConstraintShowCenterPoint = this._constraintShowCenterPoint;
                radApplication.ConstraintShowEndPoint = this._constraintShowEndPoint;
                radApplication.ConstraintShowHorzVertical = this._constraintShowHorzVertical;
                radApplication.ConstraintShowIntersection = this._constraintShowIntersection;
                radApplication.ConstraintShowMidPoint = this._constraintShowMidPoint;
                radApplication.ConstraintShowParallel = this._constraintShowParallel;
                radApplication.ConstraintShowPerpendicular = this._constraintShowPerpendicular;
                radApplication.ConstraintShowPointOnElement = this._constraintShowPointOnElement;
                radApplication.ConstraintShowTangent = this._constraintShowTangent;

                // When no sheet window is active, SetGridSnap does nothing and the captured value
                // is not applied.
                SetGridSnap(this._ConstraintGripSnapTo);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Returns true only for Instrument and StartPointLess symbol types; every other type keeps
        /// smart-sketch as it is.
        /// </summary>
        public override bool ShouldDisableSmartSketch(SymbolDefinitionType symbolType)
        {
            try
            {
                return symbolType == SymbolDefinitionType.Instrument || symbolType == SymbolDefinitionType.StartPointLess;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        /// <summary>
        /// Sets grid snap on the backdrop of the active sheet window and silently skips the change
        /// when there is no active window.
        /// </summary>
        private void SetGridSnap(bool value)
        {
            Application radApplication = GetRadApplication();
            SheetWindow activeWindow = radApplication.ActiveWindow;
            if (activeWindow != null)
            {
                Backdrop backdrop = null;
                try
                {
                    backdrop = activeWindow.Backdrop;
                    backdrop.GridSnapTo = value;
                }
                finally
                {
                    // Runs even when the GridSnapTo assignment throws, so the backdrop obtained
                    // from the window is always handed to RadServices.Dispose.
                    RadServices.Dispose(backdrop);
                }
            }
        }

        /// <summary>
        /// Gives all nine hint flags the same value, so a mix of individually chosen hints is lost
        /// unless Preserve saved it beforehand.
        /// </summary>
        private void SetSmartSketchSettings(bool smartSketchEnabled)
        {
            Application radApplication = GetRadApplication();

            if (radApplication != null)
            {
                radApplication.ConstraintShowCenterPoint = smartSketchEnabled;
                radApplication.ConstraintShowEndPoint = smartSketchEnabled;
                radApplication.ConstraintShowHorzVertical = smartSketchEnabled;
                radApplication.ConstraintShowIntersection = smartSketchEnabled;
                radApplication.ConstraintShowMidPoint = smartSketchEnabled;
                radApplication.ConstraintShowParallel = smartSketchEnabled;
                radApplication.ConstraintShowPerpendicular = smartSketchEnabled;
                radApplication.ConstraintShowPointOnElement = smartSketchEnabled;
                radApplication.ConstraintShowTangent = smartSketchEnabled;
            }
        }

        /// <summary>
        /// Requires the singleton's Application to be a RadApplication that has a VisualGraphic. If
        /// either check fails, it logs and throws InvalidOperationException, so callers never
        /// receive null.
        /// </summary>
        private static Valnovex.RAD2D.Application GetRadApplication()
        {
            var cgfApplication = GraphicsSingleton.GetInstance().Application;
            var app = cgfApplication as radApplication;
            if (app == null)
            {
                var msg = new InvalidOperationException("cgfApplication is null");
                Logger.Log(MessageType.ERROR, msg.Message, 1);
                throw msg;
            }
            Application radApplication = app.VisualGraphic;
            if (radApplication == null)
            {
                var msg = new InvalidOperationException("radApplication is null");
                Logger.Log(MessageType.ERROR, msg.Message, 1);
                throw msg;

            }
            return radApplication;
        }

        /// <summary>
        /// Maps SettingEnable to true. SettingDisable and every other value, DoNotChange included,
        /// map to false, so setting DoNotChange on SmartSketchEnabled turns the hints off.
        /// </summary>
        private bool ConvertApplicationConstantsTo(ApplicationSettingsConstants settingsConstant)
        {
            switch (settingsConstant)
            {
                case ApplicationSettingsConstants.SettingDisable:
                    return false;
                case ApplicationSettingsConstants.SettingEnable:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Maps false to SettingDisable and true to SettingEnable, reversing
        /// ConvertApplicationConstantsTo for those two values.
        /// </summary>
        private ApplicationSettingsConstants ConvertToApplicationConstants(bool visibility)
        {
            const bool shouldActivate = true;
            if (visibility == false)
            {
                return ApplicationSettingsConstants.SettingDisable;
            }
            if (visibility == shouldActivate)
            {
                return ApplicationSettingsConstants.SettingEnable;
            }
            return ApplicationSettingsConstants.DoNotChange;
        }
        /// <summary>
        /// Reads grid snap from the active window's backdrop and returns false when no window is
        /// active. It releases the backdrop the same way SetGridSnap does.
        /// </summary>
        private bool GetSheetWindowGridSnap()
        {
            Application radApplication = GetRadApplication();
            SheetWindow activeWindow = radApplication.ActiveWindow;
            bool value = false;
            if (activeWindow != null)
            {
                Backdrop backdrop = null;
                try
                {
                    backdrop = activeWindow.Backdrop;
                    value = backdrop.GridSnapTo;
                }
                finally
                {
                    RadServices.Dispose(backdrop);
                }
            }
            return value;
        }
    }
}
