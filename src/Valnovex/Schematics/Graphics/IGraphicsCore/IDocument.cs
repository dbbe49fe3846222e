/*
 * Adds active-sheet, template-tracking and version members to IGraphicDocument; the active sheet's
 * name and ID are read-only, while the template and version members are settable.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IDocument : IGraphicDocument
    {
        String ActiveSheetName { get; }
        String ActiveSheetID { get; }
        String TemplateName { get; set; }
        int GraphicTemplateDirtyCount { get; set; }
        DateTime GraphicTemplateLastModifiedTime { get; set; }
        String SelectListVersion { get; set; }
        String FormatVersion { get; set; }
        bool IsTemplateDirty();
    }
}
