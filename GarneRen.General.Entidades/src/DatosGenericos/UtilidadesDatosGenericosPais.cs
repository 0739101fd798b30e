/*
 * A country entry with a numeric ID, its names, SIM and ISO codes, and a numeric Grupo.
 */
namespace GarneRen.General.Entidades.DatosGenericos
{
    public class UtilidadesDatosGenericosPais
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string NombreSIM { get; set; }
        public string CodigoNumericoSIM { get; set; }
        public string CodigoNumericoISO { get; set; }
        public string CodigoAlfa2ISO { get; set; }
        public string CodigoAlfa3ISO { get; set; }
        public int Grupo { get; set; }

        /// <summary>
        /// Starts every text field as empty rather than null, so callers can trim or compare them
        /// directly. ID and Grupo keep their default of 0.
        /// </summary>
        public UtilidadesDatosGenericosPais()
        {
            Nombre = "";
            NombreSIM = "";
            CodigoNumericoSIM = "";
            CodigoNumericoISO = "";
            CodigoAlfa2ISO = "";
            CodigoAlfa3ISO = "";
        }
    }
}
