using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Valnovex.RAD2D;
using Valnovex.RAD2D.Components;
using Valnovex.RAD2D.Interop.RAD2D.StandIns;
using Xunit;

namespace Spel.Tests
{
    public class Part057_SymbolLabelTests
    {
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
            var addIn = new CAddIn();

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

        /// <summary>With the add-in installed and its server started, the label engine finds the
        /// graphics near a point on the active sheet, as a label being dragged there would.</summary>
        [Fact]
        public void TheLabelEngineLocatesTheObjectsNearAPoint()
        {
            WrapperApplication api = Rad2dEngineApi.Started;
            Sheet sheet = Part072_LocateHelperTests.SheetWithThreeElements().ActiveDocument.ActiveSheet;
            var addIn = new CAddIn();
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
    }
}
