/*
 * Asks the user to confirm printing when more than one document is selected, and stops the print
 * action if the user declines. Initialize must run before Resolve, because it sets the message,
 * the title and the default answer.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Valnovex.Schematics.Graphics.IGraphicsCore;
using Valnovex.Schematics.Graphics.Localization;

namespace Valnovex.Schematics.Graphics.GraphicsCore
{
	public class ActionParameterBatchPrintMessage:ActionParameterMessage
	{
		/// <summary>
		/// The documents the parameter is applied to
		/// </summary>
        public Collection<string> DocumentsId { get; set; }

        public DialogResult CanBePrinted { get { return DialogResult; } }


		public ActionParameterBatchPrintMessage()
		{
			ParameterID = ParameterNames.BatchPrintMessage;
		}

		public override void Initialize()
		{
			// An empty selection stops the action before throwing, so nothing gets printed.
			if (DocumentsId.Count == 0)
			{
				// If no document is selected stops the printing process
				ActualAction.Stop();

				throw new ActionParamMissingException("SelectedDocuments");
			}

			Message = GraphicsCoreResourceManager.GetString(ResourceConstants.BatchPrintMessage);
			Title = GraphicsCoreResourceManager.GetString(ResourceConstants.MessageBoxTitle);
			// Yes is the default, so a single document prints without a prompt.
			DialogResult = DialogResult.Yes;
		}

		public override void Resolve()
		{
			int count = DocumentsId.Count;

			// Message is used as a format string with the count, so three selected documents put 3
			// into the warning text.
			if (count > 1)
			{
				// Warns the user that a printing operation will start to print several document
				DialogResult = MessageBox.Show(String.Format(Message, count),
						Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			}

			if (CanBePrinted == DialogResult.No)
			{
				// stops the printing process
				ActualAction.Stop();
			}

			Done();
		}
	}
}
