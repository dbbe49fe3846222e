/*
 * Tests the locked-documents view model against a plant database loaded from a SQL script. Each
 * test's constructor registers the host's COM runtime, opens the plant, initializes the observer
 * subjects and the application manager, and then marks every Document row as locked. Tests narrow
 * the locks with SQL, build a view model from the BO factory and the manager's connection id, and
 * check its list, its selection and its apply command. Dispose terminates the application manager
 * after each test.
 */
using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using SpelLockedDocuments.PresentationLayer.ViewModel;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part101_LockedDocumentsTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part101_LockedDocumentsTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
            // Every document starts locked by the same holder string. The first test expects the
            // view model to split that string at the space into a user name and a machine name.
            using (var command = new SqliteCommand("UPDATE Document SET SP_LockedBy = 'OTHER\\Planner DESK-7'", Plant.Connection))
                command.ExecuteNonQuery();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        private static LockedDocumentViewModel Open()
        {
            return new LockedDocumentViewModel(Valnovex.Spel.BO.Factory.BOFactory, Factory.GetAppMgr().ConnectionID);
        }

        [Fact]
        public void TheViewModelListsTheLockedDocumentsWithTheirHolders()
        {
            // Clearing every lock except the one on D0001 leaves exactly one locked document, so
            // Single() can pick it.
            using (var command = new SqliteCommand("UPDATE Document SET SP_LockedBy = NULL WHERE SP_ID <> 'D0001'", Plant.Connection))
                command.ExecuteNonQuery();

            LockedDocumentViewModel viewModel = Open();

            var document = viewModel.Documents.Single();
            Assert.Equal("SLD-001", document.ItemTag);
            Assert.Equal("OTHER\\Planner", document.LockedByUserName);
            Assert.Equal("DESK-7", document.LockedByMachineName);
        }

        [Fact]
        public void ApplyReleasesTheCheckedDocumentsLocks()
        {
            // UserRights is static, so each test that needs full control sets it before opening
            // the view model.
            LockedDocumentViewModel.UserRights = SPUserRightsValue.SPUserRightsFullControl;
            LockedDocumentViewModel viewModel = Open();
            Exception failure = null;
            // Failures in the apply command are reported through ExceptionOccured, not thrown, so
            // the handler captures one to assert that none happened.
            viewModel.ExceptionOccured += (sender, e) => failure = e.Exception;
            viewModel.AllSelected = true;

            viewModel.OnApplyBtnClickCommand.Execute(null);

            Assert.Null(failure);
            Assert.Empty(viewModel.Documents);
            Assert.False(viewModel.AllSelected);
            using (var command = new SqliteCommand("SELECT COUNT(*) FROM Document WHERE SP_LockedBy IS NOT NULL", Plant.Connection))
                Assert.Equal(0L, command.ExecuteScalar());
        }

        [Fact]
        public void ApplyNeedsACheckedDocumentAndFullControl()
        {
            LockedDocumentViewModel.UserRights = SPUserRightsValue.SPUserRightsFullControl;
            LockedDocumentViewModel viewModel = Open();
            // With nothing checked, the command stays disabled even under full control.
            Assert.False(viewModel.OnApplyBtnClickCommand.CanExecute(null));

            viewModel.AllSelected = true;
            Assert.All(viewModel.Documents, d => Assert.True(d.IsSelected));
            Assert.True(viewModel.OnApplyBtnClickCommand.CanExecute(null));

            LockedDocumentViewModel.UserRights = SPUserRightsValue.SP_EDIT;
            Assert.False(viewModel.OnApplyBtnClickCommand.CanExecute(null));
        }
    }
}
