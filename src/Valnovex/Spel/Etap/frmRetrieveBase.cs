/*
 * Runs one import of an exported study XML through a set of status flags guarded by a mutex.
 * InitImport picks the file and loads it into a fresh RetrieveEtap. Derived forms then start the
 * create/update and delete builders, and BeginSaveTasks starts the save only once no flag is left.
 * Each Begin method sets its flag and hooks progress and exception handlers on the returned thread
 * object, and each completed handler clears that flag again. StatusChanged repaints the label and
 * Cancel button after every change, and the form refuses to close while any flag remains.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using Pelrenor.Debugging.Remoting;
using Valnovex.Spel.Threads;
using Valnovex.Spel.Tasks;
using SpelUtilities.Collections.Generic;
using Valnovex.Spel.Exceptions;
using Valnovex.Spel.Logging;

namespace Valnovex.Spel.Etap
{

	public class frmRetrieveBase : Form
	{
		/// <summary>
		/// Bit flags of the work now running; eNoStatus means idle, and every guard in the form
		/// compares against it.
		/// </summary>
		private RetrieveEtapStatus m_eMyStatus;
		public RetrieveEtapStatus Status
		{
			get
			{
				return this.m_eMyStatus;
			}
		}

		/// <summary>
		/// Serializes AddStatus and RemoveStatus, which are called both from UI code and from the
		/// completed handlers raised by the worker objects.
		/// </summary>
		private Mutex m_mutChangeStatus = new Mutex();

		/// <summary>
		/// ORs the flag in, so adding a flag that is already set changes nothing but still
		/// repaints. Exceptions from StatusChanged are swallowed, so the mutex is always released
		/// and the flag stays set.
		/// </summary>
		protected void AddStatus(RetrieveEtapStatus eAddedStatus)
		{
			this.m_mutChangeStatus.WaitOne();
			try
			{
				this.m_eMyStatus |= eAddedStatus;
				StatusChanged();
			}
			catch
			{
			}
			finally
			{
				this.m_mutChangeStatus.ReleaseMutex();
			}
		}

		/// <summary>
		/// Subtracting the value clears the bit only because the guard has confirmed it is set. For
		/// example, eCreate|eDelete minus eDelete leaves eCreate. A second call for the same flag
		/// returns at the guard and leaves the other bits alone.
		/// </summary>
		protected void RemoveStatus(RetrieveEtapStatus eRemovedStatus)
		{
			if (!CheckStatus(eRemovedStatus))
				return;

			this.m_mutChangeStatus.WaitOne();
			try
			{
				this.m_eMyStatus -= (int)eRemovedStatus;
				StatusChanged();
			}
			catch
			{
			}
			finally
			{
				this.m_mutChangeStatus.ReleaseMutex();
			}
		}

		/// <summary>
		/// True only when every bit of the argument is set, so a combined argument requires all of
		/// its flags.
		/// </summary>
		protected bool CheckStatus(RetrieveEtapStatus eCheckStatus)
		{
			return (this.m_eMyStatus & eCheckStatus) == eCheckStatus;
		}

		/// <summary>
		/// Later checks overwrite earlier ones, so with several flags set the label shows the last
		/// match: eCreate|eDelete reads "Building delete tasks". Cancel is enabled exactly when
		/// something is running.
		/// </summary>
		protected virtual void StatusChanged()
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new MethodInvoker(this.StatusChanged));
				return;
			}

			this.btnCancel.Enabled = !(this.Status == RetrieveEtapStatus.eNoStatus);
			if (this.CheckStatus(RetrieveEtapStatus.eCreate))
			{
				ChangeStatusDescription("Building create and update tasks");
			}
			if (this.CheckStatus(RetrieveEtapStatus.eDelete))
			{
				ChangeStatusDescription("Building delete tasks");
			}
			if (this.CheckStatus(RetrieveEtapStatus.eSave))
			{
				ChangeStatusDescription("Saving tasks");
			}
			if (this.Status == RetrieveEtapStatus.eNoStatus)
			{
				ChangeStatusDescription("Idle");
			}

			
		}

		/// <summary>
		/// Protected, so the form is only created through a derived form.
		/// </summary>
		protected frmRetrieveBase()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.prg = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			//
			//lblStatus
			//
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(9, 9);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(35, 13);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.Text = "label1";
			//
			//btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(177, 51);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(94, 27);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			//
			//prg
			//
			this.prg.Location = new System.Drawing.Point(11, 26);
			this.prg.Name = "prg";
			this.prg.Size = new System.Drawing.Size(424, 11);
			this.prg.TabIndex = 2;
			//
			//frmRetrieveBase
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(448, 82);
			this.Controls.Add(this.prg);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblStatus);
			this.Name = "frmRetrieveBase";
			this.Text = "Retrieve Etap";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRetrieveBase_FormClosed);
			this.Activated += new System.EventHandler(this.frmRetrieveBase_Activated);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmRetrieveBase_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRetrieveBase_FormClosing);
			this.Load += new System.EventHandler(this.frmRetrieveBase_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}


		/// <summary>
		/// Any running flag blocks closing, so FormClosed and the disposal of RetrieveEtap only
		/// happen when idle.
		/// </summary>
		private void frmRetrieveBase_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (this.Status == RetrieveEtapStatus.eNoStatus)
				return;

			MessageBox.Show("Cancel all operations first", this.Text);

			e.Cancel = true;

		}

		private void frmRetrieveBase_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Names the UI thread only if it has no name yet, because .NET allows a thread's
				// name to be set only once.
				if (Thread.CurrentThread.Name == null)
				{
					Thread.CurrentThread.Name = "MainRetrieveEtap";
				}

				// Paints the idle state before any work starts: the label reads "Idle" and Cancel
				// is disabled.
				StatusChanged();

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text);
			}
		}


		/// <summary>
		/// The setter is private, and GetXmlFileNameFromUser writes the field directly.
		/// </summary>
		private string m_sXmlFileName;
		protected string XmlFileName
		{
			get
			{
				return this.m_sXmlFileName;
			}
			private set
			{
				this.m_sXmlFileName = value;
			}
		}
		/// <summary>
		/// ClearAll replaces this on each import. It is null until the first import, which is why
		/// ShowTree and DisposeTasks check it.
		/// </summary>
		private RetrieveEtap m_objRetrieveEtap;
		protected RetrieveEtap RetrieveEtap
		{
			get
			{
				return this.m_objRetrieveEtap;
			}
		}

		/// <summary>
		/// Leaves the name empty when the dialog is not confirmed, and InitImport treats an empty
		/// name as a cancelled import. If the dialog throws, the name keeps its earlier value,
		/// which InitImport has already cleared.
		/// </summary>
		protected virtual void GetXmlFileNameFromUser()
		{
			OpenFileDialog dlgOpenXml = new OpenFileDialog();
			try
			{
				//solo un xml
				dlgOpenXml.Filter = "XML Files (*.xml)|*.xml";
				dlgOpenXml.DefaultExt = ".xml";
				DialogResult result = dlgOpenXml.ShowDialog();

				this.m_sXmlFileName = "";

				if (result == DialogResult.OK)
				{
					this.m_sXmlFileName = dlgOpenXml.FileName;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text);
			}

		}

		protected void SaveXml()
		{
			m_objRetrieveEtap.SaveXml();
		}

		/// <summary>
		/// Passed to the create/update builder; derived forms may override the default.
		/// </summary>
		protected virtual int MaxThreads
		{
			get
			{
				return 5;
			}
		}


		protected virtual void ChangeStatusDescription(string sNewStatus)
		{
			this.lblStatus.Text = sNewStatus;
		}



		/// <summary>
		/// Clears the previous RetrieveEtap's tasks before replacing it, so each import starts from
		/// an empty task set on a new object.
		/// </summary>
		protected virtual void ClearAll()
		{
			if (!object.ReferenceEquals(m_objRetrieveEtap, null))
			{
				m_objRetrieveEtap.ClearTasks();
				m_objRetrieveEtap.Dispose();
			}

			m_objRetrieveEtap = new RetrieveEtap();
		}

		/// <summary>
		/// Returns true only when the form is idle and a file was chosen and assigned; the caller
		/// then starts the builders. A mapping-version mismatch is the only load error the user may
		/// accept, and any other exception shows a message and returns false.
		/// </summary>
		protected bool InitImport()
		{
			try
			{
				if (this.Status != RetrieveEtapStatus.eNoStatus)
				{
					return false;
				}

				RemoteTracer.Start();

				//selecionar el xml
				XmlFileName = "";
				GetXmlFileNameFromUser();

				if (string.IsNullOrEmpty(XmlFileName))
				{
					return false;
				}

				// Runs only after a file was chosen, so cancelling the dialog keeps the previous
				// import's tasks.
				ClearAll();

				//cargar el xml
				try
				{
					this.RetrieveEtap.ExportedFileName = XmlFileName;
				}
				//caso especial de diferente version del mapping
				catch (InvalidMappingVersionException ex)
				{
					//le pregunta al usuario si igual continua
					DialogResult result = MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (result == DialogResult.No)
					{
						return false;
					}
				}

				// Subscribed on the fresh collection, so overrides of
				// TasksCollectionChangedHandler see the tasks created by this import.
				this.RetrieveEtap.CreatedTasks.CollectionChanged += new CollectionChangedEventHandler<Valnovex.Spel.Tasks.Task>(this.TasksCollectionChangedHandler);


				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, this.Text);
			}

			return false;

		}

		//Para que el progreso salga en la barra hay que que poner los handlers a invoke
		protected virtual void BeginDeleteTasks()
		{
			// With no file assigned there is nothing to build, and no flag is set.
			if (this.RetrieveEtap.ExportedFileName.Length == 0)
				return;

			AddStatus(RetrieveEtapStatus.eDelete);
			BaseThreadWrapper thread = this.RetrieveEtap.BeginBuildDeleteTasks(new ThreadCompletedEventHandler(this.DeleteTasksCompletedHandler));

			//por si la thread la puso en otro lado
			thread.Progress += new ProgressEventHandler(this.DeleteTasksProgressHandler);
			thread.ExceptionOccured += new ExceptionOccuredEventHandler(this.DeleteTasksExceptionHandler);

		}

		protected virtual void BeginCreateAndUpdateTasks()
		{
			if (this.RetrieveEtap.ExportedFileName.Length == 0)
				return;

			// Worker failures arrive on WorkerExceptionOccured, and failures of the builder itself
			// arrive on ExceptionOccured.
			AddStatus(RetrieveEtapStatus.eCreate);
			InsertNewTasks thread = this.RetrieveEtap.BeginBuildCreateAndUpdateTasks(new ThreadCompletedEventHandler(this.CreateAndUpdateTasksCompletedHandler), MaxThreads);

			//por si la thread la puso en otro lado
			thread.Progress += new ProgressEventHandler(this.CreateAndUpdateTasksProgressHandler);
			thread.WorkerExceptionOccured += new ExceptionOccuredEventHandler(this.CreateAndUpdateTasksWorkersExceptionHandler);
			thread.ExceptionOccured += new ExceptionOccuredEventHandler(this.CreateAndUpdateTasksExceptionHandler);
		}


		protected void BeginSaveTasks()
		{
			// Refuses to start while any flag is set, so the save only follows finished create and
			// delete builds and cannot run twice.
			if (this.Status != RetrieveEtapStatus.eNoStatus)
			{
				return;
			}

			AddStatus(RetrieveEtapStatus.eSave);

			SaveTasks thread = this.RetrieveEtap.BeginSaveTasks(new ThreadCompletedEventHandler(this.SaveTasksCompletedHandler));
			thread.Progress += new ProgressEventHandler(this.SaveTasksProgressHandler);
			thread.ExceptionOccured += new ExceptionOccuredEventHandler(this.SaveTasksExceptionHandler);
		}

		protected void ShowTree()
		{
			if (!object.ReferenceEquals(m_objRetrieveEtap, null))
			{
				m_objRetrieveEtap.ShowTree();
			}
		}

		/// <summary>
		/// Ends each running operation after confirmation. Flags are cleared later by the completed
		/// handlers, not here, so closing stays blocked until they report back, and their repaint
		/// replaces "Canceling...".
		/// </summary>
		protected void Cancel()
		{
			if (this.Status == RetrieveEtapStatus.eNoStatus)
			{
				return;
			}

			if (MessageBox.Show(SpelUtilities.Resource.GetResource(SpelUtilities.ResourcesCompNames.RetrieveEtap).GetString(1162), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				try
				{
					if (CheckStatus(RetrieveEtapStatus.eCreate))
					{
						this.RetrieveEtap.EndBuildCreateAndUpdateTasks();
					}

					if (CheckStatus(RetrieveEtapStatus.eDelete))
					{
						this.RetrieveEtap.EndBuildDeleteTasks();
					}

					if (CheckStatus(RetrieveEtapStatus.eSave))
					{
						this.RetrieveEtap.EndSaveTasks();
					}

					ChangeStatusDescription("Canceling...");
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.ToString(), this.Text);
				}
			}

		}

		/// <summary>
		/// Empty hook that InitImport wires to each new task collection.
		/// </summary>
		protected virtual void TasksCollectionChangedHandler(object sender, CollectionChangedEventArgs<Valnovex.Spel.Tasks.Task> e)
		{
		}
		/// <summary>
		/// Tags the exception with its source and wraps anything not derived from SPELBaseException
		/// in a SPELGeneralException. The wrapper is written back to the args, so later readers of
		/// e.ThreadException get it; only subclasses of SPELBaseException pass through unchanged.
		/// </summary>
		protected virtual void DeleteTasksExceptionHandler(object sender, ExceptionOccuredEventArgs e)
		{
			e.ThreadException.Data.Add("From", "Delete");
			//Lo que SI vamos a hacer, es shiftearle la exception en caso que no sea SPELException (caso ex de NullReferenceException de SS)
			if (!e.ThreadException.GetType().IsSubclassOf(typeof(SPELBaseException)))
			{
				e.ThreadException = new SPELGeneralException(e.ThreadException.Message, e.ThreadException);
			}

			return;
		}

		protected virtual void DeleteTasksProgressHandler(object sender, ProgressEventArgs e)
		{
			// Invoke marshals the call to the UI thread and blocks the worker until the bar is
			// updated. Values the ProgressBar rejects throw and are ignored.
			if (this.InvokeRequired)
			{
				this.Invoke(new ProgressEventHandler(this.DeleteTasksProgressHandler), sender, e);
				return;
			}

			try
			{
				this.prg.Minimum = 0;
				this.prg.Maximum = e.Total;
				this.prg.Value = e.Current;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Only clears the flag; StatusChanged then updates the label and Cancel button.
		/// </summary>
		protected virtual void DeleteTasksCompletedHandler(object sender, ThreadCompletedEventArgs e)
		{
			RemoveStatus(RetrieveEtapStatus.eDelete);
		}

		protected virtual void SaveTasksProgressHandler(object sender, ProgressEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ProgressEventHandler(this.SaveTasksProgressHandler), sender, e);
				return;
			}

			try
			{
				this.prg.Minimum = 0;
				this.prg.Maximum = e.Total;
				// Raises Maximum when Current exceeds Total. For example, Total 10 and Current 12
				// give Maximum 12 and a full bar instead of an exception.
				if (e.Current > e.Total)
				{
					this.prg.Maximum = e.Current;
				}
				this.prg.Value = e.Current;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same tagging and wrapping as the delete handler, with the source "Save".
		/// </summary>
		protected virtual void SaveTasksExceptionHandler(object sender, ExceptionOccuredEventArgs e)
		{
			e.ThreadException.Data.Add("From", "Save");
			//Lo que SI vamos a hacer, es shiftearle la exception en caso que no sea SPELException (caso ex de NullReferenceException de SS)
			if (!e.ThreadException.GetType().IsSubclassOf(typeof(SPELBaseException)))
			{
				e.ThreadException = new SPELGeneralException(e.ThreadException.Message, e.ThreadException);
			}
		}

		/// <summary>
		/// The flag is cleared last, so the form cannot be closed and no new import can start until
		/// the log is written and the XML is saved.
		/// </summary>
		protected virtual void SaveTasksCompletedHandler(object sender, ThreadCompletedEventArgs e)
		{
			try
			{
				GenerateLogFile();
				SaveXml();
			}
			finally
			{
				RemoveStatus(RetrieveEtapStatus.eSave);
			}
		}

		/// <summary>
		/// Writes nothing when no task has logs. Otherwise it writes one header line per task,
		/// followed by that task's mapping logs and then its validation logs.
		/// </summary>
		private void GenerateLogFile()
		{
			TaskLogsContainerCollection cols = m_objRetrieveEtap.CreatedTasks.GetLogs();

			if (cols.Count > 0)
			{
				Log objLog = new Valnovex.Spel.Logging.Log(SPELLogType.RetrieveFromETAP, Valnovex.Spel.ApplicationManager.Factory.GetAppMgr().ConnectionID, true);

				string sMsg;

				foreach (TaskLogsContainer col in cols)
				{
					sMsg = "Erros of " + col.Owner.TaskName + "." + col.Owner.TaskType.ToString(); ;

					objLog.WriteToLog(sMsg);

					foreach (TaskLog logMap in col.MappingLogs)
					{
						objLog.WriteToLog(logMap.Log);
					}

					foreach (TaskLog logVal in col.ValidationLogs)
					{
						objLog.WriteToLog(logVal.Log);
					}

				}
			}
		}

		/// <summary>
		/// Handles failures of the create/update builder itself, tagged "Main Create" to tell them
		/// apart from worker failures.
		/// </summary>
		protected virtual void CreateAndUpdateTasksExceptionHandler(object sender, ExceptionOccuredEventArgs e)
		{
			e.ThreadException.Data.Add("From", "Main Create");
			//Lo que SI vamos a hacer, es shiftearle la exception en caso que no sea SPELException (caso ex de NullReferenceException de SS)
			if (!e.ThreadException.GetType().IsSubclassOf(typeof(SPELBaseException)))
			{
				e.ThreadException = new SPELGeneralException(e.ThreadException.Message, e.ThreadException);
			}

			return;
		}


		/// <summary>
		/// Handles failures of individual create workers, tagged "Create".
		/// </summary>
		protected virtual void CreateAndUpdateTasksWorkersExceptionHandler(object sender, ExceptionOccuredEventArgs e)
		{
			e.ThreadException.Data.Add("From", "Create");

			//Lo que SI vamos a hacer, es shiftearle la exception en caso que no sea SPELException (caso ex de NullReferenceException de SS)
			if (!e.ThreadException.GetType().IsSubclassOf(typeof(SPELBaseException)))
			{
				e.ThreadException = new SPELGeneralException(e.ThreadException.Message, e.ThreadException);
			}

			return;
		}


		protected virtual void CreateAndUpdateTasksProgressHandler(object sender, ProgressEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new ProgressEventHandler(this.CreateAndUpdateTasksProgressHandler), sender, e);
				return;
			}

			// Same marshalling as the other progress handlers, but a failure is written to the
			// console instead of being dropped.
			try
			{
				this.prg.Minimum = 0;
				this.prg.Maximum = e.Total;
				this.prg.Value = e.Current;
			}
			catch (Exception ex)
			{
				System.Console.WriteLine(ex.ToString());
			}
		}

		protected virtual void CreateAndUpdateTasksCompletedHandler(object sender, ThreadCompletedEventArgs e)
		{
			RemoveStatus(RetrieveEtapStatus.eCreate);
		}

		#region Dispose

		//invocar a la eliminacion del frmImport
		private void frmRetrieveBase_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			DisposeTasks();

		}

		/// <summary>
		/// Runs from FormClosed, which FormClosing only lets through when idle.
		/// </summary>
		private void DisposeTasks()
		{
			if (!object.ReferenceEquals(RetrieveEtap, null))
			{
				RetrieveEtap.Dispose();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		private void frmRetrieveBase_Activated(object sender, System.EventArgs e)
		{
		}

		private void frmRetrieveBase_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//cancelar con el esc
			if (e.KeyChar == (char)27)
			{
				Cancel();
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button btnCancel;
		protected System.Windows.Forms.ProgressBar prg;
		protected System.Windows.Forms.Label lblStatus;
	}

}
