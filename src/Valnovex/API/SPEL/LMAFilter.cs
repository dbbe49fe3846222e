/*
 * Filter object exposed to COM under a fixed GUID, with no generated class interface, so COM
 * clients reach it only through its interfaces.
 */
using System;
using System.Runtime.InteropServices;

namespace Valnovex.API.SPEL
{
	[Guid("7FE684C8-1859-4C27-AFB4-263551B11C8B")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public sealed class LMAFilter : LMAFilterBase
	{
		/// <summary>
		/// SPAPIM::LMAFilter.LMAFilter.0
		/// API
		/// Initializes a new instance of the LMAFilter class.
		/// </summary>
		public LMAFilter()
			: base()
		{
		}
	}
}
