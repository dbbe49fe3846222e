/*
 * Tests for the debugging controls: the live-objects grid and the inspector windows it opens,
 * trace viewers fed by a TraceSource, and timer groups with their marks. All finds controls of a
 * type anywhere below a parent, Host docks a control into a shown form, and Until pumps the
 * message loop while other threads post updates to the views. Each UI test closes its host form in
 * a finally block, so a failed assert doesn't leave a window open. The inspector forms are found
 * through Application.OpenForms once the call that opens them has returned.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Pelrenor.Debugging.Controls;
using Pelrenor.Debugging.Controls.Forms;
using Pelrenor.Debugging.Remoting;
using Pelrenor.Debugging.Server;
using Pelrenor.Debugging.Timers;
using Xunit;
using Timer = Pelrenor.Debugging.Timers.Timer;

namespace Spel.Tests
{
    public class Part064_DebuggingTests
    {
        /// <summary>
        /// Test model: ToString returns Tag, which is why the object tree's root reads "Pump
        /// (P-101)", and Motors gives the list view something to enumerate.
        /// </summary>
        public class Pump
        {
            public string Tag { get; set; }
            public int Power { get; set; }
            public List<string> Motors { get; } = new List<string> { "M-1", "M-2" };
            public override string ToString() { return Tag; }
        }

        public class Valve
        {
            /// <summary>
            /// The getter is private, so the viewer and the property details form must read
            /// Position through a non-public getter to show 40.
            /// </summary>
            public int Position { private get; set; }
        }

        /// <summary>
        /// Pre-order and depth-first: each control is yielded before its children, and the parent
        /// itself never is; a match nested inside another match is also yielded, which makes
        /// Single() throw.
        /// </summary>
        private static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) yield return (T)c;
                foreach (T inner in All<T>(c)) yield return inner;
            }
        }

        /// <summary>Pumps the message loop until the condition holds (events reach the views from other threads).</summary>
        private static void Until(Func<bool> condition)
        {
            // Tries at most 200 times, 10 ms apart (about 2 s), and returns quietly on timeout, so
            // the assert that follows reports the failure.
            for (int i = 0; i < 200 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static Form Host(Control control)
        {
            var form = new Form();
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            // Showing the form creates the window handles, and DoEvents lets the startup messages
            // run before the test reads the controls.
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void ObjectsViewerListsLiveObjectsAndTheInspectorsOpenOnThem()
        {
            var viewer = new ObjectsViewer();
            Form form = Host(viewer);
            try
            {
                var pump = new Pump { Tag = "P-101", Power = 55 };
                // Only the named properties become columns, in the given order, so Tag is cell 0
                // and Power is cell 1.
                viewer.WatchType(typeof(Pump), new[] { "Tag", "Power" });
                viewer.AddObject(pump);
                DataGridView grid = All<DataGridView>(viewer).Single();
                Assert.Equal("P-101", grid.Rows[0].Cells[0].Value.ToString());
                Assert.Equal("55", grid.Rows[0].Cells[1].Value.ToString());

                ShowForm.ObjectTree(pump, "pump");
                Form tree = Application.OpenForms.OfType<frmObjectTree>().Single();
                TreeNode root = All<TreeView>(tree).Single().Nodes[0];
                Assert.Equal("Pump (P-101)", root.Text);
                tree.Close();

                ShowForm.EnumData(pump.Motors, "Motors");
                Form data = Application.OpenForms.OfType<frmEnumData>().Single();
                ListView rows = All<ListView>(data).Single();
                Assert.Equal(new[] { "M-1", "M-2" }, rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
                data.Close();

                ShowForm.PropertyDetails(pump, "Power", "");
                // The details form is matched by its type name, not by its type.
                Form details = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "frmPropertyDetails");
                Assert.True(details.Visible);
                details.Close();
            }
            finally { form.Close(); }
        }

        [Fact]
        public void InspectorsOpenOnAPrivateGetterAndATwoDimensionalArray()
        {
            var viewer = new ObjectsViewer();
            Form form = Host(viewer);
            try
            {
                // With no property list given, the single column holds Position, read through its
                // private getter.
                viewer.WatchType(typeof(Valve));
                viewer.AddObject(new Valve { Position = 40 });
                Assert.Equal("40", All<DataGridView>(viewer).Single().Rows[0].Cells[0].Value.ToString());

                ShowForm.PropertyDetails(new Valve { Position = 40 }, "", "");
                Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "frmPropertyDetails").Close();

                ShowForm.PropertyDetails(new[,] { { 1, 2 }, { 3, 4 } }, "", "");
                Form details = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "frmPropertyDetails");
                ListView rows = All<ListView>(details).Single();
                // Only rows whose Tag starts with the array prefix are kept; their values come out
                // in row-major order, so {{1,2},{3,4}} gives 1, 2, 3, 4.
                Assert.Equal(new[] { "1", "2", "3", "4" }, rows.Items.Cast<ListViewItem>().Where(i => i.Tag.ToString().StartsWith("ArrayRank1234")).Select(i => i.SubItems[1].Text));
                details.Close();
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TracedEventsReachTheTraceViewersOneViewerPerSource()
        {
            var multi = new MultiTraceViewer();
            Form form = Host(multi);
            try
            {
                // SourceLevels.All lets both the Warning and the Information event through the
                // source's own filter.
                var source = new TraceSource("Part064Retrieve", SourceLevels.All);
                RemoteTracer.Start(source);
                new RemoteTracer().SetTheControl(multi);
                source.TraceEvent(TraceEventType.Warning, 7, "Bus B-1 has no voltage");
                source.TraceEvent(TraceEventType.Information, 8, "Done");
                // Once the source is stopped, its later event must not reach the viewer, which
                // leaves exactly two rows.
                RemoteTracer.Stop("Part064Retrieve");
                source.TraceEvent(TraceEventType.Information, 9, "After stop");

                // The list box holds one entry per traced source name, and there is one
                // TraceViewer for that source.
                Assert.Equal("Part064Retrieve", All<ListBox>(multi).Single().Items.Cast<string>().Single());
                TraceViewer viewer = All<TraceViewer>(multi).Single();
                ListView rows = All<ListView>(viewer).Single();
                // NewOnTop: the latest event is the first row.
                Assert.Equal(new[] { "Done", "Bus B-1 has no voltage" }, rows.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
                // Row 1 is the earlier event, and its column 2 holds the event type name.
                Assert.Equal("Warning", rows.Items[1].SubItems[2].Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TimerViewsShowTheGroupsAndFollowNewOnes()
        {
            // The group and its stopped timer exist before the viewer is built, so the view has to
            // list groups that are already there when it is created.
            TimersGroup group = TimersManager.GetGroup("Part064Retrieve");
            Timer timer = group.StartTimer("Create tasks");
            timer.AddMark("Mapped");
            timer.Stop();
            var viewer = new CombinedViewer();
            Form form = Host(viewer);
            try
            {
                GroupsViewer groups = All<GroupsViewer>(viewer).Single();
                ListView rows = All<ListView>(groups).Single();
                ListViewItem row = rows.Items.Cast<ListViewItem>().Single(i => i.Text == "Part064Retrieve");
                // Column 1 is the timer count (1), and column 2 is the timer's elapsed time as
                // formatted by its ToString.
                Assert.Equal("1", row.SubItems[1].Text);
                Assert.Equal(timer.ElapsedTime.ToString(), row.SubItems[2].Text);

                // A group created after the view exists reaches it only through a notification, so
                // the loop is pumped until the row appears.
                TimersManager.GetGroup("Part064Save");
                Until(() => rows.Items.Cast<ListViewItem>().Any(i => i.Text == "Part064Save"));
                Assert.Contains(rows.Items.Cast<ListViewItem>(), i => i.Text == "Part064Save");

                MarksViewer marks = All<MarksViewer>(viewer).Single();
                ComboBox[] boxes = All<ComboBox>(marks).ToArray();
                // The group box is the only combo that lists this group, and the other one is
                // taken as the timer box; Single throws unless exactly one combo lists it and
                // exactly one remains.
                ComboBox groupBox = boxes.Single(b => b.Items.Cast<object>().Any(o => o.ToString() == "Part064Retrieve"));
                groupBox.SelectedIndex = groupBox.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "Part064Retrieve");
                ComboBox timerBox = boxes.Single(b => b != groupBox);
                // Index 0 is the group's only timer, "Create tasks", whose first mark is "Mapped".
                timerBox.SelectedIndex = 0;
                ListView markRows = All<ListView>(marks).Single();
                Assert.Equal("Mapped", markRows.Items[0].Text);
                // Marks are reported from other threads; after a switch to another group the
                // timer chosen before no longer feeds the list.
                timer.AddMark("Saved");
                Until(() => markRows.Items.Count == 2);
                Assert.Equal("Saved", markRows.Items[1].Text);
                groupBox.SelectedIndex = groupBox.Items.Cast<object>().ToList().FindIndex(o => o.ToString() == "Part064Save");
                timer.AddMark("Late");
                // This waits out Until's full limit for rows that must never come: the newly
                // chosen group has no timers, and the late mark on the old timer is not added.
                Until(() => markRows.Items.Count > 0);
                Assert.Empty(markRows.Items);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TimersMeasureLapsRefuseASecondStartAndKeepTheDefaultGroup()
        {
            Timer timer = TimersManager.GetGroup("Part064Laps").StartTimer("Run");
            Thread.Sleep(30);
            Mark first = timer.AddMark("first");
            Thread.Sleep(30);
            Mark second = timer.AddMark("second");
            // The first lap runs from the start, so it equals the elapsed ticks; the second lap is
            // the difference, for example 60 ms minus 30 ms gives 30 ms in ticks.
            Assert.Equal(first.ElapsedInTicks, first.LapInTicks);
            Assert.Equal(second.ElapsedInTicks - first.ElapsedInTicks, second.LapInTicks);
            Assert.True(second > first);
            // Exercises Mark's comparison operators: > orders marks by time, and != against null
            // must give true without throwing.
            Assert.True(first != null);

            // Starting a running timer throws; after Stop, Start works again.
            Assert.Throws<TaskAlreadyStartedException>(() => timer.Start());
            timer.Stop();
            timer.Start();

            // The default group can't be removed, while any other group is removed from AllGroups.
            Assert.Throws<DefaultGroupException>(() => TimersManager.RemoveGroup(TimersManager.DefaultGroupName));
            TimersManager.RemoveGroup("Part064Laps");
            Assert.False(TimersManager.AllGroups.ContainsKey("Part064Laps"));
        }
    }
}
