/*
 * Checks that RAD2D exceptions built with a RADAutomationLog carry their message and write it to
 * the log file of the log's application, one line per exception. The Part143 helpers supply a
 * fresh temp folder and LogService settings at report level 0.
 */
using System.IO;
using Valnovex.RAD2D.Exceptions;
using Valnovex.RAD2D.Logging;
using Xunit;

namespace Spel.Tests
{
    public class Part142_Rad2dExceptionsTests
    {
        [Fact]
        public void AnExceptionMadeWithTheLogCarriesItsMessageAndWritesItThere()
        {
            string folder = Part143_RADAutomationLogTests.NewFolder();
            Part143_RADAutomationLogTests.Settings("Part142.Application", 0, folder);
            var log = new RADAutomationLog { ApplicationName = "Part142.Application" };

            // The wrappers' callers catch Rad2dException for any of them.
            Rad2dException thrown = new RAD2dNullReturned("Failed to return a Drawing Object.", log);
            Assert.Equal("Failed to return a Drawing Object.", thrown.Message);
            // This exception takes no message argument and supplies its own Message, which must be
            // the file's second line after the first exception's message.
            var selectSet = new RAD2dInvalidSelectSet(log);
            Assert.Equal(new[] { "Failed to return a Drawing Object.", selectSet.Message }, File.ReadAllLines(Path.Combine(folder, "Part142.Application.log")));
        }
    }
}
