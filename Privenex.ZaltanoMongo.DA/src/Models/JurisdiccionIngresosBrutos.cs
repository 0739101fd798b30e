// Modelo que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class JurisdiccionIngresosBrutos : ICodigo
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Ext { get; set; }
    }
}
