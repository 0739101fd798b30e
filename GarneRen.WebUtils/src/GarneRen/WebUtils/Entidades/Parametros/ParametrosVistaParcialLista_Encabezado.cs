/*
 * Carries what the list header rendering needs: the shared list settings, attribute metadata for
 * each column, column counts with and without button columns, and whether any row has an error.
 */
using System.Collections.Generic;
using GarneRen.WebUtils.Models;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialLista_Encabezado
    {
        public string ID { get; set; }
        public ParametrosVistaParcialLista ParametrosLista { get; set; }
        public List<InformacionPropiedad_WebUtilsListaAtributo> PropiedadesListaAtributo { get; set; }
        public int CantidadColumnas { get; set; }
        public int CantidadColumnasConBotones { get; set; }
        public bool HayFilaConError { get; set; }
    }
}
