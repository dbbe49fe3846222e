// 
// Stub classes go here so that the compiler will not
// switch to a public keyToken when looking for "internal" members.
namespace Valnovex.RAD2D.Stubs
{
	#region Stub classes

	/// <summary>
	/// This is an empty internal class that has no members.
	/// </summary>
	class SymbolPropertiesStub { }

	#endregion
}
