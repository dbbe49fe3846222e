/*
 * An IGraphic2D text that enumerates its IProperty items, has a settable format string, and adds,
 * gets and removes properties by string id.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ISmartText : IGraphic2D, IEnumerable<IProperty>
    {
        string FormatString { get; set; }
        /// <summary>
        /// Place takes a dynamic textBox, so calls on it are bound at run time.
        /// </summary>
        void Place(dynamic textBox);
        void AddProperty(IProperty labelProperty);
        IProperty GetLabelProperty(string id);
        void RemoveProperty(string id);
    }
}
