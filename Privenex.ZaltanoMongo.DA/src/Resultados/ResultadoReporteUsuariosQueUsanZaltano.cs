/*
 * Usage report grouped by client number, where each Entrada gives a user's id and name and how
 * many carátulas they have.
 */
using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoReporteUsuariosQueUsanZaltano
    {
        public int NroClientePrivenex { get; set; }

        public List<Entrada> Entradas { get; set; }

        public class Entrada
        {
            public int UsuarioId { get; set; }

            public string NombreUsuario { get; set; }

            public int CantidadCaratulas { get; set; }
        }
    }
}
