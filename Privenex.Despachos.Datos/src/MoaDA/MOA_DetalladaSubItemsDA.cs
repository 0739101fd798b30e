/*
 * Returns detailed-declaration subitems changed within an inclusive date range. A join on
 * NroDespacho limits them to declarations whose despachante CUIT matches; unlike the
 * liquidation-item query, an importer/exporter match is not included. The connection string comes
 * directly from the "MOA" configuration entry, and the command timeout is 240 seconds.
 */
using Privenex.Despachos.Datos;
using Privenex.Despachos.Modelo.Model.MOA;
using Privenex.Despachos.Modelo.MOA;
using GarneRen.General.Entidades;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Dapper;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_DetalladaSubItemsDA
    {
        public static List<MOA_DetalladaSubItems> Seleccionar(DateTime FechaDesde, DateTime FechaHasta, string CuitDespachante)
        {
            using (IDbConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["MOA"].ConnectionString))
            {
                return conn.Query<MOA_DetalladaSubItems>("Select * from DetalladaSubItems join Declaracion on Declaracion.NroDespacho = DetalladaSubItems.Declaracion where Declaracion.CuitDespachante = @CuitDespachante and DetalladaSubItems.FechaModificacion >= @FechaDesde and DetalladaSubItems.FechaModificacion <= @FechaHasta", new { CuitDespachante, FechaDesde, FechaHasta }, commandTimeout: 240).ToList();
            }
        }
    }
}
