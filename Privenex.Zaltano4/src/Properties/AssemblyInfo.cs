using System.Reflection;
using System.Runtime.InteropServices;

// La versión es la que UpdateForm compara con la mínima del servidor (api/VersionMinima) y la que muestra el título.
[assembly: AssemblyTitle("Zaltano 4")]
[assembly: AssemblyProduct("Zaltano")]
[assembly: AssemblyCompany("Privenex")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("4.0.0.0")]
[assembly: AssemblyFileVersion("4.0.0.0")]
