/*
 * One row of a pick list built from an attribute's enumerated values. Index holds the enumeration
 * index, Value holds its name, and Description holds the displayed text, which ToString also
 * returns.
 */
#region Using Directives

using System;
using Valnovex.BELTEVIK;
using Valnovex.Spel.SpelItems;

#endregion //Using Directives

namespace Valnovex.Spel.WPF.Utilities
{
    public class SelectListEntry
    {
        #region Private Fields
        /// <summary>
        /// Lazily created shared instance behind Empty.
        /// </summary>
        private static SelectListEntry _Empty;
        #endregion // Private Fields

        #region Public Properties
        /// <summary>
        /// Gets or sets the index.
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public string Value { get; set; }
        #endregion // Public Properties

        #region Public Static Methods
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Controls that display the object directly therefore show the description.
            return Description;
        }

        /// <summary>
        /// Gets the empty SelectListEntry singleton.
        /// </summary>
        public static SelectListEntry Empty
        {
            get
            {
                // Created on first use and shared after that. Every blank row in every list is the
                // same object, so changing its properties changes all of them.
                if (_Empty == null)
                {
                    _Empty = new SelectListEntry
                    {
                        Description = string.Empty,
                        Index = 0,
                        Value = string.Empty
                    };
                }
                return _Empty;
            }
        }
        #endregion // Public Methods
    }
}
