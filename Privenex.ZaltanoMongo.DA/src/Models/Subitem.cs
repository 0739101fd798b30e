/*
 * Persists one declared goods subitem in MongoDB, with quantities, units, prices, weights, origin
 * and provenance countries, Rensatix invoice references and audit fields. BuscarCodigoArticulo
 * resolves the article code. It returns IdArticulo when present; otherwise it parses a value from
 * the Sufijos text, preferring an AB(...) suffix over an AI(...) one.
 */
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Text.RegularExpressions;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class Subitem
    {
        /// <summary>
        /// Stored as an ObjectId and exposed as a string. A null Id is omitted on write so that
        /// MongoDB assigns it.
        /// </summary>
        [BsonId]
        [BsonRepresentation(BsonType.ObjectId)]
        [BsonIgnoreIfDefault(true)]
        public string Id { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }

        /// <summary>
        /// Only Carpeta carries Required here; EmpresaId has no validation attribute on this model.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Carpeta { get; set; }

        public string IdCatalogo { get; set; }
        public string IdArticulo { get; set; }
        public int Orden { get; set; }
        public string Descripcion { get; set; }
        public string DescripcionRensatix { get; set; }
        public string Ncm { get; set; }
        public string CodigoUnidadDeclarada { get; set; }
        public decimal CantidadDeclarada { get; set; }
        public string Naladisa { get; set; }
        public string CodigoUnidadEstadistica { get; set; }//código da unidade
        public decimal CantidadEstadistica { get; set; }
        public string CodigoUnidadDerEspecifico { get; set; }
        public decimal CantidadDerEspecifico { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal TotalFob { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string CodigoPaisProcedencia { get; set; }
        public string CodigoEstadoMercaderia { get; set; }
        public string Sufijos { get; set; }
        public decimal KgBruto { get; set; }
        public decimal KgNeto { get; set; }
        public decimal KgNetoUnitario { get; set; }
        public string Filler { get; set; }
        public string CodigoProrrateo { get; set; }
        public decimal InsumosAConsumo { get; set; }
        public decimal InsumosTemporales { get; set; }
        public bool? BienUso { get; set; }
        public string CertificadoOrigen { get; set; }
        public string Otros { get; set; }
        public string CodigoCIP { get; set; }
        public string TipoItem { get; set; }
        public string ItemAsociado { get; set; }
        public string CodigoEAN { get; set; }
        public decimal? AjusteIncluir { get; set; }
        public decimal? AjusteDeducir { get; set; }

        #region Campos referentes a Rensatix

        public string NroFactura { get; set; }
        public string Lista { get; set; }
        public int? NroItemRensatix { get; set; }
        public int? NroSubitemRensatix { get; set; }
        public string CodigoAfip { get; set; }

        #endregion Campos referentes a Rensatix

        #region Campos Siim

        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }

        #endregion Campos Siim
        /// <summary>
        /// Each pattern captures the text inside the parentheses after its prefix, up to the first
        /// closing parenthesis; for example "AB(X12)" yields X12. The patterns are not anchored, so
        /// a prefix inside a longer token also matches. Both are built once and shared by all
        /// instances.
        /// </summary>
        private static readonly Regex regexSufijoAB = new Regex(@"AB\(([^)]+)\)");
        private static readonly Regex regexSufijoAI = new Regex(@"AI\(([^)]+)\)");

        public string BuscarCodigoArticulo()
        {
            // A whitespace-only IdArticulo counts as missing, so the suffix lookup runs for null,
            // empty or blank values.
            if (string.IsNullOrWhiteSpace(IdArticulo))
            {
                // Buscar en el primer sufijo (AB)
                Match match = regexSufijoAB.Match(Sufijos ?? "");
                // A null Sufijos is searched as an empty string and finds nothing. AB wins even
                // when an AI(...) appears earlier in the text; for example "AI(1) AB(2)" returns
                // 2.
                if (match.Success)
                    return match.Groups[1].Value;

                // Buscar en el segundo sufijo (AI)
                match = regexSufijoAI.Match(Sufijos ?? "");
                // This step is reached when there is no AB group with content. For example, "AB()
                // AI(7)" returns 7, because the AB pattern needs at least one character inside the
                // parentheses.
                if (match.Success)
                    return match.Groups[1].Value;

                // Si no se encontró ninguna de las expresiones regulares, retornar una cadena vacía
                return "";
            }

            // A present IdArticulo is returned unchanged, and Sufijos is never inspected.
            return IdArticulo;
        }
    }
}
