/*
 * Parameters for obtaining despachos: the CuitsDespachantes and CuitsImpoExpo lists, an
 * IdentificadorPropio, and a Paginador from the Grilla namespace. The class has no constructor, so
 * both lists and the Paginador start null.
 */
using GarneRen.General.Entidades.Grilla;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Despacho
{
    public class ParametrosObtenerDespachos
    {
        public List<string> CuitsDespachantes
        {
            get;
            set;
        }
        public List<string> CuitsImpoExpo
        {
            get;
            set;
        }
        public string IdentificadorPropio
        {
            get;
            set;
        }
        public Paginador Paginador
        {
            get;
            set;
        }
    }
}
