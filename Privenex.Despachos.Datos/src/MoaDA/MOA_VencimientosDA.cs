/*
 * Reads declaration due-date rows modified within an inclusive date range. It keeps only
 * declarations where the given CUIT is the broker or the importer/exporter.
 */
using Privenex.Despachos.Modelo.MOA;
using GarneRen.General;
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_VencimientosDA
    {
        public static List<MOA_Vencimientos> Seleccionar(DateTime FechaDesde, DateTime FechaHasta, String CuitLoginAFIP)
        {
            using (System.Data.IDbConnection cn = new System.Data.SqlClient.SqlConnection(ConnectionString.MOA()))
            {
                // The OR lets one login match as broker or as importer/exporter. Each result row
                // is one due-date row joined to its declaration, and this query allows up to 600
                // seconds.
                return cn.Query<MOA_Vencimientos>("" +
                    "SELECT * FROM DeclaracionVencimientos dv " +
                    "JOIN Declaracion d ON d.NroDespacho = dv.NroDespacho " +
                    "WHERE (d.CuitDespachante = @CuitLoginAFIP or d.CuitImpoExpo = @CuitLoginAFIP) and dv.FechaModificado >= @FechaDesde and dv.FechaModificado <= @FechaHasta",
                    new
                    {
                        CuitLoginAFIP,
                        FechaDesde,
                        FechaHasta

                    }, commandTimeout: 600).ToList();
            }
        }
    }
}
