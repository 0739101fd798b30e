using System.Collections.Generic;

namespace Privenex.ZaltanoMongo.DA.Resultados
{
    public class ResultadoCargaMasiva
    {
        /// <summary>
        /// En la carga masiva de artículos del catálogo, se informan los estados de los artículos
        /// que no existen. Con este campo podemos saber qué estados deberíamos incorporar.
        /// </summary>
        public IEnumerable<string> EstadosArticuloInexistentes { get; set; }
    }
}
