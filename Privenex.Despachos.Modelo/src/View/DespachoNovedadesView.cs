/*
 * Combines a despacho with its grouped bloqueos and its list of novedades for one view.
 */
using Privenex.Despachos.Modelo.Model;
using Privenex.Despachos.Modelo.Model.Despacho;
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.View
{
    public class DespachoNovedadesView
    {
        public Despacho Despacho { get; set; }
        public Despacho_BloqueosAgrupados Bloqueos { get; set; }
        public List<Novedades> Novedades { get; set; }

        /// <summary>
        /// Creates an empty Despacho, bloqueo group and list, so a new instance has no null members
        /// until a setter replaces them.
        /// </summary>
        public DespachoNovedadesView()
        {
            this.Despacho = new Despacho();
            this.Bloqueos = new Despacho_BloqueosAgrupados();
            this.Novedades = new List<Novedades>();
        }
    }
}
