/*
 * Carries what one list cell needs: the list parameters, the row object and its ID, the property
 * with its list attribute, the cell and row IDs, and the users found. Both name methods wrap
 * Propiedad and ListaAtributo in an InformacionPropiedad_WebUtilsListaAtributo and delegate to it,
 * so the names come from those two fields. UsuariosEncontrados starts empty.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Objeto;
using GarneRen.General.Entidades.WebUtils;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Models;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Lista
{
    public class ListaCelda
    {
        public ListaCelda()
        {
            this.UsuariosEncontrados = new List<UtilidadesUsuario>();
        }

        public ParametrosVistaParcialLista ParametrosLista { get; set; }
        public object Objeto { get; set; }
        public InformacionPropiedad Propiedad { get; set; }
        public WebUtilsListaAtributo ListaAtributo { get; set; }
        public string IdCelda { get; set; }
        public string IdFila { get; set; }
        public string ObjetoID { get; set; }
        public WebUtilsListaPropiedadObjeto DatosPropiedad { get; set; }
        public List<UtilidadesUsuario> UsuariosEncontrados { get; set; }

        /// <summary>
        /// Builds a fresh wrapper on each call and asks it for the column name, passing a null
        /// argument.
        /// </summary>
        public string ObtenerNombreColumna()
        {
            InformacionPropiedad_WebUtilsListaAtributo m = new InformacionPropiedad_WebUtilsListaAtributo();
            m.InformacionPropiedad = this.Propiedad;
            m.ListaAtributo = this.ListaAtributo;
            return m.ObtenerNombreColumna(null);
        }

        /// <summary>
        /// Same wrapping as ObtenerNombreColumna, but returns the wrapper's value name instead.
        /// </summary>
        public string ObtenerNombreValor()
        {
            InformacionPropiedad_WebUtilsListaAtributo m = new InformacionPropiedad_WebUtilsListaAtributo();
            m.InformacionPropiedad = this.Propiedad;
            m.ListaAtributo = this.ListaAtributo;
            return m.ObtenerNombreValor();
        }
    }
}
