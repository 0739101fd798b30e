/*
 * Holds a list of LanviTix_DDT records alongside a Paginador; neither is initialized, so both
 * start null.
 */
using Privenex.LanviTix.Modelo.Enum;
using Privenex.LanviTix.Modelo.Model;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.Auxiliar
{
    public class ListaDespachos
    {
        public List<LanviTix_DDT> Despachos { get; set; }

        public GarneRen.General.Entidades.Grilla.Paginador Paginador { get; set; }
    }
}
