using System;
using System.IO;
using System.Linq;
using System.Threading;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.Etap;
using Valnovex.Spel.PlantSettings;
using Valnovex.Spel.Tasks;
using Xunit;
using Factory = Valnovex.Spel.ApplicationManager.Factory;

namespace Spel.Tests
{
    /// <summary>
    /// xunit builds a new instance for each test, so the constructor and Dispose run around every
    /// test, and each test gets its own m_folder.
    /// </summary>
    public class Part001_EtapTests : IDisposable
    {
        /// <summary>
        /// Resolved four levels above the test binaries' folder. If the output folder moves to a
        /// different depth, Plant.Open gets a wrong path.
        /// </summary>
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens. The folder is unique per test, so
        /// history files such as EtapRetrieve_1.xml never carry over between tests.
        /// </summary>
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "Part001_" + Guid.NewGuid().ToString("N"));

        public Part001_EtapTests()
        {
            // Register returns at once after its first call, so calling it again for each test is
            // harmless. It must run before any code below creates a coclass.
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
            // The storage folder is m_folder, but the asserts look for history files under
            // m_folder/Etap. The retrieve uses that subfolder, and the tests write their earlier
            // retrieves there.
            Directory.CreateDirectory(Path.Combine(m_folder, "Etap"));
            PlantSetting.SetOptionSettings(m_folder, OptionSettings.RetrieveEtapStorageFolder);
            PlantSetting.SetOptionSettings(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ETAP_AttributesMapping.xml"), OptionSettings.RetrieveEtapMapXmlFile);
        }

        public void Dispose()
        {
            // The factory is terminated before the folder is deleted. The recursive delete removes
            // the exports and history files together.
            Factory.Terminate();
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Mono.Data.Sqlite returns COUNT(*) as a long, which is why the counts are compared to 3L
        /// and cast to long in SaveAll.
        /// </summary>
        private static object Scalar(string sql) => new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection).ExecuteScalar();

        /// <summary>
        /// Wraps the components in a PDE root for project Plant1, with the given attributes. For
        /// example, Export("export.xml", "MappingVersion=\"1\"", M301) writes &lt;PDE
        /// ProjectName="Plant1" MappingVersion="1"&gt;&lt;COMPONENTS&gt;&lt;IndMotor …
        /// /&gt;&lt;/COMPONENTS&gt;&lt;/PDE&gt; and returns its full path.
        /// </summary>
        private string Export(string file, string pdeAttributes, string components)
        {
            file = Path.Combine(m_folder, file);
            File.WriteAllText(file, "<PDE ProjectName=\"Plant1\" " + pdeAttributes + "><COMPONENTS>" + components + "</COMPONENTS></PDE>");
            return file;
        }

        private static RetrieveEtap NewRetrieve()
        {
            // The workers report through an AsyncOperation of the creating thread's context, as
            // the host's UI thread gives them; xunit's own context would wait for those operations.
            SynchronizationContext.SetSynchronizationContext(null);
            return new RetrieveEtap();
        }

        // Each task's save is posted to the creating thread's context, the host's application thread,
        // which runs them one at a time: here this thread's message loop, pumped while waiting.
        private static void SaveAll(RetrieveEtap retrieve, long tasks)
        {
            // Set before BeginSaveTasks, so the saves it posts reach this thread's message loop.
            // The DoEvents calls below then run them.
            SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
            SaveTasks save = retrieve.BeginSaveTasks(null);
            var failures = new System.Collections.Generic.List<string>();
            // Locked because the event may be raised on worker threads. The inner exception's
            // message is added so a failed assert shows the cause.
            save.ExceptionOccured += (s, e) => { lock (failures) failures.Add(e.ThreadException.Message + " " + e.ThreadException.InnerException?.Message); };
            // Join waits only for the worker. The saves it posted are still queued on this thread,
            // so the plant may not have the rows yet.
            save.WrappedThread.Join();
            // At most 300 rounds of 100 ms, about 30 seconds. Timing out does not fail here; the
            // asserts that follow catch missing rows. The count covers every ETAP task in the
            // plant.
            for (int i = 0; i < 300 && (long)Scalar("SELECT COUNT(*) FROM Task WHERE SP_SourceApplication = 'ETAP'") < tasks; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }
            // One last pump runs anything posted after the count was reached. The context is then
            // cleared so later code on this thread posts nothing to it.
            System.Windows.Forms.Application.DoEvents();
            SynchronizationContext.SetSynchronizationContext(null);
            Assert.Empty(failures);
            Assert.Equal(Valnovex.Spel.Threads.enmThreadCompletionStatus.eCompletedNormally, save.CompletionStatus);
        }

        /// <summary>
        /// M101 and M102 name plant items M0001 and M0002 through GUID_SPEL, so they match existing
        /// items. M301 has no GUID_SPEL and becomes a create task.
        /// </summary>
        private const string M101 = "<IndMotor ID=\"M-101\" IID=\"101\" GUID_SPEL=\"M0001\" Description=\"Feed pump motor\" KW=\"90\" />";
        private const string M102 = "<IndMotor ID=\"M-102\" IID=\"102\" GUID_SPEL=\"M0002\" Description=\"Cooling fan motor\" KW=\"15\" />";
        private const string M301 = "<IndMotor ID=\"M-301\" IID=\"301\" Description=\"Conveyor motor\" KW=\"30\" />";

        [Fact]
        public void RetrieveBuildsTasksForNewChangedAndDeletedItemsAndKeepsTheFile()
        {
            // The previous retrieve held M-102, which this export no longer lists.
            Export("Etap/EtapRetrieve_1.xml", "MappingVersion=\"1\"", M101.Replace("90", "75") + M102);
            var retrieve = NewRetrieve();
            // The earlier file held M-101 at 75 kW and this export has 90, so M-101 changes. M-102
            // is missing now and M-301 is new.
            retrieve.ExportedFileName = Export("export.xml", "MappingVersion=\"1\"", M101 + M301);

            // The delete stage compares the export with the earlier history file in the Etap
            // folder. The create and update stage compares it with the plant.
            retrieve.BuildDeleteTasks();
            retrieve.BuildCreateAndUpdateTasks(1);

            Task[] tasks = retrieve.CreatedTasks.Cast<Task>().ToArray();
            Task deleted = tasks.Single(t => t.TaskType == TaskType.Delete);
            Assert.Equal("M-102", deleted.TaskName);
            Assert.Equal("M0002", deleted.OriginalPlantItem.ID);

            Task changed = tasks.Single(t => t.TaskType == TaskType.Update);
            Assert.Equal("M0001", changed.OriginalPlantItem.ID);
            // The KW attribute is mapped to RatedPower and written with its unit from the UOM
            // file, so 90 becomes "90 kW".
            Assert.Equal("90 kW", changed.TaskAttributes["RatedPower"].NewValue);
            // Unchanged values are not written again.
            Assert.False(changed.TaskAttributes.ContainsKey("Description"));

            Task created = tasks.Single(t => t.TaskType == TaskType.Create);
            Assert.Equal("Motor", created.ItemType);
            Assert.Equal("M-301", created.TaskAttributes["ItemTag"].NewValue);
            Assert.Equal("30 kW", created.TaskAttributes["RatedPower"].NewValue);
            // SP_3PDBID keeps the ETAP component type, IndMotor, while the item type becomes
            // Motor.
            Assert.Equal("IndMotor", created.TaskAttributes["SP_3PDBID"].NewValue);

            // Saved to the plant's tasks, each with its attributes.
            SaveAll(retrieve, 3);
            // One task per item: delete M-102, update M-101, create M-301.
            Assert.Equal(3L, Scalar("SELECT COUNT(*) FROM Task WHERE SP_SourceApplication = 'ETAP' AND SP_TaskName IN ('M-101', 'M-102', 'M-301')"));
            Assert.Equal("M-301", Scalar("SELECT SP_DestinationItemTag FROM Task WHERE SP_TaskName = 'M-301'"));
            // RatedPower is stored as its own TaskItemProperty row joined to its task.
            Assert.Equal("90 kW", Scalar("SELECT p.SP_NewValue FROM TaskItemProperty p JOIN Task t ON p.SP_TaskID = t.SP_ID WHERE t.SP_TaskName = 'M-101' AND p.SP_PropertyName = 'RatedPower'"));

            // One history file already exists, so the kept export is numbered one past it:
            // EtapRetrieve_2.xml.
            retrieve.SaveXml();
            Assert.True(File.Exists(Path.Combine(m_folder, "Etap", "EtapRetrieve_2.xml")));
        }

        [Fact]
        public void AnItemNoLongerHangingFromItsParentGetsAnUnrelateTask()
        {
            // M-102 hangs from M-101 on the single line diagram, and the export gives it no parent.
            Scalar("INSERT INTO ItemRelationship (RelationName, LeftID, RightID) VALUES ('SLD', 'M0001', 'M0002')");
            // M-102's KW goes from 15 to 20, so besides the unrelate task it also gets an update.
            var retrieve = NewRetrieve();
            retrieve.ExportedFileName = Export("export.xml", "MappingVersion=\"1\"", M101 + M102.Replace("15", "20"));
            retrieve.BuildCreateAndUpdateTasks(1);

            // The unrelate task has TaskType Relate and takes the child's tag in its name.
            Assert.Equal("Unrelate M-102", retrieve.CreatedTasks.Cast<Task>().Single(t => t.TaskType == TaskType.Relate).TaskName);

            // The item's connection row names the unrelate task once both are saved.
            SaveAll(retrieve, 3);
            // The relate task's SP_ID exists only once that task is saved. So the link in M-102's
            // "[Connect To]" row can be checked only after SaveAll.
            Assert.Equal(Scalar("SELECT SP_ID FROM Task WHERE SP_TaskName = 'Unrelate M-102'"),
                Scalar("SELECT p.SP_RelateTaskID FROM TaskItemProperty p JOIN Task t ON p.SP_TaskID = t.SP_ID WHERE t.SP_TaskName = 'M-102' AND p.SP_PropertyName = '[Connect To]'"));
        }

        [Fact]
        public void EachComponentTypeTakesTheUnitOfItsOwnUOMEntry()
        {
            // Another component type, listed first, gives the same attribute another unit.
            string uom = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ETAP_UOM_converting.xml");
            // The UOM file in the output folder is shared by every test. It is rewritten here and
            // restored in the finally block, even when an assert fails.
            string given = File.ReadAllText(uom);
            // The SynMotor entry, placed before IndMotor, gives KW the unit MW. "30 kW" below
            // shows that the IndMotor entry decides the unit, not the first KW attribute in the
            // file.
            File.WriteAllText(uom, given.Replace("<ItemType Name=\"IndMotor\">", "<ItemType Name=\"SynMotor\"><Attribute Name=\"KW\" Unit=\"MW\" /></ItemType><ItemType Name=\"IndMotor\">"));
            try
            {
                var retrieve = NewRetrieve();
                retrieve.ExportedFileName = Export("export.xml", "MappingVersion=\"1\"", M301);
                retrieve.BuildCreateAndUpdateTasks(1);

                Assert.Equal("30 kW", retrieve.CreatedTasks.Cast<Task>().Single().TaskAttributes["RatedPower"].NewValue);
            }
            finally
            {
                File.WriteAllText(uom, given);
            }
        }

        [Fact]
        public void RetrieveCommandTakesTheChosenFileRunsItsStagesAndCloses()
        {
            // A transformer's attributes have no mapping: its task logs the mapping exception.
            string export = Export("export.xml", "MappingVersion=\"1\"", M101 + M301 + "<XFORM2W ID=\"TR-9\" IID=\"9\" />");
            string log = Path.Combine(Path.GetTempPath(), "SPELLog", "RetrieveFromETAP.log");
            // Removed first so that only this run's log can be read into logged.
            File.Delete(log);
            string message = null, logged = null;
            // True from the moment a click is posted until it runs, so later ticks don't type into
            // the dialog again.
            bool clicking = false;
            // Mono's file dialog opens in the desktop folder and refuses every file while that folder is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            // A Windows Forms timer ticks on this thread's message loop. The modal dialogs pump
            // that loop while Run blocks below, so the ticks answer them.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // A snapshot, because closing a form changes OpenForms while it is being walked.
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                {
                    var controls = form.Controls.Cast<System.Windows.Forms.Control>();
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        // A message: the command's, or the file dialog's (also captioned "Open"), which a
                        // later tick answers by opening the file again.
                        message = form.Text;
                        if (File.Exists(log))
                            using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                                logged = reader.ReadToEnd();
                        form.Close();
                    }
                    else if (form.Text == "Open" && !clicking)
                    {
                        // The file dialog: type the export's path and open it after this tick, as Mono fires
                        // no tick while one runs and the dialog may answer with a message.
                        controls.OfType<System.Windows.Forms.ComboBox>().First(c => c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown).Text = export;
                        var open = controls.OfType<System.Windows.Forms.Button>().First(b => b.Text.Contains("Open"));
                        clicking = true;
                        // clicking is reset just before the click runs. If the dialog answers with
                        // a message, a later tick can type the path again.
                        form.BeginInvoke((Action)(() => { clicking = false; open.PerformClick(); }));
                    }
                }
            };
            timer.Start();
            SynchronizationContext.SetSynchronizationContext(null);
            // Run blocks until the command closes. Every dialog it shows is answered by the timer
            // above.
            new cmdRetrieveEtapNET.RetrieveEtapCommand().Run();
            timer.Stop();

            // Saved: the success message under the dialog's caption, the tasks in the plant and the
            // file in the history folder.
            Assert.Equal("Retrieve ETAP", message);
            Assert.Contains("TR-9", logged);
            // Only the two mapped motors are counted.
            Assert.Equal(2L, Scalar("SELECT COUNT(*) FROM Task WHERE SP_SourceApplication = 'ETAP' AND SP_TaskName IN ('M-101', 'M-301')"));
            // No earlier history file exists, so the kept export is the first.
            Assert.True(File.Exists(Path.Combine(m_folder, "Etap", "EtapRetrieve_1.xml")));
        }

        [Fact]
        public void APartialPublishDeletesNothingAndIsNotKept()
        {
            Export("Etap/EtapRetrieve_1.xml", "MappingVersion=\"1\"", M101 + M102);
            var retrieve = NewRetrieve();
            // PartialExported="1" marks a partial publish. M-102 is missing from it, yet no delete
            // task is built.
            retrieve.ExportedFileName = Export("export.xml", "MappingVersion=\"1\" PartialExported=\"1\"", M101);

            retrieve.BuildDeleteTasks();
            // SaveXml keeps no history file for a partial publish, so the next retrieve still
            // compares against EtapRetrieve_1.
            retrieve.SaveXml();

            Assert.Empty(retrieve.CreatedTasks.Cast<Task>());
            Assert.False(File.Exists(Path.Combine(m_folder, "Etap", "EtapRetrieve_2.xml")));
        }

        [Fact]
        public void AFileOfAnotherProjectOrMappingVersionIsRefused()
        {
            var retrieve = NewRetrieve();
            string other = Export("other.xml", "MappingVersion=\"1\"", M101);
            // Only ProjectName differs from Plant1, so the refusal comes from the project check
            // alone.
            File.WriteAllText(other, File.ReadAllText(other).Replace("Plant1", "Plant9"));
            // The setter checks the file on assignment and throws with the ETAP resource text
            // ERROR2_3.
            var refused = Assert.Throws<ArgumentException>(() => retrieve.ExportedFileName = other);
            Assert.Equal(SpelUtilities.Resource.GetResource(SpelUtilities.ResourcesCompNames.ETAPNET).GetString(SpelUtilities.ETAPNETKeys.ERROR2_3), refused.Message);

            // A file of the right project with MappingVersion 2 fails a separate check with its
            // own exception type.
            Assert.Throws<InvalidMappingVersionException>(() => retrieve.ExportedFileName = Export("v2.xml", "MappingVersion=\"2\"", M101));
        }
    }
}
