/*
 * Checks how InteropUtils maps between engine objects and their RAD2D wrappers. A failed lookup
 * throws Rad2dException or returns null depending on the flag, a wrapper and its engine object map
 * back to the same instance, and a style collection and a printer keep working across the
 * boundary.
 */
using Valnovex.RAD2D;
using Valnovex.RAD2D.Exceptions;
using Xunit;

namespace Spel.Tests
{
    public class Part008_InteropUtilsTests
    {
        /// <summary>
        /// This is a RADObject with no engine object behind it, so converting it to COM finds
        /// nothing.
        /// </summary>
        private class Unwrapped : RADObject
        {
        }

        [Fact]
        public void AFailedLookupThrowsOnlyWhenTheFlagAsksForItBothWays()
        {
            // Each overload throws when the flag is left out and returns null when it is false,
            // with 0 passed as the type argument.
            Assert.Throws<Rad2dException>(() => InteropUtils.COMToNetWrapper(new object()));
            Assert.Null(InteropUtils.COMToNetWrapper(new object(), false));
            Assert.Throws<Rad2dException>(() => InteropUtils.COMToNetWrapper(new object(), 0));
            Assert.Null(InteropUtils.COMToNetWrapper(new object(), 0, false));

            Assert.Throws<Rad2dException>(() => InteropUtils.NetWrapperToCOM(new Unwrapped()));
            Assert.Null(InteropUtils.NetWrapperToCOM(new Unwrapped(), false));
        }

        [Fact]
        public void AnEngineObjectGivesItsCachedWrapperAndTheWrapperGivesTheEngineObjectBack()
        {
            Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            Line2d line = document.Sheets[0].Lines2d.AddBy2Points(0, 0, 3, 4);

            object engineLine = InteropUtils.NetWrapperToCOM(line);

            Assert.IsAssignableFrom<Valnovex.RAD2D.Interop.RAD2D.Line2d>(engineLine);
            // The cached wrapper comes back as the same instance, with or without the igLine2d
            // type hint.
            Assert.Same(line, InteropUtils.COMToNetWrapper(engineLine));
            Assert.Same(line, InteropUtils.COMToNetWrapper(engineLine, (int)ObjectType.igLine2d));
            document.Close(false);
        }

        [Fact]
        public void AStyleCollectionHandedToTheEngineStaysUsable()
        {
            Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            LinearStyles styles = document.LinearStyles;

            // Handing the collection to the engine does not stop it working: adding a style
            // afterwards still returns that style.
            Assert.IsAssignableFrom<Valnovex.RAD2D.Interop.RAD2D.LinearStyles>(InteropUtils.NetWrapperToCOM(styles));
            Assert.Equal("Dashed", styles.Add("Dashed", "Normal").StyleName);
            document.Close(false);
        }

        [Fact]
        public void APrinterAssignedToADocumentGivesItThatPrintersSettings()
        {
            Valnovex.RAD2D.Document document = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            Valnovex.RAD2D.Document other = Rad2dEngineApi.Started.RADApplication.Documents.Add();
            other.Printer.PrintToFileName = "other.prn";

            // Assigning another document's printer carries its print-to-file name over.
            document.Printer = other.Printer;

            Assert.Equal("other.prn", document.Printer.PrintToFileName);
            other.Close(false);
            document.Close(false);
        }
    }
}
