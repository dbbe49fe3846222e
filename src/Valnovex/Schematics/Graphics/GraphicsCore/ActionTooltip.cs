/*
 * Shows a tooltip for the graphic under the cursor. Initialize binds the registered
 * hovered-graphic parameter to this action. Execute reads the graphic from it, decides with
 * ShouldShowTooltip whether it qualifies, and builds the tooltip from the item type and a name
 * chosen by GetItemName. Names come from the associated item, or else from the symbol definition
 * file name of the graphic or its parent.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class ActionTooltip : BaseAction
    {
         private ActionParameterHoveredGraphic _actionParameterGraphicItem;

         internal ToolTip Tooltip { get; set; }

        /// <summary>
        /// Construtor
        /// </summary>
        public ActionTooltip()
            : base()
        {
            this.ID = ActionNames.ActionTooltip;
        }

        /// <summary>
        /// This event occurs just before the action execution.
        /// If any of the pre actions fails, DoAction method will not be called.
        /// </summary>
        public override void PreAction()
        {
        }

        /// <summary>
        /// Initialize method will set the action available to be excuted after 
        /// all pre-action finishes sucesssfully.
        /// It will attempt to retrieve the ActionParameter.
        /// </summary>
        public override void Initialize()
        {
            // A missing parameter raises nothing here; ActualParameter simply becomes null.
            this._actionParameterGraphicItem = (ActionParameterHoveredGraphic)ActionFactory.GetRegisteredActionParameter(ParameterNames.ActionParameterHoveredGraphic);

            if (this._actionParameterGraphicItem != null)
            {
                this._actionParameterGraphicItem.ActualAction = this;

                this.ActionParameters.Add(this._actionParameterGraphicItem);
            }
            this.ActualParameter = this._actionParameterGraphicItem;
        }

        /// <summary>
        /// Show tooltip when hovered object is not a CanvasGraphics type, but a Graphic type.
        /// </summary>
        public override void Execute()
        {
            try
            {
                // A null hovered graphic raises InvalidOperationException, which is logged and
                // rethrown like any other failure.
                var graphic = this._actionParameterGraphicItem.HoveredGraphic;

                if (graphic == null)
                { 
                    throw new InvalidOperationException("Hovered graphic is null");
                }

                if (ShouldShowTooltip(graphic))
                {
                    // The tooltip is disposed when the block ends, right after Show returns.
                    using (Tooltip = InstantiateTooltip(graphic))
                    {
                        Tooltip.Show();    
                    }
                }

                // Runs whether or not a tooltip was shown.
                base.Execute();
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        /// <summary>
        /// Any other graphic qualifies only when it is associated or carries a label.
        /// </summary>
        private bool ShouldShowTooltip(IGraphic graphic)
        {
            //Symbols, labels and connectors should have tooltips always, no matter if they have associated item.
            //This is required since many symbol behave in a different and undescribed way so tooltip solves the problem.
            if (graphic is ISymbol || graphic is ILabel || graphic is IConnector)
            {
                return true;
            }
            return graphic.IsAssociated || ((graphic as Graphic).HasLabel());
        }

        /// <summary>
        /// Uses the graphic's own item type. When that is empty, a Graphic2D falls back to its
        /// parent's type and anything else gets null. The tooltip is placed at the current cursor
        /// position.
        /// </summary>
        private static ToolTip InstantiateTooltip(IGraphic graphic)
        {
            string applicationItemType = null;
            if (string.IsNullOrEmpty(graphic.ApplicationItemType))
            {
                var child = graphic as Graphic2D;
                if (child != null)
                {
                    applicationItemType = child.Parent.ApplicationItemType;
                }
            }
            else 
            {
                applicationItemType = graphic.ApplicationItemType;
            }

            var itemName = GetItemName(graphic);
            return new ToolTip(itemName, applicationItemType, Cursor.Position, 10, 20);
        }

        /// <summary>
        /// Checks in order. An associated graphic gives its item name. A symbol or connector gives
        /// its definition file name without extension, for example Pump.sym gives Pump. A label
        /// gives its parent's item name when the parent is associated, else GetLabelFileName. Other
        /// graphics give null when labeled and an empty string otherwise.
        /// </summary>
        private static string GetItemName(IGraphic graphic)
        {
            if (graphic.IsAssociated)
            {
                return graphic.ApplicationItem.Name;
            }

            var symbol = graphic as ISymbol;
            var label = graphic as ILabel;
            var connector = graphic as IConnector;

            if (symbol != null)
            {
                return Path.GetFileNameWithoutExtension(symbol.SymbolDefinitionFileName);
            }

            if (label != null)
            {
                var labelFileName = label.Parent.IsAssociated
                   ? label.Parent.ApplicationItem.Name
                   : GetLabelFileName(label);
                return labelFileName;
            }

            if (connector != null)
            {
                return Path.GetFileNameWithoutExtension(connector.SymbolDefinitionFileName);
            }

            if ((graphic as Graphic).HasLabel())
            {
                return null;
            }

            return string.Empty;
        }

        /// <summary>
        /// Prefers the label's own definition file name. When that is empty it uses the parent
        /// symbol's or parent connector's, and an empty string for any other parent.
        /// </summary>
        private static string GetLabelFileName(ILabel label)
        {
            if (string.IsNullOrEmpty(label.SymbolDefinitionFileName))
            {
                if (label.Parent is ISymbol)
                {
                    var parentSymobl = label.Parent as ISymbol;

                    if (parentSymobl == null)
                    {
                        return string.Empty;
                    }

                    return Path.GetFileNameWithoutExtension(parentSymobl.SymbolDefinitionFileName);
                }
                
                if (label.Parent is IConnector)
                {
                    var parentConnector= label.Parent as IConnector;

                    if (parentConnector == null)
                    {
                        return string.Empty;
                    }

                    return Path.GetFileNameWithoutExtension(parentConnector.SymbolDefinitionFileName);
                }

                return string.Empty;
            }

            return Path.GetFileNameWithoutExtension(label.SymbolDefinitionFileName);
        }
    }
}
