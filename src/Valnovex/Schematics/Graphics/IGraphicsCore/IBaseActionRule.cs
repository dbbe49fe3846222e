/*
 * A rule with a settable name and type whose Validate returns a bool.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IBaseActionRule
    {
        Boolean Validate();
        ActionRuleName Name { get; set; }
        ActionRuleType Type { get; set; }
    }
}
