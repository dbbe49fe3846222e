using System;
using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyDescription("Smart 3D COM Object Library.")]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("2014.1.13.7")]

[assembly: ClassInterface(ClassInterfaceType.None)]

[assembly: ComVisible(true)]
[assembly: Guid("37B77DE7-186B-4FD4-B1AF-E1F9AFA99ABE")]

[assembly: AssemblyProduct("RadNetResource")]
[assembly: AssemblyTitle("RadNetResource")]
[assembly: AssemblyTrademark("")]
[assembly: CLSCompliant(false)]
[assembly: ComCompatibleVersion(03, 00, 3554, 00)]
