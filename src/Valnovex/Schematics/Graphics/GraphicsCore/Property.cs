/*
 * The label property ties a label to an Spid, an item name and an attribute name. The enterprise
 * variant also keeps an ordered list of string values that can be added to, read by position or
 * enumerated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class AbsLabelProperty : IProperty
    {
        public string Spid { get; set; }
        public string ItemName { get; set; }
        public string AttributeName { get; set; }
    }
    
    class EnterpriseLabelProperty : AbsLabelProperty, IEnterpriseLabelProperty, IProperty, IEnumerable<string>
    {
        internal Collection<string> Values { get; set; }
        public EnterpriseLabelProperty()
        {
            Values = new Collection<string>();
        }
        /// <summary>
        /// Duplicates and null are both accepted, and values keep the order in which they were
        /// added.
        /// </summary>
        public void AddValue(string value)
        {
            try
            {
                Values.Add(value);
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        public string GetValue(int index)
        {
            try
            {
                // The range is checked here so that a bad index is logged like other failures. For
                // example, with 2 values only indexes 0 and 1 pass.
                if (index < 0 || index >= Values.Count)
                    throw new ArgumentOutOfRangeException("index");
                return Values[index];
            }
            catch (Exception exception)
            {
                Logger.Log(exception);
                throw;
            }
        }

        public int ValuesCount { get { return Values.Count; } }

        /// <summary>
        /// Yields the values in the order they were added.
        /// </summary>
        public IEnumerator<string> GetEnumerator()
        {
            return Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
