using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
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
            SpelHost.Program.Run("QuareVo.IsogenClass", new[] { "Execute", "Load", "Execute" }, output);
            Assert.Equal(new[] { "Execute -> -5", "Load -> (nothing)", "Execute -> 8" },
                output.ToString().Trim().Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }

        [Fact]
        public void IdfTransEventsReachEachHandlerUntilItIsRemoved()
        {
            var container = new ConnectionPoints();
            Type providerType = typeof(_IIDFTransEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
            var events = (_IIDFTransEvents_Event)Activator.CreateInstance(providerType, container);
            _IIDFTransEvents_HeaderEventHandler header = (ref int props, out int result) => result = props + 1;
            events.Header += header;
            events.Trailer += (ref int cprops, ref int nprops, out int result) => result = cprops * nprops;
            int a = 6, b = 7, c = 0;
            ((_IIDFTransEvents)container.Sinks[0]).Header(ref a, ref c);
            Assert.Equal(7, c);
            ((_IIDFTransEvents)container.Sinks[1]).Trailer(ref a, ref b, ref c);
            Assert.Equal(42, c);
            events.Header -= header;
            ((_IIDFTransEvents)Assert.Single(container.Sinks)).Header(ref a, ref c);
            Assert.Equal(42, c);
        }

        private class ConnectionPoints : IConnectionPointContainer, IConnectionPoint
        {
            public readonly List<object> Sinks = new List<object>();
            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { Assert.Equal(typeof(_IIDFTransEvents).GUID, riid); ppCP = this; }
            public void Advise(object pUnkSink, out int pdwCookie) { Sinks.Add(pUnkSink); pdwCookie = Sinks.Count; }
            public void Unadvise(int dwCookie) { Sinks.RemoveAt(dwCookie - 1); }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotImplementedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotImplementedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new NotImplementedException(); }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotImplementedException(); }
        }
    }
}
