/*
 * A list of DespachoWebApi results together with a Paginador. Neither is initialized here.
 */
using GarneRen.General.Entidades.Grilla;
using System.Collections.Generic;

namespace Privenex.LanviTix.Modelo.WebApi
{
    public class ListaDespachosWebApi
    {
        public List<DespachoWebApi> Despachos { get; set; }
        public Paginador Paginador { get; set; }
   }
}
