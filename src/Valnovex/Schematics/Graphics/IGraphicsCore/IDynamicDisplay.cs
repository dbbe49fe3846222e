/*
 * Updates, freezes, shows and quits an interactive display at an x, y point, and exposes the
 * IDynamicDisplayHelper that the display works through.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IDynamicDisplay
    {
        /// <summary>
        /// Update, Freeze and InAllowedStateFor each have an IGraphic overload and an IGraphics
        /// overload, so a caller can pass either one hovered graphic or a set of them.
        /// </summary>
        void Update(double x, double y, IGraphic hoveredGraphic);
        IDynamicDisplayHelper DynamicDisplayHelper { get; }
        void Update(double x, double y, IGraphics hoveredGraphics);
        void Freeze(double x, double y, IGraphics hoveredGraphics);
        void Freeze(double x, double y, IGraphic hoveredGraphic);
        bool InAllowedStateFor(IGraphic hoveredGraphic);
        bool InAllowedStateFor(IGraphics hoveredGraphics);
        void Show();
        void Quit();
    }
}
