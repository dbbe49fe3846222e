using System.Reflection;
using WrapperApplication = Valnovex.RAD2D.WrapperApplication;
using Valnovex.RAD2D.Interop.MacroControls.AxI2Dcmctl;
using Valnovex.RAD2D.Interop.MacroControls.I2dcmctl;

namespace Spel.Tests
{
    // The native command control can't be created here: a command form's IgCommand is given this
    // in its place (the AxHost's ocx), answering with the engine stand-in's application, and its
    // events are raised through the wrapper's sink as the control would raise them.
    public class CommandControlFake : _DCommand
    {
        public object Application { get; set; }
        public object Command { get; set; }
        public bool Done { get; set; }
        public int hWndForm { get; set; }
        public CommandConstants OnEditOwnerChange { get; set; }
        public CommandConstants OnEnvironmentChange { get; set; }
        public string CmdLineArgs { get; set; }
        public bool CommandControlsUndo { get; set; }
        public void BeginUndoTransaction(string TransactionName) { }
        public void EndUndoTransaction(object SaveTransaction) { }
        public void AboutBox() { }

        /// <summary>Puts a fake control on the engine's application behind the command control; the sink raises its events.</summary>
        public static AxigCommandEventMulticaster Attach(AxigCommand control, WrapperApplication application, out CommandControlFake fake)
        {
            fake = new CommandControlFake
            {
                Application = typeof(WrapperApplication).GetField("m_oComRadWrapperApplication", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(application)
            };
            typeof(AxigCommand).GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, fake);
            return new AxigCommandEventMulticaster(control);
        }
    }
}
