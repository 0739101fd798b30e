/*
 * Options for the pager view: its name, page size, the Paginador state, the script called on page
 * click and the label for the items.
 */
using GarneRen.General.Entidades.Grilla;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialPaginador
    {
        public string Nombre { get; set; }
        public int TamanioPagina { get; set; }
        public Paginador Paginador { get; set; }
        public string FuncionClickPagina { get; set; }
        public string NombreElementos { get; set; }

        public ParametrosVistaParcialPaginador()
        {
            NombreElementos = "Registros";
        }
    }
}
