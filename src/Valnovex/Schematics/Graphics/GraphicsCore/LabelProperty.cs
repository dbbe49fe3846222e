/*
 * Holds one label property's settings, a dirty counter and a value that only SetValue can change.
 */
using System;
using IGraphics = Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public class LabelProperty : AbsLabelProperty, IGraphics.ILabelProperty
    {
        public string GraphicSmartTextId { get; set; }
        public int DirtyCount { get; set; }
        public String Relation { get; set; }
        public bool ShortValue { get; set; }
        public String Format { get; set; }
        public String PlantItemId { get; set; }
        public String Value { get; private set; }

        public bool IsDirty()
        {
            try
            {
                // Any positive count means dirty; zero or a negative count reads as clean.
                return DirtyCount > 0;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

        public void SetValue(String value)
        {
            try
            {
                // Value has a private setter, so this is the only way to assign it from outside;
                // null is accepted.
                Value = value;
            }
            catch (Exception e)
            {
                Logger.Log(e);
                throw;
            }
        }

    }
}
