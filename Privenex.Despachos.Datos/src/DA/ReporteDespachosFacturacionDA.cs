/*
 * Fetches billing-report rows for one importer/exporter CUIT and a digitization date range. It
 * runs a stored procedure through the Entity Framework context, which is created and disposed on
 * each call.
 */
using Privenex.Despachos.Modelo.Views;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.DA
{
    public static class ReporteDespachosFacturacionDA
    {
       

        public static List<FilaReporteDespachosFacturacion> ObtenerReporte(string Cuit, DateTime FechaDesde, DateTime FechaHasta)
        {
            using (var db = new DespachosContext())
            {
                ((System.Data.Entity.Infrastructure.IObjectContextAdapter)db).ObjectContext.CommandTimeout = 600;

                // ToList runs the query and materializes every row before the using block disposes
                // the context. The 600-second timeout set just above applies to this call.
                return db.Database.SqlQuery<FilaReporteDespachosFacturacion>("sp_rep_DatosDespachosFacturacion @CuitImportadorExportador,@FechaDigitalizacionDesde,@FechaDigitalizacionHasta",
new SqlParameter("@CuitImportadorExportador", Cuit),
                       new SqlParameter("@FechaDigitalizacionDesde", FechaDesde),
                       new SqlParameter("@FechaDigitalizacionHasta", FechaHasta)
).ToList();

            }
        }

    }
}
