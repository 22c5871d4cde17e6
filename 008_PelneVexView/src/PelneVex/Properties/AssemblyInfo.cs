using System.Reflection;
using System.Runtime.InteropServices;

// Product name and version are what frmCollectorLogin sends to sistema.fn_validar_modulo_sistema
// (ProductName / ProductVersion; the last version segment is the script number). Under Mono
// Control.ProductVersion is always "1.0.0.0", so the version stays 1.0.0.0 to match on .NET too.
[assembly: AssemblyTitle("PelneVex")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("PelneVex")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

[assembly: ComVisible(false)]

[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
[assembly: AssemblyInformationalVersion("1.0.0.0")]
