namespace Privenex.ZaltanoMongo.DA.Models
{
    public class JurisdiccionIngresosBrutosImportador
    {
        public string CodigoJurisdiccion { get; set; }
        public decimal Porcentaje { get; set; }
        public bool Exento { get; set; }
    }
}
