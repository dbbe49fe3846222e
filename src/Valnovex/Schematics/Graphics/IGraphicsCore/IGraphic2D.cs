/*
 * Extends IGraphic with a document and sheet, a parent graphic, selection and visibility, styling,
 * moving, and the file name, id and time of its symbol definition.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    /// <summary>
    /// Inheriting IConvertible means every IGraphic2D exposes IsConvertible and a Convert that
    /// returns another IGraphic2D.
    /// </summary>
    public interface IGraphic2D : IGraphic, IConvertible
    {
        IGraphicDocument Document { get; set; }
        string SymbolDefinitionFileName { get; set; }
        string SymbolDefinitionId { get; set; }
        DateTime SymbolDefinitionLastModfied { get; set; }
        bool IsSelected { get; set; }
        IGraphic Parent { get; set; }
        bool IsCompound { get; }
        string SheetID { get; set; }
        void Select();
        void Focus(bool isZoomRequired);
        void Show();
        void Hide();
        /// <summary>
        /// Looks up a child by string and returns it as IGraphic rather than IGraphic2D.
        /// </summary>
        IGraphic GetChild(string ID);
        void ApplyStyle(IGraphicStyle style);
        void MoveTo(double X, double Y);
    }
}
