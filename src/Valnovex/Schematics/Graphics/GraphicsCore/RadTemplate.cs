/*
 * Wraps a drawing template around a RAD2D document and keeps it in step with a file on disk. Open
 * either creates an empty document saved into the working path or opens the existing file, then
 * binds it and registers the template with the application. Save writes the open document over its
 * file, or, once the document has been saved or is gone, renames and copies the file into the
 * template folder before the base save. Get decides whether loading goes through the base class or
 * a template-folder file, and LocateAt turns a model point into distinct top-level graphics.
 * GraphicFileObj and VisualGraphic are the state shared by these steps.
 */
using Valnovex.RAD2D;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using PDFResolutionConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFResolutionConstants;
using PDFColorModeConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFColorModeConstants;
using PDFJpegCompressionConstants = Valnovex.Schematics.Graphics.IGraphicsCore.PDFJpegCompressionConstants;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    /// <summary>
    /// All of the RAD implementation are made on this class
    /// </summary>
    public class RadTemplate : AbsTemplate
    {
        #region Fields

        /// <summary>
        /// Null until DocumentStorage is first read; after that the same RadDocumentStorage is
        /// returned for the life of the template.
        /// </summary>
        private IDocumentStorage _documentStorage;

        #endregion

        #region Properties

        /// <summary>
        /// Get the application type
        /// </summary>
        public override IApplicationTypes ApplicationType
        {
            get { return IApplicationTypes.Desktop; }
        }

        /// <summary>
        /// Get if the template is modified
        /// </summary>
        public override bool IsModified
        {
            // Either source alone is enough to report a change. VisualGraphic is dereferenced
            // without a check, so reading this before a document is bound throws.
            get { return VisualGraphic.IsDocumentDirty || base.IsModified; }
        }

        /// <summary>
        /// Get the element's select set
        /// </summary>
        public override ISelectSet SelectSet
        {
            get
            {
                try
                {
                    // The first read builds a RadSelectSet bound to this template, and later reads
                    // return that same instance.
                    if (selectSet == null)
                        selectSet = new RadSelectSet(this);
                    
                    return selectSet;
                }
                catch (Exception ex) { Logger.Log(ex); throw; }
            }
        }

        /// <summary>
        /// Get the template's document storage
        /// </summary>
        public override IDocumentStorage DocumentStorage
        {
            get
            {
                try
                {
                    if (_documentStorage == null)
                        _documentStorage = new RadDocumentStorage(this);
                    
                    return _documentStorage;
                }
                catch (Exception ex) { Logger.Log(ex); throw; }
            }
        }

        #endregion


        #region Constructor

        public RadTemplate()
            :base()
        {
            // The persistence handler is chosen from the application's factory by
            // GraphicTypes.RadTemplate, so Application must already be usable once the base
            // constructor has run.
            this.GraphicPersistent = this.Application.PersistentFactory.GetPersistent(GraphicTypes.RadTemplate);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Open the template
        /// </summary>
        public override void Open()
        {
            try
            {
                radApplication rad = Application as radApplication;

                // The checks run in this order: the application must be the RAD one, the ID must
                // be non-empty, and no child with that ID may already be registered, otherwise a
                // FileLockedException carrying the full file name is raised.
                if (rad == null)
                    throw new InvalidCastException("Error casting application as rad application");

                if (string.IsNullOrEmpty(ID))
                    throw new PropertyNotExistException("ID");

                if (Application.Childs.Exists(ID))
                    throw new FileLockedException(this.FullFileName);

                // Both flags are set before the engine is touched, and IsOpeningDocument is
                // cleared again once the document has been created or opened, or that has failed.
                rad.IsOpeningDocument = true;
                rad.IsActiveDocumentComposite = true;

                Valnovex.RAD2D.Application RadApp = rad.VisualGraphic;
                Document RadDoc = null;

                try
                {
                    // A null file object means a brand new template. An empty document is added and
                    // saved at once under Name and FileExtension in the working path, so the
                    // file-exists check in Save finds it later.
                    if (GraphicFileObj == null)
                    {
                        Documents docs = RadApp.Documents;
                        RadDoc = docs.Add(null, true);
                        GraphicFileObj = new GraphicFile(Name, FileExtension, Application.ApplicationConfiguration.WorkingPath);
                        RadDoc.SaveAs(GraphicFileObj.FullFileName);
                    }
                    else
                    {
                        // An existing file object is opened from disk only if its file is present, so
                        // Get must have placed the file first.
                        if (GraphicFileObj.FileExists())
                            RadDoc = RadApp.Documents.Open(GraphicFileObj.FullFileName, true);
                        else
                            throw new FileNotFoundException("The file should be extracted from the DB");
                    }
                }
                finally
                {
                    rad.IsOpeningDocument = false;
                }
                // Closing the engine document will not write it, so changes reach disk only
                // through Save.
                RadDoc.SaveOnClose = false;

                // The order is: bind the engine document, register the template as a child,
                // refresh only when UpdateDirtyState returns true, then finish with the base Open.
                InternalBind(RadDoc);

                Application.AddChild(this);

                if (UpdateDirtyState())
                    Refresh();

                base.Open();
            }
            catch (Exception ex) { Logger.Log(ex); throw; }
        }

        /// <summary>
        /// Save the template
        /// </summary>
        public override void Save()
        {
            try
            {
                // Save needs a file object, which Open or Get sets. A template whose
                // GetReferenceFile failed has none and throws here.
                if (GraphicFileObj == null)
                    throw new InvalidOperationException();

                // While a document is bound and the application events report no save yet, the
                // document is written over its file, and nothing is written if that file is
                // missing. Otherwise the file-level path below runs.
                if (VisualGraphic != null && !ApplicationEventsStatus.DocumentSaved)
                {
                    if (GraphicFileObj.FileExists())
                        VisualGraphic.SaveAs(GraphicFileObj.FullFileName);
                }
                else
                {
                    // On a rename, the template-folder file under the old file name is deleted and
                    // the file object takes the current Name. For example, file "A" with Name "B"
                    // removes "A" from the template path and renames the file to "B".
                    if (this.Name != this.GraphicFileObj.Name)
                    {
                        IGraphicFile GraphicTmp = new GraphicFile(GraphicFileObj.Name, GraphicFileObj.FileExtension, Application.ApplicationConfiguration.TemplatePath);
                        GraphicTmp.Delete();

                        GraphicFileObj.Rename(this.Name);
                    }

                    // Only a concrete GraphicFile is copied into the template folder. Other
                    // IGraphicFile implementations skip the copy but still reach base.Save.
                    GraphicFile GraphicFileOnDB = GraphicFileObj as GraphicFile;
                    if (GraphicFileOnDB != null)
                    {
                        GraphicFileOnDB.CopyTo(Application.ApplicationConfiguration.TemplatePath);
                    }
                    base.Save();
                }
            }
            catch (Exception ex) { Logger.Log(ex); throw; }
        }

        /// <summary>
        /// Delete the template
        /// </summary>
        public override void Delete()
        {
            try
            {
                // The base deletion runs first, then the file object's own file, then a file named
                // from Name and FileExtension in the template path. Afterwards GraphicFileObj
                // points at that template-path file.
                base.Delete();

                if (GraphicFileObj != null)
                    GraphicFileObj.Delete();

                GraphicFileObj = new GraphicFile(Name, FileExtension, Application.ApplicationConfiguration.TemplatePath);
                GraphicFileObj.Delete();
            }
            catch (Exception ex) { Logger.Log(ex); throw; }
        }

        /// <summary>
        /// Get the template from the database
        /// </summary>
        public override void Get()
        {
            try{
                // A non-empty SPID sends loading to the base class. A null or empty one looks the
                // template up as a plain file in the template folder.
                if (!string.IsNullOrEmpty(this.SPID))
                    base.Get();
                else
                    GetReferenceFile();
            }
            catch (Exception ex) { Logger.Log(ex); throw; }
        }

        private void GetReferenceFile()
        {
            GraphicFileObj = new GraphicFile(Name, FileExtension, Application.ApplicationConfiguration.TemplatePath);

            if (!GraphicFileObj.FileExists())
            {
                // The message is built before the field is cleared because it reads FullFileName.
                // The cleared field then makes a later Open create a new document and a later Save
                // throw.
                FileNotFoundException fe = new FileNotFoundException("'" + GraphicFileObj.FullFileName + "' file not found!");
                GraphicFileObj = null;
                throw fe;
            }
        }

        /// <summary>
        /// Called to locate objects at the specified 2D coordinates.
        /// </summary>
        public override IGraphics LocateAt(double x, double y)
        {
            IGraphics Graphics = null;
            LocateFilter aLocateFilter = null;

            try
            {
                // This local takes the application from GraphicsSingleton and hides the template's
                // own Application property within this method.
                IApplication Application = GraphicsSingleton.GetInstance().Application;
                radApplication rada = Application as radApplication;

                if (rada == null)
                    throw new InvalidCastException("Error casting rad application");

                Valnovex.RAD2D.Application RadApp = rada.VisualGraphic;
                LocateTree aLocateTree = null;
                LocateNodes aLocateNodes = null;

                // The filter is disposed in the finally block, whether Locate succeeds or throws.
                aLocateFilter = RadApp.CreateLocateFilter();

                Valnovex.RAD2D.Document RadDoc = VisualGraphic;
                Sheet Sheet = RadDoc.ActiveSheet;
                SheetWindow RadActiveWindow = RadApp.ActiveWindow;

                double tolernace = 0.0;
                double x1 = 0.0;
                double x2 = 0.0;

                double y1 = 0.0;
                double y2 = 0.0;

                int radTolerance = 0;

                // The engine's cursor tolerance is in device units, so the device points (0,0) and
                // (radTolerance,0) are mapped to model space and their x difference is used. For
                // example, if they map to x 2.00 and 2.05, the tolerance is 0.05. With no active
                // window it stays 0.0.
                if (RadActiveWindow != null)
                {
                    RadActiveWindow.DeviceToModel(0, 0, out x1, out  y1);
                    radTolerance = RadApp.SmartSketchCursorToleranceZone;
                    RadActiveWindow.DeviceToModel(radTolerance, 0, out x2, out  y2);
                    tolernace = x2 - x1;
                }

                // Invoke Locate method on Sheet object.
                // Below mentioned method is using the tolerance value from SmartSketch (from PID->Preferences->Graphical Cursor Tolerance)
                Sheet.Locate(x, y, tolernace, aLocateFilter, out aLocateTree);

                // Only leaf nodes are walked. If the cast gives null, nothing is added and the
                // method returns null.
                aLocateNodes = aLocateTree.LeafNodes as  LocateNodes;

                if (aLocateNodes != null)
                {
                    foreach (DrawingObjectBase RadGraphicObject in aLocateNodes)
                    {
                        // Each leaf is replaced by its top owner before GetChildOnDemand maps it
                        // to an IGraphic. Several leaves under one owner therefore yield the same
                        // graphic, which the Exists check adds only once.
                        DrawingObjectBase RadGraphicParentObject = GetTopOwner(RadGraphicObject, true);

                        IGraphic childObject = (IGraphic)GetChildOnDemand(RadGraphicParentObject);

                        if (childObject != null)
                        {
                            // The collection is created on the first match only, so callers get
                            // null rather than an empty collection when nothing lies near the
                            // point.
                            if (Graphics == null)
                                Graphics = new Graphics();

                            if (!Graphics.Exists(childObject.ID))
                                Graphics.Add(childObject.ID, childObject);
                        }
                    }
                }

                return Graphics;
            }
            catch (InvalidCastException ex) { Logger.Log(ex); throw; }
            catch (Exception ex) { Logger.Log(ex); throw; }
            finally
            {
                if (aLocateFilter != null)
                    aLocateFilter.Dispose();
            }
        }

        internal override IGraphic NewChildByVisualGraphic(dynamic visualGraphic)
        {
            // A sheet maps to this template only when its parent document's Name equals GID,
            // otherwise to null. A symbol gets a new child of its own type, and every other type
            // is requested from NewChild as Invalid.
            Graphic2DType GraphicType = GraphicFactory.GetGraphic2DType(visualGraphic);

            switch (GraphicType)
            {
                case Graphic2DType.RadSheet:
                    dynamic ParentDocument = visualGraphic.Parent;
                    if (ParentDocument != null)
                    {
                        if (ParentDocument.Name == GID)
                            return this;
                    }
                    return null;
                case Graphic2DType.RadSymbol:
                    return this.NewChild(GraphicType);
                default:
                    return this.NewChild(Graphic2DType.Invalid);
            }
        }

        /// <summary>
        /// Create a new graphic object
        /// </summary>
        /// <param name="Graphic2DType">The graphic type to create</param>
        /// <returns>The instance created</returns>
        public override IGraphic NewChild(Graphic2DType Graphic2DType)
        {
            try
            {
                // Whatever the factory returns for the type, including null, is passed back
                // unchanged.
                IGraphic2D Graphic2D = GraphicFactory.CreateGraphic(Graphic2DType);

                if (Graphic2D != null)
                {
                    Graphic2D.Document = this;

                    // SheetID is taken from the active sheet's Key only while the template is
                    // open. On a closed template it stays unset.
                    if (this.IsOpen)
                    {
                        Sheet ActiveSheet = VisualGraphic.ActiveSheet;
                        Graphic2D.SheetID = ActiveSheet.Key.ToString();
                    }
                }

                return Graphic2D;
            }
            catch (Exception ex)
            {
                Logger.Log(ex);
                throw;
            }
        }

        /// <summary>
        /// Delete the selected sheets
        /// </summary>
        public override void DeleteSelectedSheets()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Focus the object inside the rad application window
        /// </summary>
        internal override void Focus(IGraphic2D graphic, bool isZoomRequired)
        {
            throw new NotImplementedException();
        }

        internal override GraphicSheet NewSheet(string sheetName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Unlock layer on active sheet
        /// </summary>
        internal override void UnLockLayerOnActiveSheet(string layerName)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Walks up the owners of the given object and returns the topmost one below the document,
        /// as RadDocument does.
        /// </summary>
        internal override dynamic GetTopOwner(object anObject, bool releaseSentChild = true)
        {
            try
            {
                Valnovex.RAD2D.Document doc = VisualGraphic as Valnovex.RAD2D.Document;
                if (doc != null)
                {
                    RADObject radObject = (anObject as RADObject).Parent as RADObject;
                    while ((radObject.Parent as RADObject).Type != ObjectType.igDocument)
                    {
                        anObject = radObject;
                        radObject = radObject.Parent as RADObject;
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
        /// A template reports no sheets (see AbsTemplate), so none is selected.
        /// </summary>
        public override string[] GetSelectedSheets()
        {
            return null;
        }

        /// <summary>
        /// Like printing, the export and save-as of a template do nothing, and both print dialogs
        /// return true without showing anything.
        /// </summary>
        public override void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode,
            PDFJpegCompressionConstants JpegCompression)
        {
        }

        public override void SaveAsPDF(string Filename, bool Bookmarks, PDFResolutionConstants Resolution, PDFColorModeConstants ColorMode,
            PDFJpegCompressionConstants JpegCompression, string[] Sheets)
        {
        }

        public override void SaveAs(string Filename)
        {
        }

        public override void SaveAs(string Filename, string[] Sheets)
        {
        }

        public override bool DisplayPrintPropertiesDialog()
        {
            return true;
        }

        public override bool DisplayPrintSettingsDialog()
        {
            return true;
        }

        public override void LoadPrintParams()
        {
        }
        #endregion
    }
}
