/*
 * Two plain data classes with no behaviour. DespachoHistorico holds one historical record of a
 * dispatch under an int ID, with length caps on its identifying strings. DespachoPendienteAFIP
 * tracks lookups for one dispatch number and one login CUIT: for each kind of lookup it keeps a
 * date, a loaded flag and a finished flag. Neither class sets or checks any value itself.
 */
using System;

namespace Privenex.Despachos.Modelo.Model.Despacho
{

    public class DespachoHistorico
    {
        public int ID { get; set; }
        /// <summary>
        /// MaxLength caps NroDespacho at 100 characters and the next five strings at 50 wherever
        /// validation or schema generation reads the attribute. The CUIT, name, SIGEA, Tipo and
        /// NroInterno strings have no cap.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(100)]
        public string NroDespacho { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Anio { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Aduana { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string TipoDocumento { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string NroDocumento { get; set; }
        [System.ComponentModel.DataAnnotations.MaxLength(50)]
        public string Letra { get; set; }
        public int Paginas { get; set; }
        public string CuitDespachante { get; set; }
        public string NombreDespachante { get; set; }
        public string CuitImpoExpo { get; set; }
        public string NombreImpoExpo { get; set; }
        public DateTime? Alta { get; set; }
        public string SIGEA { get; set; }
        public string Tipo { get; set; }
        public string NroInterno { get; set; }
        public DateTime? FechaOficializacion { get; set; }
        public DateTime? FechaDigitalizacion { get; set; }
    }

    public class DespachoPendienteAFIP
    {
        /// <summary>
        /// Key on both properties, with Column orders 0 and 1, makes a two-part key. The same
        /// NroDespacho under two different CUITLogin values is therefore two rows, and the order
        /// numbers fix which part comes first.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key, System.ComponentModel.DataAnnotations.Schema.Column(Order = 0)]
        public string NroDespacho { get; set; }
        [System.ComponentModel.DataAnnotations.Key, System.ComponentModel.DataAnnotations.Schema.Column(Order = 1)]
        public string CUITLogin { get; set; }
        /// <summary>
        /// Each lookup area has a nullable date, a Cargado flag and a FinConsulta flag, and the
        /// class does not link them. FinConsultaEstadosReintegros is the only flag with no matching
        /// date or Cargado flag. Every bool starts false on a new instance.
        /// </summary>
        public DateTime? FechaConsultaCaratula { get; set; }
        public DateTime? FechaConsultaItems { get; set; }
        public DateTime? FechaConsultaEstados { get; set; }
        public DateTime? FechaConsultaBloqueos { get; set; }
        public DateTime? FechaConsultaLiquidaciones { get; set; }
        public bool CaratulaCargada { get; set; }
        public bool ItemsCargados { get; set; }
        public bool EstadosCargados { get; set; }
        public bool BloqueosCargados { get; set; }
        public bool LiquidacionesCargadas { get; set; }
        public bool FinConsultaCaratula { get; set; }
        public bool FinConsultaEstados { get; set; }
        public bool FinConsultaBloqueos { get; set; }
        public bool FinConsultaLiquidaciones { get; set; }
        public bool FinConsultaEstadosReintegros { get; set; }
        public bool FinConsultaItems { get; set; }
    }

}
