/*
 * An IProperty that also enumerates strings. AddValue appends a value, GetValue reads one by int
 * index, and ValuesCount gives the count.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IEnterpriseLabelProperty : IProperty, IEnumerable<string>
    {
        void AddValue(string value);
        string GetValue(int index);
        int ValuesCount { get; }
    }
}
