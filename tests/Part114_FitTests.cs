using System.Reflection;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components.RADNetFit;
using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Xunit;

namespace Spel.Tests
{
    // The engine starts CFit with its command object; Fit runs on the command control's Activate,
    // raised here through the wrapper's sink (see CommandControlFake). It stops here at the select
    // set's count: 056 releases the engine's select set as a COM object, and the stand-in's is a
    // managed one (Marshal.ReleaseComObject throws under Mono); the command still ends.
    public class Part114_FitTests
    {
        [Fact]
        public void CommandInitializeHandsTheCommandToTheControlAndActivateEndsIt()
        {
            Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            try
            {
                var fit = new CFit();
                var form = (frmFit)typeof(CFit).GetField("formFit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fit);
                var igCommand1 = (IgCommand)typeof(frmFit).GetField("igCommand1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                CommandControlFake control;
                var sink = CommandControlFake.Attach(igCommand1, Rad2dEngineApi.Started, out control);
                object basicCommand = new object();

                fit.Command_Initialize(basicCommand);
                sink.Activate();

                Assert.Same(basicCommand, control.Command);
                Assert.True(control.Done);
                Assert.Throws<System.ArgumentNullException>(() => fit.Command_Initialize(null));
            }
            finally
            {
                document.Close(false);
            }
        }
    }
}
