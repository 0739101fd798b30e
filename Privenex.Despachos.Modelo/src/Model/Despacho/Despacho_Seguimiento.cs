/*
 * Describes the row shape of a dispatch tracking view, with one record per folder that carries
 * client, invoice, origin, transport, customs clearance and cost data side by side. The class is
 * marked NotMapped, so Entity Framework leaves it out of the model and creates no table for it.
 * Rows must be filled by a query that returns columns with these names. No logic runs here, and
 * each property is a plain value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Seguimiento del despacho. Vista materializada.
    /// </summary>
    [NotMapped]
    public class Despacho_Seguimiento
    {
        /// <summary>
        /// The lower-case name has to match the view's column exactly as it is written.
        /// </summary>
        public int id { get; set; }
        public string CARPETA { get; set; }
        public DateTime? FECHA_CREACION { get; set; }
        public string CLIENTE { get; set; }
        public string CODIGO_JBA { get; set; }
        public string VUESTRA_REFERENCIA { get; set; }
        public string NRO_DE_FACTURA { get; set; }
        public string VENDEDOR_COMPRADOR { get; set; }
        public string ORIGEN { get; set; }
        public string PROCEDENCIA { get; set; }
        public string DECLARACION_A_CANCELAR { get; set; }
        public string DESCRIPCION_MERCADERIA { get; set; }
        public string CANTIDAD_UNIDADES { get; set; }
        /// <summary>
        /// From here on, amounts, quantities and weights are strings, so they must be parsed before
        /// sorting or summing. Text order differs from numeric order; for example, "9" sorts after
        /// "10".
        /// </summary>
        public string VALOR_UNITARIO_SIMI { get; set; }
        public string MONTO_FOB_TOTAL { get; set; }
        public string DIVISA_FOB_SIMI { get; set; }
        public string CONDICION_VENTA_SIMI { get; set; }
        /// <summary>
        /// Milestone dates are nullable, and null means the view supplied no date for that step.
        /// </summary>
        public DateTime? FECHA_OFIC_SIMI { get; set; }
        public DateTime? APROBACION_SIMI { get; set; }
        public DateTime? FECHA_VTO_SIMI { get; set; }
        public string ESTADO_SIMI { get; set; }
        public string SYDELIA { get; set; }
        public string NRO_DE_SYDELIA { get; set; }
        public DateTime? FECHA_DE_ARRIBO { get; set; }
        public string CONDICION_VENTA { get; set; }
        public string MONTO_FOB { get; set; }
        public string DIVISA_FOB { get; set; }
        public string MEDIO_DE_TRANSPORTE { get; set; }
        public string DOC_TRANSPORTE { get; set; }
        public string FORWARDER { get; set; }
        public string LUGAR_DE_GIRO { get; set; }
        public string Tipo_De_Embalaje { get; set; }
        public string CANTIDAD_BULTOS { get; set; }
        public string PESO_BRUTO_BULTOS { get; set; }
        public string NRO_DE_CONTENEDOR { get; set; }
        public string CONDICION_DE_LA_CARGA { get; set; }
        /// <summary>
        /// FECHA_READY, FECHA_OFICIALIZACION and FECHA_DE_LIBERACION mark the stages that the day
        /// counters below are named after.
        /// </summary>
        public DateTime? FECHA_READY { get; set; }
        public DateTime? FECHA_OFICIALIZACION { get; set; }
        public string MOTIVOS_DE_DEMORA_EN_LA_OFICIALIZACION { get; set; }
        public string DESPACHO { get; set; }
        public string CANAL { get; set; }
        public DateTime? FECHA_DE_LIBERACION { get; set; }
        public string MOTIVOS_DE_DEMORA_EN_LIBERACION { get; set; }
        public string VALOR_DERECHOS_DE_IMPORTACION { get; set; }
        public string VALOR_TASA_DE_ESTADISTICA { get; set; }
        public string VALOR_DE_IMPUESTOS_INTERNOS { get; set; }
        public string VALOR_DE_GASTOS_LOCALES { get; set; }
        public string VALOR_DE_OTROS_GASTOS { get; set; }
        public string ESTADO_DIGITALIZACION { get; set; }
        public DateTime? FECHA_DIGITALIZACION { get; set; }
        public DateTime? FECHA_DE_FACTURACION_DRAVARIO { get; set; }
        public string NRO_DE_FACTURA_DRAVARIO { get; set; }
        /// <summary>
        /// OBSERVACIONES is a non-nullable int rather than text, so every row must supply a number
        /// for it.
        /// </summary>
        public int OBSERVACIONES { get; set; }
        public string NombreOperacion { get; set; }
        public DateTime? FechaVencimientoForzoso { get; set; }
        public DateTime? FechaLimite { get; set; }
        public int? FlagOficializado { get; set; }
        /// <summary>
        /// The day counters between milestones arrive already computed. Nothing here derives them
        /// from the date fields, and each one is null when the view gives no value.
        /// </summary>
        public int? CONTADOR_DE_DIAS_ARRIBO_A_READY { get; set; }
        public int? CONTADOR_DE_DIAS_READY_A_OFICIALIZACION { get; set; }
        public int? CONTADOR_DE_DIAS_OFICIALIZACION_A_LIBERACION { get; set; }
        public int? CONTADOR_DE_DIAS_ARRIBO_A_OFICIALIZACION { get; set; }
        public int? CONTADOR_DE_DIAS_ARRIBO_A_LIBERACION { get; set; }
        public string Empresa { get; set; }
        public string Sucursal { get; set; }
        public string CuitImpoExpo { get; set; }
        public string CARGO_WISE { get; set; }
        public string CuitDespachante { get; set; }

        /// <summary>
        /// Fecha de últimó envío con éxito a despacho.
        /// </summary>
        public DateTime? TransferidoDespacho { get; set; } 
    }
}
