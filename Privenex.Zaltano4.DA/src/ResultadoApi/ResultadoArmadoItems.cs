/*
 * Carries the carátula and options used for item assembly together with the resulting items,
 * grouped subitems, complementary information, subitem mappings, item cancellations and
 * advantages; it computes nothing.
 */
using System.Collections.Generic;
using Privenex.Zaltano4.Entidades;

namespace Privenex.Zaltano4.ResultadoApi
{
    /// <summary>
    /// Objeto que encapsula todo el resultado del armado de items.
    /// </summary>
    public class ResultadoArmadoItems
    {
        public CaratulaZaltano Caratula { get; set; }
        public OpcionesArmadoItems Opciones { get; set; }
        /// <summary>
        /// These are IEnumerable, so a lazy query assigned here runs again on each enumeration.
        /// </summary>
        public IEnumerable<Item> Items { get; set; }
        public IEnumerable<SubitemAgrupado> Subitems { get; set; }
        public IEnumerable<InformacionComplementariaItem> InformacionComplementaria { get; set; }
        public IEnumerable<MapeoSubitemARensatix> MapeoSubitems { get; set; }
        public IEnumerable<CancelacionItem> CancelacionesItems { get; set; }
        public IEnumerable<VentajaItem> Ventajas { get; set; }
    }
}
