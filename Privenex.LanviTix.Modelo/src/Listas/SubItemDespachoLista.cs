/*
 * Row model for dispatch sub-items; its WebUtils attributes give each column a heading, alignment,
 * visibility and filtering, and ID alone is the hidden identifier. With no constructor, strings
 * and amounts start as null rather than empty or zero.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace Privenex.LanviTix.Modelo.Listas
{
    public class SubItemDespachoLista
    {
        [WebUtilsListaAtributo(MostrarEnLista = false, EsIdentificador = true, Filtro = false)]
        public int ID { get; set; }

        /// <summary>
        /// NroItem and NroSubItem both carry NombreIdentificador, so that flag is set on two
        /// columns here.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Nro. Item", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, NombreIdentificador = true)]
        public string NroItem { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Nro. Subitem", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, NombreIdentificador = true)]
        public string NroSubItem { get; set; }

        /// <summary>
        /// Amounts are nullable decimals, right-aligned and unfiltered, so a missing value stays
        /// null and is distinct from 0.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Monto FOB", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro=false)]
        public decimal? MontoFOB { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Cant. Declarada", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro=false)]
        public decimal? CantidadDeclarada { get; set; }

        /// <summary>
        /// Unlike the other amounts, this one is hidden from the list.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Cant. Unid. Der. Espec.", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = false, Filtro=false)]
        public decimal? CantidadUnidadesDerechoEspecifico { get; set; }

        /// <summary>
        /// Sufijos leaves Filtro unset, so it takes the attribute's default.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Sufijos", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true)]
        public string Sufijos { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Cant. Est.", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro=false)]
        public decimal? CantidadEstadistica { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Codigo Producto", Alineacion = WebUtilsAlineacionEnum.Izquierda, MostrarEnLista = true, Filtro = true)]
        public string CodigoProducto { get; set; }
    }
}
