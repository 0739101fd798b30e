/*
 * Loads every row of the Estados table through a DespachosContext, which is disposed once the list
 * has been materialized.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    public static class EstadoDA
    {
        public static List<Estados> Seleccionar()
        {
            using (var c = new DespachosContext())
            {
                return c.Estados.ToList();
            }
        }
    }
}
