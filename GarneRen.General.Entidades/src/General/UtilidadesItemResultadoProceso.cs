/*
 * Pairs a UtilidadesCodigoResultadoProcesoEnum code with a message string for one item of a
 * process result.
 */
using GarneRen.General.Entidades.Enums;

namespace GarneRen.General.Entidades.General
{
    public class UtilidadesItemResultadoProceso
    {
        public UtilidadesCodigoResultadoProcesoEnum CodigoResultado { get; set; }
        public string MensajeResultado { get; set; }
    }
}
