namespace Valnovex.RAD2D.Stubs
{
	/// <summary>
	/// Placeholder stub for SheetSetup.
	/// </summary>
	internal class SheetSetupStub
	{
		/// <summary>
		/// SheetSetupStub instantiator.
		/// </summary>
		public SheetSetupStub()
		{
		}
	}
}
