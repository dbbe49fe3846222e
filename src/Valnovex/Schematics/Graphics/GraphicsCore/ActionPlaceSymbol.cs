/*
 * Abstract base for the symbol placement actions: it sets auto-save, collects the drag-and-drop
 * symbol definition and coordinates parameters, and clears the selection after placing. Initialize
 * scans the supplied parameters, links each recognised one back to this action and makes the
 * symbol definition the actual parameter. It fails when either parameter is absent. Subclasses
 * call it before reading their own parameters and rely on both properties in Execute.
 */
using System;
using System.Windows.Forms;

using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    #region ActionPlaceSymbol
    public abstract class ActionPlaceSymbol : BaseAction
    {
        protected ActionPlaceSymbol()
        {
            IsAutoSave = true;
        }
        protected ActionParameterDDSymbolDefinition ActionParameterDDSymbolDefinition { get; set; }
        protected ActionParameterDDCoordinates ActionParameterDDCoordinates { get; set; }

        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            if (actionParams == null)
            {
                // A null array skips the scan and the missing-parameter checks, so both properties
                // remain null.
                return;
            }
            InitializeParameters(actionParams);
        }

        private void InitializeParameters(params IBaseActionParameter[] actionParams)
        {
            try
            {
                // The loop never breaks, so the last parameter of each type wins; entries of other
                // types and null entries fail both casts and are skipped.
                foreach (var parameter in actionParams)
                {
                    var actionParameterDDSymbolDefinition = parameter as ActionParameterDDSymbolDefinition;
                    if (actionParameterDDSymbolDefinition != null)
                    {
                        actionParameterDDSymbolDefinition.ActualAction = this;
                        ActionParameterDDSymbolDefinition = actionParameterDDSymbolDefinition;
                        ActualParameter = ActionParameterDDSymbolDefinition;
                        continue;
                    }

                    var actionParameterDDCoordinates = parameter as ActionParameterDDCoordinates;
                    if (actionParameterDDCoordinates == null)
                    {
                        continue;
                    }
                    actionParameterDDCoordinates.ActualAction = this;
                    ActionParameterDDCoordinates = actionParameterDDCoordinates;
                }
                if (ActionParameterDDSymbolDefinition == null)
                    throw new ActionParamMissingException("ActionParameterDDSymbolDefinition");
                if (ActionParameterDDCoordinates == null)
                    throw new ActionParamMissingException("ActionParameterDDCoordinates");
            }
            catch(Exception ex)
            {
                Logger.Log(ex);
                Stop();
                throw;
            }            
        }

        public override void Execute()
        {
            base.Execute();
            // Runs after the base execution, only for derived actions that reach base.Execute;
            // those that return early leave the selection as it was.
            GraphicServices.ClearSelectSet();
        }
    }
    #endregion 
}
