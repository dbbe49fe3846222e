/*
 * Drives the IgMouse wrapper's events without its ActiveX control. A nested subclass builds the
 * event sink, pulls it from the base class's private field and invokes one sink method by name
 * with the control's raw arguments. Each test then checks what the wrapper's handlers receive or
 * write back. The asserts fix how the control's button and shift shorts map onto Keys values, and
 * how a validation flag set by a handler returns to the caller.
 */
using System.Reflection;
using System.Windows.Forms;
using Valnovex.RAD2D.MacroControls.MouseCtrl;
using Xunit;

namespace Spel.Tests
{
    // The mouse ActiveX control can't be created here, so its events are raised through the sink
    // that IgMouse's CreateSink makes for it, as the control would. The sink's interface is an
    // embedded interop type (TypeIdentifier) that other assemblies can't name, so its methods are
    // called by name.
    public class Part051_IgMouseTests
    {
        private class HostedMouse : IgMouse
        {
            /// <summary>
            /// Returns the same array it was given. MethodInfo.Invoke copies by-ref parameters back
            /// into that array, so a value the sink writes back can be read from it afterwards.
            /// </summary>
            public object[] Raise(string controlEvent, params object[] arguments)
            {
                CreateSink();
                // Looked up on AxigMouse, not on this type, because GetField does not return a
                // base class's private fields through a derived type.
                object sink = typeof(AxigMouse)
                    .GetField("eventMulticaster", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
                sink.GetType().GetMethod(controlEvent).Invoke(sink, arguments);
                return arguments;
            }
        }

        [Fact]
        public void ControlMouseDownReachesMouseDownWithKeysAndPoint()
        {
            using (var mouse = new HostedMouse())
            {
                object sender = null;
                MouseDownEventArgs args = null;
                mouse.MouseDown += (s, e) => { sender = s; args = e; };

                // Button 1 maps to Keys.LButton, and shift 5 is bits 1 and 4, which become Shift
                // and Alt.
                mouse.Raise("MouseDown", (short)1, (short)5, 10.5, -2.0, 0.25, null, 3, null);

                Assert.Same(mouse, sender);
                Assert.Equal(Keys.LButton, args.button);
                Assert.Equal(Keys.Shift | Keys.Alt, args.shift);
                Assert.Equal(new[] { 10.5, -2.0, 0.25 }, new[] { args.x, args.y, args.z });
                Assert.Equal(3, args.keyPointType);
                Assert.Null(args.window);
            }
        }

        [Fact]
        public void ValidationHandlerRejectsAndTheControlGetsFalseBack()
        {
            using (var mouse = new HostedMouse())
            {
                // With no handler attached, the flag passed in comes back unchanged as true.
                Assert.Equal(true, mouse.Raise("MoveLocateValidation", null, true)[1]);

                mouse.MoveLocateValidation += (s, e) => e.bValid = false;
                Assert.Equal(false, mouse.Raise("MoveLocateValidation", null, true)[1]);
            }
        }

        [Fact]
        public void ModifierBitsAboveAltAreDropped()
        {
            using (var mouse = new HostedMouse())
            {
                MouseWheelEventArgs args = null;
                mouse.MouseWheel += (s, e) => args = e;

                // Shift 10 is bits 2 and 8. Bit 2 becomes Control and bit 8 has no Keys
                // counterpart, so only Control remains.
                mouse.Raise("MouseWheel", (short)(2 | 8), 1.0, 2.0, 3.0, null, (short)-120);

                Assert.Equal(Keys.Control, args.shift);
                Assert.Equal(-120, args.zDelta);
            }
        }
    }
}
