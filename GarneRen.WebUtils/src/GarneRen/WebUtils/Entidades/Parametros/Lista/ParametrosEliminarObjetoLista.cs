/*
 * Request to delete objects from the list ListaID. It carries them both as plain ID strings and as
 * WebUtilsListaIdentificacionObjeto entries. Both lists start empty, so either one can be filled
 * alone.
 */
using GarneRen.General.Entidades.WebUtils.Lista;
using System.Collections.Generic;

namespace GarneRen.WebUtils.Entidades.Parametros.Lista
{
    public class ParametrosEliminarObjetoLista
    {
        public ParametrosEliminarObjetoLista()
        {
            this.ObjetosID = new List<string>();
            this.Objetos = new List<WebUtilsListaIdentificacionObjeto>();
        }

        public string ListaID { get; set; }
        public List<string> ObjetosID { get; set; }
        public List<WebUtilsListaIdentificacionObjeto> Objetos { get; set; }
    }
}
