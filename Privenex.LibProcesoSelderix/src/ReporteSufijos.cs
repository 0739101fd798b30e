using System.Collections.Generic;
using System.Linq;

namespace Privenex.LibProcesoSelderix
{
    public class ReporteSufijos
    {
        public class Fila
        {
            public string Ncm { get; set; }
            public string Sufijos { get; set; }
        }

        /// <summary>
        /// Dada una lista de NCMs, generar un reporte de que sufijos necesita cada NCM en las posiciones de caratula
        /// </summary>
        /// <param name="ncms"></param>
        /// <returns></returns>
        public static List<Fila> Generar(IEnumerable<string> ncms)
        {
            var ret = new List<Fila>();
            foreach (var n in ncms)
            {
                string ncmValidado = n;
                // ValidarNCM may hand back a normalized code, which is reported in place of the
                // input. Invalid codes keep their original text and get "NCM Invalido", so the
                // report always has one row per input, in input order.
                if (MetodosNCM.ValidarNCM(n, ref ncmValidado))
                    ret.Add(new Fila { Ncm = ncmValidado, Sufijos = string.Join(",", MetodosNCM.ObtenerSufijosRequeridos(ncmValidado)) });
                else
                    ret.Add(new Fila { Ncm = n, Sufijos = "NCM Invalido" });
            }

            return ret;
        }
    }
}
