/*
 * Copies dispatch data from the Bank history table into the Despacho table of the DespachosContext
 * database, then stamps the source rows as transferred. ActualizarFechasNroDespacho reads a batch
 * of rows whose WebDespachos_Transferido is null. For each row it either fills only the empty
 * fields of the matching Despacho or inserts a new one. Rows with one fixed CUIT are also queued
 * through DespachoPendienteAFIPDA. Only legajos that matched an existing Despacho are collected,
 * and they are stamped at the end on a separate Bank connection.
 */
using Privenex.Despachos.Datos.DA;
using Privenex.Despachos.Modelo.Bank;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;
using GarneRen.General.Entidades.WebService.Enums;
using Dapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Privenex.Despachos.Datos.BankDA
{
    public static class ListaDespachosEndoDA
    {
        /// <summary>
        /// Runs three phases in order: read, write, stamp. No exception is caught, so a failure
        /// while writing leaves the whole batch unstamped and it is read again on the next run.
        /// Because existing fields are only filled when empty, the repeat does not overwrite them.
        /// </summary>
        public static void ActualizarFechasNroDespacho()
        {
            #region obtener endos de Bank

            // The empty list is replaced by the query result.
            List<FechasDespachoEndo> listaEndo = new List<FechasDespachoEndo>();

            using (IDbConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["Bank"].ConnectionString))
            {
                // The top 15000 caps one batch, and with no ORDER BY, which rows come first is not
                // defined. Dapper maps the selected columns onto FechasDespachoEndo properties by
                // name.
                string sqlCommand = "select top 15000 NroLegajo,FechaOfic,FechaEndo,CuitDeclarante,DescDeclarante,DescIE,CuitIE from ListaDespachosEndoHistorico where WebDespachos_Transferido is null ";
                listaEndo = connection.Query<FechasDespachoEndo>(sqlCommand, null).ToList();
            }

            #endregion obtener endos de Bank

            #region marcar los endos a pasar a WebDespachos

            // Collects the NroLegajo values to stamp later; only the matched branch adds to it.
            List<string> endosPasaronAOficializado = new List<string>();

            #endregion marcar los endos a pasar a WebDespachos

            #region actualizar los NROS de despachos

            LogsUtils.Loguear("Cantidad Despachos a actualizar Fecha Oficializacion y Fecha Endo: " + listaEndo.Count().ToString(), TipoLogEnum.Info);

            using (IDbConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // Each row costs one select and up to five separate updates, all on this one open
                // connection.
                foreach (FechasDespachoEndo item in listaEndo)
                {
                    string sqlCommand = "Select * from Despacho where NroDespacho = @NroDespacho";
                    // FirstOrDefault yields null when no Despacho has this number, and that sends
                    // the row to the insert branch.
                    Despacho despacho = connection.Query<Despacho>(sqlCommand, new { NroDespacho = item.NroLegajo }).FirstOrDefault();

                    if (despacho != null)
                    {
                        // Each field is written only when empty, so values already in Despacho win
                        // over the Bank row.
                        if (despacho.FechaOficializacion == null)
                        {
                            string commandFechaOficializacion = "Update Despacho set FechaOficializacion = @FechaOficializacion where NroDespacho = @NroDespacho";
                            connection.Query(commandFechaOficializacion, new { FechaOficializacion = item.FechaOfic, NroDespacho = item.NroLegajo });
                        }

                        if (despacho.FechaEndo == null)
                        {
                            string commandFechaEndo = "Update Despacho set FechaEndo = @FechaEndo where NroDespacho = @NroDespacho";
                            connection.Query(commandFechaEndo, new { FechaEndo = item.FechaEndo, NroDespacho = item.NroLegajo });
                        }

                        // For the two name fields, null, empty and whitespace-only all count as
                        // empty.
                        if (despacho.NombreImpoExpo == null || despacho.NombreImpoExpo.Trim() == "")
                        {
                            string commandNombreImpoExpo = "Update Despacho set NombreImpoExpo = @NombreImpoExpo where NroDespacho = @NroDespacho";
                            connection.Query(commandNombreImpoExpo, new { NombreImpoExpo = item.DescIE, NroDespacho = despacho.NroDespacho });
                        }

                        if (despacho.DescripcionDespachante == null || despacho.DescripcionDespachante.Trim() == "")
                        {
                            string commandDescripcionDespachante = "Update Despacho set DescripcionDespachante = @DescripcionDespachante where NroDespacho = @NroDespacho";
                            connection.Query(commandDescripcionDespachante, new { DescripcionDespachante = item.DescDeclarante, NroDespacho = despacho.NroDespacho });
                        }

                        // A null EstadoPSADID gets 1, the same state that newly inserted rows get.
                        if ((int?)despacho.EstadoPSADID == null)
                        {
                            string commandEstadoPSADID = "Update Despacho set EstadoPSADID = 1 where NroDespacho = @NroDespacho";
                            connection.Query(commandEstadoPSADID, new { NroDespacho = despacho.NroDespacho });
                        }                        

                        // Only matched rows are recorded, so only these legajos are stamped in
                        // this run.
                        endosPasaronAOficializado.Add(item.NroLegajo);
                    }
                    else
                    {
                        // An inserted row is not recorded for stamping, so its Bank row stays
                        // unstamped. On the next run the lookup finds the new Despacho, finds
                        // nothing empty, and the row is stamped then.
                        string commandInsertarDespacho = "Insert into Despacho (NroDespacho,CuitImpoExpo,CuitDespachante,NombreImpoExpo,DescripcionDespachante,FechaOficializacion,FechaEndo,EstadoPSADID)values(@NroDespacho,@CuitImpoExpo,@CuitDespachante,@NombreImpoExpo,@DescripcionDespachante,@FechaOficializacion,@FechaEndo,@EstadoPSADID)";
                        connection.Query(commandInsertarDespacho, 
                            new {NroDespacho = item.NroLegajo,
                                 CuitImpoExpo = item.CuitIE,
                                 CuitDespachante = item.CuitDeclarante,
                                 NombreImpoExpo = item.DescIE,
                                 DescripcionDespachante = item.DescDeclarante,
                                 FechaOficializacion = item.FechaOfic,
                                 FechaEndo = item.FechaEndo,
                                 EstadoPSADID = 1
                            });                        
                    }

                    #region si es una importacion, guardar en pendientes de AFIP

                    // This check runs after both branches. A null CuitIE skips it, and otherwise
                    // the trimmed value must equal the fixed literal exactly.
                    if (item.CuitIE != null && item.CuitIE.Trim() == "33679139369") //es una importacion
                    {
                        // Checking Existe first keeps repeat runs over the same legajo from adding
                        // a second pending entry.
                        if (DespachoPendienteAFIPDA.Existe(item.NroLegajo) == false)
                        {
                            DespachoPendienteAFIP despachoPEndiente = new DespachoPendienteAFIP();
                            despachoPEndiente.CUITLogin = "33679139369";
                            // The number is trimmed here, while the Despacho writes above use
                            // NroLegajo as read.
                            despachoPEndiente.NroDespacho = item.NroLegajo.Trim();
                            DespachoPendienteAFIPDA.Insertar(despachoPEndiente);
                        }

                    }
                    #endregion
                }

                #endregion actualizar los NROS de despachos
            }

            #region marcar los endos a pasados a WebDespachos

            LogsUtils.Loguear("Marcando ListaDespachosEndo como transferidos", TipoLogEnum.Info);

            using (IDbConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["Bank"].ConnectionString))
            {
                // One update per collected legajo. It stamps every history row with that
                // NroLegajo, duplicates included.
                foreach (string item in endosPasaronAOficializado)
                {
                    // getdate() stores the database server's time at the moment of stamping.
                    string updateListaDespachosConTransferencia = "Update ListaDespachosEndoHistorico set WebDespachos_Transferido = getdate() where NroLegajo = @NroLegajo";
                    connection.Query(updateListaDespachosConTransferencia, new {NroLegajo = item });
                }
            }
            #endregion marcar los endos a pasados a WebDespachos
        }

    }
}
