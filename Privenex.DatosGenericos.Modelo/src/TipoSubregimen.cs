/*
 * Subregime-type row identified by an integer ID, referenced from Subregimen.TipoSubregimenID.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.DatosGenericos.Modelo.Model
{
    public class TipoSubregimen
    {
        public int ID { get; set; }

        public string Nombre { get; set; }
    }
}
