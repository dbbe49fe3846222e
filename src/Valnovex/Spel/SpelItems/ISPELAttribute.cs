using System;
using System.Linq;
using Valnovex.BELTEVIK;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Represents an attribute of an ISPELItem supplied from I-Plant or other Aviation models
    ///  
    /// 
    /// Provides access to the attribute name and value and to 
    /// the MRU and SIUnit values and labels if present.
    /// 
    /// SPELAttribute are not directly asseccible through Collabroation Engine
    /// they are accessible via the WrappedAttributes property on ISPPlantItem
    /// </summary>
    /// 
    public interface ISPELAttribute
    {
        /// <summary>
        /// Gets the attribute name.
        /// </summary>
        string AttName { get; }
        /// <summary>
        /// Index of the attribute (valid only when Type is SP3D_INDEX)
        /// </summary>
        int Index { get; set; }
        /// <summary>
        /// Gets the SIValue (valid only when Type is SP3D_UOM)
        /// Returns 0 if Attribute/UOMAttribute is DBNull Value 
        /// </summary>
        double SIValue { get; }
        /// <summary>
        /// Gets string presentation of attribute name and value
        /// </summary>
        /// <returns></returns>
        string ToString();
        /// <summary>
        /// Value of the attribute (valid only when Type is SP3D_VALUE)
        /// </summary>
        object Value { get; set; }
        /// <summary>
        /// Gets the value of this attribute which is returned as string
        /// Handles null values which exists like "DBNULL.value"
        /// then returns the empty string "" 
        /// </summary>
        string ValueAsString { get; }
        /// <summary>
        /// Gets the Attribute value as DateTime
        /// </summary>
        DateTime ValueAsDateTime { get; }
        /// <summary>
        /// Gets the Attribute value as int
        /// </summary>
        int ValueAsInt { get; }
        /// <summary>
        /// Gets Wrapped Attribute
        /// </summary>
        ISPAttribute WrappedAttribute { get; }
        /// <summary>
        /// Gets the ValueIsNull
        /// </summary>
        bool IsValueNull { get; }
    }
}
