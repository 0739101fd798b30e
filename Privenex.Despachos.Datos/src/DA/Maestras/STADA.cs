/*
 * Returns every STA row from DespachosContext, loaded with ToList before the context goes out of
 * scope.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;

namespace Privenex.Despachos.Datos.DA.Maestras
{
    public static class STADA
    {
        public static List<STA> Seleccionar()
        {
            using (var db = new DespachosContext())
            {

                return db.STA.ToList();
            }
        }
    }
}
