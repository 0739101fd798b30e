using System;
using System.Runtime.InteropServices;

namespace Privenex.Zaltano4
{
	/// <summary>
	/// Llamadas a user32. Fuera de Windows (Mono en Linux) no hay user32: PostMessage y SendMessage no hacen nada y
	/// devuelven falso/cero, y el número de WM_MOSTRAME se calcula del nombre, igual en todos los procesos.
	/// </summary>
	internal static class MetodosNativos
	{
		/// <summary>
		/// Handle para enviar el mensaje a todas las ventanas principales; con WM_MOSTRAME una segunda instancia le pide a
		/// la primera que se muestre.
		/// </summary>
		public const int HWND_BROADCAST = 0xFFFF;

		private static readonly bool esWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

		/// <summary>
		/// El mismo número en todo proceso que registre este nombre.
		/// </summary>
		public static readonly int WM_MOSTRAME = RegistrarMensaje("WM_MOSTRAME");

		[DllImport("user32", EntryPoint = "PostMessage")]
		private static extern bool PostMessageUser32(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

		[DllImport("user32", EntryPoint = "RegisterWindowMessage")]
		private static extern int RegisterWindowMessageUser32(string message);

		[DllImport("user32", EntryPoint = "ReleaseCapture")]
		private static extern bool ReleaseCaptureUser32();

		[DllImport("user32", EntryPoint = "SendMessage")]
		private static extern int SendMessageUser32(IntPtr hWnd, int msg, int wParam, int lParam);

		public static bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam)
		{
			return esWindows && PostMessageUser32(hwnd, msg, wparam, lparam);
		}

		public static bool ReleaseCapture()
		{
			return esWindows && ReleaseCaptureUser32();
		}

		public static int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
		{
			return esWindows ? SendMessageUser32(hWnd, msg, wParam, lParam) : 0;
		}

		/// <summary>
		/// Fuera de Windows el número sale del nombre, dentro del rango de los mensajes registrados (0xC000-0xFFFF).
		/// </summary>
		private static int RegistrarMensaje(string nombre)
		{
			if (esWindows)
				return RegisterWindowMessageUser32(nombre);
			int hash = 0;
			foreach (var c in nombre)
				hash = unchecked(hash * 31 + c);
			return 0xC000 + (int)((uint)hash % 0x4000);
		}
	}
}
