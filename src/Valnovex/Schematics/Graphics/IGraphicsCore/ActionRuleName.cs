/*
 * Names the action rules; CompareApplicationItemType is 0, so an unset value reads as it, not as
 * Default.
 */
namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public enum ActionRuleName
    {
        CompareApplicationItemType,
        Default
    }
}
