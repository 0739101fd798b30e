/*
 * A lookup entry pairing a numeric ID with a query-type name.
 */
namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class TipoConsultaMOA
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
    }


}
