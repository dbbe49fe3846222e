using System.Reflection;

[assembly: AssemblyVersion("0.0.0.111")]
[assembly: AssemblyTitle("WelleLia")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: AssemblyFileVersion("0.0.0.111")]
