/*
 * Places catalogue symbols on the active sheet and builds smart labels from them, working through
 * the static state held in MSymbolLabel. SymbolInsert and ProcessBehaviors run a full server
 * cycle: point MSymbolLabel at the host application, initialise and activate, read the symbol's
 * behaviours, place the symbol, then terminate. AddSmartLabelToSketch and AddSmartSymbolToSketch
 * initialise only g_SymbolBehaviors. They create a new label through CreateSmartLabel, attach
 * geometry and attribute watches, add outputs and write the behaviours onto the label. g_Symbol,
 * g_SymbolBehaviors and the drag coordinates are static and shared, so two calls running at once
 * would overwrite each other's state. Every method logs its entry, parameters and result when
 * logging is on, and passes any exception to HandleRADError instead of rethrowing it.
 */
namespace Valnovex.RAD2D.Components
{
    using Valnovex.RAD2D;
    using System;

    /// <summary>
    /// All members are static and keep no state of their own; everything they share lives in
    /// MSymbolLabel.
    /// </summary>
    public class CInsert : RADObject
    {
        /// <summary>
        /// Places the symbol passed in objGraphic, reading its behaviours with strSymbolFilename.
        /// PlaceSymbol writes its out result into the same ref variable, so the caller's objGraphic
        /// is replaced by the placed object. A non-null objApplication always replaces the shared
        /// application references; with null, whatever an earlier call left in MSymbolLabel is
        /// used.
        /// </summary>
        public static void SymbolInsert(ref object objApplication, string strSymbolFilename, ref object objGraphic)
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CInsert.SymbolInsert", null, 3);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objApplication);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.String", strSymbolFilename);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objGraphic);
            }
            try
            {
                if (objApplication != null)
                {
                    // RADApplication is looked up late-bound, so an objApplication without that
                    // member fails only at run time and lands in the catch below.
                    MSymbolLabel.g_Application = ((dynamic) objApplication).RADApplication;
                    MSymbolLabel.g_objOuterApplication = objApplication;
                }
                // The steps run in a fixed order: initialise, then activate, then ServerTerminate
                // at the end. If any step in between throws, the catch is reached and
                // ServerTerminate is not called.
                MSymbolLabel.ServerInitialize(true);
                MSymbolLabel.ServerActivate();
                MSymbolLabel.g_SymbolBehaviors.DisplayDynamics = false;
                // g_Symbol is assigned before GetOrigin is called on it with the shared drag
                // coordinates, so the placement that follows works on this symbol.
                MSymbolLabel.g_Symbol = objGraphic;
                ((dynamic) MSymbolLabel.g_Symbol).GetOrigin(out MSymbolLabel.g_dDragToX, out MSymbolLabel.g_dDragToY);
                // The cast requires objGraphic to be a Symbol2d; any other object throws here and
                // ends the insert in the catch.
                MSymbolLabel.g_SymbolBehaviors.ReadSymbolProperties(strSymbolFilename, (Valnovex.RAD2D.Symbol2d) objGraphic);
                MSymbolLabel.PlaceSymbol(out objGraphic, false, true);
                MSymbolLabel.ServerTerminate(true, true);
            }
            catch (Exception exception)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(exception, "Error in CInsert.SymbolInsert");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CInsert.SymbolInsert");
            }
        }

        /// <summary>
        /// Runs the behaviour pipeline on an existing Symbol2d: it reads the symbol's properties,
        /// drags it with its own origin as target and places it again. It returns the object
        /// PlaceSymbol produces, or null if any step throws. The application references are filled
        /// only when still null, unlike SymbolInsert, so the first application recorded stays in
        /// effect.
        /// </summary>
        public static object ProcessBehaviors(ref object objApplication, ref Symbol2d objSymbol)
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CInsert.ProcessBehaviors", null, 2);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objApplication);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", (object) objSymbol);
            }
            // Stays null unless every step through ServerTerminate succeeds, so a caller can treat
            // null as failure.
            object objDrawingObject = null;
            object _objSymbol = null;
            try
            {
                if (MSymbolLabel.g_Application == null)
                {
                    MSymbolLabel.g_Application = ((dynamic) objApplication).RADApplication;
                }
                if (MSymbolLabel.g_objOuterApplication == null)
                {
                    MSymbolLabel.g_objOuterApplication = objApplication;
                }
                MSymbolLabel.ServerInitialize(true);
                // Both angle fields are reset so values left in MSymbolLabel by an earlier call do
                // not carry into this one.
                MSymbolLabel.g_dAngle = 0.0;
                MSymbolLabel.g_dPreviousAngle = 0.0;
                MSymbolLabel.ServerActivate();
                MSymbolLabel.g_SymbolBehaviors.DisplayDynamics = false;
                MSymbolLabel.g_Symbol = objSymbol;
                ((dynamic) MSymbolLabel.g_Symbol).GetOrigin(out MSymbolLabel.g_dDragToX, out MSymbolLabel.g_dDragToY);
                // The shared from point is made equal to the drag target passed to DragSymbol
                // below, so start and target coordinates match.
                MSymbolLabel.g_dFromX = MSymbolLabel.g_dDragToX;
                MSymbolLabel.g_dFromY = MSymbolLabel.g_dDragToY;
                MSymbolLabel.g_SymbolBehaviors.ReadSymbolProperties("", objSymbol);
                MSymbolLabel.DragSymbol(MSymbolLabel.g_dDragToX, MSymbolLabel.g_dDragToY, null, null, false, true, null);
                // Placement runs only after the drag, and its result goes to a local that is
                // copied out once ServerTerminate has returned.
                MSymbolLabel.PlaceSymbol(out _objSymbol, false, true);
                MSymbolLabel.ServerTerminate(true, true);
                objDrawingObject = _objSymbol;
                _objSymbol = null;
            }
            catch (Exception exception)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(exception, "Error in CInsert.ProcessBehaviors");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", objDrawingObject);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CInsert.ProcessBehaviors");
            }
            return objDrawingObject;
        }

        /// <summary>
        /// Builds a new smart label at (X, Y) from a symbol that contains a drawing object of one
        /// particular type code. It returns null when objApplication or objSymbol is null, when no
        /// such object exists, or when any step throws. The ref parameters are only read and passed
        /// on; this method never assigns them.
        /// </summary>
        public static Valnovex.RAD2D.Components.SmartLabel.SmartLabel AddSmartLabelToSketch(ref object objApplication, ref Symbol2d objSymbol, ref double X, ref double Y, ref object GeometryWatch, ref AttributeSet AttributeSetWatch)
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CInsert.AddSmartLabelToSketch", null, 6);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objApplication);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", (object) objSymbol);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", GeometryWatch);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", AttributeSetWatch);
            }
            Valnovex.RAD2D.Components.SmartLabel.SmartLabel label = null;
            DrawingObjectBase drawingObject = null;
            Valnovex.RAD2D.Components.SmartLabel.SmartLabel _objSmartLabel = null;
            // Set once the scan finds a drawing object whose Type is a text box;
            // without one, no label is created.
            bool bHasTextBox = false;
            if ((objApplication == null) || (objSymbol == null))
            {
                label = null;
            }
            else
            {
                try
                {
                    bHasTextBox = false;
                    // The scan stops at the first match, so a symbol with several such objects is
                    // treated the same as one with a single match.
                    foreach (DrawingObjectBase item in objSymbol.DrawingObjects)
                    {
                        drawingObject = item;
                        if (drawingObject.Type == ObjectType.igTextBox)
                        {
                            bHasTextBox = true;
                            break;
                        }
                    }
                    drawingObject = null;
                    if (!bHasTextBox)
                    {
                        label = null;
                    }
                    else
                    {
                        bool bPartOfAssembly;
                        // Application references are filled only when still null, so they keep
                        // whatever an earlier call set.
                        if (MSymbolLabel.g_Application == null)
                        {
                            MSymbolLabel.g_Application = ((dynamic) objApplication).RADApplication;
                        }
                        if (MSymbolLabel.g_objOuterApplication == null)
                        {
                            MSymbolLabel.g_objOuterApplication = objApplication;
                        }
                        // Only the behaviours object is initialised here; the ServerInitialize,
                        // ServerActivate and ServerTerminate cycle used by the insert methods is
                        // not run.
                        MSymbolLabel.g_SymbolBehaviors.Initialize(MSymbolLabel.g_Application);
                        MSymbolLabel.g_SymbolBehaviors.DisplayDynamics = false;
                        MSymbolLabel.g_SymbolBehaviors.ReadSymbolProperties("", objSymbol);
                        _objSmartLabel = CreateSmartLabel();
                        // Defaults for a fresh label: not locked, no leader, graphics not fitted
                        // to text, reflection on. AddWatches may later set LockedToGeometry to
                        // true.
                        _objSmartLabel.LockedToGeometry = false;
                        _objSmartLabel.LeaderDisplay = false;
                        _objSmartLabel.GraphicsFitToText = false;
                        _objSmartLabel.GraphicsReflect = true;
                        // Fit-to-text is turned on only when the behaviours read above mark the
                        // symbol as a label and ask for fitting; if either flag is false, it stays
                        // off.
                        if (MSymbolLabel.g_SymbolBehaviors.IsLabel && MSymbolLabel.g_SymbolBehaviors.GraphicsFitToText)
                        {
                            _objSmartLabel.GraphicsFitToText = true;
                        }
                        _objSmartLabel.Angle = 0.0;
                        // The origin uses the same X and Y that AddWatches receives for its
                        // closest-point connect point.
                        _objSmartLabel.SetOrigin(X, Y);
                        AddWatches(ref _objSmartLabel, X, Y, ref GeometryWatch, ref AttributeSetWatch);
                        bPartOfAssembly = false;
                        // The flag starts false and is passed by reference; its value after the
                        // call is not read here.
                        MSymbolLabel.AddSmartLabelOutputs(objSymbol, _objSmartLabel, ref bPartOfAssembly);
                        // Behaviours are written last, onto a label that already carries its
                        // watches and outputs.
                        MSymbolLabel.g_SymbolBehaviors.WriteBehaviors(_objSmartLabel);
                        label = _objSmartLabel;
                        _objSmartLabel = null;
                        drawingObject = null;
                    }
                }
                catch (Exception exception)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(exception, "Error in CInsert.AddSmartLabelToSketch");
                }
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", (object) label);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CInsert.AddSmartLabelToSketch");
            }
            return label;
        }

        /// <summary>
        /// Adds a new object to the active sheet's dependency-object collection selected by the
        /// fixed tag string and returns it as a SmartLabel. This needs g_Application to have an
        /// active document and sheet. Any failure, including an added object that is not a
        /// SmartLabel, is logged and yields null.
        /// </summary>
        private static Valnovex.RAD2D.Components.SmartLabel.SmartLabel CreateSmartLabel()
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CInsert.CreateSmartLabel", null, 0);
            }
            Valnovex.RAD2D.Components.SmartLabel.SmartLabel label = null;
            DependencyObjects parent = null;
            try
            {
                parent = MSymbolLabel.g_Application.ActiveDocument.ActiveSheet.TagDependencyObjects("{D69F42DF-7717-11D1-9790-08003655F302}");
                label = (Valnovex.RAD2D.Components.SmartLabel.SmartLabel) parent.Add();
                parent = null;
            }
            catch (Exception exception)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(exception, "Error in CInsert.CreateSmartLabel");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", (object) label);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CInsert.CreateSmartLabel");
            }
            return label;
        }

        /// <summary>
        /// Attaches the label to GeometryWatch and AttributeSetWatch. The geometry part runs only
        /// when GeometryWatch is set and the behaviours ask to glue to the target. In that case it
        /// sets a closest-point connect at (X, Y), clears existing watches, and adds the geometry
        /// watch unless LoopDetected reports true. The attribute set watch is added whenever one is
        /// given, even if gluing is off or the loop check failed.
        /// </summary>
        private static void AddWatches(ref Valnovex.RAD2D.Components.SmartLabel.SmartLabel objSmartLabel, double X, double Y, ref object GeometryWatch, ref AttributeSet AttributeSetWatch)
        {
            int watchIndex = 0;
            DrawingObjectBase watchedObject = null;
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CInsert.AddWatches", null, 5);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", (object) objSmartLabel);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", GeometryWatch);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", AttributeSetWatch);
            }
            try
            {
                if (objSmartLabel != null)
                {
                    if ((GeometryWatch != null) && MSymbolLabel.g_SymbolBehaviors.GlueToTarget)
                    {
                        objSmartLabel.SetConnectPoint(Valnovex.RAD2D.Components.SmartLabel.LabelConnectPointType.LabelConnectPointClosestPoint, X, Y);
                        // Walks from the last index down, so WatchCount 3 visits 2, 1, 0; indices
                        // not yet visited stay the same even if clearing a slot shortens the list.
                        for (watchIndex = objSmartLabel.WatchCount - 1; watchIndex >= 0; watchIndex--)
                        {
                            watchedObject = (DrawingObjectBase) objSmartLabel.GetWatch(watchIndex);
                            // A watch with this Type code is kept when no AttributeSetWatch is
                            // supplied and cleared when one is; any other watch is always cleared.
                            if (watchedObject.Type == ObjectType.igAttributeSet)
                            {
                                if (AttributeSetWatch != null)
                                {
                                    objSmartLabel.SetWatch(watchIndex, null);
                                }
                            }
                            else
                            {
                                objSmartLabel.SetWatch(watchIndex, null);
                            }
                        }
                        // When LoopDetected reports true, no watch is added, LockedToGeometry
                        // keeps its earlier value and a message goes to LogToFile.
                        if (!MSymbolLabel.LoopDetected(objSmartLabel, (RADObject) GeometryWatch))
                        {
                            objSmartLabel.AddWatch((DrawingObjectBase) GeometryWatch);
                            objSmartLabel.LockedToGeometry = true;
                            // The shared lock state in MSymbolLabel is set along with the label's
                            // own flag.
                            MSymbolLabel.SetLockState(MSymbolLabel.iLockState.IS_LOCKED);
                        }
                        else
                        {
                            Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogToFile("FAILED to AddWatch; a loop was detected.");
                        }
                    }
                    // This check sits outside the glue branch, so the attribute watch does not
                    // depend on GlueToTarget or on the loop check.
                    if (AttributeSetWatch != null)
                    {
                        objSmartLabel.AddWatch(AttributeSetWatch);
                    }
                }
            }
            catch (Exception exception)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(exception, "Error in CInsert.AddWatches");
            }
            watchedObject = null;
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CInsert.AddWatches");
            }
        }

        /// <summary>
        /// Follows the same label-building sequence as AddSmartLabelToSketch, with watches added by
        /// AddSmartSymbolWatches. It does not scan the symbol's drawing objects and never sets
        /// GraphicsFitToText to true. A null objApplication or objSymbol returns null and, when
        /// logging is on, writes a message; an exception in any step also returns null.
        /// </summary>
        public static Valnovex.RAD2D.Components.SmartLabel.SmartLabel AddSmartSymbolToSketch(ref object objApplication, ref Symbol2d objSymbol, double X, double Y, object GeometryWatch, ref AttributeSet AttributeSetWatch)
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CInsert.AddSmartSymbolToSketch", null, 6);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", objApplication);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", (object) objSymbol);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", GeometryWatch);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", AttributeSetWatch);
            }
            Valnovex.RAD2D.Components.SmartLabel.SmartLabel label = null;
            Valnovex.RAD2D.Components.SmartLabel.SmartLabel _objSmartLabel = null;
            if ((objApplication == null) || (objSymbol == null))
            {
                label = null;
                if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogToFile("CInsert.AddSmartSymbolToSketch has received null objApplication or objSymbol");
                }
            }
            else
            {
                try
                {
                    bool bPartOfAssembly;
                    if (MSymbolLabel.g_Application == null)
                    {
                        MSymbolLabel.g_Application = ((dynamic) objApplication).RADApplication;
                    }
                    if (MSymbolLabel.g_objOuterApplication == null)
                    {
                        MSymbolLabel.g_objOuterApplication = objApplication;
                    }
                    MSymbolLabel.g_SymbolBehaviors.Initialize(MSymbolLabel.g_Application);
                    MSymbolLabel.g_SymbolBehaviors.DisplayDynamics = false;
                    MSymbolLabel.g_SymbolBehaviors.ReadSymbolProperties("", objSymbol);
                    _objSmartLabel = CreateSmartLabel();
                    _objSmartLabel.LockedToGeometry = false;
                    _objSmartLabel.LeaderDisplay = false;
                    _objSmartLabel.GraphicsFitToText = false;
                    _objSmartLabel.GraphicsReflect = true;
                    _objSmartLabel.Angle = 0.0;
                    _objSmartLabel.SetOrigin(X, Y);
                    // A null GeometryWatch casts to null, and gluing is then skipped. A non-null
                    // object that is not a RADObject throws here, and the method returns null.
                    AddSmartSymbolWatches(_objSmartLabel, X, Y, (RADObject) GeometryWatch);
                    bPartOfAssembly = false;
                    MSymbolLabel.AddSmartLabelOutputs(objSymbol, _objSmartLabel, ref bPartOfAssembly);
                    MSymbolLabel.g_SymbolBehaviors.WriteBehaviors(_objSmartLabel);
                    label = _objSmartLabel;
                    _objSmartLabel = null;
                }
                catch (Exception exception)
                {
                    Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(exception, "Error in CInsert.AddSmartSymbolToSketch");
                }
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("Out", (object) label);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CInsert.AddSmartSymbolToSketch");
            }
            return label;
        }

        /// <summary>
        /// Glues the label to GeometryWatch only when both are non-null and the behaviours ask for
        /// it; unlike AddWatches, it does not clear existing watches. After the watch is added, the
        /// connect point is set a second time. It becomes the start point when
        /// MGraphics.PointIsKeyPoint reports (X, Y) as a key point of the geometry, and a point on
        /// the element otherwise.
        /// </summary>
        private static void AddSmartSymbolWatches(Valnovex.RAD2D.Components.SmartLabel.SmartLabel objSmartLabel, double X, double Y, RADObject GeometryWatch)
        {
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionStart("CInsert.AddSmartSymbolWatches", null, 4);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", (object) objSmartLabel);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", X);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("System.Double", Y);
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogParameter("object", (object) GeometryWatch);
            }
            try
            {
                if (((objSmartLabel != null) && (GeometryWatch != null)) && MSymbolLabel.g_SymbolBehaviors.GlueToTarget)
                {
                    // The closest-point connect at (X, Y) is set before the loop check, so it
                    // stays on the label even when no watch is added.
                    objSmartLabel.SetConnectPoint(Valnovex.RAD2D.Components.SmartLabel.LabelConnectPointType.LabelConnectPointClosestPoint, X, Y);
                    if (!MSymbolLabel.LoopDetected(objSmartLabel, GeometryWatch))
                    {
                        objSmartLabel.AddWatch((DrawingObjectBase) GeometryWatch);
                        objSmartLabel.LockedToGeometry = true;
                        MSymbolLabel.SetLockState(MSymbolLabel.iLockState.IS_LOCKED);
                        if (MGraphics.PointIsKeyPoint(GeometryWatch, X, Y))
                        {
                            objSmartLabel.SetConnectPoint(Valnovex.RAD2D.Components.SmartLabel.LabelConnectPointType.igConnectByKeyPoint, X, Y);
                        }
                        else
                        {
                            objSmartLabel.SetConnectPoint(Valnovex.RAD2D.Components.SmartLabel.LabelConnectPointType.igConnectOnElement, X, Y);
                        }
                    }
                    else
                    {
                        // On this path no watch is added, and the label keeps the LockedToGeometry
                        // value false that its caller set.
                        Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogToFile("watch object has failed  to add");
                    }
                }
            }
            catch (Exception exception)
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.HandleRADError(exception, "Error in CInsert.AddSmartSymbolWatches");
            }
            if (Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.IsLogging())
            {
                Valnovex.RAD2D.Components.ErrorLogger.Logger.m_log.LogFunctionEnd("CInsert.AddSmartSymbolWatches");
            }
        }
    }
}
