/*
 * Hands the symbol path stored by CgfActions.SymbolMultiplePlacement to the placement action, but
 * only while the status validation allows multi-placement; otherwise the action is stopped.
 */
using ActionParameterSelectedSymbolDefinition = Valnovex.Schematics.Graphics.GraphicsCore.ActionParameterSelectedSymbolDefinition;

namespace SpelCgfAdapter.Actions
{
    /// <summary>
    /// Parameter of SymbolMultiPlacement
    /// </summary>
    public class SelectedSymbolDefinitionParameter : ActionParameterSelectedSymbolDefinition
    {
        /// <summary>
        /// The symbol path to be handled
        /// </summary>
        public static string SymbolPath { get; set; }

        /// <summary>
        /// resolve the parameter
        /// </summary>
        public override void Resolve()
        {
            if (CgfManager.Manager.StatusValidation.IsAvailableForMultiPlacement())
            {
                // Because SymbolPath is static, all instances share it and it holds the last value
                // set.
                SymbolFilePath = SymbolPath;
                Done();
            }
            else
            {
                ActualAction.Stop();
            }
        }
    }
}
