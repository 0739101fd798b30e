/*
 * Reads connection strings by name from the application configuration, one for the Despachos
 * database and one for the MOA database; a name missing from configuration throws
 * NullReferenceException when read.
 */
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq.Expressions;
using Privenex.Despachos.Modelo.Model.Despacho;

namespace Privenex.Despachos.Datos
{
    public static class ConnectionString
    {
        public static string Despachos()
        {
            return ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
        }
                
        public static string MOA()
        {
            return ConfigurationManager.ConnectionStrings["MOA"].ConnectionString;
        }
    }
}
