// Tipo de pedido/respuesta que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).

namespace Privenex.ZaltanoMongo.DA
{
    public class CrearCaratulaModel
    {
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        // Codigo del tipo de operacion (TipoOperacion.Codigo).
        public string TipoOperacion { get; set; }
    }
}
