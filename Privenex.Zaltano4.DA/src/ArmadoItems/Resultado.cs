/*
 * Collects the output of item building: errors, subitem mappings, items, grouped subitems,
 * supplementary information, cancellations and advantages.
 */
using Privenex.Zaltano4.DA;
using Privenex.Zaltano4.Entidades;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Zaltano4.ArmadoItems
{
    public class Resultado
    {
        public List<ErrorArmadoItem> Errores { get; set; }

        public List<MapeoSubitemARensatix> MapeosSubitems { get; set; }

        /// <summary>
        /// Full qualification is needed because ArmadoItems has its own Item and SubitemAgrupado,
        /// and enclosing-namespace types take precedence over using directives.
        /// </summary>
        public List<Privenex.Zaltano4.Entidades.Item> Items { get; set; }

        public List<Privenex.Zaltano4.Entidades.SubitemAgrupado> SubitemsAgrupados { get; set; }

        public List<InformacionComplementariaItem> InformacionComplementaria { get; set; }

        public List<CancelacionItem> Cancelaciones { get; set; }

        public List<VentajaItem> Ventajas { get; set; }

        /// <summary>
        /// Returns false when Errores is null or empty. For example, null gives false, an empty
        /// list gives false, and one error gives true.
        /// </summary>
        public bool HayErrores
            => Errores?.Any() ?? false;
    }
}
