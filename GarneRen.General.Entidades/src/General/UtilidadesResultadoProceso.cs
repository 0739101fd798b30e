/*
 * Reports an overall code and message plus a list of UtilidadesItemResultadoProceso items created
 * empty; the overall code is set on its own and is not computed from the items.
 */
using GarneRen.General.Entidades.Enums;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.General
{
    public class UtilidadesResultadoProceso
    {
        public UtilidadesResultadoProceso()
        {
            this.Resultados = new List<UtilidadesItemResultadoProceso>();
        }

        public UtilidadesCodigoResultadoProcesoEnum CodigoResultado { get; set; }
        public string MensajeResultado { get; set; }
        public List<UtilidadesItemResultadoProceso> Resultados { get; set; }
    }
}
