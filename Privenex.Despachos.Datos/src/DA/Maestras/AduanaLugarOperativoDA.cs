/*
 * Returns the operating locations registered for one CUIT, trimming surrounding whitespace from
 * both the stored and the given CUIT, so padded values still match.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;
using System.Data;

namespace Privenex.Despachos.Datos.DA.Maestras
{
    public static class AduanaLugarOperativoDA
    {
        public static List<AduanaLugarOperativo> Seleccionar(string CUIT)
        {
            using (var db = new DespachosContext())
            {

               return db.AduanasLugaresOperativos.Where(X=>X.CUIT.Trim() == CUIT.Trim()).ToList();
            }
        }
    }
}
