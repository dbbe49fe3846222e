using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.PlaceLabel;
using Valnovex.RAD2D.Components.PlaceLabelCmd;
using Valnovex.RAD2D.MacroControls.MouseCtrl;
using Xunit;
using TextBox = Valnovex.RAD2D.TextBox;

namespace Spel.Tests
{
    // The engine creates clsPlaceLabelCmd and hands it its command object; the command and mouse
    // ActiveX controls can't be created here, so the command control is a CommandControlFake, the
    // mouse control a recording proxy (Part053's), and their events are raised through the
    // wrappers' sinks as the controls would raise them. The host's place-label dialog bar (named
    // by the component's string 43, its id where the strings are not installed) hosts the 099 ribbon.
    public class Part010_PlaceLabelCmdTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void ALeftClickPlacesTheRibbonsLabelAtThePointAndTerminateRemovesTheBar()
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            Valnovex.RAD2D.Application app = api.RADApplication;
            Document document = app.Documents.Add();
            var command = new clsPlaceLabelCmd();
            var form = Field<frmPlaceLabelCmd>(command, "m_frmPlaceLabelCmd");
            try
            {
                DialogBar bar = app.DialogBars.Add("43", DockingFlagsConstants.igDockableOnTop, DockingLocationConstants.igDockOnTop, DialogBarStyleConstants.igDialogBarStyleNormal, 0, 0);
                bar.Controls.AddManaged("Spel.dll", typeof(PlaceLabel).FullName, 400, 60);
                CommandControlFake control;
                var commandSink = CommandControlFake.Attach(form.igCommand1, api, out control);
                var mouse = Field<IgMouse>(form, "igMouse1");
                FieldInfo ocx = typeof(AxigMouse).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic);
                ocx.SetValue(mouse, new Part053_JControlsTests.ControlProxy(ocx.FieldType).GetTransparentProxy());

                command.Command_Initialize(new object());
                commandSink.Initialize();

                // The user picks the default label set's document-name field on the ribbon.
                var ribbon = (PlaceLabel)bar.Controls.Cast<DialogbarControl>().Single().ControlDispatch;
                Assert.True(bar.Visible);
                Field<ComboBox>(ribbon, "cboLabelSet").SelectedIndex = 0;
                Field<ComboBox>(ribbon, "cboField").SelectedIndex = 0;

                typeof(AxHost).GetMethod("CreateSink", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mouse, null);
                object mouseSink = typeof(AxigMouse).GetField("eventMulticaster", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mouse);
                // A right click places nothing; a left click places the label at its point.
                mouseSink.GetType().GetMethod("MouseUp").Invoke(mouseSink, new object[] { (short)2, (short)0, 1.0, 1.0, 0.0, null, 0, null });
                Assert.Equal(0, document.ActiveSheet.TextBoxes.Count);
                mouseSink.GetType().GetMethod("MouseUp").Invoke(mouseSink, new object[] { (short)1, (short)0, 0.125, 0.25, 0.0, null, 0, null });

                TextBox label = document.ActiveSheet.TextBoxes.Cast<TextBox>().Single();
                double x, y, z;
                label.GetOrigin(out x, out y, out z);
                Assert.Equal(new[] { 0.125, 0.25 }, new[] { x, y });
                Assert.Equal(@"<?xml version=""1.0""?><body><docname/></body>", label.Text);
                Assert.Equal(TextBoxLockConstants.igTextBoxLockExactly, label.WidthLock);

                commandSink.Terminate();
                Assert.Equal(0, app.DialogBars.Count);
                Assert.True(ribbon.IsDisposed);
                app.Interactive = false;
                command.Dispose();
                Assert.True(app.Interactive);
            }
            finally
            {
                document.Close(false);
                ((IDisposable)Field<object>(form, "m_objSPResource"))?.Dispose();
            }
        }
    }
}
