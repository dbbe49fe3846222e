/*
 * Checks that the IgCommand wrapper turns the command control's key and idle events into .NET
 * events that carry Keys values, and that changes a handler makes to by-ref arguments flow back to
 * the caller. Each test creates the wrapper in a using block and binds an
 * AxigCommandEventMulticaster sink to it. It raises events through that sink and then reads both
 * what the handler captured and the by-ref variables after the call.
 */
using System.Windows.Forms;
using Valnovex.RAD2D.Interop.MacroControls.AxI2Dcmctl;
using Valnovex.RAD2D.MacroControls.CmdCtrl;
using Xunit;

namespace Spel.Tests
{
    // The command ActiveX control can't be created here, so its events are raised through the
    // sink the wrapper connects to it (AxigCommandEventMulticaster), as the control would.
    public class Part137_IgCommandTests
    {
        [Fact]
        public void ControlKeyUpReachesKeyUpAsKeysAndTheChangedKeyGoesBack()
        {
            using (var command = new IgCommand())
            {
                object sender = null;
                Keys key = Keys.None, modifiers = Keys.None;
                // The handler records the sender, key and modifiers, then clears keyCode so the
                // test can see that change come back through the ref argument.
                command.KeyUp += (s, e) => { sender = s; key = e.keyCode; modifiers = e.Modifiers; e.keyCode = Keys.None; };

                // Per the asserts below, code 27 arrives as Keys.Escape and the shift mask 3
                // arrives as Shift | Control.
                short keyCode = 27;
                new AxigCommandEventMulticaster(command).KeyUp(ref keyCode, 3);

                Assert.Same(command, sender);
                Assert.Equal(Keys.Escape, key);
                Assert.Equal(Keys.Shift | Keys.Control, modifiers);
                // The handler's Keys.None comes back as 0 in keyCode.
                Assert.Equal(0, keyCode);
            }
        }

        [Fact]
        public void ControlKeyDownWithAltGivesAltAndNoHandlerLeavesTheKey()
        {
            using (var command = new IgCommand())
            {
                var sink = new AxigCommandEventMulticaster(command);
                short keyCode = 65;
                // No handler is attached yet, so raising the event must leave keyCode at 65.
                sink.KeyDown(ref keyCode, 4);
                Assert.Equal(65, keyCode);

                KeyDownEventArgs args = null;
                command.KeyDown += (s, e) => args = e;
                // This handler only records the arguments, so keyCode stays 65, and mask 4 alone
                // gives Alt.
                sink.KeyDown(ref keyCode, 4);
                Assert.Equal(Keys.A, args.keyCode);
                Assert.Equal(Keys.Alt, args.Modifiers);
                Assert.Equal(65, keyCode);
            }
        }

        [Fact]
        public void IdleHandlerAsksForMoreAndKeyPressChangesTheCharacter()
        {
            using (var command = new IgCommand())
            {
                var sink = new AxigCommandEventMulticaster(command);
                int count = -1;
                command.Idle += (s, e) => { count = e.count; e.more = true; };
                command.KeyPress += (s, e) => e.keyAscii = (short)char.ToUpper((char)e.keyAscii);

                bool more = false;
                // more starts false, so reading true afterwards shows the Idle handler's value was
                // written back, just as KeyPress returns the uppercased character.
                sink.Idle(3, ref more);
                short keyAscii = (short)'q';
                sink.KeyPress(ref keyAscii);

                Assert.Equal(3, count);
                Assert.True(more);
                Assert.Equal((short)'Q', keyAscii);
            }
        }
    }
}
