/*
 * A plain code and description pair implementing ICodigo.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoResponsable : ICodigo
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
    }
}
