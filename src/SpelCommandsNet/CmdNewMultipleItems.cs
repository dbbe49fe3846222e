/*
 * A menu command that creates a new CreateNewMultipleItems object on each run and calls its Run,
 * so that object does all of the work.
 */
using Valnovex.Spel.Commands;
using Valnovex.Spel.EI;

namespace SpelCommandsNet
{

	/// <summary>
	/// Command creation of only selected items in display .
	/// </summary>	
	#region CmdNewMultipleItems class

	public class CmdNewMultipleItems : BaseCommand		
	{
		#region Run method
		
		/// <summary>
		/// This method executes method which is used for creation of selected items using 'new' command.
		/// </summary>
		public override void Run ()	
		{
			// The object is local to this call, so every invocation of the command starts from a
			// new instance.
			CreateNewMultipleItems newItems = new CreateNewMultipleItems();
            newItems.Run();
		} //End Run method
		
		#endregion //Run method
	} //End class CmdNewMultipleItems 

	#endregion CmdNewMultipleItems  class

}
