namespace Privenex.ZaltanoMongo.DA.Models
{
    public class JurisdiccionIngresosBrutos : ICodigo
    {
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
        public string Ext { get; set; }
    }
}
