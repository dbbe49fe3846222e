/*
 * Base for symbol placement actions driven by repeated mouse clicks. The constructor marks the
 * action as command-based, repetitive and auto-saving, without drag and drop. Initialize registers
 * it as the ActionManager's repetitive action and takes the selected symbol definition from the
 * first argument; subclasses then use that definition.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;
using System.Windows.Forms;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class ActionPlaceMouseClickSymbol : BaseAction
    {
        /// <summary>
        /// Read by subclasses in Initialize and Execute; set only from the first Initialize
        /// argument.
        /// </summary>
        protected ActionParameterSelectedSymbolDefinition _actionParameterSelectedSymbolDefinition { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        protected ActionPlaceMouseClickSymbol()
        {
            HasDragDrop = false;
            WithCommand = true;
            IsRepetitive = true;
            IsAutoSave = true;
        }

        /// <summary>
        /// Pre-execution
        /// </summary>
        public override void PreAction()
        {
        }

        /// <summary>
        /// Initialize
        /// </summary>        
        public override void Initialize(params IBaseActionParameter[] actionParams)
        {
            IApplication theApplication = GraphicsSingleton.GetInstance().Application;
            var actionManager = theApplication.ActionManager as ActionManager;
            // If the action manager is not an ActionManager, Initialize returns without setting
            // the symbol definition or raising an error.
            if (actionManager == null)
                return;
            actionManager.RepetitiveAction = this;

            // This check sits outside the try, so a null array reaches the caller without the
            // log-and-Stop step.
            if (actionParams == null)
            {
                throw new ActionParamMissingException("actionParams");
            }
            try
            {
                // Any type other than ActionParameterSelectedSymbolDefinition at position 0 throws
                // ActionParamMissingException.
                _actionParameterSelectedSymbolDefinition = actionParams[0] as ActionParameterSelectedSymbolDefinition;
                if (_actionParameterSelectedSymbolDefinition != null)
                {
                    _actionParameterSelectedSymbolDefinition.ActualAction = this;
                    ActionParameters.Add(_actionParameterSelectedSymbolDefinition);
                }
                else
                {
                    throw new ActionParamMissingException("ActionParameterSelectedSymbolDefinition");
                }

                // The symbol definition becomes the current parameter once it is attached.
                ActualParameter = _actionParameterSelectedSymbolDefinition;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Severity.Error);
                Stop();
                throw;
            }
        }
    }
}
