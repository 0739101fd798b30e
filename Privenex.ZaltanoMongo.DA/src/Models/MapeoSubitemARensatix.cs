namespace Privenex.ZaltanoMongo.DA.Models
{
    public class MapeoSubitemARensatix
    {
        public string CaratulaId { get; set; }
        public string SubitemId { get; set; }
        public int NroClientePrivenex { get; set; }
        public string EmpresaId { get; set; }
        public string Carpeta { get; set; }
        public int NroItemRensatix { get; set; }
        public int NroSubitemRensatix { get; set; }
    }
}
