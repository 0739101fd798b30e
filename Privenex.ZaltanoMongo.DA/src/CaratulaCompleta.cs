using System.Collections.Generic;
using Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA
{
    public class CaratulaCompleta
    {
        public CaratulaZaltano Caratula { get; set; }
        public OpcionesArmadoItems OpcionesArmadoItems { get; set; }
        public List<Subitem> Subitems { get; set; }
        public List<Catalogo> Catalogos { get; set; }
        public List<ArticuloCatalogo> Articulos { get; set; }
        public List<CancelacionSubitem> Cancelaciones { get; set; }
        public List<VentajaImportador> VentajasImportador { get; set; }
    }
}
