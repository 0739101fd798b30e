/*
 * NCM search result with the position, its description and the Sufijo entries from Models that
 * belong to it.
 */
using Privenex.ZaltanoMongo.DA.Models;
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoBusquedaNcm
    {
        public string Posicion { get; set; }

        public string Descripcion { get; set; }

        public List<Sufijo> Sufijos { get; set; }
    }
}
