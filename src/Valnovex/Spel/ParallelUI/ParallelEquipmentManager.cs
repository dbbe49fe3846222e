/*
 * Shows the couples form modally and turns any failure into a message box, so no exception leaves
 * Run.
 */
using System;
using SpelUtilities;
using System.Windows.Forms;
namespace Valnovex.Spel.ParallelUI
{

	/// <summary>
	/// Freestanding UI class that manages Parallel Equipment
	/// </summary>
	public class ParallelEquipmentManager 
	{
		public void Run()
		{
			try
			{
				using (CouplesFrm theCouple = new CouplesFrm())
				{
					// Blocks until the form closes, so Run returns only afterwards.
					theCouple.ShowDialog();
				}
			}	
			catch(Exception exc)
			{
				// An exception thrown by this title lookup is not caught here.
				MessageBox.Show(exc.Message, SpelUtilities.Resource.GetResource(ResourcesCompNames.ParallelUI).GetString(1119));
			}
		}
	/// <summary>
		/// Constructor
	/// </summary>

		public ParallelEquipmentManager()
		{
		}
	}
}
