/*
 * Tests the managed RAD2D wrappers around engine objects. Some tests build a wrapper through its
 * non-public constructor over an object the test controls and suppress the wrapper's finalizer.
 * That object is either a managed curve implementing the interop interface or a RealProxy that
 * records calls and returns a set result. Others use the started engine's documents and sheets and
 * close them without saving. Together they check that wrappers pass reads and writes through, that
 * read-only wrappers forward no change, and that engine events reach the application's event
 * object. They also cover the selection set, text styles, symbol members and style finalization.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Xunit;
using RadInterop = Valnovex.RAD2D.Interop.RAD2D;

namespace Spel.Tests
{
    public class Part056_DrawingObjectBaseExTests
    {
        /// <summary>An engine curve: its layer, its index and its key points.</summary>
        public class EngineCurve : RadInterop.Curve2d
        {
            /// <summary>
            /// Layer starts as Default, which the read-only test expects to survive a set.
            /// </summary>
            public string Layer { get; set; } = "Default";
            public RadInterop.ObjectType Type { get { return RadInterop.ObjectType.igFittedCurve2d; } }
            public int Index { get { return 3; } }
            /// <summary>
            /// Key points are stored flat, three coordinates each: x, y and z of point 0, then of
            /// point 1.
            /// </summary>
            public double[] Points = { 0, 0, 0, 10, 0, 0 };
            /// <summary>
            /// Six values give two key points.
            /// </summary>
            public int KeyPointCount { get { return Points.Length / 3; } }
            public void SetKeyPoint(int index, double x, double y, double z)
            {
                // Point n occupies Points[3n] to Points[3n+2], so SetKeyPoint(1, 20, 5, 0) writes
                // indices 3, 4 and 5.
                Points[index * 3] = x;
                Points[index * 3 + 1] = y;
                Points[index * 3 + 2] = z;
            }
        }

        private static Valnovex.RAD2D.Curve2d Wrap(EngineCurve curve, bool readOnly)
        {
            // The non-public constructor takes the engine object, its object type, an id string
            // and the read-only flag, in that order.
            var wrapper = (Valnovex.RAD2D.Curve2d)Activator.CreateInstance(typeof(Valnovex.RAD2D.Curve2d),
                BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { curve, Valnovex.RAD2D.ObjectType.igFittedCurve2d, "oid", readOnly }, null);
            // The wrapper releases its engine object as a COM object when finalized; this one is managed.
            GC.SuppressFinalize(wrapper);
            return wrapper;
        }

        [Fact]
        public void ACurveWrapperReadsAndMovesTheEngineCurvesKeyPointsAndLayer()
        {
            var curve = new EngineCurve();
            var wrapper = Wrap(curve, false);

            // Count and index are read straight from the engine curve.
            Assert.Equal(2, wrapper.KeyPointCount);
            Assert.Equal(3, wrapper.Index);
            Assert.Equal(Valnovex.RAD2D.ObjectType.igFittedCurve2d, wrapper.Type);
            wrapper.SetKeyPoint(1, 20, 5, 0);
            Assert.Equal(new double[] { 0, 0, 0, 20, 5, 0 }, curve.Points);
            wrapper.Layer = "Piping";
            Assert.Equal("Piping", curve.Layer);
            Assert.Equal("Piping", wrapper.Layer);
        }

        [Fact]
        public void AReadOnlyCurveWrapperChangesNothing()
        {
            var curve = new EngineCurve();
            var wrapper = Wrap(curve, true);

            // Neither the key point nor the layer reaches the engine curve, while reads such as
            // KeyPointCount still work.
            wrapper.SetKeyPoint(1, 20, 5, 0);
            wrapper.Layer = "Piping";
            Assert.Equal(new double[] { 0, 0, 0, 10, 0, 0 }, curve.Points);
            Assert.Equal("Default", curve.Layer);
            Assert.Equal(2, wrapper.KeyPointCount);
        }

        [Fact]
        public void AReadOnlyLineWrapperKeepsItsStartPoint()
        {
            Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            Valnovex.RAD2D.Line2d line = document.Sheets[0].Lines2d.AddBy2Points(0, 0, 3, 4);
            // A second, read-only wrapper around the engine line that the writable wrapper already
            // holds.
            var readOnly = (Valnovex.RAD2D.Line2d)Activator.CreateInstance(typeof(Valnovex.RAD2D.Line2d),
                BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(line), RadInterop.ObjectType.igLine2d, "oid", true }, null);
            GC.SuppressFinalize(readOnly);

            // Ignored by the read-only wrapper, so the line read through the writable wrapper
            // still starts at the origin.
            readOnly.SetStartPoint(1, 1);
            double x, y;
            line.GetStartPoint(out x, out y);
            Assert.Equal(new[] { 0.0, 0.0 }, new[] { x, y });
            document.Close(false);
        }

        /// <summary>An engine object that records each call and hands back its given result, also through a ref argument.</summary>
        private class EngineCalls : RealProxy
        {
            public readonly List<string> Calls = new List<string>();
            private readonly object m_oResult;
            public EngineCalls(Type iface, object result) : base(iface) { m_oResult = result; }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(call.MethodName);
                // The copy goes back as the out arguments, which is how a caller's ref or out
                // second parameter receives the set result.
                object[] args = (object[])call.Args.Clone();
                // Only the second argument is replaced. A call with one argument or none gets
                // nothing written back.
                if (args.Length > 1) args[1] = m_oResult;
                // Transform reports success with true, and every other call returns null.
                return new ReturnMessage(call.MethodName == "Transform" ? (object)true : null, args, args.Length, call.LogicalCallContext, call);
            }
        }

        private static T Wrap<T>(EngineCalls engine, params object[] rest)
        {
            // The proxy goes first, followed by the remaining constructor arguments in the order
            // the wrapper's non-public constructor takes them.
            var args = new List<object> { engine.GetTransparentProxy() };
            args.AddRange(rest);
            var wrapper = (T)Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.NonPublic, null, args.ToArray(), null);
            GC.SuppressFinalize(wrapper);
            return wrapper;
        }

        [Fact]
        public void AReadOnlyBSplineCurveWrapperDeletesNoNode()
        {
            var engine = new EngineCalls(typeof(RadInterop.BSplineCurve2d), null);
            var curve = Wrap<Valnovex.RAD2D.BSplineCurve2d>(engine, RadInterop.ObjectType.igBsplineCurve2d, "oid", true);

            // A read-only wrapper sends no DeleteNode to the engine, so the proxy records no call
            // at all.
            curve.DeleteNode(1);
            Assert.Empty(engine.Calls);
        }

        [Fact]
        public void ABSplineGeometryTransformedIntoALineHandsBackTheLine()
        {
            Valnovex.RAD2D.Transform transform = Rad2dEngineApi.Started.RADApplication.GeometryServices.CreateTransform();
            // Transform's out argument will receive an engine line geometry, not a B-spline.
            var engine = new EngineCalls(typeof(RadInterop.BSplineCurveGeometry2d), new RadInterop.StandIns.EngineLineGeometry2d());
            var geometry = Wrap<Valnovex.RAD2D.BSplineCurveGeometry2d>(engine);

            object transformed;
            // The wrapper returns Transform's true and wraps the engine line it got back as a
            // LineGeometry2d.
            Assert.True(geometry.Transform(transform, out transformed));
            Assert.IsType<Valnovex.RAD2D.LineGeometry2d>(transformed);
        }
    }

    public class Part056_SelectSetTests
    {
        [Fact]
        public void TheDocumentsSelectSetAddsGivesBackAndRemovesTheSelectedElements()
        {
            Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            Valnovex.RAD2D.Sheet sheet = document.Sheets[0];
            Valnovex.RAD2D.Line2d line = sheet.Lines2d.AddBy2Points(0, 0, 3, 4);
            Valnovex.RAD2D.Circle2d circle = sheet.Circles2d.AddByCenterRadius(1, 1, 2);
            Valnovex.RAD2D.SelectSet selected = document.SelectSet;

            // Adding the line a second time leaves the count at two and keeps the first-added
            // order.
            selected.Add(line);
            selected.Add(circle);
            selected.Add(line);
            Assert.Equal(2, selected.Count);
            Assert.Same(line, selected[0]);
            Assert.Same(circle, selected[1]);
            // Removing the first entry moves the circle up to index 0.
            selected.Remove(line);
            Assert.Same(circle, selected[0]);
            selected.RemoveAll();
            Assert.Equal(0, selected.Count);
            document.Close(false);
        }
    }

    public class Part056_ApplicationEventsTests
    {
        [Fact]
        public void EngineEventsReachTheApplicationEventsAndDropTheCachedWrappers()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Valnovex.RAD2D.Document document = app.Documents.Add();
            Valnovex.RAD2D.Sheet sheet = document.Sheets[0];
            Valnovex.RAD2D.Document other = app.Documents.Add();
            // The engine objects behind the wrappers, so the delete and close happen on the engine
            // side and reach the wrappers only through events.
            var engineSheet = (RadInterop.Sheet)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(sheet);
            var engineDocument = (RadInterop.Document)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(other);
            var seen = new System.Collections.Generic.List<string>();
            // Both handlers set cancel to false so that the delete and the close go ahead.
            Valnovex.RAD2D.ApplicationEvents.BeforeSheetDeleteEventHandler onDelete = (Valnovex.RAD2D.Sheet deleted, out bool cancel) => { seen.Add("delete " + deleted.Name); cancel = false; };
            Valnovex.RAD2D.ApplicationEvents.BeforeDocumentCloseEventHandler onClose = (Valnovex.RAD2D.Document closed, bool save, out bool cancel) => { seen.Add("close " + closed.Name); cancel = false; };
            app.EventObject.BeforeSheetDelete += onDelete;
            app.EventObject.BeforeDocumentClose += onClose;

            engineSheet.Delete();
            engineDocument.Close(false);

            // Detached before asserting, so the handlers don't stay on the shared application's
            // event object if an assert fails.
            app.EventObject.BeforeSheetDelete -= onDelete;
            app.EventObject.BeforeDocumentClose -= onClose;
            // The first sheet of a new document is named Sheet1.
            Assert.Equal(new[] { "delete Sheet1", "close " + engineDocument.Name }, seen);
            // The dropped wrappers are disposed: they released their engine objects and hold none.
            Assert.Null(Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(sheet, false));
            Assert.Null(Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(other, false));
        }
    }

    public class Part056_TextStylesTests
    {
        // A style removed after its wrapper was taken, and the styles of a closed document, can't
        // be fetched: the error is logged and the members give their defaults.
        [Fact]
        public void MembersThatCanNotFetchTheirStyleGiveTheirDefaults()
        {
            Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            Valnovex.RAD2D.TextStyles styles = document.TextStyles;
            styles.Add("Title", "Normal");
            // The wrapper is taken before the style is removed, so it outlives its engine style.
            Valnovex.RAD2D.TextStyle title = styles["Title"];
            Assert.Equal("Normal", title.BaseStyleName);

            styles.Remove("Title");
            Assert.Null(title.BaseStyleName);
            document.Close(false);
            // After the document closes, the styles collection counts none.
            Assert.Equal(0, styles.Count);
        }
    }

    public class Part056_Symbol2dTests
    {
        // A symbol's members of one type, still held, leave the symbol's full member list as it is.
        [Fact]
        public void ASymbolGivesAllItsMembersWhileItsMembersOfOneTypeAreHeld()
        {
            Valnovex.RAD2D.Symbol2d symbol = Part057_SymbolLabelTests.PlacedSymbol(Part057_SymbolLabelTests.SymbolFile(), 0, 0);
            // The circle-only collection is taken first and stays held while the full member list
            // is counted.
            Valnovex.RAD2D.DrawingObjects circles = symbol.DrawingObjectsByType(Valnovex.RAD2D.ObjectType.igCircle2d);

            // The symbol file holds a line and a circle, giving two members in all and one circle.
            Assert.Equal(2, symbol.DrawingObjects.Count);
            Assert.Equal(1, circles.Count);
        }
    }

    public class Part056_LinearStylesTests
    {
        // A style whose engine object was handed out and is still held is finalized without an error.
        [Fact]
        public void AStyleHandedToTheEngineIsFinalizedWithoutAnError()
        {
            Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            Valnovex.RAD2D.LinearStyle style = document.LinearStyles["Normal"];
            // Confirms the wrapper still holds its engine object when finalization runs.
            Assert.NotNull(Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(style));
            try
            {
                // Finalize is invoked directly, so it runs now on this thread while the engine
                // object is held. An exception comes back wrapped in TargetInvocationException and
                // fails the test.
                typeof(Valnovex.RAD2D.LinearStyle).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(style, null);
            }
            finally
            {
                // Suppressed afterwards so the garbage collector does not finalize the style a
                // second time. The finally block also closes the document if Finalize throws.
                GC.SuppressFinalize(style);
                document.Close(false);
            }
        }
    }
}
