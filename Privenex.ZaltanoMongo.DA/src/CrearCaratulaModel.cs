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
