using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace Privenex.LanviTix.Modelo.Listas
{
    /// <summary>
    /// List row of data tied to one declaration item, with columns centred.
    /// </summary>
    public class ItemDatosAsociadosLista
    {
        /// <summary>
        /// Key for the row, hidden and not filterable.
        /// </summary>
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public int ID { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Nro. Item", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Filtro = true)]
        public string NroItem { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Posicion", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Filtro = true)]
        public string Posicion { get; set; }

        /// <summary>
        /// Origin and provenance use the field-list data type rather than plain text.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Origen", Alineacion = WebUtilsAlineacionEnum.Centro, TipoDato = WebUtilsTipoDatosListaEnum.ListaCampos, MostrarEnLista = true, Filtro = true)]
        public string Origen { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Procedencia", Alineacion = WebUtilsAlineacionEnum.Centro, TipoDato = WebUtilsTipoDatosListaEnum.ListaCampos, MostrarEnLista = true, Filtro = true)]
        public string Procedencia { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Ventajas", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Filtro = true)]
        public string Ventajas { get; set; }

        [WebUtilsListaAtributo(NombreColumna = "Inf. Adicional", Alineacion = WebUtilsAlineacionEnum.Centro, MostrarEnLista = true, Filtro = true)]
        public string InformacionAdicional { get; set; }
    }
}
