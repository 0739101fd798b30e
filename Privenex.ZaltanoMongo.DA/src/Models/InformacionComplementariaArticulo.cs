// Modelo que faltaba en el primer commit, escrito desde sus usos en este proyecto y desde el espejo del cliente (035).
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Models
{
    public class InformacionComplementariaArticulo
    {
        public string Codigo { get; set; }
        public string Valor { get; set; }
        public List<string> Subregimenes { get; set; }
    }
}
