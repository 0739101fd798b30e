/*
 * Request for a page of a list read from a table: the list ID, the table name, an optional page,
 * an applied-search flag, the folder search type and a first-load flag.
 */
namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class WebUtilsListaParametrosSeleccionarTabla
    {
        public string ListaID { get; set; }
        public string Tabla { get; set; }
        public int? Pagina { get; set; }
        public bool BusquedaAplicada { get; set; }
        public int TipoBusquedaCarpeta { get; set; }
        public bool Primero { get; set; }
    }
}
