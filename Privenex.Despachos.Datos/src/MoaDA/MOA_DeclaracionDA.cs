/*
 * Lists declarations in the MOA database where the CUIT appears as despachante or as
 * importer/exporter and FechaModificadoGlobal falls between the two dates, with both ends
 * included.
 */
using Privenex.Despachos.Modelo.MOA;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using System.Linq;
using Privenex.Despachos.Modelo.Model.MOA;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_DeclaracionDA
    {
        public static List<MOA_Declaracion> Seleccionar(DateTime FechaDesde, DateTime FechaHasta, string CuitLoginAFIP)
        {
			using (var conn = new SqlConnection(ConnectionString.MOA()))
			{
                // Unlike the item and subitem queries, this query uses the default command
                // timeout.
                return conn.Query<MOA_Declaracion>("Select * from Declaracion where (Declaracion.CuitDespachante = @CuitLoginAFIP or Declaracion.CuitImpoExpo = @CuitLoginAFIP) and Declaracion.FechaModificadoGlobal >= @FechaDesde and Declaracion.FechaModificadoGlobal <= @FechaHasta", new { CuitLoginAFIP, FechaDesde, FechaHasta }).ToList();
			}
        }
    }
}
