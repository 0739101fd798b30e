/*
 * Returns all ViasTransporte rows from DespachosContext, loaded into a list before the using block
 * disposes the context.
 */
using Privenex.Despachos.Modelo.Model.Maestras;
using Dapper;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.Generic;

namespace Privenex.Despachos.Datos.DA.Maestras
{
    public static class ViaTransporteDA
    {
        public static List<ViasTransporte> Seleccionar()
        {
            using (var db = new DespachosContext())
            {
                return db.ViasTransporte.ToList();
            }
        }
    }
}
