/*
 * Holds one static, lazily created rule collection and combines its rules into a single boolean.
 * Evaluation starts from true and folds the rules left to right in collection order, with no
 * precedence. AND rules are combined with && and OR rules with ||. Rules of any other type are
 * skipped.
 */
using System;
using System.Collections.Generic;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public static class ActionRuleEvaluator
    {
        private static BaseActionRuleCollection _actionRules;
        public static void AddRule(IBaseActionRule ActionRule)
        {
            if (_actionRules == null)
            {
                _actionRules = new BaseActionRuleCollection();
            }
            _actionRules.Add(ActionRule);
        }
        /// <summary>
        /// Removes only the first rule with that name, and stops enumerating right after the
        /// removal.
        /// </summary>
        public static void RemoveRule(ActionRuleName RuleName)
        {
            if (_actionRules == null)
            {
                return;
            }
            IEnumerable<IBaseActionRule> lstToBeDeleted = _actionRules.getRuleCollection();
            foreach (IBaseActionRule rule in lstToBeDeleted)
            {
                if (rule.Name == RuleName)
                {
                    _actionRules.Remove(rule);
                    break;
                }
            }

        }
        public static void Clear()
        {
            if (_actionRules == null)
            {
                return;
            }
            _actionRules.Clear();
        }
        public static bool Evaluate()
        {
            return Evaluate(_actionRules);
        }
        /// <summary>
        /// A null or empty collection gives true. Because &amp;&amp; and || short-circuit, Validate
        /// is skipped for an AND rule once the result is false and for an OR rule while it is true.
        /// A leading OR rule is therefore never validated. Example: [AND false, OR true] gives true
        /// &amp;&amp; false = false, then false || true = true, while [OR false, AND false] gives
        /// true, then false.
        /// </summary>
        public static bool Evaluate(BaseActionRuleCollection actionRules)
        {
            bool retVal = true;

            if (actionRules == null)
            {
                return retVal;
            }
            IEnumerable<IBaseActionRule> lstRules = actionRules.getRuleCollection();
            foreach (IBaseActionRule rule in lstRules)
            {
                switch (rule.Type)
                {
                    case (ActionRuleType.ANDType):
                        retVal = retVal && rule.Validate();
                        break;
                    case (ActionRuleType.ORType):
                        retVal = retVal || rule.Validate();
                        break;
                }
            }
            return retVal;
        }

    }
}
