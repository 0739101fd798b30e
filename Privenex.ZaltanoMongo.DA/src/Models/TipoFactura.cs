/*
 * A code and description pair implementing ICodigo, with an added letter field.
 */
namespace Privenex.ZaltanoMongo.DA.Models
{
    public class TipoFactura : ICodigo
    {
        public string Codigo { get; set; }

        public string Descripcion { get; set; }
        
        public string Letra { get; set; }
    }
}
