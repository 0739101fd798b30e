/*
 * Registers the broker and importer/exporter CUITs found on Bank dispatch rows, then stamps those
 * rows so they are not handled again. ActualizarRelacionesUsuario reads a batch of unstamped CUIT
 * pairs. It inserts each CUIT into Despachantes or ImportadoresExportadores when no row holds it
 * yet, and stamps every unstamped despachos row with the same pair. All steps share one
 * connection.
 */
using Privenex.Despachos.Datos.DA;
using Privenex.Despachos.Modelo.Bank;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using GarneRen.General.BaseDatos;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.BankDA
{
    public static class RelacionesUsuarioDA
    {
        public static void ActualizarRelacionesUsuario()
        {
            using (System.Data.IDbConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["Bank"].ConnectionString))
            {
                // Reads at most 5000 rows marked with a null
                // WebDespachos_RelacionUsuarioActualizada; each processed row gets that column set,
                // so later runs move on to the next rows.
                string sqlCommand = "select top 5000 CuitImportadorExportador,CuitDespachante from despachos where WebDespachos_RelacionUsuarioActualizada is null";
                // Columns map to DespachanteImpoExpoBank by name, and a pair that repeats across
                // rows appears once per row.
                List<DespachanteImpoExpoBank> dataList = connection.Query<DespachanteImpoExpoBank>(sqlCommand).ToList();

                #region recorrer resultado e insertar los despachantes e importadores si no existen
                foreach (DespachanteImpoExpoBank item in dataList) //recorrer resultado
                {
                    // Errors are handled per item: a failing pair is logged and left unstamped, so
                    // the next run retries it.
                    try
                    {
                        #region insertar despachante si no existe
                        string sqlCommandCantidadDespachante = "Select count(*) from Despachantes where CUIT = @CUIT";
                        // count(*) always returns exactly one row, so FirstOrDefault yields the
                        // count, and 0 leads to the insert.
                        int cantidadDespachante = connection.Query<int>(sqlCommandCantidadDespachante, new { CUIT = item.CuitDespachante }).FirstOrDefault();
                        if (cantidadDespachante == 0) //el despachante no existe
                        {
                            string sqlCommandInsert = "Insert into Despachantes (CUIT)values(@CUIT)";
                            connection.Query(sqlCommandInsert, new { CUIT = item.CuitDespachante });
                        }

                        #endregion insertar despachante si no existe

                        #region insertar importador si no existe
                        string sqlCommandCantidadImportador = "Select count(*) from ImportadoresExportadores where CUIT = @CUIT";
                        int cantidadImportador = connection.Query<int>(sqlCommandCantidadImportador, new { CUIT = item.CuitImportadorExportador }).FirstOrDefault();
                        if (cantidadImportador == 0) //el importador no existe
                        {
                            string sqlCommandInsert = "Insert into ImportadoresExportadores (CUIT)values(@CUIT)";
                            connection.Query(sqlCommandInsert, new { CUIT = item.CuitImportadorExportador });
                        }

                        #endregion insertar importador si no existe

                        // Stamps every unstamped row with this pair, not only one. The OR clauses
                        // let null match null, which = alone never does. For example, (null, X)
                        // stamps rows whose CuitImportadorExportador is null and whose
                        // CuitDespachante is X. A later copy of the pair in the batch then finds
                        // both CUITs present and nothing left to stamp.
                        string sqlCommandMarcar = "update despachos set WebDespachos_RelacionUsuarioActualizada = getdate() where WebDespachos_RelacionUsuarioActualizada is null and (CuitImportadorExportador = @CuitImpo or (CuitImportadorExportador is null and @CuitImpo is null)) and (CuitDespachante = @CuitDesp or (CuitDespachante is null and @CuitDesp is null))";
                        connection.Execute(sqlCommandMarcar, new { CuitImpo = item.CuitImportadorExportador, CuitDesp = item.CuitDespachante });
                    }
                    catch (Exception ex)
                    {
                        // Logs the message plus the full exception text, then the loop moves on to
                        // the next item.
                        LogsUtils.Loguear(ex.Message, TipoLogEnum.Error, ex.ToString());
                    }
                }

                #endregion recorrer resultado e insertar los despachantes e importadores si no existen
            }
        }
    }
}
