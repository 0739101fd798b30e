/*
 * Holds one complementary entry of a declaration line: a code, a suffix and a text value, with an
 * id and a nullable load date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class CaratulaInfComplementariaRET
    {
        public string IDN_DESPACHO { get; set; }
        public int NRO_LINEA { get; set; }
        public string CODIGO { get; set; }
        public string SUFIJO_DATO_COMP { get; set; }
        public string VALOR { get; set; }
        public int ID { get; set; }
        public DateTime? FechaCarga { get; set; }
    }
}
