/*
 * Models a notice tied to a client, company, catalog and article, optionally narrowed by
 * subregime, NCM and origin country, with its text, type and audit fields. Its two methods look
 * only at the NCM and origin-country values: one tells whether either is filled in, the other
 * whether a given named value equals the matching one.
 */
using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Aviso
    {
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string CatalogoId { get; set; }
        public string CodigoArticulo { get; set; } // IdArticulo
        public string CodigoSubregimen { get; set; }
        public string Ncm { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string TextoAvisoId { get; set; }
        public string Texto { get; set; }
        public string TipoAvisoId { get; set; }
        

        //Campo opcional
        public string NombreTipo { get; set; }

        #region CAMPOS DE ABM
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        #endregion

        /// <summary>
        /// El aviso tiene cargado algun dato de item armado (ncm o pais de origen).
        /// </summary>
        public bool TieneAlgunDatoArmado()
        {
            return !string.IsNullOrWhiteSpace(Ncm) || !string.IsNullOrWhiteSpace(CodigoPaisOrigen);
        }

        /// <summary>
        /// El dato de item armado (Nombre = "Ncm" o "CodigoPaisOrigen"/"PaisOrigen", Valor) coincide con el del aviso.
        /// </summary>
        public bool MatcheaItemArmado((string Nombre, string Valor) item)
        {
            // The name is trimmed and upper-cased with the invariant culture, so " ncm " and "Ncm"
            // both reach the NCM case, and a null name falls to default and returns false. Values
            // are compared with ordinal, case-sensitive == and no trimming. A blank field on the
            // notice never matches, not even an empty item value.
            switch (item.Nombre?.Trim().ToUpperInvariant())
            {
                case "NCM":
                    return !string.IsNullOrWhiteSpace(Ncm) && Ncm == item.Valor;
                case "CODIGOPAISORIGEN":
                case "PAISORIGEN":
                    return !string.IsNullOrWhiteSpace(CodigoPaisOrigen) && CodigoPaisOrigen == item.Valor;
                default:
                    return false;
            }
        }
    }
}
