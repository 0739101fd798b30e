/*
 * Fetches liquidation items of detailed declarations whose FechaModificacion lies in an inclusive
 * date range and whose declaration has the given CUIT as despachante or as importer/exporter.
 */
using Privenex.Despachos.Modelo.MOA;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using System.Linq;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_DeclaraciónDetalladaLiquidacionItemDA
    {
        public static List<MOA_DeclaraciónDetalladaLiquidacionItem> Seleccionar(DateTime FechaDesde, DateTime FechaHasta, string CuitLoginAFIP)
        {
			using (var conn = new SqlConnection(ConnectionString.MOA()))
			{
                // The join on NroDespacho supplies the CUIT filter, and Dapper maps the combined
                // columns onto the item type by name. The timeout is raised to 240 seconds.
                return conn.Query<MOA_DeclaraciónDetalladaLiquidacionItem>("Select * from DeclaraciónDetalladaLiquidacionItem join Declaracion on Declaracion.NroDespacho = DeclaraciónDetalladaLiquidacionItem.Declaracion where (Declaracion.CuitDespachante = @CuitLoginAFIP or Declaracion.CuitImpoExpo = @CuitLoginAFIP) and DeclaraciónDetalladaLiquidacionItem.FechaModificacion >= @FechaDesde and DeclaraciónDetalladaLiquidacionItem.FechaModificacion <= @FechaHasta", new { CuitLoginAFIP, FechaDesde, FechaHasta }, commandTimeout: 240).ToList();
			}
        }
    }
}
