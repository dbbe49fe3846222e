/*
 * Fixes the graphic type to Template and reports no sheets, while activation and both print
 * overloads do nothing unless a subclass overrides them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    public abstract class AbsTemplate : GraphicDocument, ITemplate
    {
        public override GraphicTypes GraphicType
        {
            get { return GraphicTypes.Template; }
        }

        public string PageSize
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns null rather than an empty array, so callers iterating the result must check for
        /// null first.
        /// </summary>
        public override string[] GetSheets()
        {
            try
            {
                return null;
            }
            catch (System.Exception exc)
            { Logger.Log(exc, 1); throw; }
        }

        /// <summary>
        /// Also null, not empty, for working sheets.
        /// </summary>
        public override string[] GetWorkingSheets()
        {
            try
            {
                return null;
            }
            catch (System.Exception exc)
            { Logger.Log(exc, 1); throw; }
        }

        public override void Activate()
        {
        }

        public override void Print()
        {
        }

        /// <summary>
        /// The refresh flag is ignored, so this matches the parameterless Print.
        /// </summary>
        public override void Print(bool refresh)
        {
        }
    }
}
