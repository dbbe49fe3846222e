/*
 * Builds the interop assembly's style event providers by reflection over a fake connection point
 * and subscribes and unsubscribes handlers. It then raises the events through the sinks the fake
 * collected to see which handlers still run.
 */
using System;
using System.Collections.Generic;
using Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib;
using Xunit;

namespace Spel.Tests
{
    public class Part003_S2DControlsLibTests
    {
        /// <summary>
        /// The provider type is looked up by its full name in the assembly that holds
        /// sp3dStyleBtnClass, and the fake is passed as its only constructor argument.
        /// </summary>
        private static object Provider(string name, ConnectionPointFake source)
        {
            return Activator.CreateInstance(typeof(sp3dStyleBtnClass).Assembly.GetType(
                "Valnovex.SP3D.Common2D.Interop.MacroControls.S2DControlsLib." + name), source);
        }

        private static void Raise(object sink, string method, params object[] args)
        {
            // The sink method is found by name and invoked with the given arguments, as the event
            // source would call it.
            sink.GetType().GetMethod(method).Invoke(sink, args);
        }

        [Fact]
        public void StyleEventsReachTheHandlersLeftOnTheEventInterfaces()
        {
            var comboSource = new ConnectionPointFake();
            var combo = (_Dsp3dStyleComboBoxEvents_Event)Provider("_Dsp3dStyleComboBoxEvents_EventProvider", comboSource);
            var buttonSource = new ConnectionPointFake();
            var button = (_Dsp3dStyleBtnEvents_Event)Provider("_Dsp3dStyleBtnEvents_EventProvider", buttonSource);
            var seen = new List<string>();
            _Dsp3dStyleComboBoxEvents_StyleChangedEventHandler first = style => seen.Add("first " + style);
            combo.StyleChanged += first;
            combo.StyleChanged += style => seen.Add("second " + style);
            button.StyleChanged += style => seen.Add("button " + style);
            // After the first handler is removed the combo fake holds one sink, under key 2, so
            // raising 7 reaches only the second handler.
            combo.StyleChanged -= first;
            Assert.Equal(new Guid("34581011-575A-4233-9611-B1EC8DAA130C"), comboSource.Asked);
            Assert.Equal(new[] { 2 }, comboSource.Sinks.Keys);

            foreach (object sink in comboSource.Sinks.Values) Raise(sink, "StyleChanged", 7);
            foreach (object sink in buttonSource.Sinks.Values) Raise(sink, "StyleChanged", 9);
            Assert.Equal(new[] { "second 7", "button 9" }, seen);
        }
    }
}
