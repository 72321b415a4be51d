using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("RATES AP Server Service")]
[assembly: AssemblyDescription("2")]
[assembly: AssemblyProduct("RATES AP Server Service")]
[assembly: AssemblyVersion("5.0.2.2")]
[assembly: AssemblyFileVersion("5.0.2.2")]
[assembly: InternalsVisibleTo("RATESAPServerService.Tests")]
