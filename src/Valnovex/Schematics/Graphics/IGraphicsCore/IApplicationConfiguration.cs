/*
 * Settable strings for the file extension, working and template paths, help and log file names and
 * the sheet stream, index, count and name keys, plus the style for graphics that are not
 * associated.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IApplicationConfiguration
    {
        string FileExtension { get; set; }
        string WorkingPath { get; set; }
        string TemplatePath { get; set; }
        string HelpFileName { get; set; }
        IGraphicStyle NonAssociatedStyle { get; set; }
        string DefaultValueForLabelProperty { get; set; }
        string SheetStreamName { get; set; }
        string SheetIndexName { get; set; }
        string SheetsCountName { get; set; }
        string SheetName { get; set; }
        string LogFileName { get; set; }
    }
}
