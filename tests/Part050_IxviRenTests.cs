/*
 * Tests the IxviRen pipeline tree two ways. Through SpelHost, it checks that WorkingUnits set for
 * one key is read back for that key, while a key never set gives eWUTDefault. It also checks the
 * events provider for the tree's event interface over a fake connection point.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxviRen;
using Xunit;

namespace Spel.Tests
{
    public class Part050_IxviRenTests
    {
        [Fact]
        public void SpelHostSetsTheTreesWorkingUnitsPerKeyThroughItsCoclass()
        {
            SpelHost.ComRuntime.Register();
            var output = new StringWriter();
            SpelHost.Program.Run("IxviRen.PipelineTreeClass",
                new[] { "set_WorkingUnits=Pipe,eWUTFeet", "get_WorkingUnits=Pipe", "get_WorkingUnits=Weight" }, output);
            Assert.Equal("set_WorkingUnits -> (nothing)|get_WorkingUnits -> eWUTFeet|get_WorkingUnits -> eWUTDefault",
                output.ToString().Trim().Replace(Environment.NewLine, "|"));
        }

        [Fact]
        public void EventProviderAdvisesASinkPerHandlerAndUnadvisesTheFirstMatchOnRemove()
        {
            var source = new ConnectionPointFake();
            // The provider type is internal, so it is created by reflection with the
            // connection-point source.
            var events = (_DPipelineTreeEvents_Event)Activator.CreateInstance(
                typeof(PipelineTreeClass).Assembly.GetType("IxviRen._DPipelineTreeEvents_EventProvider"), source);
            var seen = new List<string>();
            _DPipelineTreeEvents_SelectionChangedEventHandler changed = (before, after) => seen.Add("changed " + before + ">" + after);
            _DPipelineTreeEvents_DropFileEventHandler dropped = file => seen.Add("dropped " + file);
            events.SelectionChanged += changed;
            events.DropFile += dropped;
            events.SelectionChanged += changed;
            // The provider asks the source for the connection point of the event interface's GUID.
            Assert.Equal(typeof(_DPipelineTreeEvents).GUID, source.Asked);

            events.DropFile -= dropped;
            events.SelectionChanged -= changed;
            // Three advises are made, for changed, dropped and changed again. The two removals
            // take out the DropFile sink and the first SelectionChanged sink, leaving a single
            // sink, under key 3.
            Assert.Equal(new[] { 3 }, source.Sinks.Keys);
            foreach (_DPipelineTreeEvents sink in source.Sinks.Values) { sink.SelectionChanged("a", "b"); sink.DropFile("x.pod"); }
            // Calling the remaining sink reaches changed once, and DropFile records nothing
            // because its handler was removed.
            Assert.Equal(new[] { "changed a>b" }, seen);
        }
    }
}
