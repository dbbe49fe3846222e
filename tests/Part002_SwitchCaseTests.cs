/*
 * Opens the second stub plant, loads its operating cases as SwitchCaseModel rows and moves the
 * active mark between rows. It then checks the shared change flag, the active case name and each
 * row's SP_IsActive attribute index after each move.
 */
using System;
using System.IO;
using System.Linq;
using SpelSwitchCase.PresentationLayer.Models;
using SpelUtilities;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.SpelItems;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part002_SwitchCaseTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant2.sql"));

        public Part002_SwitchCaseTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose()
        {
            // IsActiveCaseRowChanged is static and shared by every row, so it is cleared here or a
            // true left by one test would carry into the next.
            SwitchCaseModel.IsActiveCaseRowChanged = false;
            Factory.Terminate();
        }

        [Fact]
        public void CheckingAnotherCaseAllowsTheSwitchAndCheckingTheActiveOneAgainDoesNot()
        {
            var xml = new NavigationXML();
            xml.ItemType("OperatingCase");
            // The rows keep the order RetrieveItems returns, and the first-of-three expectation
            // below depends on that order.
            SwitchCaseModel[] rows = Valnovex.Spel.BO.Factory.BOFactory.OpenBO("OperatingCase", Factory.GetAppMgr().ConnectionID)
                .RetrieveItems(xml.Xml).Cast<SPELItem>().Select(item => new SwitchCaseModel(item)).ToArray();
            Assert.Equal(new[] { true, false, false }, rows.Select(r => r.OriginalActiveCase));

            // The new case is checked before the old one is cleared, and the flag, name and
            // indexes are read only after both steps.
            rows[1].IsActiveCase = true;
            rows[0].IsActiveCase = false;
            Assert.True(SwitchCaseModel.IsActiveCaseRowChanged);
            Assert.Equal("Startup", SwitchCaseModel.ActiveCaseName);
            Assert.Equal(2, rows[1].OperatingCaseitem.Attributes["SP_IsActive"].Index);
            Assert.Equal(1, rows[0].OperatingCaseitem.Attributes["SP_IsActive"].Index);

            // Re-checking the row that was active when loaded returns to the original state, so
            // the flag drops back to false.
            rows[0].IsActiveCase = true;
            Assert.False(SwitchCaseModel.IsActiveCaseRowChanged);
        }
    }
}
