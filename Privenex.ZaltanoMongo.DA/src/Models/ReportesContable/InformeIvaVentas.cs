/*
 * A flat report row with no behavior. It has a document-store id, a voucher date and number, the
 * counterpart's name and document, and nullable decimal amounts per column. Province, service,
 * folder, currency and exchange-rate fields and a free-text legend complete the row. Every amount
 * may be absent independently of the others.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using System;

namespace Privenex.ZaltanoMongo.DA.Models.ReportesContable
{
    public class InformeIvaVentas
    {
        /// <summary>
        /// A null Id is omitted when serialized. A non-null value is stored as an ObjectId and must
        /// therefore be a valid 24-hex-digit string.
        /// </summary>
        [BsonIgnoreIfDefault(true)]
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        public string Id { get; set; }
        /// <summary>
        /// An unset date defaults to DateTime.MinValue, since the type is not nullable.
        /// </summary>
        public DateTime F_Comprobante { get; set; }
        public string ComprobanteNombre { get; set; }
        public string N_ComprobanteFiscal { get; set; }
        public string Nombre { get; set; }
        public string CI { get; set; }
        public string Documento_Numero { get; set; }
        /// <summary>
        /// Nullable, so null (no value) and 0 are distinct states that totals and exports must
        /// treat separately.
        /// </summary>
        public decimal? Neto_Gravado { get; set; }
        public decimal? No_Gravados { get; set; }
        public decimal? Exentas { get; set; }
        public decimal? IVA_Fact_21 { get; set; }
        public decimal? RNI { get; set; }
        public decimal? IVA_Fact_Red { get; set; }
        public decimal? P_IVA { get; set; }
        public decimal? P_IIBB { get; set; }
        public decimal? Total { get; set; }
        public decimal? C_Fiscal { get; set; }
        public decimal? D_Fiscal { get; set; }
        public string Provincia { get; set; }
        public decimal? Servicio_Ventas { get; set; }
        public string Nombre_Servicio_Ventas { get; set; }
        /// <summary>
        /// Stored as supplied; nothing in this class derives it from the other amounts.
        /// </summary>
        public decimal? SumaComprobatoria { get; set; }
        public string TipoFacturaRetencion { get; set; }
        public string Carpeta { get; set; }
        public string IDN_DESPACHO { get; set; }
        /// <summary>
        /// Both the exchange rate and the currency id are nullable decimals, so a row may carry
        /// neither.
        /// </summary>
        public decimal? TipodeCambio { get; set; }
        public decimal? IdMonedaOp { get; set; }
        public string Datos_Leyenda { get; set; }
    }
}
