/*
 * Tests removing same-as links from plant items, and the same-as command that lists linked items,
 * against the Plant1 database. Each test instance registers the COM runtime, opens the plant, and
 * initializes the subject factory and then the application factory. Dispose terminates the
 * application factory. Scalar runs raw SQL on the plant's connection so that the tests can seed
 * rows and read back what RemoveSameAs wrote. Both removal tests also check that no transaction is
 * left open, after success and after failure.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.cmdSameAs;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part061_SameAsTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        public Part061_SameAsTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose() => Factory.Terminate();

        /// <summary>
        /// SQLite returns COUNT and integer columns as long, hence the 0L and 2L in the assertions.
        /// </summary>
        private static object Scalar(string sql) => new Mono.Data.Sqlite.SqliteCommand(sql, Plant.Connection).ExecuteScalar();

        [Fact]
        public void RemoveSameAsUncorrelatesTheItemAndTurnsItsOpenTaskIntoACreate()
        {
            IRemoveSameAs remove = new RemoveSameAs();
            // Seeds a second property row on task TK001 so that the removal's effect on the task's
            // other properties can be checked.
            Scalar("INSERT INTO TaskItemProperty (SP_ID, SP_TaskID, SP_PropertyName, SP_OldValue, SP_NewValue) VALUES ('TP002', 'TK001', 'RatedVoltage', '400', '690')");

            Assert.True(remove.RemoveSameAsFromItem("M0001", "M-101"));

            // Neither same-as column of M0001 may keep a value; IFNULL makes NULL and empty count
            // alike.
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM Motor WHERE SP_ID = 'M0001' AND (IFNULL(SP_SameAsUID, '') <> '' OR IFNULL(SP_SameAsUID3, '') <> '')"));
            Assert.Equal(2L, Scalar("SELECT SP_TaskType FROM Task WHERE SP_ID = 'TK001'"));
            Assert.Equal("M-101", Scalar("SELECT SP_NewValue FROM TaskItemProperty WHERE SP_TaskID = 'TK001' AND SP_PropertyName = 'ItemTag'"));
            Assert.Equal(0L, Scalar("SELECT COUNT(*) FROM TaskItemProperty WHERE SP_PropertyName = 'SP_SameAsUID'"));
            // The seeded row's old value must end up empty.
            Assert.Equal("", Scalar("SELECT IFNULL(SP_OldValue, '') FROM TaskItemProperty WHERE SP_ID = 'TP002'"));
            Assert.False(Factory.GetAppMgr().TransactionInProgress);
        }

        /// <summary>The host's same-as command finds the plant items with a same-as link; the user closes the find.</summary>
        [Fact]
        public void TheSameAsCommandFindsTheLinkedItemsOnly()
        {
            var listed = new List<string>();
            // A Windows Forms timer fires on the UI thread only while messages are pumped, so it
            // can act as the user while the command's Find window is open.
            using (var user = new Timer { Interval = 50 })
            {
                user.Tick += (s, e) =>
                {
                    // ToList copies the matching forms first, because closing one changes
                    // Application.OpenForms during the loop.
                    foreach (Form find in Application.OpenForms.Cast<Form>().Where(f => f.Text == "Find").ToList())
                    {
                        listed.AddRange(find.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text));
                        find.Close();
                    }
                };
                user.Start();
                using (var command = new SpelCommandsNet.CmdSameAs())
                    command.Command_Initialize(null);
            }

            // Sorted, because the check does not depend on the order of the list.
            Assert.Equal(new[] { "M-101", "M-201" }, listed.OrderBy(t => t));
        }

        [Fact]
        public void AFilterOnAnAttributeThatTheItemTypeLacksFails()
        {
            var query = new SpelUtilities.NavigationXML();
            query.ItemType("Cable");
            query.AddFilterItem("SP_SameAsUID", "!=", "Null");
            // The item type Cable has no SP_SameAsUID attribute, so retrieving with this filter
            // must throw.
            Assert.ThrowsAny<Exception>(() => Factory.GetBOCommon().RetrieveItems(query.Xml));
        }

        [Fact]
        public void AnItemWithoutLinksIsRolledBackAndReported()
        {
            // Cables carry no SP_SameAsUID attributes: clearing them fails and nothing is kept.
            Assert.False(new RemoveSameAs().RemoveSameAsFromItem("C0001", "C-101"));
            Assert.False(Factory.GetAppMgr().TransactionInProgress);
        }
    }
}
