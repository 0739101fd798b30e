/*
 * String-keyed subregime row with optional links to Ambito and TipoSubregimen.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo.Model
{
    public class Subregimen
    {
        [Key]
        public string Codigo { get; set; }

        public string Nombre { get; set; }

        /// <summary>
        /// Nullable, so a subregime may have no Ambito; when set, it holds the matching Ambito.ID.
        /// </summary>
        public int? AmbitoID { get; set; }
        public virtual Ambito Ambito { get; set; }

        public int? TipoSubregimenID { get; set; }
        public virtual TipoSubregimen TipoSubregimen { get; set; }
    }
}
