/*
 * Checks the as-built server against a plant database opened fresh for each test. One test applies
 * a two-item scope, reads the operating-case inconsistencies, and merges with a warning handler
 * attached. It then checks the rejected items and what the project's motor table holds. The other
 * test checks how the event provider adds and removes handlers. Events are reached through the
 * interop assembly's event provider, which is built by reflection around the coclass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using InteropSPELAsBuilt;
using InteropSPELAsBuiltInf;
using Valnovex.BELTEVIK.StandIn;
using VBA;
using Xunit;

namespace Spel.Tests
{
    public class Part041_AsBuiltTests
    {
        /// <summary>
        /// Resolves four directories up from the test output folder to the stub plant script.
        /// </summary>
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant2.sql"));

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts with the runtime
        /// registered and the plant opened again.
        /// </summary>
        public Part041_AsBuiltTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
        }

        /// <summary>
        /// The provider's constructor takes the coclass instance, so handlers added to the returned
        /// object reach the server's events.
        /// </summary>
        private static __AsBuilt_Event Events(AsBuiltClass asBuilt)
        {
            // Mono does not route an event added on the coclass to its provider: the provider is made as the runtime would.
            return (__AsBuilt_Event)Activator.CreateInstance(typeof(AsBuiltClass).Assembly.GetType("InteropSPELAsBuilt.__AsBuilt_EventProvider"), (object)asBuilt);
        }

        [Fact]
        public void AsBuiltAppliesAScopeReportsInconsistentCasesAndWarnsItsHandlerBeforeMerging()
        {
            var asBuilt = new AsBuiltClass();
            int plantConnection = 1;
            asBuilt.set_PlantConnectionID(ref plantConnection);
            // Mono's COM interop drops the input of an [In, Out] ref string: ApplyScope goes to the server that `new` created.
            var server = (_IAsBuilt)Marshal.GetObjectForIUnknown(Marshal.GetIUnknownForObject(asBuilt));
            string scope = "<Items><Item SP_ID=\"M0001\" ItemType=\"Motor\"/><Item SP_ID=\"M0009\" ItemType=\"Motor\"/></Items>";
            Assert.Equal(1, server.ApplyScope(ref scope));

            IOperatingCaseValidator validator = asBuilt.GetOpCaseValidator();
            Assert.False(validator.ValidateCaseConsistency());
            Assert.Equal(new[] { "Shutdown", "Emergency", "Startup/Start-up" },
                new[] { validator.AsBuiltInconsistentCases, validator.ProjectInconsistentCases, validator.InconsistentCaseNames });

            var warnings = new List<string>();
            // Each warning is recorded as its text and box style joined by a space, and the
            // handler answers with response 2.
            Events(asBuilt).TestMergeWarning += (string message, VbMsgBoxStyle style, ref int response) => { warnings.Add(message + " " + style); response = 2; };
            string rejected = null, items = null;
            Assert.Equal(1, asBuilt.MergeItems(false, ref rejected, ref items));
            // Exactly one warning is raised, naming the inconsistent case pair that the validator
            // reported.
            Assert.Equal(new[] { "The operating cases of the project and the as-built are inconsistent: Startup/Start-up " + (VbMsgBoxStyle.vbOKCancel | VbMsgBoxStyle.vbExclamation) }, warnings);
            Assert.Equal("<Items><Item SP_ID=\"M0001\" ItemType=\"Motor\" /></Items>", rejected);
            var connection = new Valnovex.BELTEVIK.SPConnect420.DBConnect();
            int columns = 0, rows = 0;
            object row = null;
            connection.Connect();
            // A fresh database connection shows what the merge left in the project's motor table:
            // one row, M0001.
            Assert.Equal(0, connection.GetResults("SELECT SP_ID, Description FROM Project.Motor", ref columns, ref rows));
            connection.GetNextRow(ref row);
            Assert.Equal(new object[] { "M0001", "Feed pump motor" }, (object[])row);
            Assert.Equal(1, rows);
        }

        [Fact]
        public void EventProviderAdvisesASinkPerHandlerAndUnadvisesTheFirstMatchOnRemove()
        {
            var asBuilt = new AsBuiltClass();
            var events = Events(asBuilt);
            var seen = new List<string>();
            __AsBuilt_TestMergeWarningEventHandler first = (string message, VbMsgBoxStyle style, ref int response) => seen.Add("first");
            __AsBuilt_TestMergeWarningEventHandler second = (string message, VbMsgBoxStyle style, ref int response) => seen.Add("second");
            events.TestMergeWarning += first;
            events.TestMergeWarning += second;
            // The provider keeps one sink per added handler, so the list is first, second, first.
            // Removing first drops only the earliest match, which leaves second then first, the
            // order the assert expects.
            events.TestMergeWarning += first;
            events.TestMergeWarning -= first;
            string rejected = null, items = null;
            // Called with true, MergeItems raises the merge warning once, reaching each remaining
            // handler in order.
            asBuilt.MergeItems(true, ref rejected, ref items);
            Assert.Equal(new[] { "second", "first" }, seen);
        }
    }
}
