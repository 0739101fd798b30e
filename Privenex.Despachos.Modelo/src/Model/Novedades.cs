/*
 * Records one event for a dispatch number, with its date, status and both CUITs, tied to a
 * TipoNovedad by TipoNovedadID and, through navigation properties, to the Despacho and its grouped
 * blocks.
 */
using Privenex.Despachos.Modelo.Model.Despacho;
using System;

namespace Privenex.Despachos.Modelo.Model
{
    public class Novedades
    {
        public int ID { get; set; }
        public DateTime? Fecha { get; set; }
        public string NroDespacho { get; set; }
        /// <summary>
        /// TipoNovedadID holds the ID of the TipoNovedad instance placed in the property below; as
        /// a plain int it starts at 0 when unset.
        /// </summary>
        public int TipoNovedadID { get; set; }
        public TipoNovedad TipoNovedad { get; set; }
        public string CuitImpoExpo { get; set; }
        public string CuitDespachante { get; set; }
        public string Estado { get; set; }
        /// <summary>
        /// The type is written Despacho.Despacho because inside this namespace the bare name
        /// Despacho points to the imported Despacho namespace, not to the class.
        /// </summary>
        public Despacho.Despacho Despacho { get; set; }
        public Despacho_BloqueosAgrupados DespachoBloqueosAgrupados { get; set; }
    }
}
