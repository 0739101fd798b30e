// Modelo que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class JurisdiccionIngresosBrutosImportador
    {
        public string CodigoJurisdiccion { get; set; }
        public decimal Porcentaje { get; set; }
        public bool Exento { get; set; }
    }
}
