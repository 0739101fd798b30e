/*
 * For one customs broker CUIT, reads the detailed item rows modified within a date range. It joins
 * each item to its declaration by dispatch number so it can filter on the broker. The connection
 * string is read from the MOA entry of the application configuration.
 */
using Privenex.Despachos.Modelo.Model.MOA;
using GarneRen.General;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_DetalladaItemsDA
    {
        public static List<MOA_DetalladaItems> Seleccionar(DateTime FechaDesde, DateTime FechaHasta, String CuitDespachante)
        {
            using (System.Data.IDbConnection cn = new System.Data.SqlClient.SqlConnection(ConfigurationManager.ConnectionStrings["MOA"].ConnectionString))
            {
                // Both date bounds are inclusive, so a FechaHasta at midnight leaves out items
                // modified later that day. Dapper maps the columns of both joined tables to
                // properties by name, and the command may run 240 seconds.
                return cn.Query<MOA_DetalladaItems>("" +
                    "Select * " +
                    "from DetalladaItems " +
                    "join Declaracion on Declaracion.NroDespacho = DetalladaItems.Declaracion " +
                    "where " +
                    "Declaracion.CuitDespachante = @CuitDespachante and " +
                    "DetalladaItems.FechaModificacion >= @FechaDesde and " +
                    "DetalladaItems.FechaModificacion <= @FechaHasta",
                    new
                    {
                        CuitDespachante,
                        FechaDesde,
                        FechaHasta

                    }, commandTimeout: 240).ToList();
            }
        }
    }
}
