/*
 * Groups a carátula with its armado options and the lists of subitems, catalogs, articles,
 * cancellations and importer advantages in one mutable object, with no consistency checks between
 * them.
 */
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;

namespace Privenex.Zaltano4
{
    public class CaratulaCompleta
    {
        public CaratulaZaltano Caratula { get; set; }
        public OpcionesArmadoItems OpcionesArmadoItems { get; set; }
        public List<Subitem> Subitems { get; set; }
        public List<Catalogo> Catalogos { get; set; }
        public List<ArticuloCatalogo> Articulos { get;  set; }
        public List<CancelacionSubitem> Cancelaciones { get; set; }
        public List<VentajaImportador> VentajasImportador { get; set; }
    }
}
