/*
 * Row model for a subitem table, keyed by LanviTix_ARTID and also carrying LanviTix_DDTID. It
 * holds item and subitem numbers, position, suffixes, units, quantities and FOB values, and
 * WebUtilsListaAtributo arguments set each column's name, alignment and visibility.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace Privenex.LanviTix.Modelo.View
{
    public class Items_SubitemsView
    {
        /// <summary>
        /// LanviTix_DDTID carries no attribute, unlike every other property in this class.
        /// </summary>
        public int LanviTix_DDTID { get; set; }

        /// <summary>
        /// As in Items_DatosAsociadosView, LanviTix_ARTID is the identifier and is hidden from the
        /// list and from filtering, and NroItem below is the NombreIdentificador column.
        /// </summary>
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public int LanviTix_ARTID { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Item", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, NombreIdentificador = true, Filtro = true)]
        public int NroItem { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Subitem", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro = true)]
        public int NroSubItem { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Posicion", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true,  Filtro = true)]
        public string PosicionArancelaria { get; set; }
        /// <summary>
        /// Sufijos is the only column aligned Izquierda.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Sufijos", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true,  Filtro = true)]
        public string Sufijos { get; set; }
        /// <summary>
        /// Unidad and UnidadEstadistica both take TipoDato Unidad. The four double columns use
        /// Numero alignment instead of Derecha.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Unidad", Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato=WebUtilsTipoDatosListaEnum.Unidad, MostrarEnLista = true,  Filtro = true)]
        public string Unidad { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Cantidad", Alineacion = WebUtilsAlineacionEnum.Numero, MostrarEnLista = true,  Filtro = true)]
        public double Cantidad { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Unidad Estadistica", Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato=WebUtilsTipoDatosListaEnum.Unidad, MostrarEnLista = true,  Filtro = true)]
        public string UnidadEstadistica { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Cant. Est.", Alineacion = WebUtilsAlineacionEnum.Numero, MostrarEnLista = true,  Filtro = true)]
        public double CantidadEstadistica { get; set; }
        /// <summary>
        /// FobTotal is stored separately, not computed from FobUnitario and Cantidad, and nothing
        /// here keeps the three consistent.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "FOB Unit.", Alineacion = WebUtilsAlineacionEnum.Numero, MostrarEnLista = true, Filtro = true)]
        public double FobUnitario { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "FOB Total", Alineacion = WebUtilsAlineacionEnum.Numero, MostrarEnLista = true,  Filtro = true)]
        public double FobTotal { get; set; }
    }
}
