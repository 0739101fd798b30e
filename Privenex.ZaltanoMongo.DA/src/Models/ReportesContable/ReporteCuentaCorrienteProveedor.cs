/*
 * Defines two supplier current-account rows with identical members, each implementing
 * IReporteCuentaCorriente so callers can handle both the same way. Each row maps to a MongoDB
 * document whose string Id is stored as an ObjectId. All other members are plain settable values,
 * mostly nullable strings and decimals.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models.ReportesContable
{
    /// <summary>
    /// Reporte/Cuenta Corriente Proveedor(cliente que sobergina carpetas...)
    /// </summary>
    public class ReporteCuentaCorrienteProveedor: IReporteCuentaCorriente
    {
        /// <summary>
        /// The driver converts the string to and from an ObjectId, so a non-null value must be a
        /// valid 24-hex-digit ObjectId string or serialization fails. A null Id is left out of the
        /// document rather than written as null.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string? Id { get; set; } //id de mongo

        /// <summary>
        /// Non-nullable, so an unset date serializes as DateTime.MinValue.
        /// </summary>
        public DateTime F_Comprobante { get; set; }
        public decimal? N_AsientoPort { get; set; }
        public string? ComprobanteNombre { get; set; }
        public string? N_ComprobanteFiscal { get; set; }
        public string? Operacion { get; set; }
        public decimal? Debe { get; set; }
        public decimal? Haber { get; set; }
        /// <summary>
        /// Stored as given; nothing in this class derives it from Debe and Haber or keeps the three
        /// consistent.
        /// </summary>
        public decimal? Saldo { get; set; }
        public string? Observaciones { get; set; }
        public decimal? Id_Agente_Asiento { get; set; }
        public string? NombreAgente { get; set; }
        public string? Carpeta { get; set; }
        public string? Rol_Autorizado { get; set; }
        public string? Id_Modulo { get; set; }
        public string? Carpeta_Ingresada { get; set; }
        public string? N_ComprobanteFiscal_Editado { get; set; }
        public string? SG_VuestraReferencia { get; set; }
        public string? ClienteCarpetaSeguimiento { get; set; }
        public decimal? IdMonedaOp { get; set; }
        public decimal? TipodeCambio { get; set; }
    }

    /// <summary>
    /// reporte cuenta corriente proveedor provenientes de terceros.para grupos multinacionales.
    /// </summary>
    public class ReporteCuentaCorrienteProveedorTerceros: IReporteCuentaCorriente
    {
        /// <summary>
        /// Same Id mapping and rules as ReporteCuentaCorrienteProveedor.Id.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string? Id { get; set; } //id de mongo

        public DateTime F_Comprobante { get; set; }
        public decimal? N_AsientoPort { get; set; }
        public string? ComprobanteNombre { get; set; }
        public string? N_ComprobanteFiscal { get; set; }
        public string? Operacion { get; set; }
        public decimal? Debe { get; set; }
        public decimal? Haber { get; set; }
        public decimal? Saldo { get; set; }
        public string? Observaciones { get; set; }
        public decimal? Id_Agente_Asiento { get; set; }
        public string? NombreAgente { get; set; }
        public string? Carpeta { get; set; }
        public string? Rol_Autorizado { get; set; }
        public string? Id_Modulo { get; set; }
        public string? Carpeta_Ingresada { get; set; }
        public string? N_ComprobanteFiscal_Editado { get; set; }
        public string? SG_VuestraReferencia { get; set; }
        public string? ClienteCarpetaSeguimiento { get; set; }
        public decimal? IdMonedaOp { get; set; }
        /// <summary>
        /// No conversion between currencies happens here; the rate is only carried.
        /// </summary>
        public decimal? TipodeCambio { get; set; }
    }

}
