/*
 * Records one GOP pending-list query: the login CUIT, the customs office, the operating place and
 * when the query ran, together with the DespachosListaPendientesGOPCaratula rows linked to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Una lista de books en GOP.
    /// </summary>
    public class ListaPendientesGOPCaratula
    {
        public int ID { get; set; }
        public string CUITLogin { get; set; }
        public string Aduana { get; set; }
        public string LugarOperativo { get; set; }
        public DateTime FechaConsulta { get; set; }
        /// <summary>
        /// The property is virtual so Entity Framework can lazy-load the linked rows when proxies
        /// are enabled.
        /// </summary>
        public virtual ICollection<DespachosListaPendientesGOPCaratula> Despachos { get; set; }
    }
}
