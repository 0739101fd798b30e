/*
 * One bloqueo on a despacho: its code and description, its internal state code and description,
 * and its entity.
 */
namespace Privenex.Despachos.Modelo.View
{
    public class Despacho_BloqueosView
    {
        public string CodigoBloqueo { get; set; }
        public string CodigoEstadoInt { get; set; }
        public string DescripcionBloqueo { get; set; }
        public string DescripcionEstadoInt { get; set; }
        public string EntidadBloqueo { get; set; }
    }
}
