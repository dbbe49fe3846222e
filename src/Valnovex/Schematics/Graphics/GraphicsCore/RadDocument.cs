/*
 * Wraps one drawing held by the external 2D drawing engine as a document of the graphics layer,
 * translating document operations into calls on the engine's Document, Sheets, Layers and Printer
 * objects reached through VisualGraphic. Opening binds the engine document and refreshes it; when
 * the template has changed, template application merges the document's content into a fresh copy
 * of the template. Save, save-as (whole file, per sheet or PDF) and print all follow the same
 * pattern: open invisibly if closed, optionally refresh, optionally display every layer, act sheet
 * by sheet with before/after listener events, restore the sheet that was active, then close and
 * release if the call opened it. Sheet deletion, differentiation display and locating graphics at
 * a point also work on the live engine objects, and most sheet changes end by rewriting the sheet
 * index, count and name on the label stored under the configured sheet stream name.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Valnovex.RAD2D;
    using Valnovex.Schematics.Graphics.IGraphicsCore;
    using PDFResolutionConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFResolutionConstants;
    using PDFColorModeConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFColorModeConstants;
    using PDFJpegCompressionConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFJpegCompressionConstants;

    /// <summary>
    /// Document backed by the drawing engine; public and internal members log any exception at
    /// level 1 and rethrow it with its stack intact, so callers still see the failure.
    /// </summary>
    public class RadDocument : AbsDocument
    {
        #region Private Fields
        /// <summary>
        /// Created lazily by DocumentStorage and kept for the life of this object; it reads and
        /// writes labels such as the one holding sheet information.
        /// </summary>
        private IDocumentStorage _documentStorage;
        /// <summary>
        /// Rebuilt on every read of Sheets, so a list obtained earlier keeps its own wrappers and
        /// is not updated by later reads.
        /// </summary>
        private List<GraphicSheet> _sheets;
        /// <summary>
        /// Maps sheet name to that sheet's ActiveLayerOnly flag; filled by Differentiate_ON and
        /// read by Differentiate_OFF to put the flag back, so ON must run before OFF on the same
        /// instance.
        /// </summary>
        private Dictionary<string, bool> activeLayersState;
        /// <summary>
        /// Last value computed by UnManagedGraphicsCount; it is reset to 0 whenever the document is
        /// closed.
        /// </summary>
        private int _unManagedGraphicsCount = 0;
        #endregion Private Fields

        #region Public Properties

        #region Overridden Properties
        public override IApplicationTypes ApplicationType
        {
            get
            { return IApplicationTypes.Rad; }
        }

        /// <summary>
        /// Builds a new RadSheet wrapper for each non-background sheet name from GetSheets, which
        /// throws when the document is not bound.
        /// </summary>
        public override List<GraphicSheet> Sheets
        {
            get
            {
                try
                {
                    List<string> sheetNames = GetSheets().ToList();
                    _sheets = new List<GraphicSheet>();
                    foreach (string name in sheetNames)
                        _sheets.Add(new RadSheet(name, this));

                    return _sheets;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }

        /// <summary>
        /// This property overrides the parent implementation to return 
        /// the "Real" count, as kept in the document.
        /// </summary>
        public override int SheetsCount
        {
            // When open and not in the middle of a save, counts the engine's sheets directly,
            // skipping background sheets; otherwise falls back to the stored count from the base
            // class. For example, three working sheets plus one background sheet give 3.
            get
            {
                try
                {
                    if (IsOpen && !IsSaving)
                    {
                        Valnovex.RAD2D.Document radDocument = VisualGraphic as Valnovex.RAD2D.Document;
                        Sheets sheets = radDocument.Sheets;
                        int sheetsCount = 0;
                        for (int sheetIndex = 0; sheetIndex < sheets.Count; sheetIndex++)
                        {
                            Sheet sheet = sheets[sheetIndex];
                            if (!IsBackgroundSheet(sheet))
                            {
                                sheetsCount++;
                            }
                        }
                        return sheetsCount;
                    }
                    else
                    {
                        return base.SheetsCount;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }

        public override string ActiveSheetName
        {
            get
            {
                try
                {
                    // Reads the active sheet of the engine document and resolves its name through
                    // GraphicServices, the same way GetSheets names sheets, so the two can be
                    // compared.
                    Valnovex.RAD2D.Sheet activeSheet = (VisualGraphic as Valnovex.RAD2D.Document).ActiveSheet;
                    string sheetName = GraphicServices.GetName(activeSheet);
                    return sheetName;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }

        public override string ActiveSheetID
        {
            get
            {
                try
                {
                    Valnovex.RAD2D.Sheet activeSheet = (VisualGraphic as Valnovex.RAD2D.Document).ActiveSheet;
                    // Returns the engine's sheet Key, the same value graphics store in SheetID and
                    // that FindGraphicOnDocument looks sheets up by.
                    return activeSheet.Key;
                }
                catch (Exception ex)
                {
                    Logger.Log(ex, 1);
                    throw;
                }
            }
        }

        public override ISelectSet SelectSet
        {
            get
            {
                // Lazily creates the selection set on first use and keeps returning the same
                // instance afterwards.
                if (selectSet == null)
                    selectSet = new RadSelectSet(this);
                return selectSet;
            }
        }

        public override IDocumentStorage DocumentStorage
        {
            get
            {
                // Lazily creates the storage bound to this document; the null check in
                // UpdateSheetInformation therefore only fails if creation itself yields nothing.
                if (_documentStorage == null)
                    _documentStorage = new RadDocumentStorage(this);
                return _documentStorage;
            }
        }

        public override int UnManagedGraphicsCount
        {
            get
            {
                // A closed document reports zero and clears the cached count, since there is no
                // engine document to count drawing objects in.
                if (!IsOpen)
                    return _unManagedGraphicsCount = 0;

                _unManagedGraphicsCount = ComputeUnManagedEntitiesCount();

                return _unManagedGraphicsCount;
            }
        }
        #endregion Overridden Properties

        #endregion Public Properties


        #region Constructors
        public RadDocument()
        {
            // Obtains the persistence object for the document graphic type from the application's
            // factory, so every instance can be read from and written to storage.
            GraphicPersistent = Application.PersistentFactory.GetPersistent(GraphicTypes.DOCUMENT);
        }
        #endregion Constructors

        /// <summary>
        /// Counts engine drawing objects that have no managed counterpart: all drawing objects on
        /// every sheet minus the cached graphics whose parent is the document or which are labels.
        /// For example, 10 drawing objects with 7 such top-level graphics and 1 label in the cache
        /// give 10 - 8 = 2.
        /// </summary>
        private int ComputeUnManagedEntitiesCount()
        {
            int count = 0;
            count += DrawingObjectsCount();
            count -= GraphicsCache.Cast<IGraphic2D>().Count(g => g.Parent is IDocument || g is ILabel);              
            return count;
        }

        /// <summary>
        /// Helps to return the drawing object count, this behaves like ESMLaunch.DrawingObjects.Count.
        /// </summary>
        /// <returns></returns>
        private int DrawingObjectsCount()
        {
            // Sums DrawingObjects.Count over every sheet of the engine document, background sheets
            // included, so the total covers everything the engine holds.
            int count = 0;
            Valnovex.RAD2D.Document doc = VisualGraphic as Valnovex.RAD2D.Document;
            foreach (Valnovex.RAD2D.Sheet sheet in doc.Sheets)
            {
                count += sheet.DrawingObjects.Count;
            }

            return count;
        }

        /// <summary>
        /// This methos is used to CreateDocFile
        /// </summary>
        private void CreateTemplateFile()
        {
            // A document can only be created from a named template; an empty name raises
            // PropertyNotExistException before anything is fetched.
            if (string.IsNullOrEmpty(TemplateName))
            {
                PropertyNotExistException ex = new PropertyNotExistException("TemplateName");
                throw ex;
            }
            RadTemplate template = new RadTemplate() { Name = TemplateName };
            // Loads the template record so its file object and LastModified value are available.
            template.Get();

            // Records when the template was last changed, which is the reference later used to
            // decide whether the template must be re-applied.
            GraphicTemplateLastModifiedTime = template.LastModified;

            // Points the document's file at its own name and extension in the configured working
            // path, then copies the template's file to that location, so the new document starts
            // as a copy of the template.
            GraphicFileObj = new GraphicFile(Name, FileExtension, Application.ApplicationConfiguration.WorkingPath);
            template.GraphicFileObj.Duplicate(GraphicFileObj);
        }

        /// <summary>
        /// Walks up the owners of the given object and returns the topmost one below the document.
        /// </summary>
        /// <param name="anObject"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal override dynamic GetTopOwner(object anObject, bool releaseSentChild = true)
        {
            // Returns the ancestor of the given engine object whose parent sits directly under the
            // document, i.e. the top-level drawing object on its sheet. For a leaf inside group G
            // on sheet S of document D: radObject is G, its parent S is not the document, so
            // anObject becomes G and the walk moves up; now the parent of S is D and the loop
            // stops, returning G. An object already placed directly on a sheet is returned
            // unchanged.
            try
            {
                Valnovex.RAD2D.Document doc = VisualGraphic as Valnovex.RAD2D.Document;
                if (doc != null)
                {
                    // The walk starts from the object's parent and compares the grandparent's
                    // type, so the loop ends when radObject is the sheet and anObject is the
                    // object directly on it.
                    Valnovex.RAD2D.RADObject radObject = (anObject as Valnovex.RAD2D.RADObject).Parent as Valnovex.RAD2D.RADObject;
                    RADObject tmpParentRadObj = radObject.Parent as RADObject;
                    ObjectType thisType = tmpParentRadObj.Type;
                    while (thisType != Valnovex.RAD2D.ObjectType.igDocument)
                    {
                        anObject = radObject;

                        radObject = radObject.Parent as RADObject;
                        tmpParentRadObj = radObject.Parent as RADObject;
                        thisType = tmpParentRadObj.Type;
                        releaseSentChild = true;
                    }
                }
                return anObject;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Returns the 1-based position of the named sheet inside the working section chosen by
        /// GraphicServices.GetWorkingSheetIndex, or -1 when there is no working section or no sheet
        /// of that name in it. With working sheets "A", "B", "C", asking for "B" gives 2.
        /// </summary>
        internal int GetSheetIndex(string sheetName)
        {
            try
            {
                Document radDoc = VisualGraphic as Document;
                Sections sections = radDoc.Sections;
                int active = GraphicServices.GetWorkingSheetIndex(this);
                // An index of -1 means no working section exists, and the method falls through to
                // return -1.
                if (active != -1)
                {
                    Section section = sections[active];

                    for (int i = 0; i < section.Count; i++)
                    {
                        Sheet visibleSheet = section[i];
                        string name = visibleSheet.Name;
                        if (name == sheetName)
                        {
                            // Positions are reported from 1 because the value is written to the
                            // sheet label as a sheet number.
                            return i + 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
            return -1;
        }

        /// <summary>
        /// Gets the sheet key
        /// </summary>
        /// <param name="anObject"></param>
        /// <returns></returns>
        internal string GetSheetKey(object anObject)
        {
            // Climbs from the object's parent until it reaches an object whose Type equals the
            // active sheet's Type, keeping in anObject the last object below it, and returns the
            // string form of that object's Type. When the engine document is unavailable the
            // object's own Type is returned. The dynamic calls mean a missing Parent or Type
            // property surfaces as a runtime binder exception, which is logged and rethrown.
            try
            {
                Document radDoc = VisualGraphic as Document;
                if(radDoc != null)
                {                    
                    Sheet currentSheet = radDoc.ActiveSheet;
                    ObjectType thisType = currentSheet.Type;
                    dynamic parent = ((dynamic)anObject).Parent;
                    while (parent.Type != thisType)
                    {
                        anObject = parent;
                        parent = parent.Parent;
                    }
                }                
                return ((dynamic)anObject).Type.ToString();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Updates sheet information, sheet index, sheets count, sheet name
        /// </summary>
        /// <param name="sheetName"></param>
        public override void UpdateSheetInformation(string sheetName)
        {
            // Rewrites the sheet index, the count of non-background sheets and the sheet name on
            // the label kept under the configured sheet stream name. Callers pass the sheet that
            // is active now, so the label reflects what is displayed after open, refresh, save-as,
            // print and sheet deletion.
            if (DocumentStorage == null)
            {
                PropertyNotExistException ex = new PropertyNotExistException("DocumentStorage");
                throw ex;
            }
            //Get EsmLaunch label to set sheet information
            ILabel esmLabel = DocumentStorage.Get(Application.ApplicationConfiguration.SheetStreamName);
            // Only a label holding exactly one child of type RadEnterpriseSmartText is updated;
            // any other shape of label, or no label at all, is left untouched without error.
            if (esmLabel != null && esmLabel.Childs.Count == 1 && esmLabel.Childs.GetItem(0) is RadEnterpriseSmartText)
            {
                RadEnterpriseSmartText esmText = esmLabel.Childs.GetItem(0) as RadEnterpriseSmartText;
                // The three property names come from the application configuration, so the label
                // layout is decided there rather than here.
                string sheetIndex = Application.ApplicationConfiguration.SheetIndexName;
                string sheetsCount = Application.ApplicationConfiguration.SheetsCountName;
                string sheetname = Application.ApplicationConfiguration.SheetName;
                if (esmText != null)
                {
                    //populate esm label property values (Sheet Index, Sheets COunt, Sheet Name)
                    esmText.UpdateLabelProperty(sheetIndex, GetSheetIndex(sheetName).ToString(CultureInfo.InvariantCulture));
                    // The index is 1-based within the working section (or -1 if the name is not in
                    // it), and all numbers use the invariant culture so the stored text does not
                    // vary with the user's locale.
                    esmText.UpdateLabelProperty(sheetsCount, SheetsCount.ToString(CultureInfo.InvariantCulture));
                    esmText.UpdateLabelProperty(sheetname, sheetName);
                    //update esm label
                    DocumentStorage.Update(esmLabel);
                }
            }
        }


        public override void Create()
        {
            try
            {
                // Lets the base class create the document record first, then copies the template
                // file into the working path and stores the template name as a persistent
                // property; other operations look the template up through that property.
                base.Create();
                CreateTemplateFile();
                //keep tempalte name as document property since lots of operation are depending on template name
                PersistentTemplateName = TemplateName;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public override void Activate()
        {
            try
            {
                Valnovex.RAD2D.Document radDoc = VisualGraphic as Valnovex.RAD2D.Document;
                // Brings the bound engine document to the front; VisualGraphic must already be
                // bound by an open, otherwise the cast yields null and the call fails.
                radDoc.Activate();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Open document
        /// </summary>
        public override void Open()
        {
            // Entry point that opens visibly with refresh; the already-open check throws
            // DocumentAlreadyOpenException with the file name without extension, the same check
            // every Open overload repeats.
            if (IsAlreadyOpen())
            {
                throw new DocumentAlreadyOpenException(Path.GetFileNameWithoutExtension(FullFileName));
            }

            try
            {
                Open(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Open document
        /// </summary>
        /// <param name="IsVisible">Flag indicating if want to open document visible</param>
        public override void Open(bool IsVisible)
        {
            // Delegates to the full overload with refresh enabled, so opening a document normally
            // also brings it up to date with stored data and its template.
            if (IsAlreadyOpen())
            {
                throw new DocumentAlreadyOpenException(Path.GetFileNameWithoutExtension(FullFileName));
            }

            try
            {
                Open(IsVisible, true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Open the file in rad and then calls the base implementation to handle the Graphics loader things
        /// </summary>
        /// <param name="IsVisible">Flag if the document is visible</param>
        /// <param name="Refresh">True if we need to refresh the document</param>
        public override void Open(bool IsVisible, bool Refresh)
        {
            // Open sequence: raise the before-open event only for visible opens, open the stored
            // record through the base class, re-apply the template if it changed, open the file in
            // the engine, register with the application, bind, refresh if anything is dirty,
            // update the sheet label and raise the opened event. The order matters because the
            // template step replaces the file that the engine then opens.
            if (IsAlreadyOpen())
            {
                throw new DocumentAlreadyOpenException(Path.GetFileNameWithoutExtension(FullFileName));
            }
            try
            {
                Valnovex.RAD2D.Document radDoc = null;
                this.IsVisible = IsVisible;
                bool cancel = false;

                // Invisible opens, used internally by save-as, print and template application,
                // raise no before-open event and therefore cannot be cancelled.
                if (this.IsVisible)
                    BeforeDocumentOpen(out cancel);

                if (cancel)  //if cancel, stop document open
                {
                    return;
                }
                // The base open has to run first so the record, file object and dirty counters are
                // loaded before the template and engine steps read them.
                base.Open();

                // A positive GraphicTemplateDirtyCount means the template has changed since the
                // last refresh; the template is merged into the file before the engine opens it.
                if (Refresh && GraphicTemplateDirtyCount > 0)
                    ApplyTemplate();

                // IsVisible = false, event have been raised before
                this.IsVisible = IsVisible;

                // ApplyTemplate reopens this document invisibly through Open(false, false) inside
                // InternalApplyTemplate, which overwrites IsVisible, so the caller's value is put
                // back before the real open.
                radDoc = OpenWithRad(IsVisible);
                //Note:
                //Add the document to parent as early as possible, if not problem with RAD caching.
                //If rad doc is opened, all graphics loaded from rad caching grap the wrong GetParent() that makes nested components load wrongly.
                Application.AddChild(this);

                // OpenWithRad throws rather than returning null when it cannot open, so binding
                // normally always happens here.
                if (radDoc != null)
                    InternalBind(radDoc);

                if (Refresh)
                {
                    // Refresh runs only when the document, one of its children or the template is
                    // dirty, which avoids a full reload of a document that is already current.
                    if (IsDirty() || IsChildDirty() || GraphicTemplateDirtyCount > 0)
                        this.Refresh();
                }
                //Update Esm label information on last visited sheet
                Sheet lastActiveSheet = radDoc.ActiveSheet;
                // Updates the esm label of the current active sheet.
                UpdateSheetInformation(lastActiveSheet.Name);

                // The opened event is raised only for visible opens, matching the before-open
                // event above.
                if (this.IsVisible)
                    DocumentOpened();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Function used to turn differentiation on/off based on Differentiate flag in the configuration file
        /// </summary>
        public override void Differentiate()
        {
            // Toggles differentiation display. The engine document is saved first while
            // SaveNotPersistent is set, so that save is flagged as not a persistent save, and the
            // flag is cleared once the layer changes are done.
            try
            {
                ApplicationEventsStatus.SaveNotPersistent = true;
                (VisualGraphic as Document).Save();
                // IsDifferentiateOn is flipped before the layer work runs, so code reached from ON
                // or OFF already sees the new state.
                if (IsDifferentiateOn)
                {
                    IsDifferentiateOn = false;
                    Differentiate_OFF();                    
                }
                else
                {
                    IsDifferentiateOn = true;
                    Differentiate_ON();
                }
                ApplicationEventsStatus.SaveNotPersistent = false;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        internal override void Differentiate_ON()
        {
            // For each sheet: load its layers, remember its ActiveLayerOnly flag, create the
            // differentiation layers, move non-associated graphics onto them, restore the active
            // layer and clear the active-layer flag. Screen updating and recalculation are
            // suspended for the whole pass so the engine does not redraw after each step. A sheet
            // name seen twice would make Dictionary.Add throw.
            activeLayersState = new Dictionary<string, bool>();
            ScreenUpdate_OFF();
            foreach (GraphicSheet currentSheet in Sheets)
            {
                currentSheet.LoadLayers();
                activeLayersState.Add(currentSheet.Name, currentSheet.ActiveLayerOnly);
                currentSheet.CreateDifferentiationLayers();
                currentSheet.MoveNonAssociatedGraphics(true);                
                currentSheet.RestoreActiveLayer();
                (currentSheet as RadSheet).SetActiveLayerFlag(false);
            }
            ScreenUpdate_ON();
        }

        internal override void Differentiate_OFF()
        {
            // Reverses differentiation: graphics are moved back before the differentiation layers
            // are deleted, so they are not left on layers about to be removed. Each sheet's
            // ActiveLayerOnly flag is restored only if ON recorded it for that sheet name.
            ScreenUpdate_OFF();            
            foreach (GraphicSheet currentSheet in Sheets)
            {
                currentSheet.LoadLayers();                
                currentSheet.MoveNonAssociatedGraphics(false);                
                currentSheet.DeleteDifferentiationLayers();
                currentSheet.RestoreActiveLayer();
                // Sheets added after differentiation was switched on have no recorded flag and
                // keep whatever flag they have.
                if (activeLayersState.ContainsKey(currentSheet.Name))
                    (currentSheet as RadSheet).SetActiveLayerFlag(activeLayersState[currentSheet.Name]);                
            }
            ScreenUpdate_ON();
        }

        /// <summary>
        /// Turns engine screen updating back on and resumes recalculation; it pairs with
        /// ScreenUpdate_OFF and must be called after it, as ActivateSheet does in a finally block.
        /// </summary>
        private void ScreenUpdate_ON()
        {
            Valnovex.RAD2D.Document radDocument = VisualGraphic as Valnovex.RAD2D.Document;
            radApplication radApp = Application as radApplication;
            if (radApp != null)
                radApp.VisualGraphic.ScreenUpdating = true;
            radDocument.CalculateOn();
        }

        private void ScreenUpdate_OFF()
        {
            // Suspends screen updating on the engine application (when the application is the
            // engine-backed one) and suspends recalculation of the document.
            Valnovex.RAD2D.Document radDocument = VisualGraphic as Valnovex.RAD2D.Document;
            radApplication radApp = Application as radApplication;            
            if (radApp != null)
                radApp.VisualGraphic.ScreenUpdating = false;
            radDocument.CalculateOff();
        }

        #region Internal Methods
        /// <summary>
        /// Brings a graphic into view: zooms the active window to the graphic's range, then either
        /// zooms out by CalculateZoomOutToShowContext so surrounding content shows, or puts back
        /// the previous zoom factor, which leaves the view moved to the graphic at the old
        /// magnification. Non-Graphic inputs and a non-engine application return without doing
        /// anything.
        /// </summary>
        internal override void Focus(IGraphic2D graphic2D, bool isZoomRequired)
        {
            double startX, endX, startY, endY;
            Graphic graphic = graphic2D as Graphic;

            if (graphic == null)
                return;

            graphic.VisualGraphic.Range(out startX, out startY, out endX, out endY);
            // Zero-width or zero-height ranges, such as a straight horizontal or vertical line,
            // are widened slightly so ZoomArea2 receives a real area.
            AdjustRangeForZoomArea(ref startX, ref endX, ref startY, ref endY);

            SheetWindow sheetWindow = null;
            Valnovex.RAD2D.Application app = null;
            radApplication radApplication = Application as radApplication;
            if (radApplication == null)
                return;
            app = radApplication.VisualGraphic as Valnovex.RAD2D.Application;
            try
            {
                // Screen updating stays off across the two zoom steps so only the final view is
                // drawn; the finally block turns it back on even if a zoom call throws.
                app.ScreenUpdating = false;
                sheetWindow = app.ActiveWindow;
                double currentZoomValue = sheetWindow.Zoom;
                sheetWindow.ZoomArea2(startX, startY, endX, endY, 0);
                if (isZoomRequired)
                {
                    double zoomValue = CalculateZoomOutToShowContext(startX, endX, startY, endY);
                    sheetWindow.Zoom = sheetWindow.Zoom * zoomValue;
                }
                else
                {
                    sheetWindow.Zoom = currentZoomValue;
                }
            }
            finally
            {
                app.ScreenUpdating = true;
            }
        }

        /// <summary>
        /// Returns a factor between 0.1 and 1 used to multiply the window zoom after zooming to the
        /// graphic. When the scaled box is smaller than the sheet in both directions, the factor is
        /// the larger of box/sheet per axis: with a 0.42 by 0.297 sheet, scale 1 and a 0.1 by 0.05
        /// box, X = 0.238 and Y = 0.168, so 0.238 is returned. A zero-size box gives 0 in both
        /// axes, which the clamp raises to 0.1.
        /// </summary>
        private double CalculateZoomOutToShowContext(double startX, double endX, double startY, double endY)
        {
            Valnovex.RAD2D.Sheet activeSheet = (VisualGraphic as Valnovex.RAD2D.Document).ActiveSheet;
            Valnovex.RAD2D.SheetSetup sheetSetup = activeSheet.SheetSetup;
            double sheetWidth = sheetSetup.SheetWidth;
            double sheetHeight = sheetSetup.SheetHeight;
            double drawingScale = sheetSetup.GetScaleFactor;
            double bboxWidth = Math.Abs(startX - endX);
            double bboxHeight = Math.Abs(startY - endY);
            double zoomFactorRatioX = (bboxWidth * drawingScale) / sheetWidth;
            double zoomFactorRatioY = (bboxHeight * drawingScale) / sheetHeight;
            // When the box is at least as large as the sheet in one direction, the factor per axis
            // becomes one minus the fractional part of sheet/box. With a 0.5 wide box on a 0.42
            // wide sheet, 0.42 / 0.5 = 0.84, giving 1 - 0.84 = 0.16; a 0.1 high box on a 0.297
            // high sheet gives 2.97, fraction 0.97, so 0.03; the larger, 0.16, is used.
            if ((zoomFactorRatioX >= 1) || (zoomFactorRatioY >= 1))
            {
                zoomFactorRatioX = sheetWidth / bboxWidth;
                zoomFactorRatioY = sheetHeight / bboxHeight;
                zoomFactorRatioX = 1 - Math.Abs(zoomFactorRatioX - Math.Floor(zoomFactorRatioX));
                zoomFactorRatioY = 1 - Math.Abs(zoomFactorRatioY - Math.Floor(zoomFactorRatioY));
            }
            double zoomFactorRatio = (zoomFactorRatioX > zoomFactorRatioY) ? zoomFactorRatioX : zoomFactorRatioY;
            // Clamping keeps the zoom change between a tenfold zoom-out and no change.
            zoomFactorRatio = Math.Min(Math.Max(zoomFactorRatio, 0.1), 1);
            return zoomFactorRatio;
        }

        private static void AdjustRangeForZoomArea(ref double startX, ref double endX, ref double startY, ref double endY)
        {
            // Adds 0.000001 to the start coordinate when the extent along an axis is below that
            // size; for a line from (2, 5) to (8, 5) startY becomes 5.000001 while X is unchanged.
            if (Math.Abs(startX - endX) < 0.000001)
            {
                startX = startX + 0.000001;
            }
            if (Math.Abs(startY - endY) < 0.000001)
            {
                startY = startY + 0.000001;
            }
        }

        /// <summary>
        /// Opens the document's working file in the engine and returns the engine document,
        /// throwing InvalidOperationException when the application is not engine-backed and
        /// FileNotFoundException when the file is not in the working path.
        /// </summary>
        internal Valnovex.RAD2D.Document OpenWithRad(bool isVisible)
        {
            radApplication radApp = Application as radApplication;
            if (radApp == null)
            {
                throw new InvalidOperationException();
            }

            Valnovex.RAD2D.Application radApplication = radApp.VisualGraphic as Valnovex.RAD2D.Application;
            Documents raddocuments = radApplication.Documents;
            if (GraphicFileObj.FileExists())
            {
                // IsOpeningDocument is raised only for the duration of the engine open, so
                // application-level handlers can tell events raised by opening apart from user
                // actions; a failed open lowers it too.
                radApp.IsOpeningDocument = true;
                radApp.IsActiveDocumentComposite = true;
                Valnovex.RAD2D.Document radDoc;
                try
                {
                    radDoc = raddocuments.Open(GraphicFileObj.FullFileName, isVisible);
                }
                finally
                {
                    radApp.IsOpeningDocument = false;
                }
                // The engine is told never to save on close; writing the file back happens only
                // through Save and the save-as methods here.
                radDoc.SaveOnClose = false;

                return radDoc;
            }
            throw new FileNotFoundException("The file should be extracted from the DB");
        }
        #endregion Internal Methods
        #region Protected methods
        /// <summary>
        /// Internal apply template
        /// </summary>
        protected override void InternalApplyTemplate()
        {
            //rename document
            string timeStamp = DateTime.Now.ToFileTime().ToString();
            // Template application: the current file is renamed with a timestamp prefix, a new
            // document is created from the template under the usual file name, both are opened
            // invisibly, layers and sheets are matched, all content is copied and pasted into the
            // template document, and that document is saved. Both are then closed, this object
            // takes over the template document's ID, the clipboard is restored, the timestamped
            // file is deleted and GraphicFileObj is rebuilt from Name, so later opens use the
            // merged file.
            GraphicFileObj.Rename(timeStamp + Name);

            // A non-RadDocument child yields null, in which case only the base template step runs.
            RadDocument templateDoc = Application.NewChild(GraphicDocumentType.RAD2DDocument) as RadDocument;

            if (templateDoc != null)
            {
                // The template document receives this document's settings before its file is
                // created, since CreateTemplateFile builds the file from the template name and
                // document name it holds.
                CopyDocumentSettings(templateDoc);

                //Create template file, copy from template path
                templateDoc.CreateTemplateFile();
                GraphicTemplateLastModifiedTime = templateDoc.GraphicTemplateLastModifiedTime;
                // Records that the current template dirty count has been handled, so the next open
                // does not apply the template again.
                GraphicTemplateDirtyCountOnLastRefresh = GraphicTemplateDirtyCount;
                //Keep current clip in clipboard
                System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();

                // IsAlreadyOpen looks the ID up among the application's children, so a fresh ID
                // lets this document be opened again here; the template document's ID is adopted
                // afterwards.
                ID = Guid.NewGuid().ToString();

                //Open current document
                Open(false, false);

                //Open template document
                templateDoc.Open(false, false);

                //Create template layers into current document
                IList<GraphicSheet> graphicsheets = ApplyTemplateLayers(templateDoc);

                // Pairs each working sheet of this document with a sheet of the template document,
                // adding sheets to the template when it has fewer; the returned map is used both
                // by the copy step and by layer restoration.
                Dictionary<string, string> sheetsName = AdjustTemplateSheets(this, templateDoc);

                // copy data from current document to template document
                CopyDataToDocument(templateDoc, sheetsName);

                //Restore layer to template document
                RestoreTemplateLayer(graphicsheets, templateDoc, sheetsName);

                // The template document is saved before both are closed, because its engine
                // documents are set not to save on close.
                templateDoc.VisualGraphic.Save();
                Close();
                templateDoc.Close();

                // From here on this object stands for the merged document that was built under the
                // template's ID.
                ID = templateDoc.ID;

                //since open the document will caught clipboard, restore the data.
                try
                {
                    // Opening and copy-paste overwrite the clipboard, so the data captured before
                    // the merge is put back; a clipboard held by another process raises
                    // ExternalException, which is ignored so template application still completes.
                    if (data != null)
                        System.Windows.Forms.Clipboard.SetDataObject(data);
                }
                catch (ExternalException)
                {
                }

                //rename the file back
                GraphicFileObj.Delete();
                GraphicFileObj = new GraphicFile(Name, FileExtension, Application.ApplicationConfiguration.WorkingPath);
            }

            // The base class step runs whether or not a template document could be created.
            base.InternalApplyTemplate();
        }

        /// <summary>
        /// This method is used to save the graphic template layers which is locked,
        /// and enable all the layers.
        /// </summary>
        /// <param name="targetDocument"></param>
        /// <returns></returns>
        private IList<GraphicSheet> ApplyTemplateLayers(RadDocument targetDocument)
        {
            // Reads the layer states of the template document, then displays every layer of this
            // document and copies the IsLocked value of each template layer onto the layer of the
            // same name on the sheet of the same name. Layers and sheets without a same-named
            // counterpart keep their state. The returned sheets carry the saved layer states of
            // this document for RestoreTemplateLayer.
            IList<GraphicSheet> graphicLayerStatesOfTarget = targetDocument.GetLayersState();
            IList<GraphicSheet> graphicSheets = EnableAllLayers();
            if (graphicLayerStatesOfTarget != null)
            {
                foreach (RadSheet targetSheet in graphicLayerStatesOfTarget)
                {
                    foreach (GraphicLayer targetLayer in targetSheet)
                    {
                        if (targetLayer != null)
                        {
                            var currentSheet = graphicSheets.FirstOrDefault(sheet => sheet.Name == targetSheet.Name) as RadSheet;
                            if (currentSheet != null)
                            {
                                foreach (GraphicLayer layer in currentSheet)
                                {
                                    if (layer.Name == targetLayer.Name)
                                    {
                                        layer.IsLocked = targetLayer.IsLocked;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return graphicSheets;
        }

        /// <summary>
        /// This method is used to restore all the layers
        /// </summary>
        /// <param name="graphicsheets"></param>
        /// <param name="targetDocument"></param>
        private static void RestoreTemplateLayer(IList<GraphicSheet> graphicsheets, RadDocument targetDocument, Dictionary<string, string> sheetsName)
        {
            // Moves the saved layer states onto the template document under the template's sheet
            // names; see RestoreAllLayers.
            RestoreAllLayers(graphicsheets, targetDocument, sheetsName);
        }

        /// <summary>
        /// This method is used to restore the locked layer on document
        /// </summary>
        /// <param name="graphicsheets"></param>
        /// <param name="targetDocument"></param>
        private static void RestoreAllLayers(IList<GraphicSheet> graphicsheets, RadDocument targetDocument, Dictionary<string, string> sheetsName)
        {
            // Reassigns each saved sheet to the target document and renames it to its mapped
            // template sheet name, then lets the target restore layers on those sheets. Every
            // sheet in the list must have a key in sheetsName, otherwise First throws
            // InvalidOperationException.
            graphicsheets.ToList().ForEach(gs =>
            {
                gs.Document = targetDocument;
            });

            foreach (GraphicSheet graphicsheet in graphicsheets)
            {
                string name = sheetsName.First(sh => sh.Key == graphicsheet.Name).Value;
                graphicsheet.Name = name;
            }

            targetDocument.RestoreAllLayers(graphicsheets);
        }

        /// <summary>
        /// This method is used to copy all the sheets from the source document to template document and rename the sheets in template document
        /// </summary>
        /// <param name="targetDocument"></param>
        /// <param name="sheetsName"></param>
        private void CopyDataToDocument(RadDocument targetDocument, Dictionary<string, string> sheetsName)
        {
            // Copies every working sheet's content into its mapped template sheet: for each pair,
            // this document's sheet is activated and everything on it selected and copied, then
            // the template sheet is activated and the cached graphics that belonged to the source
            // sheet are pasted there. The background of the template's working sheet, and its
            // visibility, are applied to every mapped template sheet.
            Valnovex.RAD2D.Document currentDocument = VisualGraphic as Valnovex.RAD2D.Document;
            Valnovex.RAD2D.Document templateDocument = targetDocument.VisualGraphic as Valnovex.RAD2D.Document;
            bool visible = true;

            SelectSet copyPasteList = this.SelectSet as SelectSet;
            Valnovex.RAD2D.SelectSet ss = null;
            try
            {
                Sheets currentSheets = currentDocument.Sheets;
                Sheets templateSheets = templateDocument.Sheets;

                // The template's working sheet supplies the background and visibility shared by
                // all target sheets, and is reactivated at the end.
                int sheetIndex = GraphicServices.GetWorkingSheetIndex(targetDocument);
                Sheet currentfirstWorkingSheet = templateSheets[sheetIndex];

                Sheet currentfirstBackground = currentfirstWorkingSheet.Background;
                visible = currentfirstWorkingSheet.BackgroundVisible;

                // Update clone ids of current sheet since rad get clone id from caching.
                UpdateCloneId();

                //update the copy and paste list
                foreach (KeyValuePair<string, string> sheetname in sheetsName)
                {
                    Sheet currentSheet = currentSheets[sheetname.Key];                    
                    string sheetKey = currentSheet.Key;

                    Sheet templateSheet = templateSheets[sheetname.Value];

                    // Copy works on the active document and sheet, so both are activated before
                    // the selection is cleared and refilled with everything on the sheet.
                    currentDocument.Activate();
                    currentSheet.Activate();
                    ss = currentDocument.SelectSet;
                    ss.RemoveAll();
                    ss.AddAll();

                    if (currentfirstBackground != null)
                    {
                        //update current background
                        templateSheet.Background = currentfirstBackground;
                        templateSheet.BackgroundVisible = visible;
                    }

                    // Empty sheets still receive the background but skip copy and paste.
                    if (ss.Count != 0 && copyPasteList != null)
                    {
                        copyPasteList.CopySelectedEntities();
                        //update the list to the new sheet graphic id

                        templateDocument.Activate();
                        templateSheet.Activate();
                        // Selects cached graphics by the source sheet's key, captured before
                        // activation changes; these are the managed objects paste re-creates on
                        // the template sheet, and they are marked modified unless the template is
                        // read-only so they are written out again.
                        var gl = GraphicsCache.Cast<Graphic2D>().Where(graphic2D => graphic2D.SheetID == sheetKey);
                        foreach (IGraphic graphic in gl)
                        {
                            if (!targetDocument.IsReadOnly)
                            {
                                graphic.IsModified = true;
                            }
                        } 
                        targetDocument.Paste(gl.ToList<IGraphic>());
                    }
                }

                //since copy and paste affect the active sheet, we need to restore the active sheet
                Sheet activatedTargetSheet = templateSheets[sheetIndex];
                // Copy and paste change the active sheet, so the template's working sheet is
                // activated again.
                activatedTargetSheet.Activate();

                // Reset clone ids of current sheet.
                ResetCloneId();

                SetGraphicDocument();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Reset the clone ids for all graphics
        /// Needs to be done otherwise RAD restores the clone id associated with the graphic causing failure
        /// in the template processing.
        /// </summary>
        private void ResetCloneId()
        {
            // Clears CloneId on every cached graphic; per the summary, leaving it set makes the
            // engine restore the old id and template processing fails.
            GraphicsCache.Cast<Graphic2D>().ToList().ForEach(g => g.CloneId = null);
        }

        /// <summary>
        /// Set the parent document of the graphics to the current radDocument
        /// </summary>
        private void SetGraphicDocument()
        {
            // Reassigns every cached graphic's Document to this instance, whatever document it was
            // set to during copy-paste.
            GraphicsCache.Cast<Graphic2D>().ToList().ForEach(g => g.Document = this);
        }

        /// <summary>
        /// Update clone ids of all graphics
        /// </summary>
        private void UpdateCloneId()
        {
            // Reassigns each graphic's CloneId to itself so the value goes through the property
            // setter.
            GraphicsCache.Cast<Graphic2D>().ToList().ForEach(g => g.CloneId = g.CloneId);
        }

        /// <summary>
        /// This method is used to create sheets in template document if more sheets are there in current document
        /// This method also adjusts the sheet names  with new template document
        /// </summary>
        /// <param name="sourceDocument"></param>
        /// <param name="targetDocument"></param>
        private Dictionary<string, string> AdjustTemplateSheets(RadDocument sourceDocument, RadDocument targetDocument)
        {
            // In the following code can't use rad interface Sheets.Count as rad caching give us sheet count based on visible sheets.
            // we need to use doc.Sheets.Count to get all sheet count.
            Document sourceDoc = sourceDocument.VisualGraphic as Document;
            // Maps source sheet names to template sheet names by position among non-background
            // sheets. Source A, B, C against template T1, T2 gives A→T1 and B→T2; C has no
            // template sheet left, so a sheet named C is added to the template in the section of
            // the last matched sheet and C→C is recorded. A source sheet name that repeats makes
            // Dictionary.Add throw.
            Document targetDoc = targetDocument.VisualGraphic as Document;

            string sectionName = null;
            Sheets sourceSheets = sourceDoc.Sheets;
            Sheets targetSheets = targetDoc.Sheets;
            Dictionary<string, string> sheetsName = new Dictionary<string, string>();
            int targetIndex = 0;
            for (int sheetIndex = 0; sheetIndex < sourceSheets.Count; sheetIndex++)
            {
                Sheet sourceSheet = sourceSheets[sheetIndex];

                if (!IsBackgroundSheet(sourceSheet))
                {
                    bool matched = false;
                    // Advances through template sheets until a non-background one is found; the
                    // finally block moves targetIndex on whether or not the sheet matched, so the
                    // next source sheet starts after it.
                    while (targetIndex < targetSheets.Count)
                    {
                        Sheet targetSheet = null;
                        try
                        {
                            targetSheet = targetSheets[targetIndex];

                            if (!targetDocument.IsBackgroundSheet(targetSheet))
                            {
                                Section section = targetSheet.Section;
                                // Remembers the section of the last matched sheet so sheets added
                                // later go into the same section; if nothing has matched yet, null
                                // is passed as the section name.
                                sectionName = GraphicServices.GetName(section);
                                sheetsName.Add(GraphicServices.GetName(sourceSheet), GraphicServices.GetName(targetSheet));
                                matched = true;
                                break;
                            }
                        }
                        finally
                        {
                            targetIndex++;
                        }
                    }

                    if (matched)
                        continue;

                    // New template sheets take the source sheet's name, and the mapping records
                    // the name the engine actually gave the new sheet.
                    Valnovex.RAD2D.Sheet newTargetSheet = targetSheets.Add(sourceSheet.Name, sectionName, null, sourceSheet.Name);
                    sheetsName.Add(sourceSheet.Name, newTargetSheet.Name);

                    // Moves the target position past the end again so any further source sheets
                    // are also added rather than matched.
                    targetIndex++;
                }
            }
            return sheetsName;
        }
        #endregion Protected methods

        /// <summary>
        /// Get template document from database, construct document based on template document
        /// </summary>
        public override void Get()
        {
            try
            {
                // After the base class loads the document from storage, the template name is
                // stored as a persistent property, as Create does for new documents.
                base.Get();
                //keep tempalte name as document property since lots of operation are depending on template name
                PersistentTemplateName = TemplateName;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        #region Save Save As

        /// <summary>
        /// This method stands for save action of current graphic document.
        /// In the process of save action, it first checks if current document
        /// is a new document to avoid saving as default file name.
        /// </summary>
        public override void Save()
        {
            // Read-only documents throw DocumentReadOnlyException, which is rethrown without
            // logging. When DocumentSaved is not set and the document is open, the engine saves to
            // the document's file in the working path, rebuilt from Name first so a document not
            // yet saved is not written under a default name; in all other cases the base class
            // saves.
            try
            {
                if (IsReadOnly)
                {
                    var ex = new DocumentReadOnlyException(FullFileName);
                    throw ex;
                }

                if (!ApplicationEventsStatus.DocumentSaved)
                {
                    if (IsOpen)
                    {
                        GraphicFileObj = new GraphicFile(Name, FileExtension, Application.ApplicationConfiguration.WorkingPath);
                        (VisualGraphic as Valnovex.RAD2D.Document).SaveAs(GraphicFileObj.FullFileName);
                    }
                    else
                    {
                        base.Save();
                    }
                }
                else
                {
                    base.Save();
                }
            }
            catch (DocumentReadOnlyException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        #endregion Save Save As

        /// <summary>
        /// internal method implementation of FindGraphicOnDocument
        /// </summary>
        /// <param name="graphic2D"> The graphic2D to be searched for the document. </param>
        /// <returns> The Rad references graphics found.   </returns>
        internal override object FindGraphicOnDocument(Graphic2D graphic2D)
        {
            // Finds the engine drawing object for a graphic by looking up its sheet by SheetID and
            // then the object by GID on that sheet. A null graphic throws ArgumentNullException; a
            // null GID is logged at INFO and gives null.
            if (graphic2D == null)
            {
                var ex = new ArgumentNullException("graphic2D");
                throw ex;
            }
            string graphicID = graphic2D.GID;
            if (graphicID == null)
            {
                Logger.Log(MessageType.INFO, "GID is null for the graphic2D argument", 1);
                return null;
            }
            string graphicSheetID = graphic2D.SheetID;

            Sheets radSheets = null;
            Dictionary<string, Sheet> radSheetslists = new Dictionary<string, Sheet>();

            radSheets = (VisualGraphic as Document).Sheets;
            // All sheets, background ones included, are indexed by Key; two sheets with the same
            // key would make Add throw, and a SheetID matching no sheet makes the dictionary
            // lookup throw KeyNotFoundException.
            foreach (Sheet currSheet in radSheets)
            {
                radSheetslists.Add(currSheet.Key, currSheet);
            }

            DrawingObjects reqDrawingObjects = null;
            Sheet reqSheetObj = radSheetslists[graphicSheetID];

            //get required drawing objects
            reqDrawingObjects = reqSheetObj.DrawingObjects;

            if (reqDrawingObjects != null && reqDrawingObjects.Count > 0)
            {
                try
                {
                    // Any failure of the engine lookup by GID, such as an absent object, is
                    // treated as not found and gives null.
                    object reqDrawingObject = reqDrawingObjects[graphicID];
                    return reqDrawingObject;
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Method to get the corresponding rad reference object for the given visual graphic entity.
        /// This takes care of the Rad Entity returns a different object from different Owner.
        /// </summary>
        /// <param name="visualGraphic">The visualGraphic Rad Entity.</param>
        /// <returns></returns>
        internal override IGraphic NewChildByVisualGraphic(object visualGraphic)
        {
            // Decides which graphic stands for an engine entity: a plain drawing object maps to
            // this document only when its parent's name equals this document's GID and otherwise
            // to null, a label or a group gets a new child of its type, and every other type,
            // primitives included, gets a new generic child.
            if (visualGraphic == null)  // pnid symbol should not have graphic, null for none graphic
            {
                return null;
            }
            Graphic2DType graphic2DType = GraphicFactory.GetGraphic2DType(visualGraphic);
            switch (graphic2DType)
            {
                case Graphic2DType.RADGraphic2D:
                    RADObject parent = (visualGraphic as RADObject).Parent;
                    if (parent != null && GraphicServices.GetName(parent) == GID)
                        return this;
                    else
                        return null; //Should be null as rad is returning the parent when ever we deal with non drawing object.
                case Graphic2DType.Label:
                case Graphic2DType.Group:
                    return NewChild(graphic2DType);
                case Graphic2DType.Primitive: //No support.
                default:
                    return NewChild(Graphic2DType.RADGraphic2D);
            }
        }
        #region Children Methods
        /// <summary>
        /// Method to create new child with a specified Graphic2DType
        /// This method should now be invoked only from Document and Graphic Class.
        /// </summary>
        /// <param name="Graphic2DType"> Type of the Graphic to be created. </param>
        /// <returns> The IGraphic created. </returns>
        public override IGraphic NewChild(Graphic2DType Graphic2DType)
        {
            try
            {
                // New graphics are tied to this document and, when the document is open, placed on
                // the currently active sheet by taking its key as SheetID; graphics created while
                // closed have no sheet assigned here.
                IGraphic2D graphic2D = GraphicFactory.CreateGraphic(Graphic2DType);

                if (graphic2D != null)
                {
                    graphic2D.Document = this;
                    if (IsOpen)
                    {
                        var activeSheet = (VisualGraphic as Document).ActiveSheet;
                        graphic2D.SheetID = activeSheet.Key.ToString();
                    }
                }
                return graphic2D;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }
        #endregion
        #region Locate

        /// <summary>
        ///  method,which provides direct support to doc locate implementation.
        /// </summary>
        /// <param name="x">The x cordinate</param>
        /// <param name="y">The y cordinate</param>
        /// <returns> The locate object is return.  </returns>
        public override IGraphics LocateAt(double x, double y)
        {
            // Finds the managed graphics at a model point on the active sheet. The engine's locate
            // is run with a tolerance derived from the application's cursor tolerance zone, every
            // leaf hit is lifted to its top-level owner through GetTopOwner and mapped to a
            // graphic, and duplicates are dropped by ID. Returns null when the engine reports no
            // leaf nodes, and also when no hit maps to a graphic.
            IGraphics graphics = null;
            LocateFilter locateFilter = null;
            IApplication graphicsServerApp = GraphicsSingleton.GetInstance().Application;
            radApplication radApp = graphicsServerApp as radApplication;
            if (radApp == null)
                throw new InvalidCastException("Error casting rad application");
            Valnovex.RAD2D.Application radApplication = radApp.VisualGraphic as Valnovex.RAD2D.Application;

            LocateTree radLocateTree = null;
            LocateNodes radLocateNodes = null;
            try
            {
                locateFilter = radApplication.CreateLocateFilter();

                Document doc = VisualGraphic as Document;
                Sheet sheet = doc.ActiveSheet;

                SheetWindow sheetWindow = radApplication.ActiveWindow;

                double tolerance = 0.0;

                double x1 = 0;
                double y1 = 0;
                double x2 = 0;
                double y2 = 0;

                int z = 0;
                if (sheetWindow != null)
                {
                    // Converts the tolerance zone from device pixels to model units by mapping (0,
                    // 0) and (z, 0); if they map to x 0.100 and 0.1025, the tolerance is 0.0025.
                    // Without an active window the tolerance stays 0.
                    sheetWindow.DeviceToModel(0, 0, out x1, out y1);

                    z = radApplication.SmartSketchCursorToleranceZone;

                    sheetWindow.DeviceToModel(z, 0, out x2, out y2);

                    //RAD applies tolerance to the X cordinate of (x,y).  So we remove it.
                    tolerance = x2 - x1;
                }

                sheet.Locate(x, y, tolerance, locateFilter, out radLocateTree);

                radLocateNodes = radLocateTree.LeafNodes;

                if (radLocateNodes != null)
                {
                    foreach (DrawingObjectBase leafObject in radLocateNodes)
                    {
                        DrawingObjectBase dObject = GetTopOwner(leafObject, true) as DrawingObjectBase;
                        IGraphic graphic = GetChildOnDemand(dObject);

                        if (graphic != null)
                        {
                            if (graphics == null)
                                graphics = new Graphics();

                            // One graphic can be reached from several leaves, such as the segments
                            // of one symbol, so only the first is added.
                            if (!graphics.Exists(graphic.ID))
                                graphics.Add(graphic.ID, graphic);
                        }
                    }
                    return graphics;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
            finally
            {
                // the locate filter creates a new copy for each drawing object and has 
                // overhead, need to be released.
                RadServices.Dispose(locateFilter);
            }
            return null;
        }
        #endregion

        #region Overridden CRUD Methods
        protected override void InternalRefresh(bool fullRefresh, bool withEvents)
        {
            // A dirty document always gets a full refresh. The base refresh is also forced to full
            // when the template has changed since the last refresh, while the sheet label is
            // updated only when the document was dirty or a full refresh was asked for; the dirty
            // state is read before the base refresh runs.
            bool isDirty = IsDirty() ? true : fullRefresh; // If the doc is dirty, always do a full refresh.

            base.InternalRefresh((fullRefresh || GraphicTemplateDirtyCount > 0), withEvents);

            if (isDirty && IsOpen)
            {
                Valnovex.RAD2D.Document radDoc = VisualGraphic as Valnovex.RAD2D.Document;
                Valnovex.RAD2D.Sheet sheet = radDoc.ActiveSheet;
                string sheetName = sheet.Name;
                UpdateSheetInformation(sheetName);
            }
        }
        #endregion Overridden CRUD Methods
        #region Save As
        /// <summary>
        /// this method stands for save as action of current graphic document, just saves all the sheets in current document.
        /// </summary>
        /// <param name="Filename">The filename</param>
        public override void SaveAs(string Filename)
        {
            try
            {
                // Saves all working sheets with refresh; errors are logged and rethrown.
                SaveAs(Filename, true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// This method stands for save as action of current graphic document.
        /// In the process of save as action, it first checks if current document
        /// is exist and if specific sheets are all exist in current document.
        /// </summary>
        /// <param name="Filename">The filename</param>
        /// <param name="Sheets">The sheets to be taken.</param>
        public override void SaveAs(string Filename, string[] Sheets)
        {
            try
            {
                // Saves the listed sheets with refresh; the document must already be open.
                SaveAs(Filename, Sheets, true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Save the document as shows the dialog to ask for a file name.
        /// </summary>
        /// <param name="Filename">The file name</param>
        /// <param name="Refresh">True if refresh required.</param>

        internal override void SaveAs(string Filename, bool Refresh)
        {
            // Raises the before-save-as event first so listeners can cancel. If the document is
            // closed it is opened invisibly for the duration and closed and released afterwards;
            // an open document is only refreshed on request. All working sheets are exported, with
            // every layer shown when the save-as settings ask for it. DocumentSavingAs is set for
            // the whole operation and cleared in finally.
            bool cancel = false;

            BeforeDocumentSaveAs(out cancel);
            if (cancel)
            {
                return;
            }

            try
            {
                ApplicationEventsStatus.DocumentSavingAs = true;
                bool isOpen = IsOpen;

                // isOpen records whether this call did the opening, which decides the close and
                // release at the end.
                if (!IsOpen)
                {
                    isOpen = false;
                    //Open document
                    Open(false, Refresh);
                }
                else if (Refresh)
                    this.Refresh();

                if (IsOpen)
                {
                    if (Application.SaveAsParams.DisplayAllLayers)
                    {
                        SaveAsAllLayers(Filename, GetWorkingSheets());
                    }
                    else
                    {
                        SaveAsWithRad(Filename, GetWorkingSheets());
                    }
                    if (!isOpen)
                    {
                        //Close documents
                        Close();
                        //Release documents
                        Release();
                    }
                }
            }
            finally
            {
                ApplicationEventsStatus.DocumentSavingAs = false;
            }
        }

        /// <summary>
        /// this method gurantee that current document must be open, and sheets argument is not null and all the strings inside are not null
        /// </summary>
        /// <param name="Filename">The file name.</param>
        /// <param name="Sheets">The sheet names.</param>
        /// <param name="Refresh">True to refresh.</param>
        internal override void SaveAs(string Filename, string[] Sheets, bool Refresh)
        {
            // Requires an open document and a non-null list whose names are all working sheets;
            // each failure throws a different exception before any event is raised.
            if (!IsOpen)
            {
                FileCloseException ex = new FileCloseException(Filename);
                throw ex;
            }
            if (Sheets == null)
            {
                var ex = new ArgumentNullException("Sheets");
                throw ex;
            }
            if (!SheetsValidation(Sheets))
            {
                throw new InvalidOperationException("Invalid Sheets");
            }
            bool cancel = false;

            BeforeDocumentSaveAs(out cancel);
            if (cancel)
            {
                return;
            }

            if (Refresh)
                this.Refresh();

            if (Application.SaveAsParams.DisplayAllLayers)
            {
                SaveAsAllLayers(Filename, Sheets);
                return;
            }

            SaveAsWithRad(Filename, Sheets);
        }

        /// <summary>
        /// Displays every layer of every sheet, saves, then restores each sheet's layer states from
        /// the list EnableAllLayers returned.
        /// </summary>
        private void SaveAsAllLayers(string Filename, string[] Sheets)
        {
            // save the layer status
            IList<GraphicSheet> graphicSheets = EnableAllLayers();
            SaveAsWithRad(Filename, Sheets);
            // change the status back
            RestoreAllLayers(graphicSheets);
        }
        /// <summary>
        /// PDF counterpart of SaveAsAllLayers: every layer is shown during the export and layer
        /// states are restored afterwards.
        /// </summary>
        private void SaveAsPDFAllLayers(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode, PDFJpegCompressionConstants JpegCompression, string[] Sheets)
        {
            // save the layer status
            IList<GraphicSheet> graphicSheets = EnableAllLayers();
            SaveAsPdfWithRad(Filename, Bookmarks, Resolution, ColorMode, JpegCompression, Sheets);
            // change the status back
            RestoreAllLayers(graphicSheets);
        }


        /// <summary>
        /// Exports the given sheets to Filename. Formats for which
        /// SaveAsFileExtension.IsSheetNameRequired is true get one file per sheet named with "_"
        /// and the sheet name before the extension: "out\plan.xyz" with sheets Sheet1 and Sheet2
        /// gives "out\plan_Sheet1.xyz" and "out\plan_Sheet2.xyz". Other formats get one copy of the
        /// whole document at the full path. An empty file name or sheet list throws
        /// PropertyNotExistException.
        /// </summary>
        private void SaveAsWithRad(string Filename, string[] Sheets)
        {
            if (string.IsNullOrEmpty(Filename))
            {
                PropertyNotExistException ex = new PropertyNotExistException("Filename");
                throw ex;
            }

            if (Sheets == null || Sheets.Length < 1)
            {
                PropertyNotExistException ex = new PropertyNotExistException("Sheets");
                throw ex;
            }

            // EventsStatus.BeforeDocumentSaveAs stays set while the engine writes files and is
            // cleared at the end.
            EventsStatus.BeforeDocumentSaveAs = true;
            Document workingDoc = VisualGraphic as Document;
            Sheets workSheets = workingDoc.Sheets;

            if (workSheets == null)
                return;

            System.IO.FileInfo fileInfo = new System.IO.FileInfo(Filename);
            // path holds the full path with the extension text removed, so the sheet suffix can be
            // inserted before the extension.
            string path = fileInfo.FullName;
            string extension = fileInfo.Extension;
            string pathToSave = string.Empty;

            //Normally rad truncate the workingdoc.FullFileName to the extension provided.
            //one exception is here when we save as eg: doc to dwg(mfd) which does not extend the sheets
            //You will not be able to open in Auto cad as you cannot pick individual sheets.

            path = path.Replace(extension, string.Empty);

            if (string.IsNullOrEmpty(extension))
            {
                const string NO_VALID_EXTENSION_PROVIDED = "No valid Extension provided";
                InvalidOperationException ex = new InvalidOperationException(NO_VALID_EXTENSION_PROVIDED);
                throw ex;
            }

            //since each document may have custom sheet and we may have  filters that saveas can fiter that custom sheet in your document to some mfd
            //since savas is not able to preserve the originla sheet .. then activesheet set after saveas will be wrong
            //or morelikely going to give an execption

            //to remidify this we need to explicity set the activesheet to wht was in our original document.
            //Generically we need to first update the sheet information.
            UpdateSheetInformation(ActiveSheetName);
            string activeSheet = ActiveSheetName;
            bool fexists = SaveAsFileExtension.IsSheetNameRequired(extension);

            if (fexists)
            {
                foreach (string sheetName in Sheets)
                {
                    bool cancel = false;
                    //do a beforeSave as..for sheet event and for each sheetname we are only going to add '_worksheetname' to it
                    BeforeSheetSaveAs(sheetName, out cancel);

                    // A listener cancelling one sheet stops the remaining sheets as well; sheets
                    // already written stay written.
                    if (cancel)
                        break;

                    pathToSave = path + "_" + sheetName + extension;

                    //Process only required sheets
                    //sheets argument will never null when we come here.
                    Valnovex.RAD2D.Sheet currentSheet = workSheets[sheetName];
                    if (currentSheet != null)
                    {
                        // The engine saves the active sheet, so the document and then the sheet
                        // are activated before each SaveAs.
                        workingDoc.Activate();
                        ActivateSheet(sheetName);

                        workingDoc.SaveAs(pathToSave);

                        AfterSheetSaveAs(sheetName);
                    }
                }
            }
            else //Tif filter like extensions wont support sheetnames.
            {
                pathToSave = path + extension;
                String ExternalSoftware = string.Empty;
                bool IncludeText = false;
                // Formats without per-sheet output get a copy of the whole document, with no
                // external software name and without text.
                workingDoc.SaveCopyAs(pathToSave, ExternalSoftware, IncludeText);
            }
            //restore to active sheet based on custom doc type.
            ActivateSheet(activeSheet);

            //Since we are using saveutility for RAD.. file is saved to database.
            //It will update its ActiveFileWriteTime upon save utility service, An update is required here..

            radApplication radApp = Application as radApplication;
            // Marks the engine application's active document as composite again once saving is
            // done.
            if (radApp != null)
                radApp.IsActiveDocumentComposite = true;

            EventsStatus.BeforeDocumentSaveAs = false;
        }

        protected virtual void BeforeSheetSaveAs(string sheetName, out bool cancel)
        {
            // Asks every listener, even after one has cancelled, and reports cancel if any of them
            // did.
            cancel = false;
            foreach (IApplicationEvents appEvents in Application.ApplicationEventsListners)
            {
                bool canc;
                appEvents.BeforeSheetSaveAs(sheetName, out canc);
                if (canc)
                {
                    cancel = true;
                }
            }
        }

        protected virtual void AfterSheetSaveAs(string sheetName)
        {
            // Notifies every listener after a sheet has been exported.
            foreach (IApplicationEvents appEvents in Application.ApplicationEventsListners)
            {
                appEvents.AfterSheetSaveAs(sheetName);
            }

        }

        /// <summary>
        /// Saves the working sheets of the document as PDF.
        /// </summary>
        /// <param name="Filename">The file name to be save as</param>
        /// <param name="Bookmarks">True if bookmarks needed</param>
        /// <param name="Resolution">Resolution constants to be saved.</param>
        /// <param name="ColorMode">Pdf color mode</param>
        /// <param name="JpegCompression">Jpeg compression constants</param>
        public override void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode, PDFJpegCompressionConstants JpegCompression)
        {
            try
            {
                // Saves all working sheets as PDF with refresh; errors are logged and rethrown.
                SaveAsPDF(Filename, Bookmarks, Resolution, ColorMode, JpegCompression, true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Saves the given sheets of the document as PDF.
        /// </summary>
        /// <param name="Filename">The file name to be save as</param>
        /// <param name="Bookmarks">True if bookmarks needed</param>
        /// <param name="Resolution">Resolution constants to be saved.</param>
        /// <param name="ColorMode">Pdf color mode</param>
        /// <param name="JpegCompression">Jpeg compression constants</param>
        /// <param name="Sheets">The sheets to be taken for SaveAs PDF information.</param>
        public override void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode, PDFJpegCompressionConstants JpegCompression, string[] Sheets)
        {
            try
            {
                // Saves the listed sheets as PDF with refresh; the document must already be open.
                SaveAsPDF(Filename, Bookmarks, Resolution, ColorMode, JpegCompression, Sheets, true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Saves the working sheets as PDF, opening and closing the document if needed.
        /// </summary>
        /// <param name="Filename">The file name to be save as</param>
        /// <param name="Bookmarks">True if bookmarks needed</param>
        /// <param name="Resolution">Resolution constants to be saved.</param>
        /// <param name="ColorMode">Pdf color mode</param>
        /// <param name="JpegCompression">Jpeg compression constants</param>
        /// <param name="Refresh">True if refresh is required.</param>
        internal override void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode, PDFJpegCompressionConstants JpegCompression, bool Refresh)
        {
            // Same flow as the whole-document SaveAs: listeners may cancel, a closed document is
            // opened invisibly and closed and released afterwards, and an open one is refreshed on
            // request. DocumentSavingAs is set only around the Close call here.
            bool cancel = false;

            BeforeDocumentSaveAs(out cancel);
            if (cancel)
            {
                return;
            }

            string[] sheets = null;

            bool isOpen = true;
            if (!IsOpen)
            {
                isOpen = false;
                //Open document
                Open(false, Refresh);
            }
            else if (Refresh)
                this.Refresh();

            //Get sheets
            sheets = GetWorkingSheets();

            //Saving All layers to PDF
            if (IsOpen)
            {
                if (Application.SaveAsParams.DisplayAllLayers)
                {
                    SaveAsPDFAllLayers(Filename, Bookmarks, Resolution, ColorMode, JpegCompression, sheets);
                }
                else
                {
                    SaveAsPdfWithRad(Filename, Bookmarks, Resolution, ColorMode, JpegCompression, sheets);
                }

                if (!isOpen)
                {
                    //Close documents
                    ApplicationEventsStatus.DocumentSavingAs = true;
                    Close();
                    ApplicationEventsStatus.DocumentSavingAs = false;
                    //Release documents
                    Release();
                }
            }
        }

        /// <summary>
        /// This method stands for save as PDF action of current graphic document.
        /// In the process of save as PDF action, it first checks if current document is open
        /// and if the specific sheets are all exist in current document.
        /// This method guarantees that current document is open, and sheets argument is not null and all the strings inside are not null
        /// </summary>
        /// <param name="Filename">The file name to be save as</param>
        /// <param name="Bookmarks">True if bookmarks needed</param>
        /// <param name="Resolution">Resolution constants to be saved.</param>
        /// <param name="ColorMode">Pdf color mode</param>
        /// <param name="JpegCompression">Jpeg compression constants</param>
        /// <param name="Sheets">The sheets to be taken for SaveAs PDF information.</param>
        /// <param name="Refresh">True if refresh is required.</param>
        internal override void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode, PDFJpegCompressionConstants JpegCompression, string[] Sheets, bool Refresh)
        {

            // Same preconditions as the sheet-list SaveAs: open document, non-null list, and every
            // name a working sheet.
            if (!IsOpen)
            {
                FileCloseException ex = new FileCloseException(Filename);
                throw ex;
            }

            if (Sheets == null)
            {
                var ex = new ArgumentNullException("Sheets");
                throw ex;
            }

            if (!SheetsValidation(Sheets))
            {
                throw new InvalidOperationException("Invalid Sheets");
            }
            bool cancel = false;

            BeforeDocumentSaveAs(out cancel);
            if (cancel)
            {
                return;
            }

            if (Refresh)
                this.Refresh();

            if (Application.SaveAsParams.DisplayAllLayers)
            {
                SaveAsPDFAllLayers(Filename, Bookmarks, Resolution, ColorMode, JpegCompression, Sheets);
                return;
            }
            SaveAsPdfWithRad(Filename, Bookmarks, Resolution, ColorMode, JpegCompression, Sheets);
        }

        /// <summary>
        /// Writes each listed sheet to the PDF file after activating it, with before/after sheet
        /// events per sheet, and activates the previously active sheet at the end. Any existing
        /// file at the target path is deleted before the first sheet is written.
        /// </summary>
        private void SaveAsPdfWithRad(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode, PDFJpegCompressionConstants JpegCompression, string[] sheets)
        {
            if (string.IsNullOrEmpty(Filename))
            {
                var ex = new PropertyNotExistException("Filename");
                throw ex;
            }

            if (sheets == null || sheets.Length < 1)
            {
                var ex = new PropertyNotExistException("Sheets");
                throw ex;
            }

            try
            {
                Valnovex.RAD2D.Sheets workSheets = (this.VisualGraphic as Valnovex.RAD2D.Document).Sheets;
                if (workSheets == null)
                    return;

                //init things
                Valnovex.RAD2D.PDFResolutionConstants resultRes = (Valnovex.RAD2D.PDFResolutionConstants)(int)Resolution;
                Valnovex.RAD2D.PDFColorModeConstants resultCM = (Valnovex.RAD2D.PDFColorModeConstants)(int)ColorMode;
                Valnovex.RAD2D.PDFJpegCompressionConstants resultJC = (Valnovex.RAD2D.PDFJpegCompressionConstants)(int)JpegCompression;

                System.IO.FileInfo fileinfo = new System.IO.FileInfo(Filename);
                string path = fileinfo.FullName;
                string reqFileExt = fileinfo.Extension;
                path = path.Replace(reqFileExt, "");

                #region Delete the existing file if any
                if (System.IO.File.Exists(path + reqFileExt))
                    System.IO.File.Delete(path + reqFileExt);
                #endregion

                string activeSheet = ActiveSheetName;

                Valnovex.RAD2D.Sheet currentSheet = null;
                foreach (string sheetName in sheets)
                {
                    // Names that resolve to no engine sheet are skipped without raising events.
                    currentSheet = workSheets[sheetName];
                    if (currentSheet != null)
                    {
                        bool cancel = false;
                        BeforeSheetSaveAs(sheetName, out cancel);
                        // Cancelling one sheet stops the rest; earlier sheets have already been
                        // written.
                        if (cancel)
                            break;

                        ActivateSheet(sheetName);
                        currentSheet.SaveToPDF(Filename, Bookmarks, resultRes, resultCM, resultJC, true);
                        AfterSheetSaveAs(sheetName);
                    }
                }

                ActivateSheet(activeSheet);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }


        #endregion Save As
        #region Print
        /// <summary>
        /// Method to print the Document.
        /// </summary>
        public override void Print()
        {
            try
            {
                // Prints with refresh; errors are logged and rethrown.
                Print(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Method to print the Document.
        /// </summary>
        /// <param name="Refresh">True if refresh needed.</param>
        public override void Print(bool Refresh)
        {
            // Raises the before-print event so listeners can cancel, opens a closed document
            // invisibly (or refreshes an open one on request), prints and raises the printed
            // event. The document is then closed and released when this call opened it or when it
            // is not visible; DocumentPrinting is set only around that Close.
            try
            {
                bool cancel = false;

                BeforeDocumentPrint(out cancel);

                if (cancel)
                {
                    return;
                }

                bool isOpen = true;

                if (!IsOpen)
                {
                    isOpen = false;
                    //Open document
                    Open(false, Refresh);
                }
                else if (Refresh)
                    this.Refresh();
                //Printing
                if (IsOpen)
                {
                    PrintWithRad();

                    DocumentPrinted();
                    if (!isOpen || !IsVisible)
                    {
                        //Close documents
                        ApplicationEventsStatus.DocumentPrinting = true;
                        Close();
                        ApplicationEventsStatus.DocumentPrinting = false;
                        // released document
                        Release();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }

        }

        /// <summary>
        /// This method stands for print action of current graphic document.
        /// In the process of print action, it checks if printer provided is available
        /// to print the document.
        /// </summary>
        private void PrintWithRad()
        {
            // Configures the engine printer from the application's print parameters, prints with
            // or without forcing all layers visible, and saves the printer settings. Failures are
            // logged; DocumentPrintException is thrown only when print parameters were obtained,
            // so a failure while reading them is logged but not thrown.
            Valnovex.RAD2D.Printer docPrinter = null;
            IPrintParams printParams = null;

            try
            {
                printParams = Application.PrintParams;
                docPrinter = SetPrinterProperties(printParams);

                if (printParams.DisplayAllLayers)
                {
                    //Saving All layers and Print
                    PrintAllLayers(docPrinter, printParams);
                }
                else
                {
                    PrintSelectedWithRad(docPrinter, printParams);
                }
                docPrinter.SaveSettings();
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                if (printParams != null)
                {
                    // throw only if uset given print params. 
                    // otherwise used default (SPRAD call the printer with default without any params provided)
                    throw new DocumentPrintException(Name);
                }
            }
        }

        /// <summary>
        /// Shows every layer while printing and restores each sheet's layer states afterwards.
        /// </summary>
        private void PrintAllLayers(Valnovex.RAD2D.Printer docPrinter, IPrintParams printParams)
        {
            IList<GraphicSheet> graphicSheets = EnableAllLayers();
            PrintSelectedWithRad(docPrinter, printParams);
            RestoreAllLayers(graphicSheets);
        }

        private void PrintSelectedWithRad(Valnovex.RAD2D.Printer docPrinter, IPrintParams printParams)
        {
            // Selected-sheets printing is left entirely to the engine printer, with no per-sheet
            // events.
            if (printParams.PrintSelection == PrintSelection.SelectedSheets)
            {
                docPrinter.PrintSelectedSheets();
                return;
            }

            if (printParams.PrintSelection == PrintSelection.ActiveSheet)
            {
                // For the active-sheet choice the sheet list is replaced with the active sheet,
                // and the replacement is written into the shared print parameters.
                printParams.Sheets = new string[] { ActiveSheetName };
            }

            // Collated printing sends the whole sheet list once per copy with the printer's copy
            // count set to 1, then sets the count back; for 3 copies of sheets 1 and 2 the order
            // is 1, 2, 1, 2, 1, 2. Uncollated printing makes one pass and the printer's own Copies
            // setting from SetPrinterProperties applies.
            if (printParams.Collate)
            {
                docPrinter.Copies = 1;
                for (int i = 0; i < printParams.Copies; i++)
                {
                    PrintSheets(docPrinter, printParams.Sheets);
                }
                docPrinter.Copies = printParams.Copies;
            }
            else
            {
                PrintSheets(docPrinter, printParams.Sheets);
            }

        }

        /// <summary>
        /// Execute printer interface to print sheets
        /// </summary>
        /// <param name="docPrinter">Printer printer object to print active sheets</param>
        /// <param name="sheets">Collection of the sheets to print</param>
        private void PrintSheets(Valnovex.RAD2D.Printer docPrinter, IEnumerable<string> sheets)
        {
            // The sheet label is updated for the active sheet before printing, and that sheet is
            // activated again at the end.
            string activeSheet = ActiveSheetName;
            //Remember the activated sheet name as esm label information needs to be updated as well upon printing.
            UpdateSheetInformation(activeSheet);

            foreach (string sheetName in sheets)
            {
                bool cancel = false;
                BeforeSheetPrint(sheetName, out cancel);
                // Cancelling a sheet stops printing of all later sheets.
                if (cancel)
                    break;
                // The sheet is activated before it is printed.
                ActivateSheet(sheetName);
                docPrinter.PrintSheet(sheetName);
                AfterSheetPrint(sheetName);
            }

            ActivateSheet(activeSheet);
        }

        protected virtual void BeforeSheetPrint(string sheetName, out bool cancel)
        {
            // Asks every listener, even after one has cancelled, and reports cancel if any of them
            // did.
            cancel = false;
            foreach (IApplicationEvents appEvents in Application.ApplicationEventsListners)
            {
                bool canc;
                appEvents.BeforeSheetPrint(sheetName, out canc);
                if (canc)
                {
                    cancel = true;
                }
            }
        }

        protected virtual void AfterSheetPrint(string sheetName)
        {
            // Notifies every listener after each printed sheet.
            foreach (IApplicationEvents appEvents in Application.ApplicationEventsListners)
            {
                appEvents.AfterSheetPrint(sheetName);
            }

        }

        /// <summary>
        /// Activates a sheet by name with screen updating and recalculation suspended, and turns
        /// them back on in finally even when the name is not found and the lookup throws.
        /// </summary>
        internal override void ActivateSheet(string sheetName)
        {
            Valnovex.RAD2D.Sheets sheets = null;
            Valnovex.RAD2D.Sheet req_sheet = null;
            try
            {
                ScreenUpdate_OFF();
                Valnovex.RAD2D.Document radDoc = VisualGraphic as Valnovex.RAD2D.Document;
                sheets = radDoc.Sheets;
                req_sheet = sheets[sheetName];
                req_sheet.Activate();
            }
            finally
            {
                ScreenUpdate_ON();
            }
        }

        /// <summary>
        /// This method is used to enable all the layers
        /// </summary>
        /// <returns></returns>
        internal override IList<GraphicSheet> EnableAllLayers()
        {
            // Loads each sheet's layers, which keeps their current states for RestoreAllLayers,
            // then displays all of them; callers must pass the returned list back to
            // RestoreAllLayers to undo this.
            IList<GraphicSheet> graphicSheets = PopulateGraphicSheets();

            foreach (GraphicSheet graphicsheet in graphicSheets)
            {
                graphicsheet.LoadLayers();
                // display all the layers
                graphicsheet.DisplayAllLayers();
            }

            return graphicSheets;
        }

        /// <summary>
        /// This method is used to get the layer saved information.
        /// </summary>
        /// <returns></returns>
        internal override IList<GraphicSheet> GetLayersState()
        {
            // Loads layer states for every non-background sheet without changing what is
            // displayed.
            IList<GraphicSheet> graphicSheets = PopulateGraphicSheets();

            foreach (GraphicSheet graphicsheet in graphicSheets)
            {
                graphicsheet.LoadLayers();
            }
            return graphicSheets;
        }

        /// <summary>
        /// This method is used to restore all the layers
        /// </summary>
        /// <param name="graphicSheets"></param>
        internal override void RestoreAllLayers(IList<GraphicSheet> graphicSheets)
        {
            // Puts each sheet's layers back to the states loaded when the list was built.
            foreach (GraphicSheet graphicsheet in graphicSheets)
            {
                graphicsheet.RestoreLayers();
            }
        }

        /// <summary>
        ///  This method creates graphicSheets with all the sheet names
        /// </summary>
        /// <returns></returns>
        private IList<GraphicSheet> PopulateGraphicSheets()
        {
            // Wraps every non-background sheet name in a RadSheet; like Sheets, this throws when
            // the document is not bound.
            List<GraphicSheet> graphicSheets = new List<GraphicSheet>();

            string[] sheets = GetSheets();

            List<string> sheetNames = sheets.ToList();

            foreach (string name in sheetNames)
            {
                graphicSheets.Add(new RadSheet(name, this));
            }

            return graphicSheets;
        }

        /// <summary>
        /// This step gurantees that printer is available.
        /// </summary>
        private Valnovex.RAD2D.Printer SetPrinterProperties(IPrintParams printParams)
        {
            // Copies every setting from the print parameters onto the engine document's printer
            // and names the print job after the document without the configured file extension:
            // with extension "abc", "P101.abc" becomes "P101".
            Valnovex.RAD2D.Document doc = VisualGraphic as Valnovex.RAD2D.Document;
            Valnovex.RAD2D.Printer printer = doc.Printer;
            string DOT = "." + Application.ApplicationConfiguration.FileExtension;
            printer.DocumentName = GraphicServices.GetName(doc).Replace(DOT, "");

            printer.BestFit = printParams.BestFit;
            printer.Centered = printParams.Centered;
            printer.Collate = printParams.Collate;
            printer.Copies = printParams.Copies;
            printer.DeviceName = printParams.DeviceName;
            printer.PrintToFile = printParams.PrintToFile;
            printer.PrintToFileName = printParams.PrintToFileName;
            printer.PureBlackAndWhite = printParams.PureBlackAndWhite;

            printer.XOffset = printParams.XOffset;
            printer.YOffset = printParams.YOffset;
            printer.Zoom = printParams.Zoom;
            return printer;
        }
        #endregion Print

        #region Print Dailogs
        public override Boolean DisplayPrintPropertiesDialog()
        {
            // Shows the engine's printer properties dialog with the saved printer settings loaded,
            // opening the document invisibly if it is closed. A DlgOptions result of 2 returns
            // false and nothing is saved; any other result saves the printer settings and copies
            // the printer properties into the application's print parameters when they are the
            // engine-backed kind.
            try
            {
                Valnovex.RAD2D.Printer docPrinter = null;
                bool retVal = true;
                int DlgOptions = 0;

                if (!IsOpen)
                    Open(false);

                Valnovex.RAD2D.Document doc = VisualGraphic as Valnovex.RAD2D.Document;

                docPrinter = doc.Printer;
                docPrinter.LoadSettings();
                docPrinter.DisplayPropertiesDialog(0, ref DlgOptions);


                if (DlgOptions == 2)
                    retVal = false;
                else
                {
                    docPrinter.SaveSettings();
                    //Populate
                    RadPrintParams radPrintParams = Application.PrintParams as RadPrintParams;
                    if (radPrintParams != null)
                        radPrintParams.PopulatePrintProperties(doc);
                }

                return retVal;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        public override Boolean DisplayPrintSettingsDialog()
        {
            // Same pattern as DisplayPrintPropertiesDialog for the printer settings dialog: a
            // result of 2 returns false without saving, otherwise settings are saved and copied
            // into the print parameters.
            try
            {
                int DlgOptions = 0;

                bool retVal = true;
                Valnovex.RAD2D.Printer docPrinter = null;

                if (!IsOpen)
                    Open(false);

                Valnovex.RAD2D.Document doc = VisualGraphic as Valnovex.RAD2D.Document;

                docPrinter = doc.Printer;
                docPrinter.LoadSettings();
                docPrinter.DisplaySettingsDialog(0, ref DlgOptions);

                if (DlgOptions == 2)
                    retVal = false;
                else
                {
                    docPrinter.SaveSettings();

                    //Populate
                    RadPrintParams radPrintParams = Application.PrintParams as RadPrintParams;
                    if (radPrintParams != null)
                        radPrintParams.PopulatePrintSettings(doc);
                }

                return retVal;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }

        }

        /// <summary>
        /// Init pint param using the printer. 
        /// </summary>
        public override void LoadPrintParams()
        {
            try
            {
                // Opens the document invisibly without refresh if needed, then fills the
                // engine-backed print parameters from the document's printer.
                if (!IsOpen)
                    Open(false, false);

                Valnovex.RAD2D.Document doc = VisualGraphic as Valnovex.RAD2D.Document;
                RadPrintParams radPrintParams = Application.PrintParams as RadPrintParams;
                if (radPrintParams != null)
                    radPrintParams.LoadPrintParams(doc);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Private method to check whether provided sheets commander exist in current document
        /// </summary>
        /// <param name="Sheets">string[] of sheets</param>
        /// <returns>true if all sheets provided exist in curent document</returns>
        private bool SheetsValidation(string[] Sheets)
        {
            // Returns false for a closed document. For an open one, every requested name must
            // appear among the working sheets; an empty request passes, and so does any request
            // when the working sheets come back null.
            if (IsOpen)
            {
                string[] avaliableSheets = GetWorkingSheets();
                if (avaliableSheets != null)
                {
                    foreach (string sheet in Sheets)
                    {
                        if (!avaliableSheets.Contains(sheet))
                            return false;
                    }
                }
                return true;
            }
            else
                return false;
        }
        #endregion

        #region Get sheets
        /// <summary>
        /// Get all sheets in current document
        /// </summary>
        /// <returns>string list of all sheets in current document</returns>
        public override string[] GetSheets()
        {
            try
            {
                // Public form returns only non-background sheet names.
                return GetSheets(true);
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// Lists sheet names as resolved by GraphicServices, optionally skipping background sheets.
        /// Throws FileCloseException when nothing is bound and returns null when the engine has no
        /// sheets collection.
        /// </summary>
        private string[] GetSheets(bool excludeBackground)
        {
            if (!IsBind)
                throw new FileCloseException();

            Valnovex.RAD2D.Sheets sheets = null;
            Valnovex.RAD2D.Document document = VisualGraphic as Valnovex.RAD2D.Document;
            sheets = document.Sheets;

            if (sheets == null)
                return null;

            List<string> returnsheets = new List<string>();

            foreach (Valnovex.RAD2D.Sheet s in sheets)
            {
                if (!excludeBackground || !IsBackgroundSheet(s))
                {
                    returnsheets.Add(GraphicServices.GetName(s));
                }
            }

            return returnsheets.ToArray();
        }

        /// <summary>
        /// Get all sheets shows in current document
        /// </summary>
        /// <returns>string list of all sheets in current document</returns>
        public override string[] GetWorkingSheets()
        {
            // Lists the sheets of the working section chosen by
            // GraphicServices.GetWorkingSheetIndex in section order; returns an empty array when
            // there is no working section, and throws FileCloseException when nothing is bound.
            if (!IsBind)
                throw new FileCloseException();

            List<string> sheets = new List<string>();

            try
            {
                Valnovex.RAD2D.Document document = VisualGraphic as Valnovex.RAD2D.Document;

                Sections sections = document.Sections;
                int active = GraphicServices.GetWorkingSheetIndex(this);
                if (active != -1)
                {
                    Section section = sections[active];

                    for (int i = 0; i < section.Count; i++)
                    {
                        Sheet visibleSheet = section[i];
                        sheets.Add(GraphicServices.GetName(visibleSheet));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }

            return sheets.ToArray();
        }

        public override string[] GetSelectedSheets()
        {
            try
            {
                // Asks the active engine window for its selected sheets and returns their names in
                // the order the engine reports them.
                Valnovex.RAD2D.Application radApplication = RadServices.GetRadApplication().VisualGraphic as Valnovex.RAD2D.Application;
                SheetWindow sheetWindow = null;
                sheetWindow = radApplication.ActiveWindow;

                Collection<Sheet> xtraSel = null;
                sheetWindow.SelectedSheets(out xtraSel);

                string[] sheetsSelected = new string[xtraSel.Count];
                int count = 0;
                foreach (Sheet kv in xtraSel)
                {
                    sheetsSelected[count++] = GraphicServices.GetName(kv);
                }
                return sheetsSelected;
            }

            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
        }

        /// <summary>
        /// True when the graphics server's application already holds a child with this document's
        /// ID; every Open overload checks this first.
        /// </summary>
        public bool IsAlreadyOpen()
        {
            IGraphicsServer graphicsServer = new GraphicsServer();
            IApplication application = graphicsServer.Application;
            return application.Childs.Exists(ID);
        }

        #endregion Get sheets

        /// <summary>
        /// Deletes each sheet selected in the active window, unless a listener cancels that sheet:
        /// the managed graphics on it are deleted first, then the engine sheet, then the
        /// after-delete event is raised. Display updates stay off for the whole loop and are turned
        /// back on in finally, and the sheet label is rewritten for whichever sheet is active
        /// afterwards. Read-only documents throw DocumentReadOnlyException, rethrown without
        /// logging.
        /// </summary>
        public override void DeleteSelectedSheets()
        {
            try
            {
                if (IsReadOnly)
                {
                    var ex = new DocumentReadOnlyException(FullFileName);
                    throw ex;
                }

                Valnovex.RAD2D.Application radApp = RadServices.GetRadApplication().VisualGraphic as Valnovex.RAD2D.Application;
                Collection<Sheet> selectedSheets = null;
                SheetWindow activeWindow = radApp.ActiveWindow;
                activeWindow.SelectedSheets(out selectedSheets);

                GraphicServices.UpdateDisplayBehavior(false);
                foreach (Valnovex.RAD2D.Sheet sheet in selectedSheets)
                {
                    string name = sheet.Name;

                    bool cancel = false;
                    BeforeSheetDelete(name, out cancel);

                    if (!cancel)
                    {
                        IGraphics graphics = new Graphics();
                        var graphicList = Childs.Cast<Graphic2D>();
                        foreach (Graphic2D g in graphicList)
                        {
                            // Collects the document's graphics whose SheetID is the sheet's key,
                            // skipping those already marked for deletion.
                            if (g.SheetID == sheet.Key && !g.MarkToDelete)
                            {
                                graphics.Add(g.ID, g);
                            }
                        }
                        if (graphics != null)
                        {
                            DeleteGraphics(graphics);
                        }
                        sheet.Delete();
                        AfterSheetDeleted(name);
                    }
                }

                UpdateSheetInformation(ActiveSheetName);
            }
            catch (DocumentReadOnlyException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
                throw;
            }
            finally
            {
                GraphicServices.UpdateDisplayBehavior(true);
            }
        }

        private void DeleteGraphics(IGraphics graphics)
        {
            // Dissociates the graphics, deselects them and removes their GIDs from the selection
            // set list before deleting each one not already marked for deletion, so no selection
            // entry refers to a deleted graphic.
            IGraphics graphicsToDelete = graphics;
            graphicsToDelete.DissociateAll();

            var gl = graphicsToDelete.Cast<Graphic2D>();
            gl.ToList().ForEach(g => g.IsSelected = false);

            var radSelectSet = this.SelectSet as SelectSet;
            if (radSelectSet != null)
            {
                gl.ToList().ForEach(g => radSelectSet.SelectSetList.Remove(g.GID));
            }

            foreach (Graphic graphic in graphicsToDelete)
            {
                if (!graphic.MarkToDelete)
                {
                    // Delete is called with false.
                    graphic.Delete(false);
                }
            }
        }

        /// <summary>
        /// This method is used to make the layer on Active sheet locatable
        /// </summary>
        /// <param name="layerName">layername to be unlocked</param>
        internal override void UnLockLayerOnActiveSheet(string layerName)
        {
            // Makes the named layer on the active sheet locatable again; a failure, for example an
            // unknown layer name, is logged and not passed to the caller.
            var doc = VisualGraphic as Valnovex.RAD2D.Document;
            Valnovex.RAD2D.Sheet activeSheet = doc.ActiveSheet;
            Valnovex.RAD2D.Layers layers = activeSheet.Layers as Valnovex.RAD2D.Layers;


            try
            {

                Valnovex.RAD2D.Layer layer = layers[layerName];
                layer.Locate = true;
            }
            catch (Exception ex)
            {
                Logger.Log(ex, 1);
            }
        }

        internal override GraphicSheet NewSheet(string sheetName)
        {
            // Creates the engine-backed sheet wrapper for a sheet name without touching the engine
            // document.
            return new RadSheet(sheetName, this);
        }

        private void BeforeSheetDelete(string sheetName, out bool cancel)
        {
            // Asks every listener before a sheet is deleted, even after one has cancelled, and
            // reports cancel if any of them did.
            cancel = false;
            foreach (IApplicationEvents appEvents in Application.ApplicationEventsListners)
            {
                bool canc;
                appEvents.BeforeSheetDelete(sheetName, out canc);
                if (canc)
                {
                    cancel = true;
                }
            }
        }

        private void AfterSheetDeleted(string sheetName)
        {
            // Notifies every listener after a sheet has been deleted.
            foreach (IApplicationEvents appEvents in Application.ApplicationEventsListners)
            {
                appEvents.AfterSheetDeleted(sheetName);
            }
        }
    }
}
