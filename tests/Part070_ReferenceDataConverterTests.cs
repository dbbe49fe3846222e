using System;
using System.Runtime.InteropServices;
using ReferenceDataConverter;
using Xunit;

namespace Spel.Tests
{
    public class Part070_ReferenceDataConverterTests
    {
        [Fact]
        public void CoclassInterfacesCreateTheirConverterClassesThroughTheComRuntime()
        {
            SpelHost.ComRuntime.Register();
            // No native converter server is here: `new` on the coclass interface asks the COM runtime for its class's CLSID.
            var converter = Assert.Throws<COMException>(() => new M2CatConversion());
            var material = Assert.Throws<COMException>(() => new M2Material());
            Assert.Equal(new[] { unchecked((int)0x80040154), unchecked((int)0x80040154) }, new[] { converter.ErrorCode, material.ErrorCode });
        }
    }
}
