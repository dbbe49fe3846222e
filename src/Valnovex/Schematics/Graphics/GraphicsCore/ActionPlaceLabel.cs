/*
 * Shared base for the label placement actions. It holds the symbol definition, coordinates, parent
 * graphic and orientation values that subclasses fill in, and Execute turns them into a label that
 * is a child of the parent graphic. Subclasses can read the placed label from Label once
 * base.Execute has returned.
 */
using System;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class ActionPlaceLabel : BaseAction
    {
        /// <summary>
        /// Symbol on top of which the label will be placed
        /// </summary>
        protected ActionParameterSymbolDefinition _actionParameterSymbolDefinition { get; set; }

        /// <summary>
        /// Coordinates where the label will be placed in the symbol
        /// </summary>        
        protected ActionParameterCoordinates _actionParameterCoordinates { get; set; }

        /// <summary>
        /// Symbol on top of which the label will be placed
        /// </summary>                
        protected ActionParameterGraphic _actionParameterGraphic { get; set; }

        /// <summary>
        /// Orientation infor of the source or target item within a connector
        /// </summary>
        protected ILabelOrientationInfo _orientationInfo { get; set; }

        /// <summary>
        /// Set to the newly placed label in Execute, so subclasses can use it after base.Execute
        /// returns.
        /// </summary>
        protected ILabel Label { get; set; }

        protected ActionPlaceLabel()
        {
            IsAutoSave = true;
        }

        /// <summary>
        /// Pre-Execution
        /// </summary>        
        public override void PreAction()
        {
        }

        /// <summary>
        /// Execution
        /// </summary>
        public override void Execute()
        {
            try
            {
                // Coordinates are only checked for presence here; Place itself receives the
                // parent, the symbol definition and the orientation info.
                if (_actionParameterSymbolDefinition.SymbolDefinition != null && 
                    _actionParameterCoordinates != null)
                {
                    // The parent is the first item of the graphic parameter; if it is not an
                    // IGraphic2D, the action ends without placing anything.
                    IGraphic2D parentGraphic2d = _actionParameterGraphic.Graphics.GetItem(0) as IGraphic2D;
                    if (parentGraphic2d != null)
                    {
                        ILabel label = parentGraphic2d.NewChild(Graphic2DType.Label) as ILabel;
                        if (label != null)
                        {
                            // Create comes before Place, so the label exists before it is attached
                            // to its parent and symbol definition.
                            label.Create();
                            label.Place(parentGraphic2d, _actionParameterSymbolDefinition.SymbolDefinition, _orientationInfo);
                            Label = label;
                            base.Execute();
                            // Refresh parent with child text
                            if (parentGraphic2d.IsAssociated)
                            {
                                // Only parents linked to plant data get this refresh, with true,
                                // so that their text includes the new child label.
                                parentGraphic2d.Refresh(true);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, LogCategory.Severity.Error);
                throw;
            }
        }
    }
}
