using System.Collections.Generic;
using Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA
{
    public class ArmadoItems
    {
        public CaratulaZaltano Caratula { get; set; }
        public List<Item> Items { get; set; }
        public List<SubitemAgrupado> Subitems { get; set; }
        public List<MapeoSubitemARensatix> MapeoSubitems { get; set; }
        public List<InformacionComplementariaItem> InformacionComplementaria { get; set; }
        public List<CancelacionItem> CancelacionesItems { get; set; }
        public List<VentajaItem> Ventajas { get; set; }
    }
}
