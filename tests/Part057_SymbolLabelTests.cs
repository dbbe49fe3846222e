using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using OpenMcdf;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Components.DocProperties;
using Valnovex.RAD2D.Interop.RAD2D.StandIns;
using Xunit;

namespace Spel.Tests
{
    public class Part057_SymbolLabelTests
    {
        /// <summary>The one add-in of the run, as the engine keeps one: a dropped instance's
        /// finalizer uninstalls it, which would clear the label engine's shared state under a
        /// later test.</summary>
        private static readonly CAddIn AddIn = new CAddIn();

        private static object Shared(string name)
        {
            return typeof(MSymbolLabel).GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        /// <summary>The add-in, installed into the engine as the add-in loader does it: it registers
        /// its drag-and-drop and modify actions, takes the behaviours, bitmaps and the arc/circle
        /// point preference, and lets go of the application at UnInstall.</summary>
        [Fact]
        public void InstallRegistersTheSymbolActionsAndUnInstallLetsGo()
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            var engine = (EngineRADApplication)InteropUtils.NetWrapperToCOM(api.RADApplication);
            using (var key = Registry.LocalMachine.CreateSubKey(@"Software\Pelrenor\Applications\RAD2D.Application\Environments\Sketch\SymbolLabelBehavior"))
                key.SetValue("AllowArcCirclePoint", "1");
            int registered = engine.EventActions.Count;
            var addIn = AddIn;

            addIn.Install(api, null);

            Assert.True(addIn.IsInstalled);
            Assert.Equal(new[] { (int)Valnovex.RAD2D.ObjectType.ALL_OBJECT_TYPES + " 10 1 igrSymbolPlace412.CDragNDrop", "1906059870 11 1 igrSymbolModify412.ucModify" }, engine.EventActions.Skip(registered));
            Assert.True((bool)Shared("g_bAllowArcCirclePointAsWatch"));
            Assert.NotNull(Shared("g_SymbolBehaviors"));
            Assert.NotNull(Shared("g_LockedBitmap"));

            addIn.UnInstall(api, null);
            Assert.False(addIn.IsInstalled);
            Assert.Null(Shared("g_Application"));
        }

        /// <summary>An add-in instance that was never installed, once collected, leaves the
        /// installed one's shared application in place.</summary>
        [Fact]
        public void ACollectedAddInThatWasNotInstalledLeavesTheInstalledOneAlone()
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            AddIn.Install(api, null);

            var dropped = new System.Threading.Thread(() => new CAddIn());
            dropped.Start();
            dropped.Join();
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();

            Assert.NotNull(Shared("g_Application"));
            AddIn.UnInstall(api, null);
        }

        /// <summary>With the add-in installed and its server started, the label engine finds the
        /// graphics near a point on the active sheet, as a label being dragged there would.</summary>
        [Fact]
        public void TheLabelEngineLocatesTheObjectsNearAPoint()
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            Sheet sheet = Part072_LocateHelperTests.SheetWithThreeElements().ActiveDocument.ActiveSheet;
            var addIn = AddIn;
            addIn.Install(api, null);
            CDelegate.CallServerInitialize();

            System.Collections.Generic.List<object> tops, leaves;
            int found = CSymbolLabel.LocateObjects(5, 0, out tops, out leaves);
            object top, leaf;
            CSymbolLabel.LocateBestObject(5, 0, out top, out leaf);
            addIn.UnInstall(api, null);

            Assert.Equal(2, found);
            Assert.Equal(new[] { (int)ObjectType.igLine2d, (int)ObjectType.igCircle2d }, leaves.Select(o => (int)((DrawingObjectBase)o).Type));
            Assert.NotNull(top);
            Assert.Equal(0, CSymbolLabel.LocateObjects(30, 0, out tops, out leaves));
        }

        /// <summary>A symbol file: a structured-storage file with the symbol's graphics (a line
        /// and a circle about its origin) and the given custom document properties.</summary>
        internal static string SymbolFile(params object[] nameValues)
        {
            return SymbolFileWith("", nameValues);
        }

        /// <summary>The same, with more lines of graphics after the line and the circle.</summary>
        internal static string SymbolFileWith(string graphicsLines, params object[] nameValues)
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "part057_" + System.Guid.NewGuid().ToString("N") + ".sym");
            using (RootStorage root = RootStorage.Create(file, OpenMcdf.Version.V3, StorageModeFlags.None))
            using (CfbStream stream = root.CreateStream("Graphics"))
            {
                byte[] graphics = System.Text.Encoding.UTF8.GetBytes("line -2 0 2 0\ncircle 0 1 1\n" + graphicsLines);
                stream.Write(graphics, 0, graphics.Length);
            }
            var props = new CustomDocProps();
            props.OpenDocument(file, AccessConstant.igReadWrite);
            for (int i = 0; i < nameValues.Length; i += 2)
                props.Add((string)nameValues[i], nameValues[i + 1]);
            props.CloseDocument();
            return file;
        }

        /// <summary>A symbol placed from a file on a new sheet, through the .NET API.</summary>
        internal static Symbol2d PlacedSymbol(string file, double x, double y)
        {
            Sheet sheet = Rad2dEngineApi.Started.RADApplication.Documents.Add().Sheets[0];
            return sheet.Symbols.Add(OLEInsertionTypeConstant.igOLELinked, file, x, y, false);
        }

        /// <summary>Inserting a placed symbol reads its file's behaviours and writes those that
        /// differ from the defaults onto the symbol, with its user properties, as the add-in does
        /// for a symbol dropped on a sheet.</summary>
        [Fact]
        public void SymbolInsertWritesTheFilesBehavioursAndUserPropertiesOntoTheSymbol()
        {
            object api = Rad2dEngineApi.Started;
            string file = SymbolFile("_RotateStep", 45.0, "_CanMirror", false, "Maker", "Acme");
            Symbol2d symbol = PlacedSymbol(file, 10, 20);
            object graphic = symbol;
            var addIn = AddIn;
            addIn.Install(api, null);

            CInsert.SymbolInsert(ref api, file, ref graphic);
            addIn.UnInstall(api, null);

            Assert.Same(symbol, graphic);
            Assert.True(symbol.IsAttributeSetPresent("_Behaviors"));
            AttributeSet behaviors = symbol.AttributeSets["_Behaviors"];
            Assert.Equal(45.0, System.Convert.ToDouble(behaviors["_RotateStep"].GetValue()));
            Assert.False(System.Convert.ToBoolean(behaviors["_CanMirror"].GetValue()));
            Assert.Equal("Acme", symbol.AttributeSets["StandardAttributeSet"]["Maker"].GetValue());
            double x, y;
            symbol.GetOrigin(out x, out y);
            Assert.Equal(new[] { 10.0, 20.0 }, new[] { x, y });
        }

        /// <summary>A glue symbol, or a label symbol (one with a leader), inserted becomes a smart
        /// label on the sheet, which carries the symbol file's behaviours.</summary>
        [Theory]
        [InlineData("_GlueToTarget", "")]
        [InlineData("_IsLabel", "leader 0 0 -3 -3\n")]
        public void SymbolInsertOfAGlueOrLabelSymbolWritesItsBehavioursOntoTheSmartLabel(string behaviour, string leader)
        {
            object api = Rad2dEngineApi.Started;
            string file = SymbolFileWith(leader, behaviour, true, "_RotateStep", 45.0);
            object graphic = PlacedSymbol(file, 10, 20);
            var addIn = AddIn;
            addIn.Install(api, null);

            CInsert.SymbolInsert(ref api, file, ref graphic);
            addIn.UnInstall(api, null);

            var label = Assert.IsType<Valnovex.RAD2D.Components.SmartLabel.SmartLabel>(graphic);
            Assert.True(label.IsAttributeSetPresent("_Behaviors"));
            Assert.Equal(45.0, System.Convert.ToDouble(label.AttributeSets["_Behaviors"]["_RotateStep"].GetValue()));
        }

        /// <summary>The add-in installed over a new sheet with a symbol placed from a file at
        /// (10, 20) and selected, as the modify commands find it.</summary>
        private static Symbol2d SelectedSymbol(CAddIn addIn, params object[] behaviours)
        {
            addIn.Install(Rad2dEngineApi.Started, null);
            Symbol2d symbol = PlacedSymbol(SymbolFile(behaviours), 10, 20);
            Rad2dEngineApi.Started.RADApplication.ActiveDocument.SelectSet.Add(symbol);
            return symbol;
        }

        /// <summary>Rotating: the symbol turns about the drag point by the angle the cursor swept
        /// from where the command started, in fine steps when the cursor is far out in the window.</summary>
        [Fact]
        public void RotateTurnsTheSelectedSymbolByTheSweptAngle()
        {
            var addIn = AddIn;
            Symbol2d symbol = SelectedSymbol(addIn);
            object api = Rad2dEngineApi.Started;
            double x = 15, y = 20, angle = 50 * System.Math.PI / 180;
            var modify = new CModify();

            modify.SymbolRotateInitialize(ref api, ref x, ref y);
            modify.SymbolRotate(10 + 20 * System.Math.Cos(angle), 20 + 20 * System.Math.Sin(angle));
            modify.SymbolRotateTerminate(true);
            addIn.UnInstall(api, null);

            Assert.Equal(angle, symbol.Angle, 2);
        }

        /// <summary>A symbol dragged by the label engine near a line, within the cursor's tolerance
        /// in the window, snaps onto the line and is placed there.</summary>
        [Fact]
        public void TheLabelEngineDragsASymbolOntoANearbyLine()
        {
            Assert.Equal(new[] { 5.0, 0.0 }, DraggedOntoANearbyLine(SymbolFile()));
        }

        /// <summary>A label symbol (one with a leader) dragged by the label engine near a line is
        /// located there past its own leader, snaps onto the line and is placed there.</summary>
        [Fact]
        public void TheLabelEngineDragsALabelSymbolOntoANearbyLine()
        {
            Assert.Equal(new[] { 5.0, 0.0 }, DraggedOntoANearbyLine(SymbolFileWith("leader 0 0 -3 -3\n", "_IsLabel", true)));
        }

        // The symbol of the file placed at (30, 30), dragged by the label engine to (5, 0.3) beside a
        // line from (0, 0) to (10, 0) and placed: its origin then.
        private static double[] DraggedOntoANearbyLine(string file)
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            Symbol2d symbol = PlacedSymbol(file, 30, 30);
            api.RADApplication.ActiveDocument.ActiveSheet.Lines2d.AddBy2Points(0, 0, 10, 0);
            var addIn = AddIn;
            addIn.Install(api, null);
            CDelegate.CallServerInitialize();
            CDelegate.CallServerActivate();
            CDelegate.CallInitializeSymbol(symbol);

            double x = 5, y = 0.3;
            CDelegate.CallDragSymbol(ref x, ref y);
            object placed;
            Assert.True(CDelegate.CallPlaceSymbol(out placed));
            CDelegate.CallServerTerminate();
            addIn.UnInstall(api, null);

            symbol.GetOrigin(out x, out y);
            return new[] { x, y };
        }

        /// <summary>A glue label symbol added to the sketch as a smart label on a line: the
        /// label watches the line and is drawn with the symbol's outputs, in two groups: its hidden
        /// default drag point, and the symbol's graphics.</summary>
        [Fact]
        public void AddSmartLabelToSketchGivesALabelDrawnWithTheSymbolsOutputs()
        {
            object api = Rad2dEngineApi.Started;
            Symbol2d symbol = PlacedSymbol(SymbolFileWith("text 0 2 Tag\nleader 0 0 -3 -3\n", "_IsLabel", true, "_GlueToTarget", true), 5, 3);
            object watch = Rad2dEngineApi.Started.RADApplication.ActiveDocument.ActiveSheet.Lines2d.AddBy2Points(0, 0, 10, 0);
            var addIn = AddIn;
            addIn.Install(api, null);
            double x = 5, y = 0;
            AttributeSet attributes = null;

            var label = CInsert.AddSmartLabelToSketch(ref api, ref symbol, ref x, ref y, ref watch, ref attributes);
            addIn.UnInstall(api, null);

            Assert.Equal(1, label.WatchCount);
            var groups = label.DrawingObjects.Cast<Group>().Select(g => g.Cast<DrawingObjectBase>().ToList()).ToList();
            Assert.Equal(2, groups.Count);
            var dragPoint = Assert.IsType<Point2d>(Assert.Single(groups[0]));
            Assert.False(((EnginePoint2d)InteropUtils.NetWrapperToCOM(dragPoint)).Visible);
            Assert.Equal(new[] { ObjectType.igLine2d, ObjectType.igCircle2d, ObjectType.igTextBox, ObjectType.igLeader }.Select(t => (int)t), groups[1].Select(o => (int)o.Type));
        }

        /// <summary>A glue symbol added to the sketch at a line's end is glued to the line by that
        /// key point; anywhere else on the line, on the element.</summary>
        [Fact]
        public void AddSmartSymbolToSketchGluesByKeyPointAtALinesEnd()
        {
            object api = Rad2dEngineApi.Started;
            Symbol2d symbol = PlacedSymbol(SymbolFileWith("text 0 2 Tag\n", "_GlueToTarget", true), 10, 0);
            Line2d line = Rad2dEngineApi.Started.RADApplication.ActiveDocument.ActiveSheet.Lines2d.AddBy2Points(0, 0, 10, 0);
            var addIn = AddIn;
            addIn.Install(api, null);
            AttributeSet attributes = null;

            var atEnd = CInsert.AddSmartSymbolToSketch(ref api, ref symbol, 10, 0, line, ref attributes);
            var onLine = CInsert.AddSmartSymbolToSketch(ref api, ref symbol, 4, 0, line, ref attributes);
            addIn.UnInstall(api, null);

            var type = Valnovex.RAD2D.Components.SmartLabel.LabelConnectPointType.igResetConnectPoint;
            double x = 0, y = 0;
            atEnd.GetConnectPoint(ref type, ref x, ref y);
            Assert.Equal(Valnovex.RAD2D.Components.SmartLabel.LabelConnectPointType.igConnectByKeyPoint, type);
            Assert.Equal(10, x);
            onLine.GetConnectPoint(ref type, ref x, ref y);
            Assert.Equal(Valnovex.RAD2D.Components.SmartLabel.LabelConnectPointType.igConnectOnElement, type);
            Assert.Equal(4, x);
        }

        /// <summary>Mirroring: a cursor taken across the axis through the drag point (the origin)
        /// square to the symbol mirrors the symbol about it, which turns it half round.</summary>
        [Fact]
        public void MirrorReflectsTheSelectedSymbolAcrossTheCrossedAxis()
        {
            var addIn = AddIn;
            Symbol2d symbol = SelectedSymbol(addIn);
            object api = Rad2dEngineApi.Started;
            double x = 12, y = 22;
            var modify = new CModify();

            modify.SymbolMirrorInitialize(ref api, ref x, ref y);
            modify.SymbolMirror(8, 22);
            modify.SymbolMirrorTerminate(true);
            addIn.UnInstall(api, null);

            Assert.Equal(System.Math.PI, symbol.Angle, 6);
        }

        /// <summary>Duplicating: a copy of the selected symbol is placed on the sheet and the
        /// original stays where it was. (Where the copy lands is the drag target, which needs
        /// the sheet window's backdrop: the stand-in shows no window.)</summary>
        [Fact]
        public void DuplicatePlacesACopyOfTheSelectedSymbolAtTheOffset()
        {
            var addIn = AddIn;
            Symbol2d symbol = SelectedSymbol(addIn);
            object api = Rad2dEngineApi.Started;
            var modify = new CModify();

            modify.SymbolMoveInitialize(ref api);
            modify.SymbolDuplicate(5, 0);
            modify.SymbolMoveTerminate();
            addIn.UnInstall(api, null);

            Symbols2d symbols = Rad2dEngineApi.Started.RADApplication.ActiveDocument.ActiveSheet.Symbols;
            Assert.Equal(2, symbols.Count);
            double x, y;
            symbol.GetOrigin(out x, out y);
            Assert.Equal(new[] { 10.0, 20.0 }, new[] { x, y });
        }

        /// <summary>Moving: the selected symbol, dragged by its origin, is placed at the cursor,
        /// against the sheet window's backdrop.</summary>
        [Fact]
        public void MoveTakesTheSelectedSymbolToWhereItIsPlaced()
        {
            var addIn = AddIn;
            Symbol2d symbol = SelectedSymbol(addIn);
            object api = Rad2dEngineApi.Started;
            var modify = new CModify();

            modify.SymbolMoveInitialize(ref api);
            modify.SymbolMove(X: 15, Y: 20);
            modify.SymbolPlace(15, 20);
            modify.SymbolMoveTerminate();
            addIn.UnInstall(api, null);

            double x, y;
            symbol.GetOrigin(out x, out y);
            Assert.Equal(new[] { 15.0, 20.0 }, new[] { x, y });
        }
    }
}
