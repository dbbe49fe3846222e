/*
 * Drives the parallel-equipment manager form through its private fields, read by reflection, and
 * checks what it writes to the ParallelEquipment table. Each test instance opens Plant1,
 * initializes the subject, application and parallel-object factories, and creates the pairs
 * T0001/T0002 and T0003/T0004 with direction In. It then shows document D0001. Run starts the
 * manager and uses a timer to hand the form to the test's action once, record and close any other
 * form that appears, and close everything after a timeout. Pairs reads the table back as one
 * sorted string so that a test can compare the whole saved state.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.BO.ParallelEquipments;
using Valnovex.Spel.ParallelUI;
using SpelUtilities.Collections;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part062_ParallelUITests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        /// <summary>The plant's pairs TR-1/TR-2 and TR-3/TR-4; the active diagram is D0001, which shows TR-1; TR-3 and TR-4 are on the control block diagram D0004.</summary>
        public Part062_ParallelUITests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
            // The parallel-object factory is set up after the application factory, and Dispose
            // terminates it first.
            PBOFactory.Initialize();
            Factory.GetPBOCommon().CreateNewParallelItem("T0001", "T0002", ElectricalFlowDirection.In);
            Factory.GetPBOCommon().CreateNewParallelItem("T0003", "T0004", ElectricalFlowDirection.In);
            Factory.GetAppMgr().ShowInPropGridSPID("D0001", "Document", false);
        }

        public void Dispose()
        {
            PBOFactory.Terminate();
            Factory.Terminate();
        }

        /// <summary>
        /// Reads a non-public instance field of CouplesFrm; with a wrong name, GetField returns
        /// null and the GetValue call fails.
        /// </summary>
        private static T Field<T>(object form, string name) => (T)typeof(CouplesFrm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Each pair becomes Item1-Item2:Direction, and the pairs are sorted and joined with ';'.
        /// For the constructor's pairs, the tests expect T0001-T0002:0;T0003-T0004:0.
        /// </summary>
        private static string Pairs() => (string)new Mono.Data.Sqlite.SqliteCommand("SELECT group_concat(p, ';') FROM (SELECT SP_Item1ID || '-' || SP_Item2ID || ':' || SP_Direction AS p FROM ParallelEquipment ORDER BY 1)", Plant.Connection).ExecuteScalar();

        /// <summary>Runs the manager as 133's command does; <paramref name="act"/> works on its form once it shows, then any message box is closed.</summary>
        private static string Run(Action<CouplesFrm> act)
        {
            // Set by the timer when a message box appears and returned to the test; it stays null
            // if none appears.
            string message = null;
            // Ticks come every 300 ms, and the counter below ends the run after 40 ticks, about 12
            // seconds.
            var timer = new Timer { Interval = 300 };
            int ticks = 0;
            timer.Tick += (s, e) =>
            {
                // Any open form other than the manager counts as its message box.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is CouplesFrm));
                var form = (CouplesFrm)Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is CouplesFrm);
                // On the 41st tick the timer stops and closes whatever is still open, so a form
                // left open cannot keep Run from returning.
                if (++ticks > 40) { timer.Stop(); box?.Close(); form?.Close(); return; }
                if (box != null)
                {
                    // The message box the form shows: its text is kept and it is closed.
                    message = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text));
                    box.Close();
                    return;
                }
                // Until the form shows, ticks only count up; once ticks has passed 20, the action
                // is not started again.
                if (form == null || ticks > 20) return;
                // Jumping to 21 runs the action only once and leaves ticks 22 to 40 for message
                // boxes. Example: the form shows on tick 3, the action is queued then, and tick 41
                // closes anything left open.
                ticks = 21;
                // BeginInvoke queues the action on the form's thread, so this handler returns
                // before the action and any message box it raises run.
                form.BeginInvoke((Action)(() => act(form)));
            };
            timer.Start();
            // The timer's ticks come from the message loop that runs while the manager shows its
            // form.
            new ParallelEquipmentManager().Run();
            timer.Stop();
            return message;
        }

        /// <summary>
        /// Finds the single row whose first item is item1ID in the form's full item list; Single
        /// throws if there is no such row or more than one.
        /// </summary>
        private static RowItem Row(CouplesFrm form, string item1ID) => Field<TraceCollection<RowItem>>(form, "_AllItems").Single(r => r.Item1ID == item1ID);

        /// <summary>
        /// Only the rows that the current filter leaves visible are counted, each read as its first
        /// item's tag.
        /// </summary>
        private static string[] VisibleTags(CouplesFrm form) => Field<DataGridView>(form, "gridControl").Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => ((RowItem)r.DataBoundItem).ItemTag1).ToArray();

        [Fact]
        public void ListsThePairsOfTheActiveDiagramAndAppliesAddedChangedAndDeletedOnes()
        {
            string[] all = null, onDiagram = null, notOnAny = null;
            Run(form =>
            {
                // Checking each radio button applies its filter before the visible tags are read.
                Field<RadioButton>(form, "rbShowAll").Checked = true;
                all = VisibleTags(form);
                Field<RadioButton>(form, "rbCurrentCBDOnly").Checked = true;
                onDiagram = VisibleTags(form);
                Field<RadioButton>(form, "rbNotOnCBD").Checked = true;
                notOnAny = VisibleTags(form);

                // TR-3/TR-4 is deleted, TR-1/TR-2 turned to "out", and TR-4/TR-2 added "in".
                var items = Field<TraceCollection<RowItem>>(form, "_AllItems");
                items.Remove(Row(form, "T0003"));
                Row(form, "T0001").Direction = Field<string>(form, "strOUT");
                // btnAdd appends a new row to _AllItems, and the next lines fill it in.
                Field<Button>(form, "btnAdd").PerformClick();
                RowItem added = items.Last();
                added.Item1ID = "T0004"; added.ItemTag1 = "TR-4"; added.Item2ID = "T0002"; added.ItemTag2 = "TR-2";
                // The direction texts come from the form's strIN and strOUT fields, so the rows
                // hold the same text the form uses.
                added.Direction = Field<string>(form, "strIN");
                Field<Button>(form, "btnOK").PerformClick();
            });

            // Each pair is listed once, under its first item's tag.
            Assert.Equal(new[] { "TR-1", "TR-3" }, all.OrderBy(t => t));
            Assert.Equal(new[] { "TR-1" }, onDiagram);
            // TR-2 is on no control block diagram.
            Assert.Equal(new[] { "TR-1" }, notOnAny);
            // The deleted pair is gone; TR-1/TR-2 is expected as 1 after turning to out, and the
            // new TR-4/TR-2 as 0 for in.
            Assert.Equal("T0001-T0002:1;T0004-T0002:0", Pairs());
        }

        [Fact]
        public void AnIncompletePairIsRefusedAndNothingIsWritten()
        {
            bool open = false;
            string message = Run(form =>
            {
                // A change that would be visible in Pairs if anything were written.
                Row(form, "T0003").Direction = Field<string>(form, "strOUT");
                Field<Button>(form, "btnAdd").PerformClick();
                // The new row gets only a first item, which leaves the pair incomplete.
                Field<TraceCollection<RowItem>>(form, "_AllItems").Last().Item1ID = "T0004";
                Field<Button>(form, "btnOK").PerformClick();
                // Read before Close: after the refused OK the form must still be visible.
                open = form.Visible;
                form.Close();
            });

            Assert.True(open);
            // A message box appeared, and the timer recorded it.
            Assert.NotNull(message);
            // Both pairs stay as created, so the direction change on T0003 was not written either.
            Assert.Equal("T0001-T0002:0;T0003-T0004:0", Pairs());
            Assert.False(Factory.GetAppMgr().TransactionInProgress);
        }
    }
}
