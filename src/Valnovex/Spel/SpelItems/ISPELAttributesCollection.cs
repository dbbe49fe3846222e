using System;
using System.Collections;
using System.Collections.Generic;
using Valnovex.BELTEVIK;

namespace Valnovex.Spel.SpelItems
{
    /// <summary>
    /// Represents a collection of ISPELItem attribute (SPELAttribute) 
    /// 
    /// Supports enumeration
    /// Indexers for accessing with either name or index are provided
    /// 
    /// The SPELAttributes property on SPELItem provides the collection of attributes.
    /// </summary>
    /// 
    public interface ISPELAttributesCollection : IEnumerable<ISPELAttribute>
    {
        /// <summary>
        /// Gets the count of Attributes in the current Collection
        /// </summary>
        int Count { get; }
        /// <summary>
        /// Checks whether specific Attribute existance in the current collection
        /// </summary>
        /// <param name="sAttName">Name of the Attribute</param>
        /// <returns>true if specific Attribute  found in the coolection, otherwise false</returns>
        bool IsAttributeExist(string sAttName);
        /// <summary>
        /// Gets the ISPELItem for current Attributes collection
        /// </summary>
        ISPELItem Owner { get; }
        /// <summary>
        /// Provides an indexed access to an attribute by attName
        /// </summary>
        /// <returns>value of the attribute</returns>
        ISPELAttribute this[string AttName] { get; }
        /// <summary>
        /// Provides an indexed access to an attribute by 0 based index)
        /// </summary>
        /// <returns>value of the attribute</returns>
        ISPELAttribute this[int Index] { get; }
        /// <summary>
        /// Tries to get the attribute instance with the specified name 
        /// </summary>
        /// <param name="attributeName">name of the attribute</param>
        /// <param name="attribute">ISPELAttribute to receive</param>
        /// <returns></returns>
        bool TryGet(string attributeName, out ISPELAttribute attribute);
        /// <summary>
        /// Gets wrapped ISPAttribute
        /// </summary>
        ISPAttributes WrappedAttributes { get; }
    }
}
