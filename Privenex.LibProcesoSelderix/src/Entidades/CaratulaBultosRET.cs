/*
 * Plain data holder for one packaging line of a customs declaration: the declaration id and line
 * number, packaging code and type, and a package count kept as text. The quantity figures are
 * nullable decimals that stay null when absent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.LibProcesoSelderix.Entidades
{
    public class CaratulaBultosRET
    {
        public string IDN_DESPACHO { get; set; }
        public int NRO_LINEA { get; set; }
        public string CODIGO_EMBALAJE { get; set; }
        public string TIPO_EMBALAJE { get; set; }
        public string NRO_BULTOS { get; set; }
        public decimal? CANTIDAD_BULTOS_DECLARADOS { get; set; }
        public decimal? CANTIDAD_UNIDAD_MEDIDA { get; set; }
        public string UNIDAD_MEDIDA { get; set; }
        public decimal? CANTIDAD_DECLARADA { get; set; }
        public decimal? CANTIDAD_DISPONIBLE { get; set; }
        public int ID { get; set; }
        public DateTime FechaCarga { get; set; }
    }
}
