using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.StyleBarCtrl;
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
            return (T)typeof(StyleRibbonBar).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private static StyleRibbonBar AttachedBar(Valnovex.RAD2D.Application app)
        {
            var bar = new StyleRibbonBar();
            foreach (string button in new[] { "igrColorPickerBtn", "igrStyleBtn", "WeightButton" })
            {
                object control = Field<object>(bar, button);
                Type host = control.GetType();
                while (host.GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic) == null)
                    host = host.BaseType;
                FieldInfo ocx = host.GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic);
                ocx.SetValue(control, new Part053_JControlsTests.ControlProxy(ocx.FieldType).GetTransparentProxy());
            }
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
                LinearStyle dashed = document.LinearStyles.Add("Dashed", "Normal");
                dashed.Width = 0.5;
                using (StyleRibbonBar bar = AttachedBar(app))
                {
                    var combo = Field<ComboBox>(bar, "cntrlStyleComboBox");
                    Assert.Equal(new object[] { "Normal", "Dashed" }, combo.Items.Cast<object>());
                    Assert.Equal("Normal", combo.Text);
                    string changed = null;
                    bar.LineStyleChanged += (s, e) => changed = e.strLineStyle;

                    combo.Text = "Dashed";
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
                        user.Tick += (s, e) =>
                        {
                            foreach (Form box in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                                box.Close();
                        };
                        user.Start();
                        typeof(Control).GetMethod("OnLostFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
                    }

                    Assert.Equal("Hidden", document.LinearStyles["Hidden"].InferredName);
                    Assert.Contains("Hidden", combo.Items.Cast<string>());
                    Assert.Equal("Normal", document.LinearStyles.ActiveStyle.InferredName);
                }
            }
            finally
            {
                document.Close(false);
            }
        }
    }
}
