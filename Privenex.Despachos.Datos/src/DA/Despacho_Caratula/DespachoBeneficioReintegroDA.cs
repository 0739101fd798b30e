/*
 * Reads, deletes, inserts and updates the benefit/refund rows of a despacho through stored
 * procedures, and copies pending refund amounts onto the matching Despacho records. Some calls go
 * through BaseDatosUtils, whose connection string is shared static state set just before each use.
 * The other calls use Dapper on their own SqlConnection. ActualizarInformacionCaratula walks the
 * pending rows. For each row with a despacho number and a Monto, it writes Monto into that
 * Despacho's Reintegro and then stamps TransferidoDespacho. Rows lacking a number or a Monto are
 * only stamped.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Dapper;
using Privenex.Despachos.Modelo.Model.Despacho;
using GarneRen.General;

namespace Privenex.Despachos.Datos.DA.Despacho_Caratula
{
    public static class DespachoBeneficioReintegroDA
    {
        /// <summary>
        /// Only NroDespacho is sent to the procedure. CodigoConcepto is a filter applied in memory,
        /// and null means no filter. Returned items carry only the concept code and the three
        /// numeric values.
        /// </summary>
        public static List<Despacho_BeneficioReintegro> Seleccionar(String NroDespacho = null, String CodigoConcepto = null)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            // The helper's connection string is static and shared, so every method that uses
            // BaseDatosUtils assigns it right before the call.
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            DataSet ds = BaseDatosUtils.EjecutarStoredProcedure("SeleccionarDespachoBeneficioReintegro", parametros);
            List<Despacho_BeneficioReintegro> rs = new List<Despacho_BeneficioReintegro>();

            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Despacho_BeneficioReintegro Item = new Despacho_BeneficioReintegro();
                Item.CodigoConcepto = row["CodigoConcepto"].ToString();
                // The filter runs before any number is parsed, so skipped rows are never parsed.
                // For example, asking for "A" when the rows hold "A" and "B" returns only the "A"
                // item.
                if (CodigoConcepto != null && Item.CodigoConcepto != CodigoConcepto)
                    continue;
                // A NULL column leaves the property at its default. Other values are converted
                // through their string form with float.Parse, which follows the current culture,
                // so values are held at single precision.
                if (row["CoeficienteAplicado"] != DBNull.Value)
                    Item.CoeficienteAplicado = (Single)float.Parse(row["CoeficienteAplicado"].ToString());
                if (row["MontoBase"] != DBNull.Value)
                    Item.MontoBase = (Single)float.Parse(row["MontoBase"].ToString());
                if (row["Monto"] != DBNull.Value)
                    Item.Monto = (Single)float.Parse(row["Monto"].ToString());
                rs.Add(Item);

            }
            return rs;
        }
        /// <summary>
        /// Computes the next line number by handing this table's name to the shared GeneralDA
        /// routine.
        /// </summary>
        public static string ObtenerProximoNroLinea(string NroDespacho)
        {
            return GeneralDA.ObtenerProximoNroLinea("Despacho_BeneficioReintegro", NroDespacho);
        }
        /// <summary>
        /// Removes the despacho's rows through a single procedure call.
        /// </summary>
        public static void Eliminar(String NroDespacho)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = NroDespacho, Direction = ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("EliminarDespachoBeneficioReintegro", parametros);
        }
        /// <summary>
        /// Dapper maps each property of the anonymous object to a procedure parameter of the same
        /// name, so these names must match the procedure's parameter list. The using block disposes
        /// the connection even when the call throws.
        /// </summary>
        public static void Insertar(Despacho_BeneficioReintegro BeneficioReintegro)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                cn.Query<Despacho_BeneficioReintegro>("InsertarDespachoBeneficioReintegro", new
                {
                    NroDespacho = BeneficioReintegro.NroDespacho,
                    NroLinea = BeneficioReintegro.NroLinea,
                    CodigoConcepto = BeneficioReintegro.CodigoConcepto,
                    CoeficienteAplicado = BeneficioReintegro.CoeficienteAplicado,
                    MontoBase = BeneficioReintegro.MontoBase,
                    Monto = BeneficioReintegro.Monto
                }, commandType: System.Data.CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Sends the same six values as Insertar, but through BaseDatosUtils instead of Dapper.
        /// </summary>
        public static void Actualizar(Despacho_BeneficioReintegro BeneficioReintegro)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter() { ParameterName = "NroDespacho", Value = BeneficioReintegro.NroDespacho, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "NroLinea", Value = BeneficioReintegro.NroLinea, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "CodigoConcepto", Value = BeneficioReintegro.CodigoConcepto, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "CoeficienteAplicado", Value = BeneficioReintegro.CoeficienteAplicado, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "MontoBase", Value = BeneficioReintegro.MontoBase, Direction = ParameterDirection.Input });
            parametros.Add(new SqlParameter() { ParameterName = "Monto", Value = BeneficioReintegro.Monto, Direction = ParameterDirection.Input });
            BaseDatosUtils.ConnectionString = ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString;
            BaseDatosUtils.EjecutarStoredProcedure("ActualizarDespachoBeneficioReintegro", parametros);
        }
        public static void ActualizarInformacionCaratula()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["DespachosContext"].ConnectionString))
            {
                // With buffering on, every pending row is loaded before the loop. Count() then
                // does not run the procedure again, and the nested queries can reuse the same
                // connection.
                var Registros = cn.Query<Despacho_BeneficioReintegro>("SeleccionarBeneficiosReintegroPendientesTransferir", null, null, true, null, CommandType.StoredProcedure);
                LogsUtils.Loguear("Cantidad Beneficios Reintegro a transferir a Despacho: " + Registros.Count().ToString(), GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.PROCESO);
                foreach (Despacho_BeneficioReintegro dr in Registros)
                {
                    // Rows with a null or blank despacho number fall to the final else, where they
                    // are only stamped.
                    if (dr.NroDespacho != null && dr.NroDespacho.Trim() != "")
                    {
                        // A null Monto means there is nothing to copy, so the row is stamped
                        // without touching Despacho.
                        if (dr.Monto != null)
                        {
                            var existeDespacho = cn.Query<Despacho>("Select top 1 * from Despacho where NroDespacho = @NroDespacho",
                                 new
                                 {
                                     NroDespacho = dr.NroDespacho
                                 },
                                    null,
                                    true,
                                    null,
                                    System.Data.CommandType.Text).FirstOrDefault();
                            // When no Despacho has this number, the row is neither copied nor
                            // stamped.
                            if (existeDespacho != null)
                            {
                                // The Single amount is widened to double?, so 12.5f becomes 12.5.
                                existeDespacho.Reintegro = (double?)dr.Monto;
                                // The Despacho is saved before the stamp is written. If this save
                                // throws, the row stays unstamped. The stamp's WHERE clause covers
                                // every row with this despacho number, not only the current one.
                                DespachoDA.Actualizar(existeDespacho);
                                cn.Query("Update Despacho_BeneficioReintegro set TransferidoDespacho = Getdate() where NroDespacho = @NroDespacho",
                                new
                                {
                                    NroDespacho = dr.NroDespacho
                                },
                                null,
                                true,
                                null,
                                System.Data.CommandType.Text);
                            }
                        }
                        else
                            cn.Query("Update Despacho_BeneficioReintegro set TransferidoDespacho = Getdate() where NroDespacho = @NroDespacho",
                            new
                            {
                                NroDespacho = dr.NroDespacho
                            },
                            null,
                            true,
                            null,
                            System.Data.CommandType.Text);
                    }
                    else
                        cn.Query("Update Despacho_BeneficioReintegro set TransferidoDespacho = Getdate() where NroDespacho = @NroDespacho",
                        new
                        {
                            NroDespacho = dr.NroDespacho
                        },
                        null,
                        true,
                        null,
                        System.Data.CommandType.Text);
                }
            }
        }

    }
}
