/*
 * A flat row of a running account with debit, credit and balance columns per voucher. It also
 * carries folder, agent, module, authorized role, reference and currency fields. The row has no
 * behavior of its own, and it implements IReporteCuentaCorriente, so it can be used wherever that
 * interface is expected.
 */
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson;
using System;

namespace Privenex.ZaltanoMongo.DA.Models.ReportesContable
{
    /// <summary>
    /// Any property that IReporteCuentaCorriente declares must keep its name and type here, or the
    /// class stops compiling.
    /// </summary>
    public class ReporteCuentaCorrienteCliente : IReporteCuentaCorriente
    {
        /// <summary>
        /// A null Id is omitted on serialization. A set Id is stored as an ObjectId and must be a
        /// valid 24-hex-digit string.
        /// </summary>
        [BsonIgnoreIfDefault(true)]
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        public string Id { get; set; }
        public DateTime F_Comprobante { get; set; }
        public decimal? N_AsientoPort { get; set; }
        public string ComprobanteNombre { get; set; }
        public string N_ComprobanteFiscal { get; set; }
        public string Operacion { get; set; }
        /// <summary>
        /// Debe, Haber and Saldo are independent nullable values. This class never computes Saldo
        /// from the other two, so whoever builds the row must supply it.
        /// </summary>
        public decimal? Debe { get; set; }
        public decimal? Haber { get; set; }
        public decimal? Saldo { get; set; }
        public string Observaciones { get; set; }
        public decimal? Id_Agente_Asiento { get; set; }
        public string NombreAgente { get; set; }
        public string Carpeta { get; set; }
        public string Rol_Autorizado { get; set; }
        public string Id_Modulo { get; set; }
        public string Carpeta_Ingresada { get; set; }
        public string N_ComprobanteFiscal_Editado { get; set; }
        public string SG_VuestraReferencia { get; set; }
        public string ClienteCarpetaSeguimiento { get; set; }
        public decimal? IdMonedaOp { get; set; }
        public decimal? TipodeCambio { get; set; }
    }
}
