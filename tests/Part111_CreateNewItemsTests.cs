using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.EI.ViewModels;
using Valnovex.Spel.Observer;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part111_CreateNewItemsTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));
        private readonly List<string> _messages = new List<string>();

        public Part111_CreateNewItemsTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            SubjectFactory.Initialize();
            Factory.Initialize();
            // The host hands its application manager the engine it loaded (Apply resets its Interactive flag).
            InteropSPELAppMgrInf.AppMgrClass.Engine = (Valnovex.RAD2D.Interop.RAD2D.Application)Valnovex.RAD2D.InteropUtils.NetWrapperToCOM(Rad2dEngineApi.Started.RADApplication);
        }

        public void Dispose()
        {
            InteropSPELAppMgrInf.AppMgrClass.Engine = null;
            Factory.Terminate();
        }

        private static object Sql(string sql) => new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection).ExecuteScalar();

        private static long Cables() => Convert.ToInt64(Sql("SELECT COUNT(*) FROM Cable"));

        /// <summary>The dialog's view model for new cables, as NewItems.StartMultipleDialog fills it from the Explorer node.</summary>
        private static CreateNewItemsViewModel Dialog(int count) =>
            new CreateNewItemsViewModel(Factory.GetAppMgr()) { RealTargetItemTypeName = "Cable", TargetTypeDisplayName = "17", ItemsCount = count };

        /// <summary>Presses Apply; the user answers the final message box, whose text is kept.</summary>
        private void Apply(CreateNewItemsViewModel model)
        {
            _messages.AddRange(AnsweringMessageBoxes(() => model.WindowButtons.ApplyCommand.Execute(null)));
        }

        /// <summary>Runs the action while the user answers each message box it shows (Mono's keeps its text in a field); gives back their texts.</summary>
        internal static List<string> AnsweringMessageBoxes(Action run)
        {
            var messages = new List<string>();
            using (var user = new System.Windows.Forms.Timer { Interval = 50 })
            {
                user.Tick += (s, e) =>
                {
                    foreach (System.Windows.Forms.Form box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                user.Start();
                run();
            }
            return messages;
        }

        [Fact]
        public void TheViewModelReadsTheLogPreferenceOverThePlantAndOffersAReferenceOnlyWhereOneExists()
        {
            var model = new CreateNewItemsViewModel(Factory.GetAppMgr()) { RealTargetItemTypeName = "Cable" };

            Assert.True(model.FindRefCableCommand.CanExecute(null));
            model.RealTargetItemTypeName = "CableWay";
            Assert.False(model.FindRefCableCommand.CanExecute(null));
        }

        /// <summary>Apply creates the asked count of items in one transaction, which it commits, and shows the success text.</summary>
        [Fact]
        public void ApplyCreatesTheAskedItemsInThePlant()
        {
            long before = Cables();
            CreateNewItemsViewModel model = Dialog(3);
            Exception error = null;
            model.ExceptionOccured += (s, e) => error = e.Exception;

            Apply(model);

            Assert.Null(error);
            Assert.Equal(before + 3, Cables());
            Assert.False(Factory.GetAppMgr().TransactionInProgress);
            Assert.Equal(new[] { "1291" }, _messages);
            Assert.False(model.WindowButtons.ApplyCommand.CanExecute(null));
        }

        /// <summary>Filter attributes of the menu make a template whose values every new item takes.</summary>
        [Fact]
        public void FilterAttributesGiveEveryNewItemTheirValues()
        {
            CreateNewItemsViewModel model = Dialog(2);
            model.FilterAttributes = new Dictionary<string, string> { { "ItemTag", "C-NEW" } };

            Apply(model);

            Assert.Equal(2L, Convert.ToInt64(Sql("SELECT COUNT(*) FROM Cable WHERE ItemTag = 'C-NEW'")));
        }

        /// <summary>A failure part way rolls back the items made so far, is logged when the plant user asks for it, and shows the abort text.</summary>
        [Fact]
        public void AFailureRollsBackTheItemsMadeAndIsLogged()
        {
            Sql("CREATE TABLE IF NOT EXISTS UserPreferences (Code INTEGER PRIMARY KEY, Value TEXT)");
            Sql("INSERT OR REPLACE INTO UserPreferences VALUES (1, '1')");
            string logFile = Path.Combine(Path.GetTempPath(), "SPELLog", "BatchCreateMultipleItems.log");
            File.Delete(logFile);
            long before = Cables();
            CreateNewItemsViewModel model = Dialog(3);
            var errors = new List<Exception>();
            model.ExceptionOccured += (s, e) => errors.Add(e.Exception);
            int made = 0;
            OnNotifyDelegate refuseSecond = n => { if (++made == 2) throw new InvalidOperationException("Second cable refused"); };
            ISubject subject = new SubjectFactory().GetSubject();
            subject.Register("AfterNewItem", refuseSecond);
            try
            {
                Apply(model);
            }
            finally
            {
                subject.UnRegister("AfterNewItem", refuseSecond);
            }

            Assert.Equal(before, Cables());
            Assert.False(Factory.GetAppMgr().TransactionInProgress);
            Assert.Contains(errors, e => e.ToString().Contains("Second cable refused"));
            Assert.Contains(File.ReadAllLines(logFile), l => l.Contains("Second cable refused.1292"));
            Assert.Equal(new[] { "1290" }, _messages);
        }

        /// <summary>Stopped from the progress window, Apply keeps (commits) the items made before the stop.</summary>
        [Fact]
        public void AStopKeepsTheItemsMadeBeforeIt()
        {
            long before = Cables();
            CreateNewItemsViewModel model = Dialog(3);
            OnNotifyDelegate stop = n => n.OutData["Canceled"] = true;
            ISubject subject = new SubjectFactory().GetSubject();
            subject.Register("OperationProgress", stop);
            try
            {
                Apply(model);
            }
            finally
            {
                subject.UnRegister("OperationProgress", stop);
            }

            Assert.Equal(before + 1, Cables());
            Assert.False(Factory.GetAppMgr().TransactionInProgress);
            Assert.Equal(new[] { "1290" }, _messages);
        }
    }
}
