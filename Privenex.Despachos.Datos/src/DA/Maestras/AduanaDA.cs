/*
 * Loads the whole Aduanas table through DespachosContext; ToList fills the list before the context
 * is disposed, so it stays usable afterwards.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;

namespace Privenex.Despachos.Datos.DA.Maestras
{
    public static class AduanaDA
    {
        public static List<Aduanas> Seleccionar()
        {
            using (var db = new DespachosContext())
            {

                return db.Aduanas.ToList();
            }
        }
    }
}
