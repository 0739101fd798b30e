/*
 * Gathers everything for one item build into a single object: the caratula, the
 * OpcionesArmadoItems settings, the items and grouped subitems, and the MapeoSubitemARensatix
 * entries. It also holds complementary info, item cancellations and VentajaItem entries. It only
 * holds references and does not fill or check them.
 */
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;

namespace Privenex.Zaltano4.DA
{
    public class ArmadoItemsCompleto
    {
        public CaratulaZaltano Caratula { set; get; }
        public OpcionesArmadoItems Opciones { get; set; }
        public IEnumerable<Item> Items { get; set; }
        public IEnumerable<SubitemAgrupado> Subitems { get; set; }
        public IEnumerable<MapeoSubitemARensatix> MapeoSubitems { get; set; }
        public IEnumerable<InformacionComplementariaItem> InformacionComplementaria { set; get; }
        public IEnumerable<CancelacionItem> CancelacionesItems { set; get; }
        public IEnumerable<VentajaItem> Ventajas { set; get; }
    }
}
