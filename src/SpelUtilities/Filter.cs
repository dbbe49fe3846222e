/*
 * Holds one condition made of a property, an operator, a value and a conjunction. It writes itself
 * as a filter item under the parent name its container passes, or at the top level when that name
 * is empty.
 */
using System;

namespace SpelUtilities
{
    public class Filter: FilterBase
    {
        #region Properties

        public string PropertyName { get; set; }

        public string Operator { get; set; }

        public string Value { get; set; }

        public NavigationConjunctions Conjunction { get; set; }

        #endregion

        #region .ctor

        /// <summary>
        /// Overloads without a conjunction default to eAnd.
        /// </summary>
        public Filter(string propertyName, string op, string value)
            : this(propertyName, op, value, NavigationConjunctions.eAnd)
        {
        }

        /// <summary>
        /// Object values become text through ToString before validation, so a null value throws a
        /// NullReferenceException here.
        /// </summary>
        public Filter(string propertyName, string op, object value, NavigationConjunctions conjunction)
            : this(propertyName, op, value.ToString(), conjunction)
        {
            
        }
        
        public Filter(string propertyName, string op, object value)
            : this(propertyName, op, value, NavigationConjunctions.eAnd)
        {
            
        }

        /// <summary>
        /// Property name and operator must be non-empty; the value may be null or empty.
        /// </summary>
        public Filter(string propertyName, string op, string value, NavigationConjunctions conjunction)
        {
            if (string.IsNullOrEmpty(propertyName)) { throw new ArgumentException("propertyName is null or empty.", "propertyName"); }
            if (string.IsNullOrEmpty(op)) { throw new ArgumentException("op is null or empty.", "op"); }

            this.PropertyName = propertyName;
            this.Value = value;
            this.Operator = op;
            this.Conjunction = conjunction;
        }

        #endregion

        protected internal override void AddToNavigation(NavigationXML navigationXml, string parentName)
        {
            if (navigationXml == null) { throw new ArgumentNullException("navigationXml", "navigationXml is null."); }
            // NavigationXML converts the conjunction to its string form before handing it to the
            // builder.
            navigationXml.AddFilterItem(this.PropertyName, this.Operator, this.Value, this.Conjunction, parentName);
        }

        public override string ToString()
        {
            // E.g. "Status = Open (eAnd)".
            return string.Format("{0} {1} {2} ({3})", this.PropertyName, this.Operator, this.Value, this.Conjunction);
        }
    }
}
