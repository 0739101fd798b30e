/*
 * Reads balance rows from MOA_HistorialDepositosAfectacionesSaldoALaFecha whose broker CUIT and
 * importer/exporter CUIT both appear in the given lists.
 */
using Privenex.Despachos.Modelo.MOA;
using GarneRen.General;
using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Privenex.Despachos.Datos.MoaDA
{
    public static class MOA_HistorialDepositosAfectacionesSaldoALaFechaDA
    {
        public static List<MOA_HistorialDepositosAfectacionesSaldoALaFecha> Seleccionar(List<String> CuitsDespachantes, List<String> CuitsImpoExpo )
        {
            using (System.Data.IDbConnection cn = new System.Data.SqlClient.SqlConnection(ConnectionString.MOA()))
            {
                // Dapper expands each list into one parameter per element for its IN clause. No
                // command timeout is passed, so the provider default applies.
                return cn.Query<MOA_HistorialDepositosAfectacionesSaldoALaFecha>("Select * from MOA_HistorialDepositosAfectacionesSaldoALaFecha where cuitDsp in @CuitsDespachantes and cuitImEx in @CuitsImpoExpo",new
                {
                    CuitsDespachantes,
                    CuitsImpoExpo

                }).ToList();
            }
        }
    }
}
