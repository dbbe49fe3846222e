/*
 * Defines the abstract base for validation rules: each subclass supplies Validate, and callers tag
 * an instance with a rule name and type through the settable properties.
 */
using System;
using System.Linq;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Base Action class which represents a generic 
    /// validation rule. 
    /// The proper name of the rule must be specified.
    /// While using this, user must specify the type of rule
    /// which should be executed. 
    /// All validation rules are expected to derive from this class.
    /// All validation rule implementations are expected to implement
    /// the 'Validate' method.
    /// </summary>
    [CLSCompliant(true)]
    public abstract class BaseActionRule : IBaseActionRule
    {
        /// <summary>
        /// Returns whether the rule passes; each concrete rule decides how.
        /// </summary>
        public abstract Boolean Validate();
        
        public ActionRuleName Name { get; set; }
        public ActionRuleType Type { get; set; }
        
        // Default Constructor.
        protected BaseActionRule ()
        {
        }
    }
 }
