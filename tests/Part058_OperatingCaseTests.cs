/*
 * Tests the operating-case manager's view model against a plant database, using a dialog service
 * that records requests so that Add and Edit can be checked without showing windows. Each test
 * instance registers the COM runtime, opens Plant2, and initializes the subject factory and then
 * the application factory. Dispose terminates the application factory. The helper Open sets the
 * static user rights before it builds the view model. The tests then read the static case list and
 * the commands' CanExecute, changing the static rights between checks to see the commands follow
 * them.
 */
using System;
using System.IO;
using System.Linq;
using SpelOperatingCase.PresentationLayer.ViewModels;
using SpelOperatingCase.Service;
using SpelUtilities;
using Valnovex.BELTEVIK;
using Valnovex.BELTEVIK.StandIn;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part058_OperatingCaseTests : IDisposable
    {
        /// <summary>
        /// Resolved four folders up from the test output folder, so the plant script is found only
        /// while the output keeps that depth.
        /// </summary>
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant2.sql"));

        /// <summary>Records the dialogs the view model asks for instead of showing them.</summary>
        private class DialogsSeen : IDialogService
        {
            /// <summary>
            /// Hold the owner and the view model of the last ShowDialog call; each call overwrites
            /// the values from the one before.
            /// </summary>
            public object Owner, Shown;

            public bool? ShowDialog(object ownerViewModel, object viewModel)
            {
                Owner = ownerViewModel;
                Shown = viewModel;
                // Answers as if the user accepted the dialog.
                return true;
            }
        }

        public Part058_OperatingCaseTests()
        {
            // xUnit builds a new instance for each test, so this setup runs again before every
            // test.
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose()
        {
            Factory.Terminate();
        }

        private static OperatingCaseViewModel Open(SPUserRightsValue rights, DialogsSeen dialogs)
        {
            // UserRights is static, so it is set before construction and stays in force for every
            // view model until it is changed, which the rights test relies on.
            OperatingCaseViewModel.UserRights = rights;
            return new OperatingCaseViewModel(Factory.GetAppMgr().ConnectionID, dialogs);
        }

        [Fact]
        public void TheManagerListsThePlantsCasesAndOpensTheCaseDialogToAddOrEdit()
        {
            var dialogs = new DialogsSeen();
            OperatingCaseViewModel viewModel = Open(SPUserRightsValue.SPUserRightsFullControl, dialogs);

            // The case list is static as well; the plant holds these three cases in this order.
            Assert.Equal(new[] { "Normal", "Startup", "Shutdown" }, OperatingCaseViewModel.OperationCasesDetails.Select(c => c.SP_CaseName));
            Assert.True(OperatingCaseViewModel.OperationCasesDetails[0].SP_IsActive && OperatingCaseViewModel.OperationCasesDetails[0].SP_IsGoverningCase);
            Assert.False(OperatingCaseViewModel.OperationCasesDetails[1].SP_IsActive);

            // Add opens a blank case dialog, and the manager's view model is its owner.
            viewModel.OnAddBtnClickCommand.Execute(null);
            var added = Assert.IsType<CaseManageViewModel>(dialogs.Shown);
            Assert.Same(viewModel, dialogs.Owner);
            Assert.Equal(string.Empty, added.CaseName);
            Assert.Equal(Resource.GetResource(ResourcesCompNames.SpelOperatingCaseResources).GetString(1353), added.WindowTitle);

            // Edit acts on SelectedItem, so the first case is selected before the command runs;
            // the dialog it opens is filled from that case.
            viewModel.SelectedItem = OperatingCaseViewModel.OperationCasesDetails[0];
            viewModel.OnEditBtnClickCommand.Execute(null);
            var edited = Assert.IsType<CaseManageViewModel>(dialogs.Shown);
            Assert.Equal("Normal", edited.CaseName);
            Assert.Equal("Normal operation", edited.CaseDescription);
            Assert.True(edited.IsGoverningCase);
            // Editing the governing case says so.
            Assert.Equal(Resource.GetResource(ResourcesCompNames.CommonResources).GetString(1377), edited.DisplayMessage);
        }

        [Fact]
        public void AddAndEditNeedModifyRightsRemoveNeedsFullControlAndEditOneSelectedCase()
        {
            // With read-only rights and one case selected, none of the three commands may run.
            OperatingCaseViewModel viewModel = Open(SPUserRightsValue.spUserRightReadOnly, new DialogsSeen());
            viewModel.SelectedItems.Add(OperatingCaseViewModel.OperationCasesDetails[2]);
            Assert.False(viewModel.OnAddBtnClickCommand.CanExecute(null));
            Assert.False(viewModel.OnEditBtnClickCommand.CanExecute(null));
            Assert.False(viewModel.OnRemoveBtnClickCommand.CanExecute(null));

            // Changing the static rights on the existing view model is enough, because CanExecute
            // reads them each time it is called.
            OperatingCaseViewModel.UserRights = SPUserRightsValue.SP_EDIT;
            Assert.True(viewModel.OnAddBtnClickCommand.CanExecute(null));
            Assert.True(viewModel.OnEditBtnClickCommand.CanExecute(null));
            Assert.False(viewModel.OnRemoveBtnClickCommand.CanExecute(null));

            OperatingCaseViewModel.UserRights = SPUserRightsValue.SPUserRightsFullControl;
            Assert.True(viewModel.OnRemoveBtnClickCommand.CanExecute(null));
            // With two cases selected, Edit is refused while Remove still accepts them.
            viewModel.SelectedItems.Add(OperatingCaseViewModel.OperationCasesDetails[1]);
            Assert.False(viewModel.OnEditBtnClickCommand.CanExecute(null));
            Assert.True(viewModel.OnRemoveBtnClickCommand.CanExecute(null));
            viewModel.SelectedItems.Clear();
            Assert.False(viewModel.OnRemoveBtnClickCommand.CanExecute(null));
        }

        [Fact]
        public void ACaseCanBeSavedOnlyWithANameAndOnceSomethingChanged()
        {
            // A null case gives a new, empty dialog: a description alone does not allow saving,
            // but a name does.
            var dialog = new CaseManageViewModel(null);
            Assert.False(dialog.CanSave(null));
            dialog.CaseDescription = "Peak load";
            Assert.False(dialog.CanSave(null));
            dialog.CaseName = "Peak";
            Assert.True(dialog.CanSave(null));

            // Called so that the static case list is filled for the next line; the view model it
            // returns is not used.
            Open(SPUserRightsValue.SPUserRightsFullControl, new DialogsSeen());
            // An existing case loads unchanged and cannot be saved until one of its values
            // differs, here the governing flag.
            var edited = new CaseManageViewModel(OperatingCaseViewModel.OperationCasesDetails[1]);
            Assert.False(edited.CanSave(null));
            edited.IsGoverningCase = true;
            Assert.True(edited.CanSave(null));
        }
    }
}
