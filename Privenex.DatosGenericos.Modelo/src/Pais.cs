/*
 * Country row identified by an integer ID, holding its name alongside SIM and ISO codes.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo.Model
{
    public class Pais
    {
        public int ID { get; set; }

        public string Nombre { get; set; }

        public string NombreSIM { get; set; }

        /// <summary>
        /// Numeric codes are stored as strings, so leading zeros such as in "032" are kept.
        /// </summary>
        public string CodigoNumericoSIM { get; set; }

        public string CodigoNumericoISO { get; set; }

        public string CodigoAlfa2ISO { get; set; }

        public string CodigoAlfa3ISO { get; set; }

        public int Grupo { get; set; }
    }
}
