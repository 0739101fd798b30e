using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class MascaraCarpeta
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Codigo { get; set; }
        // Tipos de operacion que numeran con esta mascara.
        public List<CodigoTipoMascara> CodigosTipo { get; set; }
        // Cantidad de digitos del contador.
        public int LongitudContador { get; set; }
        // Partes del nombre de carpeta, en orden.
        public List<SeccionMascara> Secciones { get; set; }
        public class CodigoTipoMascara
        {
            public string Nombre { get; set; }
        }

        public class SeccionMascara
        {
            public TipoSeccionMascara Tipo { get; set; }
            // Digitos que se toman (AÑO) o largo de la seccion.
            public int Longitud { get; set; }
            // Texto de la seccion (LITERALES, SEPARADORES).
            public string Formato { get; set; }
            // Posicion de la seccion dentro del nombre.
            public int LongitudInterna { get; set; }
        }
    }
}
