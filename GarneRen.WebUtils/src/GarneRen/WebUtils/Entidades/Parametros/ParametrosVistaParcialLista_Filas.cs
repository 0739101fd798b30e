/*
 * Carries what the list rows rendering needs: the shared list settings, property and attribute
 * metadata, the button column count, error, search and injection flags, a folder search type and
 * the users found.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.Objeto;
using GarneRen.WebUtils.Models;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialLista_Filas
    {
        public string ID { get; set; }
        public ParametrosVistaParcialLista ParametrosLista { get; set; }
        public List<InformacionPropiedad> Propiedades { get; set; }
        public List<InformacionPropiedad_WebUtilsListaAtributo> PropiedadesListaAtributo { get; set; }
        public bool HayFilaConError { get; set; }
        public int CantidadColumnasConBotones { get; set; }
        public bool SqlInjection { get; set; }
        public bool BusquedaAplicada { get; set; }
        public int TipoBusquedaCarpeta { get; set; }
        public List<UtilidadesUsuario> UsuariosEncontrados { get; set; }

        /// <summary>
        /// UsuariosEncontrados starts as an empty list, so it is not null unless a caller replaces
        /// it.
        /// </summary>
        public ParametrosVistaParcialLista_Filas()
        {
            UsuariosEncontrados = new List<UtilidadesUsuario>();
        }
    }
}
