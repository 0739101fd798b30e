using System.Reflection;

// FormPrincipal muestra la fecha de compilación que sale del build y la revisión automáticos.
[assembly: AssemblyTitle("Proceso Evritra")]
[assembly: AssemblyVersion("1.0.*")]
