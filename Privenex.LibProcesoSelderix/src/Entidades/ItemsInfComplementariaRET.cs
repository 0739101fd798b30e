/*
 * Plain record of one numbered CODIGO/VALOR line per item, with VALOR kept as a string whatever it
 * holds.
 */
using System;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class ItemsInfComplementariaRET
    {
        public string IDN_DESPACHO { get; set; }
        public string IDN_ITEM { get; set; }
        public int NRO_LINEA { get; set; }
        public string CODIGO { get; set; }
        public string SUFIJO_DATO_COMP { get; set; }
        public string VALOR { get; set; }        

        public int ID { get; set; }
        /// <summary>
        /// Nullable here, unlike FechaCarga in ItemsBeneficiosReintegrosRET, so unset reads as
        /// null.
        /// </summary>
        public DateTime? FechaCarga { get; set; }
    }
}
