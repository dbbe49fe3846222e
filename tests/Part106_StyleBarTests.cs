/*
 * Tests the style ribbon bar against a running engine application. Each test adds a document and
 * attaches a bar whose three ActiveX buttons are replaced by recording proxies. It drives the
 * style combo box by calling its protected Control handlers through reflection. It then checks the
 * document's linear styles, the bar's events and properties, and the calls the proxies recorded.
 * Documents are closed without saving in a finally block, so a failed assert leaves no document
 * open.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.StyleBarCtrl;
using Valnovex.RAD2D.MacroControls.JControls;
using Xunit;

namespace Spel.Tests
{
    // The style bar sits in an engine bar and is attached to the engine's application. Its
    // colour, pattern and width buttons are ActiveX controls that can't be created here: each gets
    // a recording proxy (Part053's) behind its wrapper, and the combo box's Click is raised as the
    // user's pick would raise it.
    public class Part106_StyleBarTests
    {
        private static T Field<T>(object owner, string name)
        {
            // Fields are looked up on StyleRibbonBar itself, so name must be a non-public instance
            // field that this class declares.
            return (T)typeof(StyleRibbonBar).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static StyleRibbonBar AttachedBar(Valnovex.RAD2D.Application app)
        {
            var bar = new StyleRibbonBar();
            foreach (string button in new[] { "igrColorPickerBtn", "igrStyleBtn", "WeightButton" })
            {
                object control = Field<object>(bar, button);
                Type host = control.GetType();
                // The wrapper's private ocx field can be declared on a base type of the control,
                // so the loop climbs BaseType until it reaches the declaring type.
                while (host.GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic) == null)
                    host = host.BaseType;
                FieldInfo ocx = host.GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic);
                // The proxy is built for the field's own interface type, so the wrapper's calls
                // land on it and are recorded.
                ocx.SetValue(control, new Part053_JControlsTests.ControlProxy(ocx.FieldType).GetTransparentProxy());
            }
            // The proxies go in before AttachApplication, because attaching calls into the
            // buttons.
            bar.AttachApplication(app);
            return bar;
        }

        [Fact]
        public void PickingAStyleMakesItTheDocumentsActiveStyle()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Document document = app.Documents.Add();
            try
            {
                // Dashed is based on Normal. Its width of 0.5 is what CurrentWidth must report
                // after the pick.
                LinearStyle dashed = document.LinearStyles.Add("Dashed", "Normal");
                dashed.Width = 0.5;
                using (StyleRibbonBar bar = AttachedBar(app))
                {
                    var combo = Field<ComboBox>(bar, "cntrlStyleComboBox");
                    // The combo lists the document's styles in creation order and shows the active
                    // style, Normal.
                    Assert.Equal(new object[] { "Normal", "Dashed" }, combo.Items.Cast<object>());
                    Assert.Equal("Normal", combo.Text);
                    string changed = null;
                    bar.LineStyleChanged += (s, e) => changed = e.strLineStyle;

                    combo.Text = "Dashed";
                    // The bar acts on a pick in its Click handler, so OnClick is raised after Text
                    // is set, as a user's selection would raise it.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });

                    Assert.Equal("Dashed", document.LinearStyles.ActiveStyle.InferredName);
                    Assert.Equal("Dashed", changed);
                    Assert.Equal("Dashed", bar.CurrentLineStyle);
                    Assert.Equal(0.5, bar.CurrentWidth);
                }
            }
            finally
            {
                document.Close(false);
            }
        }

        [Fact]
        public void TypingAListedNameAndLeavingTheBoxMakesItTheActiveStyle()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Document document = app.Documents.Add();
            try
            {
                document.LinearStyles.Add("Dashed", "Normal");
                using (StyleRibbonBar bar = AttachedBar(app))
                {
                    var combo = Field<ComboBox>(bar, "cntrlStyleComboBox");
                    string changed = null;
                    bar.LineStyleChanged += (s, e) => changed = e.strLineStyle;

                    combo.Text = "Dashed";
                    // The key press and then the lost focus follow a user typing a name and
                    // leaving the box. With a listed name, the bar activates that style and raises
                    // LineStyleChanged.
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { new KeyPressEventArgs('d') });
                    typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });

                    Assert.Equal("Dashed", document.LinearStyles.ActiveStyle.InferredName);
                    Assert.Equal("Dashed", changed);
                }
            }
            finally
            {
                document.Close(false);
            }
        }

        // A name typed that no style has makes a new style and lists it. Here it stops there, at
        // reading the colour button (Mono's AxHost can't convert an OLE colour; the bar shows
        // that in a message box), before the buttons' colour and width go into the style and
        // LineStyleCreated is raised.
        [Fact]
        public void TypingANewNameAddsAStyleToTheDocumentAndTheList()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Document document = app.Documents.Add();
            try
            {
                using (StyleRibbonBar bar = AttachedBar(app))
                {
                    var combo = Field<ComboBox>(bar, "cntrlStyleComboBox");
                    combo.Text = "Hidden";
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { new KeyPressEventArgs('n') });
                    // The engine's style collection refuses a name it doesn't hold, and the bar
                    // shows that in a message box before it makes the style: the user's OK.
                    using (var user = new Timer { Interval = 50 })
                    {
                        // A WinForms timer ticks on this thread's message loop, which the modal
                        // message box keeps running, so each tick can close an open box and let
                        // OnLostFocus return.
                        user.Tick += (s, e) =>
                        {
                            // ToList copies the open forms first, because closing a form changes
                            // Application.OpenForms while it is enumerated.
                            foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                                box.Close();
                        };
                        user.Start();
                        typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
                    }

                    Assert.Equal("Hidden", document.LinearStyles["Hidden"].InferredName);
                    Assert.Contains("Hidden", combo.Items.Cast<string>());
                    // The new style is made and listed but not activated: Normal stays the active
                    // style.
                    Assert.Equal("Normal", document.LinearStyles.ActiveStyle.InferredName);
                }
            }
            finally
            {
                document.Close(false);
            }
        }

        // A style button that already holds three pattern previews from an earlier attach.
        private class FilledStyleButton : Part053_JControlsTests.ControlProxy
        {
            public FilledStyleButton(Type iface) : base(iface) { }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // GetCount answers 3, so the bar sees three previews to remove; every other call
                // goes to the recording base proxy.
                if (call.MethodName == "GetCount")
                    return new ReturnMessage((short)3, null, 0, call.LogicalCallContext, call);
                return base.Invoke(msg);
            }
        }

        [Fact]
        public void AttachingAgainDeletesEveryPreviewTheStyleButtonHolds()
        {
            Valnovex.RAD2D.Application app = Rad2dEngineApi.Started.RADApplication;
            Document document = app.Documents.Add();
            try
            {
                using (StyleRibbonBar bar = AttachedBar(app))
                {
                    object button = Field<object>(bar, "igrStyleBtn");
                    FieldInfo ocx = typeof(AxigrStyleBtn).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic);
                    var control = new FilledStyleButton(ocx.FieldType);
                    // The proxy is swapped in after the first attach, so only the second attach
                    // sees the three previews.
                    ocx.SetValue(button, control.GetTransparentProxy());

                    bar.AttachApplication(app);

                    // With a count of 3, the deletions run from the last index down: 2, then 1,
                    // then 0.
                    Assert.Equal(new[] { "DeleteStyle(2)", "DeleteStyle(1)", "DeleteStyle(0)" }, control.Calls.Where(c => c.StartsWith("DeleteStyle")));
                }
            }
            finally
            {
                document.Close(false);
            }
        }

        [Fact]
        public void SubUnitsCallsHandBackTheUnitsTheySplitInto()
        {
            using (var bar = new StyleRibbonBar())
            {
                // All three outputs start at Null, so each assert shows what the call wrote.
                var primary = JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull;
                var secondary = primary;
                var tertiary = primary;

                Assert.True(bar.GetDocumentAreaSubUnits(JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecSquareInch, ref primary, ref secondary, ref tertiary));
                // A unit with no sub-units comes back as the primary unit itself.
                Assert.Equal(JControls_ReadoutUnitConstants.jControls_ReadoutUnitArea1DecSquareInch, primary);

                Assert.True(bar.GetDocumentDistanceSubUnits(JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootUSArchitectural, ref primary, ref secondary, ref tertiary));
                // The architectural foot unit splits into feet and inches and leaves the third
                // unit Null, replacing the values the area call left.
                Assert.Equal(new[] { JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecFootX1, JControls_ReadoutUnitConstants.jControls_ReadoutUnitDist1DecInchX1, JControls_ReadoutUnitConstants.jControls_ReadoutUnitNull }, new[] { primary, secondary, tertiary });

                Assert.True(bar.GetDocumentAngleSubUnits(JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecDMS, ref primary, ref secondary, ref tertiary));
                // An angle unit in DMS form fills all three outputs: degree, minute and second.
                Assert.Equal(new[] { JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecDegree, JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecMinute, JControls_ReadoutUnitConstants.jControls_ReadoutUnitAngle2DecSecond }, new[] { primary, secondary, tertiary });
            }
        }
    }
}
