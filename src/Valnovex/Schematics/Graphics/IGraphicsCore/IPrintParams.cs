/*
 * Printer settings for a document. Settable device, copy, layout, offset, zoom and sheet options
 * sit beside read-only printer details, and RetrievePrinterInfo and Save are declared methods.
 */
using System;
using System.Collections.Generic;

namespace Valnovex.Schematics.Graphics.IGraphicsCore
{
    public interface IPrintParams
    {
        string DeviceName { get; set; }
        /// <summary>
        /// Comment, DriverName, PortName and Status have getters only, so a caller cannot set them
        /// through this interface.
        /// </summary>
        string Comment { get; }
        string DriverName { get; }
        string PortName { get; }
        string Status { get; }
        int Copies { get; set; }
        bool BestFit { get; set; }
        bool Centered { get; set; }
        bool Collate { get; set; }
        bool PrintToFile { get; set; }
        string PrintToFileName { get; set; }
        bool DisplayAllLayers { get; set; }
        bool PureBlackAndWhite { get; set; }
        double XOffset { get; set; }
        double YOffset { get; set; }
        double Zoom { get; set; }
        /// <summary>
        /// Uses the PrintSelection enum, whose default value of 0 is SelectedSheets.
        /// </summary>
        PrintSelection PrintSelection { get; set; }
        /// <summary>
        /// A string array, the same type that IGraphicDocument's sheet queries return.
        /// </summary>
        string[] Sheets { get; set; }
        void RetrievePrinterInfo();
        void Save();
    }
}
