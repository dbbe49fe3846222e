/*
 * Declares the read-only settings that a diagnostics configuration must supply; both tree loggers
 * read LogPath from it to place their XML files.
 */
using System.Drawing;

namespace Valnovex.Schematics.Graphics.Diagnostics
{
    public abstract class AbsDiagnosticConfig
    {
        public abstract string LogPath { get; }
        public abstract bool NeedRefCount { get; }
        public abstract int MinRefCountToExclude { get; }
        public abstract bool NeedRefCountCallStack { get; }
        public abstract string RefCountCallStackTruncationMethod { get; }
    }
}
