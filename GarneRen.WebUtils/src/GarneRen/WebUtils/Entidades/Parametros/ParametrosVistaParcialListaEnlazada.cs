/*
 * Settings for a list view whose rows come from running a stored procedure against a connection
 * string, with a page size, an Excel file name, a row-click script and an empty-result message.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialListaEnlazada
    {
        public string ID { get; set; }
        public WebUtilsStoredProcedure StoredProcedure { get; set; }
        public string ConnectionString { get; set; }
        public bool ConsultarAlCargar { get; set; }
        public string MensajeSinResultados { get; set; }
        public string NombreExcel { get; set; }
        public string FuncionClickFila { get; set; }
        public int CantidadPorPagina { get; set; }

        /// <summary>
        /// A new instance queries on load and has an empty row-click function rather than null.
        /// </summary>
        public ParametrosVistaParcialListaEnlazada()
        {
            ConsultarAlCargar = true;
            MensajeSinResultados = "No se encontraron resultados";
            NombreExcel = "Reporte";
            FuncionClickFila = "";
            CantidadPorPagina = 0;
        }
    }
}
