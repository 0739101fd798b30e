/*
 * Describes a subregime by code, description, type, expiry and flags. It decides from the code or
 * type which shipment data the subregime needs or may omit.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public class Subregimen : ICodDesc
    {
        

        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Tipo { get; set; }
        public DateTime FechaVencimiento { get; set; }
        public bool Temporal { get; set; }
        public bool TieneCancelacion { get; set; }
        public bool? Particular { get; set; }

        /// <summary>
        /// JsonIgnore keeps this computed value out of Newtonsoft.Json output and input. Because of
        /// the ||, Tipo "E" returns true without reading Codigo; otherwise a null Codigo throws.
        /// </summary>
        [JsonIgnore]
        public bool LlevaBultos
        {
            get
            {
                //Los subregimenes de zona franca dirigida llevan bultos,
                //Los subregimenes de exportacion temporaria tambien llevan bultos
                return this.Tipo == "E" || this.Codigo.StartsWith("ZFI");
            }
        }

        /// <summary>
        /// A null or blank code gives false. Otherwise the result is true for exactly SIMI, SIRA or
        /// SEDI, or for any code starting with EC or EG. For example, "EC01" gives true, while
        /// "simi" gives false because the comparisons are case-sensitive.
        /// </summary>
        public static bool FleteEsOpcional(string codigoSubregimen)
        {
            return !String.IsNullOrWhiteSpace(codigoSubregimen) && (codigoSubregimen == "SIMI" || codigoSubregimen == "SIRA" || codigoSubregimen == "SEDI" ||
                codigoSubregimen.StartsWith("EC") || codigoSubregimen.StartsWith("EG"));
        }

        
        /// <summary>
        /// Uses the same test as FleteEsOpcional, so the two agree for any code.
        /// </summary>
        public static bool SeguroEsOpcional(string codigoSubregimen)
        {
            return !String.IsNullOrWhiteSpace(codigoSubregimen) && (codigoSubregimen == "SIMI" || codigoSubregimen == "SIRA" || codigoSubregimen == "SEDI" ||
                codigoSubregimen.StartsWith("EC") || codigoSubregimen.StartsWith("EG"));
        }

        
        /// <summary>
        /// Uses the same code list again, so all three methods return the same answer for a given
        /// code.
        /// </summary>
        public static bool VendedorEsOpcional(string codigoSubregimen)
        {
            return !String.IsNullOrWhiteSpace(codigoSubregimen) && (codigoSubregimen == "SIMI" || codigoSubregimen == "SIRA" || codigoSubregimen == "SEDI" ||
                codigoSubregimen.StartsWith("EC") || codigoSubregimen.StartsWith("EG"));
        }
    }
}
