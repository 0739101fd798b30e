/*
 * Reads and updates the Despachos table of the "Bank" database with Dapper, opening a new
 * connection for each call. One method resolves the file of a digitized dispatch under a
 * caller-supplied root folder. It returns null, and logs, when the row, the file name or the file
 * on disk is missing. The other three work on the same rows through two columns:
 * ObtenerDespachosSinReferencia lists dispatches whose ReferenciaTransferida is still null,
 * TransferirReferencia stores a reference and stamps both dates, and
 * ActualizarFechaConsultaReferencia stamps only the query date, which moves a dispatch later in
 * that list's ordering.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Configuration;
using System.Linq;
using Privenex.Despachos.Modelo.Model;
using Dapper;
using System.Data;
using Privenex.Despachos.Modelo.View.Bank;
using System.IO;
using GarneRen.General;

namespace Privenex.Despachos.Datos.BankDA
{
    public class DespachosBankDA
    {
        #region "Adjunto"
        /// <summary>
        /// Obtiene ruta completa del despacho digitalizado
        /// </summary>
        public static string getFullPathDespachoById(int generadorId, string CarpetaRaiz)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["Bank"].ConnectionString))
            {
                // Only the first row with this GeneradorId is used, and a missing row returns null
                // without writing any log entry.
                var result = cn.Query<DespachoDigitalizadoBank>("Select * from Despachos where GeneradorId = @GeneradorId", new { @GeneradorId = generadorId }).FirstOrDefault();
                if (result == null)
                {
                    return null;
                }
                string path = null;
                // With a relative folder the path is root, folder and name in that order, e.g.
                // root "D:\Despachos", RutaArchivo "lote1" and NombreArchivo "a.pdf" give
                // "D:\Despachos\lote1\a.pdf". If RutaArchivo is itself rooted, Path.Combine drops
                // CarpetaRaiz.
                if (result.RutaArchivo != null)
                {
                    path = Path.Combine(CarpetaRaiz, result.RutaArchivo);
                    path = Path.Combine(path, result.NombreArchivo);
                }
                else
                    if (result.NombreArchivo != null)
                    {
                        // Without a folder the file is expected directly under the root.
                        path = Path.Combine(CarpetaRaiz, result.NombreArchivo);
                    }
                    else
                    {
                        LogsUtils.Loguear("ERROR_NOMBRE_ARCHIVO_VACIO", GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error);
                        return null;
                    }

                // The computed path is logged before the existence check, so a missing-file error
                // can be matched to the location that was tried.
                LogsUtils.Loguear("Ruta Archivo: " + path, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Info);

                if (!File.Exists(path))
                {
                    LogsUtils.Loguear("ERROR_EL_ARCHIVO_NO_EXISTE", GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error);
                    return null;
                }

                return path;
            }
        }
        #endregion

        #region "NroReferenciaInterna"
        public static List<string> ObtenerDespachosSinReferencia()
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["Bank"].ConnectionString))
            {
                // Only dispatch numbers starting with "20" qualify, and at most 5000 are returned
                // per call. Ascending order on the last query date puts NULL dates first in SQL
                // Server, then the least recently queried.
                var result = cn.Query<string>("Select top 5000 NumeroDespacho from Despachos where WebDespachos_ReferenciaTransferida is null and NumeroDespacho like '20%' order by WebDespachos_ConsultaNroReferencia asc");

                return result.ToList();
            }
        }

        public static void TransferirReferencia(string NroDespacho, string NroReferenciaInterna)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["Bank"].ConnectionString))
            {

                try
                {
                    // The count makes the insert happen only once per dispatch number. When a
                    // reference row already exists, the new NroReferenciaInterna is discarded, but
                    // the dispatch is still stamped below.
                    var cantidadReferencias = cn.Query<int>("select count(*) from DespachosNroReferenciaInterna where NroDespacho = @NroDespacho", new { @NroDespacho = NroDespacho }).FirstOrDefault();

                    if (cantidadReferencias == 0)
                    { 
                        cn.Query("Insert into DespachosNroReferenciaInterna(NroDespacho,NroReferenciaInterna)values(@NroDespacho,@NroReferenciaInterna)",
                            new { @NroDespacho = NroDespacho, @NroReferenciaInterna = NroReferenciaInterna });
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so the caller cannot tell that the
                    // transfer failed.
                    LogsUtils.Loguear("ERROR_TRANSFERIR_REFERENCIA: " + ex.Message, GarneRen.General.Entidades.WebService.Enums.TipoLogEnum.Error);
                    return;
                }
                // This runs only when the check and insert succeeded, so a failed dispatch stays
                // untransferred and is picked up again later.
                cn.Query("Update Despachos set WebDespachos_ReferenciaTransferida = getdate(), WebDespachos_ConsultaNroReferencia = getdate()  where NumeroDespacho = @NroDespacho",
                            new { @NroDespacho = NroDespacho});


                        
            }
        }

        public static void ActualizarFechaConsultaReferencia(string NroDespacho)
        {
            using (IDbConnection cn = new SqlConnection(ConfigurationManager.ConnectionStrings["Bank"].ConnectionString))
            {

                // Only the query date changes and ReferenciaTransferida stays null, so the
                // dispatch remains pending but sorts behind dispatches queried less recently.
                cn.Query("Update Despachos set WebDespachos_ConsultaNroReferencia = getdate() where NumeroDespacho = @NroDespacho", new { @NroDespacho = NroDespacho});
            }
        }
        #endregion
    }
}
