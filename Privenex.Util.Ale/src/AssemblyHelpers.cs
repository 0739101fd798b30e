/*
 * Converts a version's build number into days and its revision into seconds past a fixed base
 * date, and reads the entry assembly's version.
 */
using System;
using System.Reflection;

namespace Privenex.Util.Ale
{
	public static class AssemblyHelpers
	{
		public static DateTime CalcularFecha(this Version version)
		{
			if (version == null) throw new ArgumentNullException("version");
			TimeSpan fecha = TimeSpan.FromDays(version.Build);
			// Revision counts two-second steps, so a revision of 100 adds 200 seconds.
			fecha = fecha.Add(TimeSpan.FromSeconds(version.Revision*2));
			return new DateTime(2000, 1, 1) + fecha;
		}

		public static Version GetVersionAplicacion()
		{
			return Assembly.GetEntryAssembly().GetName().Version;
		}
	}
}
