/*
 * Loads every row of the Conceptos table through DespachosContext and returns it as a list filled
 * before the context is disposed.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;


namespace Privenex.Despachos.Datos.DA.Maestras
{
    public static class ConceptoDA
    {
        public static List<Conceptos> Seleccionar()
        {
            using (var db = new DespachosContext())
            {

                return db.Conceptos.ToList();
            }
        }
    }
}
