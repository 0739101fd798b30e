using Microsoft.Reporting.WinForms;

namespace Privenex.Zaltano4
{
	public static class ReportViewerExtension
	{
		/// <summary>
		/// Pasa un parámetro al reporte local (el nombre debe estar declarado en el .rdlc).
		/// </summary>
		public static void AgregarParametro(this ReportViewer reportViewer, string nombre, string valor)
		{
			reportViewer.LocalReport.SetParameters(new ReportParameter(nombre, valor));
		}
	}
}
