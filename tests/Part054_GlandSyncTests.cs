/*
 * Tests gland synchronisation against reference cables on a plant database opened from a SQL file.
 * xUnit makes a fresh instance for each test. Its constructor registers the COM runtime, opens the
 * plant and initializes the subject and application factories in that order, and Dispose
 * terminates the application factory. The sync view model is internal, so it is built through its
 * non-public constructor and read by reflection, while the picker view model is used directly.
 * Results of Apply are checked with SQL on the plant connection.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Mono.Data.Sqlite;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.Cables.Glands.Synchronize;
using Valnovex.Spel.Cables.SelectReferenceCable;
using Valnovex.Spel.WPF.Utilities;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part054_GlandSyncTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part054_GlandSyncTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        private static object Get(object viewModel, string property)
        {
            // Reads a property by name on the object's runtime type, for types the tests can't
            // name. A misspelled name makes GetProperty return null, and the GetValue call then
            // throws.
            return viewModel.GetType().GetProperty(property).GetValue(viewModel);
        }

        // The view model GlandSync.SyncRefCables(refCableID, side) shows in its window (internal to the
        // library), initialized as Helpers.ShowWindowDialog does.
        private static WindowViewModel SyncRefCables(string refCableID)
        {
            Type type = typeof(GlandSync).Assembly.GetType("Valnovex.Spel.Cables.Glands.Synchronize.SyncRefCablesCableViewModel");
            // The constructor is non-public, hence the NonPublic flag. Its arguments are the
            // application manager, a list-readers factory, the sync side and the reference cable
            // ID, in that order.
            var viewModel = (WindowViewModel)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { Factory.GetAppMgr(), new SelectListReadersFactory(Factory.GetBOCommon()), SyncSide.Both, refCableID }, null);
            viewModel.Initialize();
            return viewModel;
        }

        [Fact]
        public void ApplyGivesTheListedCablesTheGlandsOfTheirReferenceCable()
        {
            WindowViewModel viewModel = SyncRefCables("RC001");
            var picker = (SelectReferenceCableViewModel)Get(viewModel, "SelectReferenceCable");
            Assert.Equal("3x2.5", picker.SelectedCableInformation);
            // Only C-101 is listed for RC001 here, where the last test sees two cables after
            // clearing one of C0002's glands.
            Assert.Equal(new[] { "C-101" }, ((IEnumerable)Get(viewModel, "Cables")).Cast<object>().Select(c => Get(c, "ItemTag")));

            ((ICommand)Get(viewModel, "SelectAll")).Execute(null);
            // SelectAll runs first so that Apply has selected cables to act on.
            viewModel.WindowButtons.ApplyCommand.Execute(null);

            // In SQLite, || yields NULL if either gland is NULL, so matching the string also shows
            // both sides are set.
            using (var command = new SqliteCommand("SELECT SP_RefGlandSide1ID || ',' || SP_RefGlandSide2ID FROM Cable WHERE SP_ID = 'C0001'", Plant.Connection))
                Assert.Equal("RG001,RG002", command.ExecuteScalar());
            // Applied cables leave the list, so it is empty afterwards.
            Assert.Empty((IEnumerable)Get(viewModel, "Cables"));
        }

        [Fact]
        public void ThePickerFiltersTheReferenceCablesByItsLists()
        {
            var picker = new SelectReferenceCableViewModel(Factory.GetBOCommon(), new SelectListReadersFactory(Factory.GetBOCommon()), string.Empty);
            // The category list starts with an empty entry ahead of Power.
            Assert.Equal(new[] { "", "Power" }, picker.CableCategories.Select(e => e.Value));

            picker.SelectedConductorSize = picker.ConductorSizes.Single(e => e.Value == "16");
            picker.SelectedCableCategory = picker.CableCategories.Single(e => e.Value == "Power");
            // The command fills ReferenceCables from the chosen size and category, and RC002 is
            // the only match for 16 and Power.
            picker.FillRefernceCablesCommand.Execute(null);

            Assert.Equal("RC002", picker.ReferenceCables.Single().SP_ID);
        }

        [Fact]
        public void TickingACableUpdatesTheSelectAllState()
        {
            WindowViewModel viewModel = SyncRefCables("RC001");
            object cable = ((IEnumerable)Get(viewModel, "Cables")).Cast<object>().Single();
            cable.GetType().GetProperty("IsSelected").SetValue(cable, true);
            // Ticking the only listed cable makes SelectionStatus true.
            Assert.Equal(true, Get(viewModel, "SelectionStatus"));
        }

        [Fact]
        public void ApplyGivesEverySelectedCableTheGlandsOfItsReferenceCable()
        {
            // With C0002's side-2 gland cleared, the view model lists two cables instead of one.
            using (var command = new SqliteCommand("UPDATE Cable SET SP_RefGlandSide2ID = NULL WHERE SP_ID = 'C0002'", Plant.Connection))
                command.ExecuteNonQuery();
            WindowViewModel viewModel = SyncRefCables("RC001");
            Assert.Equal(2, ((IEnumerable)Get(viewModel, "Cables")).Cast<object>().Count());

            ((ICommand)Get(viewModel, "SelectAll")).Execute(null);
            viewModel.WindowButtons.ApplyCommand.Execute(null);

            // group_concat skips NULL rows, so both pairs appearing shows each cable now has both
            // glands.
            using (var command = new SqliteCommand("SELECT group_concat(SP_RefGlandSide1ID || ',' || SP_RefGlandSide2ID, ';') FROM Cable WHERE SP_ID IN ('C0001', 'C0002')", Plant.Connection))
                Assert.Equal("RG001,RG002;RG001,RG002", command.ExecuteScalar());
        }
    }
}
