/*
 * A flat report row with no behavior. It has a document-store id, a voucher date and number, the
 * counterpart's name and document fields, and a set of nullable decimal amounts, one per report
 * column. Jurisdiction, a header reference and an exchange-rate field complete the row. Code
 * elsewhere fills and reads these values.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using System;

namespace Privenex.ZaltanoMongo.DA.Models.ReportesContable
{
    public class InformeIvaCompras
    {
        /// <summary>
        /// A null Id is left out of the serialized document. When set, the string is stored as an
        /// ObjectId, so it must be a 24-hex-digit string.
        /// </summary>
        [BsonIgnoreIfDefault(true)]
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        public string Id { get; set; }
        /// <summary>
        /// Not nullable, so a row built without a date carries DateTime.MinValue rather than no
        /// value.
        /// </summary>
        public DateTime F_Comprobante { get; set; }
        public string ComprobanteNombre { get; set; }
        public string N_ComprobanteFiscal { get; set; }
        public string Nombre { get; set; }
        public string CI { get; set; }
        public string Documento_Numero { get; set; }
        /// <summary>
        /// Amounts are nullable, so a missing column stays null instead of reading as zero, and
        /// sums over these fields must handle null explicitly.
        /// </summary>
        public decimal? Neto_Gravado { get; set; }
        public decimal? No_Gravados { get; set; }
        public decimal? Exentas { get; set; }
        public decimal? IVA_Fact_21 { get; set; }
        public decimal? Monotrib { get; set; }
        public decimal? P_IVA { get; set; }
        public decimal? P_IIBB { get; set; }
        public decimal? P_IIGG { get; set; }
        public decimal? Total { get; set; }
        public decimal? C_Fiscal { get; set; }
        public decimal? D_Fiscal { get; set; }
        public decimal? P_IIBB_BsAs { get; set; }
        public string Jurisdiccion { get; set; }
        public decimal? id_Compras_Header { get; set; }
        public string Jurisdiccion_fnl { get; set; }
        public decimal? IVA_Fact_10 { get; set; }
        public decimal? IVA_Fact_27 { get; set; }
        public decimal? Tipo_de_Cambio { get; set; }
    }
}
