/*
 * Returns all Paises rows read through a short-lived DespachosContext; ToList loads them before
 * the using block disposes the context.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;
using Privenex.DatosGenericos.Modelo.Model;

namespace Privenex.Despachos.Datos.DA.Maestras
{
    public static class PaisDA
    {
        public static List<Paises> Seleccionar()
        {
            using (var db = new DespachosContext())
            {

                return db.Paises.ToList();
            }
        }
    }
}
