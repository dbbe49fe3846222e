using System;
using Valnovex.RAD2D.MacroControls.MenuCtrl;
using Xunit;

namespace Spel.Tests
{
    public class Part130_MenuCtrlTests
    {
        [Fact]
        public void TheControlsMenuSelectedReachesTheFormAsMenuSelectedEventArgsFromTheMenu()
        {
            var menu = new IgPopUpMenu();
            // The sink the control calls through _DJPopUpMenuEvents (a local type other assemblies
            // can't name, so its member is reached by reflection).
            object sink = Activator.CreateInstance(
                typeof(IgPopUpMenu).Assembly.GetType("Valnovex.RAD2D.MacroControls.MenuCtrl.AxigPopUpMenuEventMulticaster"), menu);
            object sender = null;
            int cmdId = 0;
            menu.MenuSelected += (s, e) => { sender = s; cmdId = e.cmdId; };
            sink.GetType().GetMethod("MenuSelected").Invoke(sink, new object[] { 10205 });
            Assert.Same(menu, sender);
            Assert.Equal(10205, cmdId);
        }
    }
}
