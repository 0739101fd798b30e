/*
 * Declares user32 imports for broadcasting a registered window message, whose id is fetched once
 * when the type initializes.
 */
using System;
using System.Runtime.InteropServices;

namespace Privenex.ProcesoEvritra
{
	internal class MetodosNativos
	{
		public const int HWND_BROADCAST = 65535;
		[DllImport("user32")]
		public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
		[DllImport("user32")]
		public static extern int RegisterWindowMessage(string message);
		/// <summary>
		/// The same string gives the same id in every process, so separate processes can exchange
		/// this message; non-NT platforms get -1.
		/// </summary>
		public static readonly int WM_MOSTRAME = Environment.OSVersion.Platform == PlatformID.Win32NT ? RegisterWindowMessage("WM_MOSTRAME") : -1;
	}
}
