/*
 * An enumerable collection of IProperty keyed by string id, which can also be read by int index.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IGraphicLabelProperties : IEnumerable<IProperty>
    {
        int Count { get; }
        /// <summary>
        /// Takes a source and a target IGraphic rather than property ids, and reports the outcome
        /// as a bool.
        /// </summary>
        bool Replace(IGraphic FromGraphic, IGraphic ToGraphic);
        void Delete(string id);
        void Add(string id, IProperty labelProperty);
        IProperty GetItem(string id);
        IProperty GetItem(int index);
        bool Exists(string id);
    }
}
