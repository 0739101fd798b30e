/*
 * For one broker CUIT, reads the document rows whose FechaModificado falls within an inclusive
 * date range. It joins each document to its declaration by dispatch number so the broker filter
 * applies, and the connection comes from ConnectionString.MOA.
 */
using Privenex.Despachos.Modelo.MOA;
using GarneRen.General;
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_DocumentosDA
    {
        public static List<MOA_Documentos> Seleccionar(DateTime FechaDesde, DateTime FechaHasta, String CuitDespachante)
        {
            using (System.Data.IDbConnection cn = new System.Data.SqlClient.SqlConnection(ConnectionString.MOA()))
            {
                // Select * over the join returns columns of both tables, which Dapper maps to
                // MOA_Documentos properties by name. The command may run 240 seconds.
                return cn.Query<MOA_Documentos>("" +
                    "Select * " +
                    "from Documentos " +
                    "join Declaracion on Declaracion.NroDespacho = Documentos.NroDespacho " +
                    "where " +
                    "Declaracion.CuitDespachante = @CuitDespachante and " +
                    "Documentos.FechaModificado >= @FechaDesde and " +
                    "Documentos.FechaModificado <= @FechaHasta",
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
