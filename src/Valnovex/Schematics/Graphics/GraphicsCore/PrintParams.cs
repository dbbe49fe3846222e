/*
 * Keeps print settings in step with the RAD2D Printer object. No RAD2D document stays open between
 * calls. Each operation opens a scratch document through the singleton application's
 * Documents.Add(null, false), reads or writes that document's Printer, and closes it in a finally
 * block without saving. Setting DeviceName saves the new device and then reloads every other value
 * through SetDefaultParams and LoadPrintParams. LoadPrintParams takes paper size and orientation
 * from the first sheet and copies job, layout and descriptive printer values into this object.
 * Save writes the job options back, and RetrievePrinterInfo refreshes only the descriptive fields.
 */
using Valnovex.RAD2D;
using Valnovex.Schematics.Common.UI;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using System;
using System.Linq;
using PaperSizeConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PaperSizeConstants;
using PrinterObjectConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PrinterObjectConstants;
using PaperOrientation = Valnovex.Schematics.Graphics.IGraphicsCore.PaperOrientation;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// Comment, DriverName, PortName and Status have protected setters, so only a subclass fills
    /// them, from the printer. The other properties are plain auto-properties that this class never
    /// checks, so Copies, for example, can hold zero or a negative number.
    /// </summary>
    public abstract class PrintParams : IPrintParams
    {
        /// <summary>
        /// Abstract so that each subclass decides what applying a device name involves; in
        /// RadPrintParams, setting it also reloads all the other values.
        /// </summary>
        public abstract string DeviceName
        {
            get;
            set;
        }

        public string Comment
        { get; protected set; }

        public string DriverName
        { get; protected set; }

        public string PortName
        { get; protected set; }

        public string Status
        { get; protected set; }

        public int Copies
        { get; set; }

        public bool BestFit
        { get; set; }

        public bool Centered
        { get; set; }

        public bool Collate
        { get; set; }

        public bool PrintToFile
        { get; set; }

        public string PrintToFileName
        { get; set; }

        public bool DisplayAllLayers
        { get; set; }

        public bool PureBlackAndWhite
        {get;set;}

        public double XOffset
        { get; set; }
        public double YOffset
        { get; set; }
        public double Zoom
        { get; set; }

        public PrintSelection PrintSelection
        {
            get;set;
        }

        public string[] Sheets
        {
            get;set;
        }

        /// <summary>
        /// Subclasses refresh Comment, DriverName, PortName and Status from the printing back end
        /// here.
        /// </summary>
        public abstract void RetrievePrinterInfo();

        /// <summary>
        /// Subclasses write the settable job options back to the printing back end here.
        /// </summary>
        public abstract void Save();
    }

    /// <summary>
    /// RAD2D implementation. Each public member creates its own hidden document and closes it
    /// before returning, so calls share no document state, only the fields of this object.
    /// </summary>
    class RadPrintParams : PrintParams
    {
        /// <summary>
        /// Property for DeviceName
        /// </summary>
        private string deviceName;

        /// <summary>
        /// Gets and Sets the Device name
        /// </summary>
        /// <remarks>
        /// Sets the Device name to <see cref="Printer"/> object from <see cref="RAD2D.Document"/>
        /// The <see cref="Document"/> is created in the context of a RAD2D application and is closed once the 
        /// device name is set in the context of the RAD2D application
        /// Whenever the device name is set , all the rest of the properties are reset to their default provided by RAD2D
        /// </remarks>
        public override string DeviceName
        {
            get
            {
                return this.deviceName;
            }
            // The order matters. The device is written to the printer and saved before
            // SetDefaultParams runs, so the reload in a fresh document reads settings taken after
            // the new device was stored. If Documents.Add returns null, the value is not stored
            // and the getter keeps returning the previous name.
            set
            {
                Document document = null;
                try
                {
                    Documents documents = null;
                    Printer printer = null;
                    // Any application that is not a radApplication becomes null after the cast and
                    // raises InvalidOperationException, which the catch logs and rethrows.
                    radApplication app = GraphicsSingleton.GetInstance().Application as radApplication;
                    if (app == null)
                    {
                        throw new InvalidOperationException("application is null");
                    }
                    RAD2D.Application visualGraphic = app.VisualGraphic;
                    documents = visualGraphic.Documents;
                    // The document exists only to reach a Printer. Close(false) in the finally
                    // block discards it even when an exception is rethrown.
                    document = documents.Add(null, false);
                    if (document != null)
                    {
                        this.deviceName = value;
                        printer = document.Printer;
                        printer.DeviceName = this.deviceName;
                        printer.SaveSettings();
                        SetDefaultParams();
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and rethrown, so a failed device change reaches the
                    // caller. A failure inside SetDefaultParams reaches it too, because that
                    // method rethrows its exceptions.
                    Logger.Log(ex);
                    throw;
                }
                finally
                {
                    if (document != null)
                    {
                        document.Close(false);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves the printer info
        /// </summary>
        /// <remarks>
        /// RAD2D document is created and closed inside this method for the sole purpose of setting or getting 
        /// <see cref="PrintParams"/>
        /// </remarks>
        public override void RetrievePrinterInfo()
        {
            Documents documents = null;
            Document document = null;
            try
            {
                radApplication app = GraphicsSingleton.GetInstance().Application as radApplication;
                if (app == null)
                {
                    throw new InvalidOperationException("application is null");
                }
                RAD2D.Application visualGraphic = app.VisualGraphic;
                documents = visualGraphic.Documents;
                // If Add returns null, the private overload throws ArgumentNullException, which is
                // logged and rethrown.
                document = documents.Add(null, false);
                RetrievePrinterInfo(document);
            }
            catch (Exception ex)
            {
                 Logger.Log(ex);
                throw;
            }
            finally
            {
                if (document != null)
                {
                    document.Close(false);
                }
            }
           
        }

        /// <summary>
        /// Only Copies, Collate, PrintToFile, PrintToFileName and PureBlackAndWhite are written,
        /// followed by SaveSettings. Any exception is logged and rethrown, so the caller learns
        /// when the settings were not stored.
        /// </summary>
        public override void Save()
        {
            Documents documents = null;
            Document document = null;
            Printer printer = null;
            try
            {
                radApplication app = GraphicsSingleton.GetInstance().Application as radApplication;
                if (app == null)
                {
                    throw new InvalidOperationException("application is null");
                }
                RAD2D.Application visualGraphic = app.VisualGraphic;
                documents = visualGraphic.Documents;
                // If Add returns null, reading document.Printer throws; the catch below logs that
                // exception and rethrows it.
                document = documents.Add(null, false);
                printer = document.Printer;
                printer.Copies = this.Copies;
                printer.Collate = this.Collate;
                printer.PrintToFile = this.PrintToFile;
                printer.PrintToFileName = this.PrintToFileName;
                printer.PureBlackAndWhite = this.PureBlackAndWhite;
                printer.SaveSettings();
            }
             catch (Exception ex)
             {
                 Logger.Log(ex);
                 throw;
             }
            finally
            {
                if (document != null)
                {
                    document.Close(false);
                }
            }
        }
       
        /// <summary>
        /// Copies the four descriptive printer fields into the protected-set properties. It uses a
        /// document the caller already holds and neither opens nor closes one.
        /// </summary>
        private void RetrievePrinterInfo(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            Printer printer = null;
            printer = document.Printer;
            this.Comment = printer.Comment;
            this.DriverName = printer.DriverName;
            this.PortName = printer.PortName;
            this.Status = printer.Status;           
        }

        /// <summary>
        /// Method to load the <see cref="PrintParams"/> from a given Document
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <remarks>
        /// passed in document is not saved 
        /// </remarks>
        internal void LoadPrintParams(Document document)
        {
            Printer printer = null;
            // The steps run in a fixed order. LoadSettings first pulls the stored settings into
            // the printer. SetPaper then overrides paper size and orientation from the first
            // sheet. The populate calls copy the printer values into this object. SaveSettings
            // last stores the paper change. The passed document is not saved.
            if (document != null)
            {   printer = document.Printer;
                printer.LoadSettings();
                SetPaper(document);
                PopulatePrintProperties(document);
                PopulatePrintSettings(document);
                RetrievePrinterInfo(document);
                printer.SaveSettings();
            }
            else
            {
                // With no document, the values are loaded through a fresh scratch document
                // instead.
                SetDefaultParams();
            }
        }

        /// <summary>
        /// Loads the current RAD2D values through a scratch document. Exceptions are logged and
        /// rethrown, so the DeviceName setter reports a failed reload to its caller.
        /// </summary>
        private void SetDefaultParams()
        {
            Documents documents = null;
            Document document = null;
            try
            {
                radApplication app = GraphicsSingleton.GetInstance().Application as radApplication;
                if (app == null)
                {
                    throw new InvalidOperationException("application is null");
                }
                RAD2D.Application visualGraphic = app.VisualGraphic;
                documents = visualGraphic.Documents;
                document = documents.Add(null, false);
                LoadPrintParams(document);
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
            finally
            {
                if (document != null)
                {
                    document.Close(false);
                }
            }
        }

        /// <summary>
        /// Method to Set the paper
        /// </summary>
        /// <param name="document"><see cref="Document"/></param>
        /// <remarks>
        /// Passed <see cref="Document"/> is not saved internally in this method
        /// </remarks>
        internal void SetPaper(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            Printer printer = null;
            Sheet sheet = null;
            Sheets sheets = null;
            SheetSetup sheetSetup = null;

            // Only the first sheet (index 0) sets the paper. A document with no sheets fails at
            // this indexer.
            sheets = document.Sheets;
            sheet = sheets[0];
            sheetSetup = sheet.SheetSetup;
            // The sheet's size option is converted to PaperSizeConstants by name through
            // Enum.Parse on its ToString(). A name not defined in PaperSizeConstants throws
            // ArgumentException.
            PaperSizeConstants paperSize = (PaperSizeConstants)Enum.Parse(typeof(PaperSizeConstants), sheetSetup.SheetSizeOption.ToString());
            // For example, a first sheet of igrSizeArchCWide gives igrPAPERSIZELETTER in
            // landscape, and igrSizeIso8 gives igrPAPERSIZEA4 in portrait.
            PrinterObjectConstants printerPaperSize = GetPaperSize(paperSize);
            printer = document.Printer;
            printer.PaperSize = (int)printerPaperSize;
            printer.PaperOrientation = (int)GetPrinterObjectConstants(paperSize);
        }

        /// <summary>
        /// Copies the job options from the printer into this object. These are the same five values
        /// that Save writes back.
        /// </summary>
        internal void PopulatePrintProperties(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            Printer printer = null;
            printer = document.Printer;
            this.Copies = printer.Copies;
            this.Collate = printer.Collate;
            this.PrintToFile = printer.PrintToFile;
            this.PrintToFileName = printer.PrintToFileName;
            this.PureBlackAndWhite = printer.PureBlackAndWhite;
        }

        /// <summary>
        /// Copies the layout values (offsets, zoom, best fit, centring) from the printer. Save does
        /// not write them back, so they reflect only what RAD2D holds.
        /// </summary>
        internal void PopulatePrintSettings(Document document)
        {
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            Printer printer = null;
            printer = document.Printer;
            this.XOffset = printer.XOffset;
            this.YOffset = printer.YOffset;
            this.Zoom = printer.Zoom;
            this.BestFit = printer.BestFit;
            this.Centered = printer.Centered;
        }

        /// <summary>
        /// Maps sheet sizes to printer paper constants, mostly two sheet sizes to one constant;
        /// igrSizeIso0 and igrSizeIso1 both give igrPAPERSIZEA0. Letter, Legal, user-defined, every
        /// listed Wide size and any unlisted value fall to igrPAPERSIZELETTER, so a result is
        /// always returned.
        /// </summary>
        private PrinterObjectConstants GetPaperSize(PaperSizeConstants paperSize)
        {
            PrinterObjectConstants printerObjectConstants;
            PaperSizeConstants paperSizeConstants = paperSize;
            switch (paperSizeConstants)
            {
                case PaperSizeConstants.igrSizeArchA:
                case PaperSizeConstants.igrSizeArchB:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEARCHA;
                    break;
                case PaperSizeConstants.igrSizeArchC:
                case PaperSizeConstants.igrSizeArchD:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEARCHB;
                    break;
                case PaperSizeConstants.igrSizeArchE:
                case PaperSizeConstants.igrSizeExtensionEn:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEARCHC;
                    break;
                case PaperSizeConstants.igrSizeArchF:
                case PaperSizeConstants.igrSizeExtensionFn:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEARCHD;
                    break;
                case PaperSizeConstants.igrSizeArchG:
                case PaperSizeConstants.igrSizeArchH:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEARCHE;
                    break;
                case PaperSizeConstants.igrSizeArchJ:
                case PaperSizeConstants.igrSizeArchK:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEEXPANDEDARCHE;
                    break;
                case PaperSizeConstants.igrSizeC:
                case PaperSizeConstants.igrSizeD:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEC;
                    break;
                case PaperSizeConstants.igrSizeE:
                case PaperSizeConstants.igrSizeF:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZED;
                    break;
                case PaperSizeConstants.igrSizeG:
                case PaperSizeConstants.igrSizeH:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEE;
                    break;
                case PaperSizeConstants.igrSizeIso4A0:
                case PaperSizeConstants.igrSizeIso2A0:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZE2A0;
                    break;
                case PaperSizeConstants.igrSizeIso0:
                case PaperSizeConstants.igrSizeIso1:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEA0;
                    break;
                case PaperSizeConstants.igrSizeIso2:
                case PaperSizeConstants.igrSizeIso3:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEA1;
                    break;
                case PaperSizeConstants.igrSizeIso4:
                case PaperSizeConstants.igrSizeIso5:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEA2;
                    break;
                case PaperSizeConstants.igrSizeIso6:
                case PaperSizeConstants.igrSizeIso7:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEA3;
                    break;
                case PaperSizeConstants.igrSizeIso8:
                case PaperSizeConstants.igrSizeIso9:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEA4;
                    break;
                case PaperSizeConstants.igrSizeIso32:
                case PaperSizeConstants.igrSizeIso33:
                case PaperSizeConstants.igrSizeIso34:
                case PaperSizeConstants.igrSizeIso35:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEC5;
                    break;
                case PaperSizeConstants.igrSizeIso36:
                case PaperSizeConstants.igrSizeIso37:
                case PaperSizeConstants.igrSizeIso38:
                case PaperSizeConstants.igrSizeIso39:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZEC6;
                    break;
                case PaperSizeConstants.igrSizeLetter:
                case PaperSizeConstants.igrSizeLegal:
                case PaperSizeConstants.igrSizeArchUserDef:
                case PaperSizeConstants.igrSizeArchKWide:
                case PaperSizeConstants.igrSizeArchG1Wide:
                case PaperSizeConstants.igrSizeArchFWide:
                case PaperSizeConstants.igrSizeArchCWide:
                case PaperSizeConstants.igrSizeArchEWide:
                case PaperSizeConstants.igrSizeArchHWide:
                case PaperSizeConstants.igrSizeCWide:
                case PaperSizeConstants.igrSizeFWide:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZELETTER;
                    break;
                default:
                    printerObjectConstants = PrinterObjectConstants.igrPAPERSIZELETTER;
                    break;
            }
            return printerObjectConstants;       
        }

        /// <summary>
        /// Returns <see cref="PaperOrientation"/> with respect to the <see cref="PaperSizeConstants"/>
        /// passed in
        /// </summary>
        /// <param name="paperSize"><see cref="PaperSizeConstants"/></param>
        /// <returns><see cref="PaperOrientation"/></returns>
        private PaperOrientation GetPrinterObjectConstants(PaperSizeConstants paperSize)
        {
            // The check is case-insensitive and runs on the enum name. igrSizeFWide contains
            // "wide" and gives LandScape, while igrSizeF and every other name give Portrait.
            if (paperSize.ToString().ToLower().Contains("wide"))
            {
                return PaperOrientation.LandScape;
            }
            return PaperOrientation.Portrait;
        }
    }
}
