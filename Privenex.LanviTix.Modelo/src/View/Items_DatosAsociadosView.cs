/*
 * Row model for a per-item table of associated data. Each property carries a WebUtilsListaAtributo
 * whose arguments give a column name, an alignment, an optional TipoDato, and the flags
 * EsIdentificador, NombreIdentificador, MostrarEnLista and Filtro. Whatever reads these attributes
 * decides the table's layout from them.
 */
using System.Collections.Generic;
using Privenex.LanviTix.Modelo.Model;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Enums.WebUtils;

namespace Privenex.LanviTix.Modelo.View
{
    public class Items_DatosAsociadosView
    {

        /// <summary>
        /// LanviTix_ARTID is the only property marked EsIdentificador, and the only one with
        /// MostrarEnLista and Filtro false. Every other column sets both true.
        /// </summary>
        [WebUtilsListaAtributo(EsIdentificador = true, MostrarEnLista = false, Filtro = false)]
        public int LanviTix_ARTID { get; set; }
        /// <summary>
        /// NroItem is the only property with NombreIdentificador set.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Item", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, NombreIdentificador = true, Filtro = true)]
        public int NroItem { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Posicion", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro = true)]
        public string Posicion { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Lista", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro = true)]
        public string Lista { get; set; }
        /// <summary>
        /// Origen and Procedencia are the only columns given TipoDato TextoLargo; the other columns
        /// set no TipoDato.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Origen", Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato=WebUtilsTipoDatosListaEnum.TextoLargo, MostrarEnLista = true, Filtro = true)]
        public string Origen { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Procedencia", Alineacion = WebUtilsAlineacionEnum.Derecha, TipoDato=WebUtilsTipoDatosListaEnum.TextoLargo, MostrarEnLista = true, Filtro = true)]
        public string Procedencia { get; set; }
        /// <summary>
        /// Ventajas and InformacionAdicional are list-valued columns. Every visible column here,
        /// numeric or text, uses Derecha alignment.
        /// </summary>
        [WebUtilsListaAtributo(NombreColumna = "Ventajas", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro = true)]
        public List<string> Ventajas { get; set; }
        [WebUtilsListaAtributo(NombreColumna = "Inf. Adicional", Alineacion = WebUtilsAlineacionEnum.Derecha, MostrarEnLista = true, Filtro = true)]
        public List<LanviTix_CPL> InformacionAdicional { get; set; }

        /// <summary>
        /// Both list columns start empty, so a row with no ventajas or additional data still has
        /// non-null lists.
        /// </summary>
        public Items_DatosAsociadosView()
        {
            Ventajas=new List<string>();
            InformacionAdicional=new List<LanviTix_CPL>();
        }
    }
}
