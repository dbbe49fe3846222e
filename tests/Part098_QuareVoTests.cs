/*
 * Covers two COM entry points of the QuareVo library. SpelHost creates the Isogen class by name
 * and calls the listed methods on it in turn. The event provider for _IIDFTransEvents is attached
 * to a fake connection point, so each handler added becomes an advised sink that the test can call
 * directly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using QuareVo;
using Xunit;

namespace Spel.Tests
{
    public class Part098_QuareVoTests
    {
        [Fact]
        public void SpelHostRunsIsogenThroughItsClsid()
        {
            SpelHost.ComRuntime.Register();
            var output = new StringWriter();
            // Each method name is called in order, and one "name -> result" line is written per
            // call. Load returns nothing and prints "(nothing)". Line breaks are replaced by | so
            // the output compares as one string.
            SpelHost.Program.Run("QuareVo.IsogenClass", new[] { "Execute", "Load", "Execute" }, output);
            Assert.Equal("Execute -> -5|Load -> (nothing)|Execute -> 8", output.ToString().Trim().Replace(Environment.NewLine, "|"));
        }

        [Fact]
        public void IdfTransEventsReachEachHandlerUntilItIsRemoved()
        {
            var source = new ConnectionPointFake();
            // The provider type comes from the ComEventInterfaceAttribute, and the fake source is
            // passed as its connection point container.
            var events = (_IIDFTransEvents_Event)Activator.CreateInstance(
                typeof(_IIDFTransEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider, source);
            _IIDFTransEvents_HeaderEventHandler header = (ref int props, out int result) => result = props + 1;
            events.Header += header;
            events.Trailer += (ref int cprops, ref int nprops, out int result) => result = cprops * nprops;
            // Subscribing makes the provider ask the source for the event interface's GUID.
            Assert.Equal(typeof(_IIDFTransEvents).GUID, source.Asked);
            // Sinks are keyed by the cookies 1 and 2, in the order the handlers were added. Header
            // gives 6 + 1 = 7 and Trailer gives 6 × 7 = 42.
            int a = 6, b = 7, c = 0;
            ((_IIDFTransEvents)source.Sinks[1]).Header(ref a, ref c);
            Assert.Equal(7, c);
            ((_IIDFTransEvents)source.Sinks[2]).Trailer(ref a, ref b, ref c);
            Assert.Equal(42, c);

            // Removing the Header handler unadvises only cookie 1. Calling Header on the remaining
            // sink leaves c at 42, so no handler ran.
            events.Header -= header;
            Assert.Equal(new[] { 2 }, source.Sinks.Keys);
            ((_IIDFTransEvents)source.Sinks[2]).Header(ref a, ref c);
            Assert.Equal(42, c);
        }
    }
}
