/*
 * Reads the complete UnidadesNegocio table through DespachosContext and returns it as a list
 * loaded before the context is disposed.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;

namespace Privenex.Despachos.Datos.DA.Maestras
{
    public static class UnidadesNegocioDA
    {
        public static List<UnidadesNegocio> Seleccionar()
        {
            using (var db = new DespachosContext())
            {

                return db.UnidadesNegocio.ToList();
            }
        }
    }
}
