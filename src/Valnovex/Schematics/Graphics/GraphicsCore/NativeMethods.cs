/*
 * Windows key state, read by the actions that poll a key while the mouse moves.
 */
namespace Valnovex.Schematics.Graphics.GraphicsCore
{
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal static class NativeMethods
    {
        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// Whether the key is down now (the high bit of its asynchronous state).
        /// </summary>
        public static bool IsKeyDown(Keys key)
        {
            return (GetAsyncKeyState(key) & 0x8000) != 0;
        }
    }
}
