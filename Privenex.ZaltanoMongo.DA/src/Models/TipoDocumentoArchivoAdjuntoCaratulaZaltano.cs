/*
 * A document type with an ObjectId-backed id and a name. It also exposes a fixed internal table of
 * eleven predefined type keys mapped to their labels.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoDocumentoArchivoAdjuntoCaratulaZaltano
    {
        /// <summary>
        /// A null Id is omitted when serialized; a set value must be a valid ObjectId string.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }

        public string Nombre { get; set; }

        /// <summary>
        /// Only the reference is readonly; entries can still be added or removed. Keys match
        /// case-sensitively, and indexing a missing key throws KeyNotFoundException.
        /// </summary>
        internal static readonly Dictionary<string, string> TiposPredeterminados = new Dictionary<string, string>()
        {
            { "_invoice", "Invoice" },
            { "_listaEmpaque", "Lista de Empaque" },
            { "_docTransporte", "Doc de Transporte" },
            { "_certiFlete", "Certi de Flete" },
            { "_libreDeuda", "Libre Deuda" },
            { "_tercerosOrganismos", "Terceros Organismos" },
            { "_cumplido", "Cumplido" },
            { "_factura", "Factura" },
            { "_certificadoOrigen", "Certificado de Origen" },
            { "_mail", "Mail" },
            { "_foto", "Foto" }
        };
    }
}
