/*
 * Saves tasks and checks them in the plant database and in the task viewer. The constructor
 * registers the COM runtime, opens the plant script, starts the observer hub and then the
 * application factory; Dispose terminates only the factory. Each save sets a Windows Forms
 * synchronization context on the test thread, starts the wrapped thread of SaveTasks and pumps
 * messages until ThreadCompleted fires, so work posted to this thread can run. Results are read
 * back with raw SQL scalars on the plant connection.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.Tasks;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part017_TasksTests : IDisposable
    {
        /// <summary>
        /// Resolved four directories above the test output folder; GetFullPath folds the ..
        /// segments into one absolute path.
        /// </summary>
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part017_TasksTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose() => Factory.Terminate();

        /// <summary>
        /// Returns the provider's own boxed value: a COUNT comes back as a long, which is why the
        /// counts are compared with 2L.
        /// </summary>
        private static object Scalar(string sql) => new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection).ExecuteScalar();

        private static Task NewTask(string name, string sourceUID)
        {
            // Each task carries one RatedPower attribute with new value 90, the value later read
            // from TaskItemProperty and shown in the viewer.
            var task = new Task(TaskType.Update, "SPEL", "ETAP", "Motor", name, "M-101", "M-101", sourceUID);
            task.TaskAttributes.Add(new TaskAttribute(task, null, true, "75", "90", "RatedPower"));
            return task;
        }

        // As 001's RetrieveEtap.BeginSaveTasks does: the tasks go to SaveTasks on its thread, each in its transaction.
        private static SaveTasks Save(TasksCollection tasks)
        {
            UseUIThread();
            var save = new SaveTasks(tasks, Factory.GetAppMgr());
            Run(save);
            return save;
        }

        [Fact]
        public void TasksSaveWithTheirAttributesAndDependenciesAndShowInTheViewer()
        {
            Task parent = NewTask("Bus update", "UID-BUS");
            Task child = NewTask("Motor update", "UID-M1");
            child.ParentTasks.Add(parent);
            // The child is listed first, so it is row 0 in the viewer and the parent is row 1; the
            // child's ParentTasks link becomes the TaskDependency row checked below.
            var tasks = new TasksCollection { child, parent };

            Save(tasks);

            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM Task WHERE SP_IsDeleted = 1 AND SP_TaskStatus = 1 AND SP_CreatedDate IS NOT NULL"));
            Assert.Equal("90", Scalar("SELECT SP_NewValue FROM TaskItemProperty WHERE SP_TaskID = '" + child.TaskID + "'"));
            Assert.Equal(parent.TaskID, Scalar("SELECT SP_ParentTaskID FROM TaskDependency WHERE SP_ChildTaskID = '" + child.TaskID + "'"));
            // Read back as 001's debug window and the viewer do: the saved item, then its attributes.
            var saved = new Task(Factory.GetBOCommon().RetrieveItems(SpelUtilities.NavigationXML.BuildSimpleXMLNavigation("Task", "SP_ID", "=", child.TaskID).OuterXml)[0], true);
            Assert.Equal("RatedPower", saved.TaskAttributes[0].PropertyName);
            // As 001's log window does on a read-back task, which has no original plant item.
            Assert.False(saved.HasLogs());

            // The viewer sits in a shown form so its controls get window handles and the message
            // pump can deliver the updates polled for below.
            using (var form = new Form())
            {
                var view = new DisplayTasks { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                // As 001's debug window does: one row a task.
                foreach (Task task in tasks) view.AddTaskToList(task);
                Application.DoEvents();
                ListView list = FindList(view, "lvTasks");
                Assert.Equal(2, list.Items.Count);

                // The parent's error bolds its own row, not its row among the selected child's dependencies.
                list.Items[0].Selected = true;
                Application.DoEvents();
                parent.MappingExceptions.Add(new SaveTaskException(parent.TaskName));
                // The collection tells its handlers from the thread pool; the viewer moves them to this thread.
                for (int i = 0; i < 100 && !list.Items[1].Font.Bold; i++) { Thread.Sleep(20); Application.DoEvents(); }
                Assert.True(list.Items[1].Font.Bold);

                // The other task's attribute of the same name changes; the selected task's row keeps its own value.
                ListViewItem shown = FindList(view, "lvAttributes").Items["RatedPower"];
                parent.TaskAttributes[0].NewValue = "120";
                // No change is expected here, so there is nothing to poll for: a fixed half second
                // of pumping gives a wrong update time to arrive.
                for (int i = 0; i < 25; i++) { Thread.Sleep(20); Application.DoEvents(); }
                Assert.Equal("90", shown.SubItems[2].Text);
                child.TaskAttributes[0].NewValue = "95";
                for (int i = 0; i < 100 && shown.SubItems[2].Text != "95"; i++) { Thread.Sleep(20); Application.DoEvents(); }
                Assert.Equal("95", shown.SubItems[2].Text);
            }
        }

        [Fact]
        public void FillTasksShowsEachTaskOnce()
        {
            // Both counts are 2: filling shows each task in Tasks once and adds nothing back to
            // the collection.
            var view = new DisplayTasks { Tasks = new TasksCollection { NewTask("Bus update", "UID-BUS"), NewTask("Motor update", "UID-M1") } };
            view.FillTasks();
            Assert.Equal(2, FindList(view, "lvTasks").Items.Count);
            Assert.Equal(2, view.Tasks.Count);
        }

        [Fact]
        public void AFailingTaskIsRolledBackAndReported()
        {
            // A null task name makes the save fail; the task count taken before is compared
            // afterwards to show no row stayed.
            Task broken = NewTask(null, "UID-X");
            object tasks = Scalar("SELECT COUNT(*) FROM Task");
            Exception reported = null;
            UseUIThread();
            var save = new SaveTasks(new TasksCollection { broken }, Factory.GetAppMgr());
            save.ExceptionOccured += (s, e) => reported = e.ThreadException;
            Run(save);

            Assert.IsType<SaveTaskException>(reported);
            Assert.Equal(tasks, Scalar("SELECT COUNT(*) FROM Task"));
            Assert.False(Factory.GetAppMgr().TransactionInProgress);
        }

        // The host's UI thread: SaveTasks posts each save there.
        private static void UseUIThread()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        private static void Run(SaveTasks save)
        {
            // Polls the flag while pumping messages, because the saves are posted to this thread
            // and could not run if it blocked; after 20 s the assert fails instead of hanging.
            bool done = false;
            save.ThreadCompleted += (s, e) => done = true;
            // A background thread cannot keep the test process alive if a save never finishes.
            save.WrappedThread.IsBackground = true;
            save.WrappedThread.Start();
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done && DateTime.Now < end) Application.DoEvents();
            Assert.True(done);
        }

        private static ListView FindList(Control parent, string name)
        {
            // Depth-first search through nested controls; returns the first ListView with the
            // name, or null when none matches.
            foreach (Control control in parent.Controls)
            {
                if (control is ListView list && list.Name == name) return list;
                ListView found = FindList(control, name);
                if (found != null) return found;
            }
            return null;
        }
    }
}
