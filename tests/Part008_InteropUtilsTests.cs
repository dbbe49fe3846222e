using Valnovex.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Xunit;

namespace Spel.Tests
{
    // The round trip needs the engine's objects and the wrapper cache of a running application,
    // which are not here; these are the rules of the failures that the callers rest on.
    public class Part008_InteropUtilsTests
    {
        private class Unwrapped : RADObject
        {
        }

        [Fact]
        public void AFailedLookupThrowsWhateverTheFlagAndTheWayBackHonoursIt()
        {
            Assert.Throws<Rad2dException>(() => InteropUtils.COMToNetWrapper(new object(), false));
            Assert.Throws<Rad2dException>(() => InteropUtils.COMToNetWrapper(new object(), 0, false));

            Assert.Throws<Rad2dException>(() => InteropUtils.NetWrapperToCOM(new Unwrapped()));
            Assert.Null(InteropUtils.NetWrapperToCOM(new Unwrapped(), false));
        }
    }
}
