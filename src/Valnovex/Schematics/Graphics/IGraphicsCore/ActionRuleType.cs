/*
 * Kinds of action rule, valued 0 to 2, so an unset value reads as ANDType, not Default.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum ActionRuleType
    {
        ANDType,
        ORType,
        Default
    }
}
