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
