/*
 * Drives the typical circuit selection dialog from a Windows Forms timer, since
 * ShowSelectionDialog blocks in a modal dialog until that dialog closes. The first test picks a
 * board through the Find dialog, then sets bus and cell and checks the IDs written into the
 * returned XML. The second test presses OK at once and checks that saved cells and CreateCell
 * flags come back unchanged. The form's private fields and handlers are reached by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using SPELFindNET;
using Valnovex.BELTEVIK.StandIn;
using Valnovex.Spel.Documents.TypicalCBD;
using Factory = Valnovex.Spel.ApplicationManager.Factory;
using Xunit;

namespace Spel.Tests
{
    public class Part037_TypicalCBDTests : IDisposable
    {
        private static readonly string PlantFile = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/plants/Plant1.sql"));

        /// <summary>
        /// Registers COM, opens the plant and starts the observer subjects and the application
        /// factory; Dispose terminates the factory after each test.
        /// </summary>
        public Part037_TypicalCBDTests()
        {
            SpelHost.ComRuntime.Register();
            Plant.Open(PlantFile);
            Valnovex.Spel.Observer.SubjectFactory.Initialize();
            Factory.Initialize();
        }

        public void Dispose() => Factory.Terminate();

        private static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// SelectItem is looked up on the cell's runtime type, as the overload that takes a
        /// SelectedItem.
        /// </summary>
        private static void Select(DataGridViewCell cell, SelectedItem item) => cell.GetType().GetMethod("SelectItem", new[] { typeof(SelectedItem) }).Invoke(cell, new object[] { item });

        [Fact]
        public void TheBoardIsPickedThroughFindAndTheAssociationsComeBack()
        {
            var timer = new Timer { Interval = 300 };
            int ticks = 0;
            // Ticks run on the UI thread inside the modal loop; at 300 ms each, the limit of 30
            // ticks is about nine seconds.
            timer.Tick += (s, e) =>
            {
                // A dialog that never closes fails the test instead of hanging it.
                if (++ticks > 30) { timer.Stop(); foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close(); return; }
                Form find = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Find");
                if (find != null)
                {
                    // The find lists the plant's boards: the user picks MCC-1.
                    ListView list = find.Controls.OfType<ListView>().Single();
                    if (list.Items.Count > 0) list.Items[0].Selected = true;
                    // Setting DialogResult on a modal form closes it; with no boards listed, the
                    // find is cancelled.
                    find.DialogResult = list.Items.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
                    return;
                }
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "frmTCBDCircuits");
                if (form == null) return;
                DataGridView grid = Field<DataGridView>(form, "gvTypicalCBD");
                DataGridViewRow row = grid.Rows[0];
                // An empty board cell marks the first pass. Once Find has filled it, the next tick
                // sets bus and cell and confirms.
                if (row.Cells[2].Value == null)
                {
                    // The user clicks the board cell, which places the "..." button on it, and the button.
                    grid.CurrentCell = row.Cells[2];
                    // The private click handler runs for column 2, row 0, as a real click on the
                    // board cell would.
                    form.GetType().GetMethod("gvTypicalCBD_CellClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(2, 0) });
                    // Posted, so this tick returns before the find's dialog runs its own loop.
                    form.BeginInvoke((Action)(() => Field<Button>(form, "btnFind").PerformClick()));
                    return;
                }
                // The timer is stopped first, so no later tick acts on the dialog while OK closes
                // it.
                timer.Stop();
                // The bus and the cell as the find hands them to their cells.
                Select(row.Cells[3], new SelectedItem { Id = "B0001", ItemTag = "BUS-1", ItemTypeName = "Bus" });
                Select(row.Cells[4], new SelectedItem { Id = "CL001", ItemTag = "MCC-1-A1", ItemTypeName = "Cell" });
                Field<Button>(form, "btnOK").PerformClick();
            };
            timer.Start();

            // Blocks until the dialog closes; the input lists one circuit, TC1, with no board, bus
            // or cell yet.
            string result = new TCBDCircuits().ShowSelectionDialog("<Root><Item ID=\"TC1\" Name=\"Motor starter\" Type=\"TypicalCircuit\"/></Root>");

            Assert.NotNull(result);
            var item = (XmlElement)new XmlDocument { InnerXml = result }.SelectSingleNode("Root/Item");
            Assert.Equal("TC1", item.GetAttribute("ID"));
            // PDB01 is the ID of the board chosen in the find, now stored with the circuit.
            Assert.Equal("PDB01", item.GetAttribute("PDBID"));
            Assert.Equal("B0001", item.GetAttribute("BUSID"));
            Assert.Equal("CL001", item.GetAttribute("CELLID"));
        }

        [Fact]
        public void SavedCellsAndCreateNewCellChoicesSurviveReopeningTheDialog()
        {
            var timer = new Timer { Interval = 300 };
            // Here the timer only presses OK, so the result holds just what the dialog loaded from
            // the saved links.
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "frmTCBDCircuits");
                if (form == null) return;
                timer.Stop();
                Field<Button>(form, "btnOK").PerformClick();
            };
            timer.Start();

            // The links a user saved earlier: one circuit to an existing cell, one to a new cell.
            string result = new TCBDCircuits().ShowSelectionDialog("<Root>" +
                "<Item ID=\"TC1\" Name=\"Incoming supply\" Type=\"Incomer\" PDBID=\"PDB01\" BUSID=\"B0001\" CELLID=\"CL001\" CreateCell=\"0\"/>" +
                "<Item ID=\"TC2\" Name=\"Motor feeder\" Type=\"Feeder\" PDBID=\"PDB01\" BUSID=\"B0001\" CELLID=\"\" CreateCell=\"1\"/></Root>");

            Assert.NotNull(result);
            var doc = new XmlDocument { InnerXml = result };
            var incomer = (XmlElement)doc.SelectSingleNode("Root/Item[@ID='TC1']");
            // Both an existing cell's ID and a CreateCell flag of 1 with no cell are kept.
            Assert.Equal("CL001", incomer.GetAttribute("CELLID"));
            Assert.Equal("0", incomer.GetAttribute("CreateCell"));
            Assert.Equal("1", ((XmlElement)doc.SelectSingleNode("Root/Item[@ID='TC2']")).GetAttribute("CreateCell"));
        }
    }
}
