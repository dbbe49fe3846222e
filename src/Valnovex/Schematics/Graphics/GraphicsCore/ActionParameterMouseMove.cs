/*
 * Drives the preview of a symbol that is being placed. Mouse moves redraw a dynamic display of the
 * selected symbol definition, and clicks decide whether the current position can take the symbol.
 * Initialize must run first: it rejects a missing or incomplete symbol definition, and for some
 * symbol types it preserves the current settings and then switches off grid snap and smart sketch.
 * The display is created lazily on first use and reused for later moves and clicks. CanBePlaced
 * records the display's verdict for the clicked graphic, and ActionTerminate quits the display.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Windows.Forms;
    using Valnovex.Schematics.Graphics.IGraphicsCore;

    public class ActionParameterMouseMove : ActionParameterCoordinates
    {
        private IDynamicDisplay _dynamicDisplay;
        /// <summary>
        /// The application is captured once, when the parameter is constructed, and is used for
        /// every read-only check.
        /// </summary>
        private IApplication application = GraphicsSingleton.GetInstance().Application;
        public bool CanBePlaced { get; set; }

        public ActionParameterSelectedSymbolDefinition SelectedSymbolDefinition { get; set; }

        internal IDynamicDisplay DynamicDisplay
        {
            get
            {
                if (_dynamicDisplay == null)
                {
                    // On a read-only document the display is built from a null symbol definition
                    // instead of the selected one.
                    if (this.application.ActiveDocument.IsReadOnly)
                    {
                        _dynamicDisplay = DynamicDisplayFactory.Create((ISymbolDefinition)null);
                    }
                    else
                    {
                        _dynamicDisplay = DynamicDisplayFactory.Create(this.SelectedSymbolDefinition.SymbolDefinition);
                    }
                }

                return _dynamicDisplay;
            }
        }

        public ActionParameterMouseMove()
        {
            ParameterID = IGraphicsCore.ParameterNames.ActionParameterMouseMove;
            HasMouseClick = true;
        }

        public override void Initialize()
        {
            if (!HasValidSymbolDefinition())
            {
                throw new ActionParamMissingException("ActionParameterSelectedSymbolDefinition");
            }

            if (ApplicationSettingsFactory.ApplicationSettingsInstance.ShouldDisableSmartSketch(SelectedSymbolDefinition.SymbolDefinition.SymbolDefinitionType))
            {
                // Preserve is called before the two settings are overwritten, so it records the
                // values that were in force before the change.
                ApplicationSettingsFactory.ApplicationSettingsInstance.Preserve();
                ApplicationSettingsFactory.ApplicationSettingsInstance.GridSnapEnabled = IGraphicsCore.ApplicationSettingsConstants.ApplicationSettingDisable;
                ApplicationSettingsFactory.ApplicationSettingsInstance.SmartSketchEnabled = IGraphicsCore.ApplicationSettingsConstants.ApplicationSettingDisable;
            }
        }

        public override void MouseMove(object sender, Keys button, IGraphicsCore.IGraphic graphic, int keyPointType, Keys shift,
                                       object window, double x, double y, double z)
        {
            DynamicDisplay.Update(x, y, graphic);
            DynamicDisplay.Show();
        }

        public override void MouseClick(object sender, Keys button, IGraphicsCore.IGraphic graphic, int keyPointType, Keys shift,
                                         object window, double x, double y, double z)
        {
            // On a read-only document the action is terminated, and CanBePlaced keeps its earlier
            // value.
            if (this.application.ActiveDocument.IsReadOnly)
            {
                ActionTerminate();
            }
            else
            {
                CanBePlaced = DynamicDisplay.InAllowedStateFor(graphic);
            }

            // A linear symbol finishes only when the click lands on an existing graphic, and a
            // non-sketching symbol finishes on any click. In all other cases only a right click
            // calls Done, so a left click there leaves the parameter open.
            if (graphic != null && this.SelectedSymbolDefinition.SymbolDefinition.SymbolDefinitionType == IGraphicsCore.SymbolDefinitionType.Linear)
            {
                Done();
                return;
            }
            else if (this.SelectedSymbolDefinition.SymbolDefinition.SymbolDefinitionType == IGraphicsCore.SymbolDefinitionType.NonSketching)
            {
                Done();
                return;
            }

            if (button.Equals(Keys.RButton))
            {
                Done();
            }
        }

        private bool HasValidSymbolDefinition()
        {
            // All four conditions must hold: the selection exists, its definition exists, the
            // symbol file path is non-empty and the definition's file name is non-empty.
            return SelectedSymbolDefinition != null &&
                   SelectedSymbolDefinition.SymbolDefinition != null &&
                   !string.IsNullOrEmpty(SelectedSymbolDefinition.SymbolFilePath) &&
                   !string.IsNullOrEmpty(SelectedSymbolDefinition.SymbolDefinition.Filename);
        }

        public override void ActionTerminate()
        {
            DynamicDisplay.Quit();
            base.ActionTerminate();
        }
    }
}
