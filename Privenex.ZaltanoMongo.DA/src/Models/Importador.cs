using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Importador
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string CUIT { get; set; }
        public string Nombre { get; set; }
        public string Domicilio { get; set; }
        public string Localidad { get; set; }
        public string CodigoPostal { get; set; }
        public string Email { get; set; }
        public string Telefono { get; set; }
        public DateTime? InicioActividad { get; set; }
        public string CodigoTipoResponsable { get; set; }
        public decimal? PorcentajeReduccionIva { get; set; }
        public decimal? PorcentajeReduccionIvaTemporal { get; set; }
        public decimal? PorcentajeReduccionGanancias { get; set; }
        public decimal? PorcentajeReduccionGananciasTemporal { get; set; }
        public DateTime? FechaVencimientoReduccionIva { get; set; }
        public DateTime? FechaVencimientoReduccionGanancias { get; set; }
        public CondicionIngresosBrutos? CondicionIngresosBrutos { get; set; }
        public bool? ConvenioMultilateral { get; set; }
        public string NumeroInscripcionIngresosBrutos { get; set; }
        public List<JurisdiccionIngresosBrutosImportador> Jurisdicciones { get; set; }
        public decimal? PorcentajeIngresosBrutos { get; set; }
        public List<string> DomiciliosEstampillado { get; set; }
        public string IvaInscriptoRensatix { get; set; }
        public bool EsAeroNavegante { get; set; }
        #region CAMPOS DE ABM
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        #endregion
    }
}
