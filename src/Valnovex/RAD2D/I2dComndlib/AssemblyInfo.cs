using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("I2dComndlib")]
[assembly: AssemblyDescription("MicroStation RAD-2D Command Library")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("Pelrenor Corporation")]
[assembly: AssemblyProduct("MicroStation RAD-2D Command Library")]
[assembly: AssemblyCopyright("Copyright © 1999-2008 Pelrenor Corporation")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: AssemblyVersion("2.5.0.0")]
