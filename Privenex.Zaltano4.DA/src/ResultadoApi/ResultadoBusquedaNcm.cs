/*
 * One NCM search hit: position, description and its list of Sufijo entities.
 */
using System.Collections.Generic;
using Privenex.Zaltano4.Entidades;

namespace Privenex.Zaltano4.ResultadoApi
{
    public class ResultadoBusquedaNcm
    {
        public string Posicion { get; set; }
        public string Descripcion { get; set; }
        public List<Sufijo> Sufijos { get; set; }
    }
}
