/*
 * One value of an Excel export, tagged with the column it belongs under.
 */
namespace GarneRen.WebUtils.Entidades.Lista
{
    public class WebUtilsObjetoExcelLista
    {
        public string NombreColumna { get; set; }
        public string Valor { get; set; }
    }
}
