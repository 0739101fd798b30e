using System;

namespace Privenex.Zaltano4.Forms
{
	/// <summary>
	/// La carpeta (interno) de una empresa sobre la que se pidió una acción.
	/// </summary>
	public class CaratulaEventArgs : EventArgs
	{
		public CaratulaEventArgs(string empresa, string interno)
		{
			Empresa = empresa;
			Interno = interno;
		}

		public string Empresa { get; }
		public string Interno { get; }
	}
}
