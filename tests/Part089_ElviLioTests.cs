using System;
using System.Collections.Generic;
using System.IO;
using ElviLio;
using Xunit;

namespace Spel.Tests
{
    public class Part089_ElviLioTests
    {
        [Fact]
        public void SpelHostSetsAndReadsAConesPointsThroughItsCoclass()
        {
            SpelHost.ComRuntime.Register();
            var output = new StringWriter();
            SpelHost.Program.Run("ElviLio.ConeClass", new[] { "SetStart=1,2,3", "SetEnd=4,5.5,6", "GetStart", "GetEnd" }, output);
            Assert.EndsWith("GetStart -> (nothing) (pX=1, pY=2, pZ=3)|GetEnd -> (nothing) (pX=4, pY=5.5, pZ=6)",
                output.ToString().Trim().Replace(Environment.NewLine, "|"));
        }

        [Fact]
        public void ViewEventProviderAdvisesASinkPerHandlerAndUnadvisesTheFirstMatchOnRemove()
        {
            var source = new ConnectionPointFake();
            var events = (_IPipeline3DViewCtrlEvents_Event)Activator.CreateInstance(
                typeof(Pipeline3DViewCtrlClass).Assembly.GetType("ElviLio._IPipeline3DViewCtrlEvents_EventProvider"), source);
            var seen = new List<string>();
            _IPipeline3DViewCtrlEvents_ViewChangedEventHandler viewChanged = () => seen.Add("view");
            _IPipeline3DViewCtrlEvents_PopupMenuEventHandler popup = (x, y, items) => seen.Add("popup " + x + "," + y);
            events.ViewChanged += viewChanged;
            events.PopupMenu += popup;
            events.ViewChanged += viewChanged;
            Assert.Equal(typeof(_IPipeline3DViewCtrlEvents).GUID, source.Asked);

            events.PopupMenu -= popup;
            events.ViewChanged -= viewChanged;
            Assert.Equal(new[] { 3 }, source.Sinks.Keys);
            foreach (_IPipeline3DViewCtrlEvents sink in source.Sinks.Values) { sink.ViewChanged(); sink.PopupMenu(1, 2, null); }
            Assert.Equal(new[] { "view" }, seen);
        }
    }
}
