/*
 * Stores one validation rule as a MongoDB document. It holds the conditions (subregimen, importer
 * and despachante CUITs, article code, NCM, three NCM flags, origin and provenance countries), the
 * data the rule requires (Ventaja, Lista, InformacionAdicional), and client and audit fields.
 * GetStringRegla renders the rule as text, with conditions before DEBE TENER and requirements
 * after. Validate rejects a rule that has no condition or no requirement. Both methods treat null
 * or whitespace-only text and null flags as unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace Privenex.ZaltanoMongo.DA.Models.ValidacionRensatix
{
    public class ReglaValidacionRensatix : IValidatableObject
    {
        /// <summary>
        /// The string Id is stored as an ObjectId in _id, and BsonIgnoreIfDefault leaves it out of
        /// the document while it is null.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault]
        public string Id { get; set; }
        public string Subregimen { get; set; }
        public string CuitImportador { get; set; }
        public string CuitDespachante { get; set; }
        public string CodigoArticulo { get; set; }
        public string Ncm { get; set; }
        /// <summary>
        /// Three-state flags: null means the rule ignores this property, while true and false each
        /// add a condition.
        /// </summary>
        public bool? NcmTieneCAPE { get; set; }
        public bool? NcmTieneRegimenAutomotriz { get; set; }
        public bool? NcmTieneSYDELIA { get; set; }
        public string PaisOrigen { get; set; }
        public string PaisProcedencia { get; set; }
        public string Ventaja { get; set; }
        public string Lista { get; set; }
        public string InformacionAdicional { get; set; }
        public int NroClientePrivenex { get; set; }
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }


        /// <summary>
        /// Appends each set field followed by a space. Example: Subregimen IC, Ncm " 8471 ",
        /// NcmTieneCAPE false and Ventaja "A" give "Subregimen IC NCM 8471 No Tiene CAPE  DEBE
        /// TENER Ventaja A ", with a double space before DEBE and a trailing space. An empty rule
        /// gives " DEBE TENER ".
        /// </summary>
        public string GetStringRegla()
        {
            StringBuilder queTieneReglaValidacion = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(Subregimen))
            {
                // Subregimen is appended without Trim, while the other text fields are trimmed.
                queTieneReglaValidacion.Append("Subregimen " + Subregimen + " ");
            }

            if (!string.IsNullOrWhiteSpace(CuitImportador))
            {
                queTieneReglaValidacion.Append("Importador " + CuitImportador.Trim() + " ");
            }

            if (!string.IsNullOrWhiteSpace(CuitDespachante))
            {
                queTieneReglaValidacion.Append("Despachante " + CuitDespachante.Trim() + " ");
            }

            if (!string.IsNullOrWhiteSpace(CodigoArticulo))
            {
                queTieneReglaValidacion.Append("Codigo articulo " + CodigoArticulo.Trim() + " ");
            }

            if (!string.IsNullOrWhiteSpace(Ncm))
            {
                queTieneReglaValidacion.Append("NCM " + Ncm.Trim() + " ");

            }

            // The flags are written in the order CAPE, SYDELIA, Reg. Automotriz, which is not the
            // order the properties are declared in.
            if (NcmTieneCAPE == true)
            {
                queTieneReglaValidacion.Append("Tiene CAPE ");
            }
            else if (NcmTieneCAPE == false)
            {
                queTieneReglaValidacion.Append("No Tiene CAPE ");
            }

            if (NcmTieneSYDELIA == true)
            {
                queTieneReglaValidacion.Append("Tiene SYDELIA ");
            }
            else if (NcmTieneSYDELIA == false)
            {
                queTieneReglaValidacion.Append("No Tiene SYDELIA ");
            }

            if (NcmTieneRegimenAutomotriz == true)
            {
                queTieneReglaValidacion.Append("Tiene Reg. Automotriz ");
            } 
            else if (NcmTieneRegimenAutomotriz == false)
            {
                queTieneReglaValidacion.Append("No Tiene Reg. Automotriz ");
            }

            if (!string.IsNullOrWhiteSpace(PaisOrigen))
            {
                queTieneReglaValidacion.Append("Pais Origen " + PaisOrigen.Trim() + " ");

            }

            if (!string.IsNullOrWhiteSpace(PaisProcedencia))
            {
                queTieneReglaValidacion.Append("Pais Procedencia " + PaisProcedencia.Trim() + " " );
            }

            // This separator is always appended, even when no requirement follows it.
            queTieneReglaValidacion.Append(" DEBE TENER ");
            if (!string.IsNullOrWhiteSpace(Ventaja))
            {
                queTieneReglaValidacion.Append("Ventaja " + Ventaja.Trim() + " ");
            }

            if (!string.IsNullOrWhiteSpace(Lista))
            {
                queTieneReglaValidacion.Append("Lista " + Lista.Trim() + " ");
            }

            if (!string.IsNullOrWhiteSpace(InformacionAdicional))
            {
                queTieneReglaValidacion.Append("Inf. Adicional " + InformacionAdicional.Trim() + " ");
            }

            return queTieneReglaValidacion.ToString();
        }

        /// <summary>
        /// The two checks run independently, so a rule with neither conditions nor requirements
        /// gets two results. The condition fields checked here are the ones GetStringRegla writes
        /// before DEBE TENER. Client and audit fields are not checked. The results name no member.
        /// </summary>
        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            var res = new List<ValidationResult>();

            if (string.IsNullOrWhiteSpace(Subregimen)
                && string.IsNullOrWhiteSpace(CuitImportador)
                && string.IsNullOrWhiteSpace(CuitDespachante)
                && string.IsNullOrWhiteSpace(CodigoArticulo)
                && string.IsNullOrWhiteSpace(Ncm)
                && NcmTieneCAPE == null
                && NcmTieneRegimenAutomotriz == null
                && NcmTieneSYDELIA == null
                && string.IsNullOrWhiteSpace(PaisOrigen)
                && string.IsNullOrWhiteSpace(PaisProcedencia))
            {
                res.Add(new ValidationResult("No hay ninguna regla"));
            }

            if (string.IsNullOrWhiteSpace(Ventaja)
                && string.IsNullOrWhiteSpace(Lista)
                && string.IsNullOrWhiteSpace(InformacionAdicional))
            {
                res.Add(new ValidationResult("No hay ningun dato para validar"));
            }


            return res;
        }


    }
}
