using System;
using AxValnovex.RAD2D.Interop.Components.SPTools;
using Valnovex.RAD2D.Components.SPTools;
using Valnovex.RAD2D.Interop.Components.SPTools;
using Xunit;

namespace Spel.Tests
{
    public class Part090_AxValnovexTests
    {
        // The control calls the multicaster that CreateSink advises; here the test calls it as the
        // control would. The multicaster is internal to the wrapper's assembly, so it is made by name.
        private static T Sink<T>(string multicaster, object wrapper)
        {
            Type type = typeof(AxIgrListView412).Assembly.GetType("AxValnovex.RAD2D.Interop.Components.SPTools." + multicaster, true);
            return (T)Activator.CreateInstance(type, wrapper);
        }

        [Fact]
        public void ListViewLabelEditReachesTheEventAndTheHandlersAnswerGoesBack()
        {
            var view = new IgrListView();
            object sender = null;
            string seenText = null;
            view.AfterLabelEdit += (s, e) => { sender = s; seenText = e.newstring; e.cancel = 1; e.newstring = "Pumps"; };
            var sink = Sink<_IgrListViewEvents>("AxIgrListView412EventMulticaster", view);

            short cancel = 0;
            string text = "Report";
            sink.AfterLabelEdit(ref cancel, ref text);

            Assert.Same(view, sender);
            Assert.Equal("Report", seenText);
            Assert.Equal(1, cancel);
            Assert.Equal("Pumps", text);
        }

        [Fact]
        public void MultiBarTabClickReachesTheEventWithItsTabAndState()
        {
            var bar = new IgrMultiBar();
            _IgrMultiBarEvents_TabClickEvent seen = null;
            bar.TabClick += (s, e) => seen = e;
            var sink = Sink<_IgrMultiBarEvents>("AxIgrMultiBar412EventMulticaster", bar);

            sink.TabClick(2, true);

            Assert.Equal(2, seen.tabIndex);
            Assert.True(seen.selected);
        }
    }
}
