/*
 * Returns every row of MOA_CuitEmpresaConsulta as a list, with no filter. The connection string is
 * read directly from the "MOA" configuration entry, which is the same entry ConnectionString.MOA()
 * returns.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.MOA;
using GarneRen.General.Entidades;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_CuitEmpresaConsultaDA
    {
        public static List<MOA_CuitEmpresaConsulta> Seleccionar()
        {
            using (IDbConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["MOA"].ConnectionString))
            {
                return conn.Query<MOA_CuitEmpresaConsulta>("Select * from MOA_CuitEmpresaConsulta").ToList();
            }
        }
    }
}
