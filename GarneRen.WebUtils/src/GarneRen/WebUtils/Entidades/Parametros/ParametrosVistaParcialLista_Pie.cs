/*
 * Carries what the list footer rendering needs: the shared list settings, property metadata,
 * column counts with and without buttons, and whether any row has an error.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Objeto;

namespace GarneRen.WebUtils.Entidades.Parametros
{
    public class ParametrosVistaParcialLista_Pie
    {
        public string ID { get; set; }
        public ParametrosVistaParcialLista ParametrosLista { get; set; }
        public List<InformacionPropiedad> Propiedades { get; set; }
        public int CantidadColumnas { get; set; }
        public int CantidadColumnasConBotones { get; set; }
        public bool HayFilaConError { get; set; }
    }
}
