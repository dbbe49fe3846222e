using System.Reflection;
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.AxI2Dcmctl;
using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Valnovex.RAD2D.MacroControls.MouseCtrl;
using Valnovex.Schematics.Graphics.GraphicsCore;
using Xunit;

namespace Spel.Tests
{
    // The engine constructs ActionCommandClass when it runs the macro; its hidden form's command
    // and mouse controls can't be created here, so their events are raised through the sinks the
    // wrappers connect to them, as the controls would (see Part137 and Part051).
    public class Part042_ActionCommandTests
    {
        private static ActionCommandForm FormOf(ActionCommandClass command)
        {
            return (ActionCommandForm)typeof(ActionCommandClass)
                .GetField("m_GraphicsCommandForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(command);
        }

        private static void RaiseMouse(IgMouse mouse, string controlEvent, params object[] arguments)
        {
            typeof(AxHost).GetMethod("CreateSink", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mouse, null);
            object sink = typeof(AxigMouse)
                .GetField("eventMulticaster", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mouse);
            sink.GetType().GetMethod(controlEvent).Invoke(sink, arguments);
        }

        [Fact]
        public void ControlEventsReachTheStaticEvents()
        {
            var form = FormOf(new ActionCommandClass());
            IgMouse initialized = null;
            bool terminated = false;
            Keys key = Keys.None;
            object clickSender = null;
            MouseClickEventArgs click = null;
            ActionCommandClass.ActionInitializeDelegate onInitialize = m => initialized = m;
            ActionCommandClass.ActionTerminateDelegate onTerminate = () => terminated = true;
            ActionCommandClass.KeyUpEventDelegate onKeyUp = (s, e) => key = e.keyCode;
            ActionCommandClass.MouseClickDelegate onClick = (s, e) => { clickSender = s; click = e; };
            ActionCommandClass.ActionInitialize += onInitialize;
            ActionCommandClass.ActionTerminate += onTerminate;
            ActionCommandClass.KeyUpEvent += onKeyUp;
            ActionCommandClass.MouseClickEvent += onClick;
            try
            {
                var commandSink = new AxigCommandEventMulticaster(form.igCommand);
                commandSink.Initialize();
                short keyCode = 27;
                commandSink.KeyUp(ref keyCode, 0);
                RaiseMouse(form.igMouse, "MouseClick", (short)1, (short)0, 2.5, 4.0, 0.0, null, 0, null);
                commandSink.Terminate();

                Assert.Same(form.igMouse, initialized);
                Assert.Equal(Keys.Escape, key);
                Assert.Same(form.igMouse, clickSender);
                Assert.Equal(new[] { 2.5, 4.0 }, new[] { click.x, click.y });
                Assert.True(terminated);
            }
            finally
            {
                ActionCommandClass.ActionInitialize -= onInitialize;
                ActionCommandClass.ActionTerminate -= onTerminate;
                ActionCommandClass.KeyUpEvent -= onKeyUp;
                ActionCommandClass.MouseClickEvent -= onClick;
                form.Dispose();
            }
        }

        /// <summary>
        /// StartCommand has the engine run the class as a managed macro from the built assembly: a new instance
        /// is made and handed the engine's command, which stops at the command control (can't be created here, its message shown).
        /// </summary>
        [Fact]
        public void StartCommandHasTheEngineRunTheClassAsAMacro()
        {
            FieldInfo latest = typeof(ActionCommandClass).GetField("singleCommand", BindingFlags.Static | BindingFlags.NonPublic);
            object before = latest.GetValue(null);

            var messages = Part111_CreateNewItemsTests.AnsweringMessageBoxes(() => ActionCommandClass.StartCommand(Rad2dEngineApi.Started.RADApplication));

            Assert.NotNull(latest.GetValue(null));
            Assert.NotSame(before, latest.GetValue(null));
            Assert.True(ActionCommandClass.IsCommandStarted);
            Assert.Single(messages);
            // Ended again, its control faked, so later actions start their own command.
            CommandControlFake control;
            CommandControlFake.Attach(FormOf((ActionCommandClass)latest.GetValue(null)).igCommand, Rad2dEngineApi.Started, out control);
            ActionCommandClass.TerminateCommand();
        }

        [Fact]
        public void WithoutSubscribersTheTriggersDoNothing()
        {
            ActionCommandClass.TriggerActionTerminate();
            ActionCommandClass.TriggerMouseMoveEvent(null, null);
        }
    }
}
