/*
 * Lets the user browse the mapping and validation logs of imported tasks. The left list holds an
 * "All" entry plus one entry per task that has logs. Selecting an entry fills the right list with
 * that entry's logs, split into a mapping group and a validation group.
 */
using System;
using System.Windows.Forms;
using Valnovex.Spel.Tasks;
using SpelUtilities.Collections.Generic;

namespace Valnovex.Spel.Etap
{
	public partial class frmLogs : Form
	{
		/// <summary>
		/// Kept for the "All" entry, which reads logs from the whole collection.
		/// </summary>
		TasksCollection col;

		/// <summary>
		/// This constructor leaves both lists empty.
		/// </summary>
		public frmLogs()
		{
			InitializeComponent();
		}

		public frmLogs(TasksCollection colTasks)
		{
			InitializeComponent();
			col = colTasks;

			// The tag is a string, not an EtapTask, so the selection handler's as-cast yields null
			// and shows every task's logs.
			lvTasks.Items.Add("All").Tag = "-1"; //ordenar por esto

			foreach (EtapTask task in colTasks)
			{
				if (task.HasLogs())
				{
					lvTasks.Items.Add(task.TaskType.ToString() + ", " + task.TaskName).Tag = task;
				}
			}

		}

		private void lvLogs_Resize_1(object sender, EventArgs e)
		{
			// Keeps the single column as wide as the list.
			lvLogs.Columns[0].Width = lvLogs.Width;
		}

		private void listView1_Resize(object sender, EventArgs e)
		{
			lvTasks.Columns[0].Width = lvTasks.Width;
		}

		private void lvTasks_SelectedIndexChanged(object sender, EventArgs e)
		{
			//Limpiar
			lvLogs.Items.Clear();
			// Groups are rebuilt on every selection, so old ones must go along with the items.
			lvLogs.Groups.Clear();

			//elegido
			if (lvTasks.SelectedItems.Count == 0)
				return;

			ListViewItem itemSel = lvTasks.SelectedItems[0];
			EtapTask taskSel = itemSel.Tag as EtapTask;

			TaskLogsContainerCollection cols = new TaskLogsContainerCollection();

			if (taskSel == null)
			{
				//es todos
				cols = col.GetLogs();
			}
			else
			{
				TaskLogsContainer temp = taskSel.GetLogs();
				cols.Add(temp);
			}

			//========================================================
			ListViewGroup group1 = lvLogs.Groups.Add("Mapping", "Mapping Errors");
			ListViewGroup group2 = lvLogs.Groups.Add("Validation", "Validation Errors");

			// This loop variable hides the field col inside the loop.
			foreach (TaskLogsContainer col in cols)
			{
				//mapping
				foreach (TaskLog logMap in col.MappingLogs)
				{
					lvLogs.Items.Add(logMap.ToString()).Group = group1;
				}

				//validation
				foreach (TaskLog logVal in col.ValidationLogs)
				{
					lvLogs.Items.Add(logVal.ToString()).Group = group2;
				}

			}
		}


	}
}
