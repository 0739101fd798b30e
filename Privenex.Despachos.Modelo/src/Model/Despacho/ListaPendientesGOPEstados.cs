/*
 * Has the same shape as ListaPendientesGOPCaratula but links DespachosListaPendientesGOPEstados
 * rows instead, with one GOP query per login CUIT, customs office, operating place and time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    /// <summary>
    /// Una lista de books en GOP de Estados.
    /// </summary>
    public class ListaPendientesGOPEstados
    {
        public int ID { get; set; }
        public string CUITLogin { get; set; }
        public string Aduana { get; set; }
        public string LugarOperativo { get; set; }
        public DateTime FechaConsulta { get; set; }
        /// <summary>
        /// The property is virtual so Entity Framework can load these rows lazily when proxies are
        /// enabled.
        /// </summary>
        public virtual ICollection<DespachosListaPendientesGOPEstados> Despachos { get; set; }
    }
}
