using System;

namespace Valnovex.RAD2D.Stubs
{

	/// <summary>
	/// Placeholder stub for Action.
	/// </summary>
	internal class ActionStub
	{
		/// <summary>
		/// ActionStub instantiator.
		/// </summary>
		public ActionStub()
		{
		}
	}
}
