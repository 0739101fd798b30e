/*
 * Bulk download request: the despachos to fetch, each with its file choices, plus a connection
 * identifier.
 */
using Privenex.Despachos.Modelo.Model.Rensatix;
using System.Collections.Generic;

namespace Privenex.Despachos.Modelo.View
{
    public class DescargaMasiva
    {
        public List<DespachoDescargaMasiva> Despachos { get; set; }
        public string HubConnectionID { get; set; }
    }

}
