/*
 * Warns before printing when the dirty-state checker reports out-of-date content, and stops the
 * print action only if the user cancels. Initialize checks the selection and sets the title and
 * default answer. Resolve picks the message by document count.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
	public class ActionParameterOutOfDatePrintMessage:ActionParameterMessage
	{
        public Collection<string> DocumentsId { get; set; }

        public DialogResult CanBePrinted { get { return DialogResult; } }

		/// <summary>
		/// Dirty State checker
		/// </summary>
        public ActionParameterDirtyState DirtyState { get; set; }


        public ActionParameterOutOfDatePrintMessage()
		{
			ParameterID = ParameterNames.OutOfDatePrintMessage;
		}


		public override void Initialize()
		{
			if (DocumentsId.Count == 0)
			{
				// If no document is selected stops the printing process
				ActualAction.Stop();

				throw new ActionParamMissingException("SelectedDocuments");
			}

			Title = GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle);
			// Yes is the default, so printing goes ahead without a prompt when no checker is set
			// or nothing is dirty.
			DialogResult = DialogResult.Yes;
		}

		public override void Resolve()
		{
			if (DirtyState != null && DirtyState.IsDirty())
			{
				if(DocumentsId.Count > 1)
					Message = GraphicsCoreResourceManager.GetString(ResourceConstants.BatchPrintOutOfDateMessage);
				else
					Message = GraphicsCoreResourceManager.GetString(ResourceConstants.SinglePrintOutOfDateMessage);
				// Warns the user that a printed drawing is out of date
				DialogResult = MessageBox.Show(Message, Title, 
											MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
			}

			// Only Cancel stops the action; answering No leaves it running.
			if (CanBePrinted == DialogResult.Cancel)
			{
				// stops the printing process
				ActualAction.Stop();
			}
			
			// Done runs on every path, whether or not a prompt was shown.
			Done();
		}

	}
}
