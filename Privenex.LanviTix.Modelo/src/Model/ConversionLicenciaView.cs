/*
 * Flat record of a conversion: an ID, the NroDespacho, Subregimen and CuitDespachante strings, a
 * state ID and free Error text.
 */
using GarneRen.General.Entidades.Atributos.SQL;


namespace Privenex.LanviTix.Modelo.Model
{
    public class ConversionLicenciaView
    {
        public int ID { get; set; }
        public string NroDespacho { get; set; }
        public string Subregimen { get; set; }
        public string CuitDespachante { get; set; }

        /// <summary>
        /// Nullable, so a row can exist with no state assigned.
        /// </summary>
        public int? EstadoConversionLicenciaID { get; set; }

        public string Error { get; set; }
    }
}
