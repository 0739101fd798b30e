/*
 * ID and name lookup row referenced by ProcesoConversionLicencia's required state key.
 */
using GarneRen.General.Entidades.Atributos.SQL;

namespace Privenex.LanviTix.Modelo.Model
{
    public class EstadoProcesoConversionLicencia
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }
}
