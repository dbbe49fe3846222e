/*
 * Exercises the JControls ActiveX wrappers without their native controls. The event test builds
 * the generated multicaster over a combo box and calls its methods as the control would. The call
 * test swaps a wrapper's private ocx field for a RealProxy's transparent proxy, so each property
 * set, get and method call on the control interface is recorded. The test then reads what the
 * wrapper passed through.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Valnovex.RAD2D.MacroControls.JControls;
using Xunit;

namespace Spel.Tests
{
    public class Part053_JControlsTests
    {
        /// <summary>
        /// Stands in for the native control behind a wrapper's ocx: records each call on the
        /// control's interface and keeps the properties set.
        /// </summary>
        internal class ControlProxy : RealProxy
        {
            public readonly List<string> Calls = new List<string>();
            public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
            public ControlProxy(Type iface) : base(iface) { }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                // Properties are keyed by the name after the accessor prefix, so set_PrimaryUnit
                // and get_PrimaryUnit share one PrimaryUnit entry.
                if (call.MethodName.StartsWith("set_")) Properties[call.MethodName.Substring(4)] = call.Args[0];
                else if (call.MethodName.StartsWith("get_")) Properties.TryGetValue(call.MethodName.Substring(4), out result);
                else Calls.Add(call.MethodName + "(" + string.Join(",", call.Args) + ")");
                // A value-type return never gets null. An unset property or a recorded method call
                // hands back the type's default, such as 0 or false, since null can't stand for a
                // value type.
                if (result == null && ((MethodInfo)call.MethodBase).ReturnType.IsValueType && ((MethodInfo)call.MethodBase).ReturnType != typeof(void))
                    result = Activator.CreateInstance(((MethodInfo)call.MethodBase).ReturnType);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static ControlProxy Attach(System.Windows.Forms.AxHost control, Type hostType)
        {
            // hostType must be the class that declares ocx, because GetField skips a base class's
            // private fields. The proxy is typed on the field's own interface type so the
            // assignment fits.
            FieldInfo ocx = hostType.GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic);
            var proxy = new ControlProxy(ocx.FieldType);
            ocx.SetValue(control, proxy.GetTransparentProxy());
            return proxy;
        }

        [Fact]
        public void TheUnitComboBoxsValueEventsReachTheFormWithTheirValues()
        {
            var combo = new igrUnitComboBox();
            var sink = new AxigrUnitComboBoxEventMulticaster(combo);
            var seen = new List<string>();
            combo.ValueChanged += (s, e) => seen.Add((s == combo) + " changed " + e.newValue);
            combo.ValueCleared += (s, e) => seen.Add((s == combo) + " cleared");
            combo.Command += (s, e) => seen.Add((s == combo) + " command " + e.newValue);
            // Each sink call raises the matching wrapper event with the wrapper itself as sender,
            // and ValueChanged and Command carry their value through as newValue.
            sink.ValueChanged(2.5);
            sink.ValueCleared();
            sink.Command("Custom");
            Assert.Equal(new[] { "True changed 2.5", "True cleared", "True command Custom" }, seen);
        }

        [Fact]
        public void ColorComboBoxAddsAColorAsItsArgbBitsAndUnitControlsCastTheirEnumsByValue()
        {
            var colors = new igrColorComboBox();
            var colorControl = Attach(colors, typeof(AxigrColorComboBox));
            // ARGB 255, 0, 128, 255 packs to 0xFF0080FF, which is recorded as the unsigned value
            // 4278223103.
            colors.AddColor(Color.FromArgb(255, 0, 128, 255), "Sky");
            Assert.Equal(new[] { "AddColor(4278223103,Sky)" }, colorControl.Calls);

            var units = new igrUnitComboBox();
            var unitControl = Attach(units, typeof(AxigrUnitComboBox));
            units.PrimaryUnit = JControls_ReadoutUnitConstants.igunitDistanceFoot;
            // Set through the wrapper's own enum, the control receives the interop enum member of
            // the same name, and the wrapper's getter maps it back.
            Assert.Equal(Valnovex.RAD2D.Interop.MacroControls.JControls.ReadoutUnitConstants.igunitDistanceFoot, unitControl.Properties["PrimaryUnit"]);
            Assert.Equal(JControls_ReadoutUnitConstants.igunitDistanceFoot, units.PrimaryUnit);
        }
    }
}
