/*
 * An IProperty with a read-only Value that changes through SetValue, plus format, relation and
 * dirty-tracking members.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface ILabelProperty : IProperty
    {
        string GraphicSmartTextId { get; set; }
        int DirtyCount { get; set; }
        String Relation { get; set; }
        bool ShortValue { get; set; }
        String Format { get; set; }
        String PlantItemId { get; set; }
        /// <summary>
        /// Has no setter, so SetValue is how this value is changed.
        /// </summary>
        String Value { get; }
        bool IsDirty();
        void SetValue(String value);
    }
}
